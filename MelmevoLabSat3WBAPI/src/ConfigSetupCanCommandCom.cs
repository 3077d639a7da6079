/*
 * Exposes the CAN setup part of the configuration command to COM. Callers set silent recording,
 * two channel baud rates and log or replay switches on Options. ComBase then calls
 * GetCommandParameters, which copies them into a ConfigSetupCanCommandParameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct ConfigSetupCanCommandComOptions : IConfigSetupCanCommandComOptions
    {
        public LabSatAPI.YesNoNotSet SilentRecording { get; set; }
        public string Channel1BaudRate { get; set; }
        public string Channel2BaudRate { get; set; }
        public LabSatAPI.YesNoNotSet LogFile { get; set; }
        public LabSatAPI.YesNoNotSet ReplayFile { get; set; }

        /// <summary>
        /// Baud rates reset to null and the three switches to NotSet; GetCommandParameters passes
        /// these through without filtering.
        /// </summary>
        public void Reset()
        {
            Channel1BaudRate = null;
            Channel2BaudRate = null;
            SilentRecording = LabSatAPI.YesNoNotSet.NotSet;
            LogFile = LabSatAPI.YesNoNotSet.NotSet;
            ReplayFile = LabSatAPI.YesNoNotSet.NotSet;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupCanCommandCom : IConfigSetupCanCommandCom
    {
        internal ConfigSetupCanCommandCom(Type commandType)
        {

            Command = new ComBase(commandType, GetCommandParameters);
            Options = new ConfigSetupCanCommandComOptions();
            Options.Reset();
        }

        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigSetupCanCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            // The yes/no options go through ComBase.GetYesNoOrNotSet, while the baud rate strings
            // are handed over unchecked, so whatever text the caller set reaches the parameters
            // object.
            var parameters = new ConfigSetupCanCommandParameters
            {
                SilentRecording = ComBase.GetYesNoOrNotSet(Options.SilentRecording), 
                Channel1BaudRate = Options.Channel1BaudRate, 
                Channel2BaudRate = Options.Channel2BaudRate, 
                LogFile = ComBase.GetYesNoOrNotSet(Options.LogFile),
                ReplayFile = ComBase.GetYesNoOrNotSet(Options.ReplayFile)
            };
            return parameters;
        }
    }
}
