/*
 * Exposes MON to COM clients. A single tri-state NMEA option is turned into MonitorCommandParams
 * by GetCommandParameters for the command type handed to ComBase.
 */
namespace Melmevo.LabSatAPI
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MonitorCommandCom : IMonitorCommandCom
    {
        internal MonitorCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);
            this.Options = default(MonitorCommandComOptions);
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IMonitorCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            MonitorCommandParams monitor;
            // With NmeaEnabled NotSet, an empty MonitorCommandParams is returned. Its command
            // string is empty, so Execute finds nothing to send and returns before connecting.
            if (this.Options.NmeaEnabled != YesNoNotSet.NotSet)
            {
                monitor = new MonitorCommandParams
                {
                    NMEAOutput = ComBase.GetYesNoOrNotSet(this.Options.NmeaEnabled)
                };
            }
            else
            {
                monitor = new MonitorCommandParams();
            }
            
            return monitor;
        }
    }
}
