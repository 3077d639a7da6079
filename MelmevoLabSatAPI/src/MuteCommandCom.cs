/*
 * Exposes MUTE to COM clients. The mute choice and the per-constellation apply choices on Options
 * are copied into MuteCommandParams each time GetCommandParameters runs.
 */
namespace Melmevo.LabSatAPI
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MuteCommandCom : IMuteCommandCom
    {
        internal MuteCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);
            this.Options = default(MuteCommandComOptions);
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IMuteCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            // If Mute is unset, MuteCommandString is empty and no MUTE line is sent, whatever the
            // channel options say.
            return new MuteCommandParams
            {
                Mute = ComBase.GetYesNoOrNotSet(this.Options.IsMute),
                ApplyToGPSChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToGps),
                ApplyToGLONASSChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToGlonass),
                ApplyToBEIDOUChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToBeidou)
            };
        }
    }
}
