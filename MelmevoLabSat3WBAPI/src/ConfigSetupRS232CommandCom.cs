/*
 * Exposes the RS232 setup part of the configuration command to COM. Callers set the log and replay
 * switches, baud rate, data bits, parity and stop bits on Options. ComBase then calls
 * GetCommandParameters, which copies them into a ConfigSetupRS232CommandParameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct ConfigSetupRS232CommandComOptions : IConfigSetupRS232CommandComOptions
    {
        public LabSatAPI.YesNoNotSet LogFile { get; set; }
        public LabSatAPI.YesNoNotSet ReplayFile { get; set; }
        public string BaudRate { get; set; }
        public Databits Databits { get; set; }
        public Parity Parity { get; set; }
        public Stopbits Stopbits { get; set; }

        /// <summary>
        /// Enum options reset to their NotSet members and the baud rate to null, which
        /// GetCommandParameters forwards unchanged.
        /// </summary>
        public void Reset()
        {
            LogFile = LabSatAPI.YesNoNotSet.NotSet;
            ReplayFile = LabSatAPI.YesNoNotSet.NotSet;
            BaudRate = null;
            Databits = Databits.NotSet;
            Parity = Parity.NotSet;
            Stopbits = Stopbits.NotSet;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupRS232CommandCom : IConfigSetupRS232CommandCom
    {
        internal ConfigSetupRS232CommandCom(Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new ConfigSetupRS232CommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigSetupRS232CommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            // The yes/no switches pass through GetYesNoOrNotSet, while the baud rate string and
            // the three enums are copied directly without range checks.
            var parameters = new ConfigSetupRS232CommandParameters
            {
                LogFile = ComBase.GetYesNoOrNotSet(Options.LogFile),
                ReplayFile = ComBase.GetYesNoOrNotSet(Options.ReplayFile), 
                BaudRate = Options.BaudRate, 
                Databits = Options.Databits,
                Stopbits =  Options.Stopbits,
                Parity = Options.Parity
            };
            return parameters;
        }
    }
}
