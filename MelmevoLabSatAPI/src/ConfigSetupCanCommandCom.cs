/*
 * Exposes the CAN setup part of CONF to COM clients. Options hold the recording mode, the silent
 * flags and the baud strings. GetCommandParameters copies them into a
 * ConfigSetupCanCommandParameters, translating the COM recording-mode enum into CanRecordingMode
 * on the way.
 */
namespace Melmevo.LabSatAPI
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupCanCommandCom : IConfigSetupCanCommandCom
    {
        internal ConfigSetupCanCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);
            this.Options = default(ConfigSetupCanCommandComOptions);
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IConfigSetupCanCommandComOptions Options { get; private set; }

        /// <summary>
        /// Baud strings pass through unchanged; a null one is skipped by Execute, so that channel's
        /// baud line is not sent.
        /// </summary>
        private ILabSatCommandParameters GetCommandParameters()
        {
            ConfigSetupCanCommandParameters configCommand = new ConfigSetupCanCommandParameters
            {
                RecordingMode = GetCanRecordingModeCom(this.Options.RecordingMode),
                Channel1SilentRecording = ComBase.GetYesNoOrNotSet(this.Options.Channel1SilentRecording),
                Channel2SilentRecording = ComBase.GetYesNoOrNotSet(this.Options.Channel2SilentRecording),
                Channel1BaudRate = this.Options.Channel1BaudRate,
                Channel2BaudRate = this.Options.Channel2BaudRate,
            };

            return configCommand;
        }

        /// <summary>
        /// Maps the COM recording mode to CanRecordingMode by matching integer values, not names. A
        /// value with no member of equal integer value returns null, and Execute then skips the
        /// recording-mode line.
        /// </summary>
        private static CanRecordingMode? GetCanRecordingModeCom(CanRecordingModeCom value)
        {
            CanRecordingMode? canRecordingMode = null;
            // If several CanRecordingMode members share the value, the loop keeps the last one
            // that Enum.GetValues lists.
            foreach (CanRecordingMode channelSetting in ((CanRecordingMode[])Enum.GetValues(typeof(CanRecordingMode))).Where(i => (int)i == (int)value))
            {
                canRecordingMode = channelSetting;
            }

            return canRecordingMode;
        }
    }
}
