/*
 * Exposes the monitor command to COM. Three yes/no options, for NMEA output, CNO and location, are
 * turned into a MonitorCommandParams whenever ComBase asks for parameters.
 */
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct MonitorCommandComOptions : IMonitorCommandComOptions
    {
        public LabSatAPI.YesNoNotSet CNO { get; set; }
        public LabSatAPI.YesNoNotSet Location { get; set; }
        public LabSatAPI.YesNoNotSet NmeaEnabled { get; set; }

        public void Reset()
        {
            NmeaEnabled = LabSatAPI.YesNoNotSet.NotSet;
            CNO = LabSatAPI.YesNoNotSet.NotSet;
            Location = LabSatAPI.YesNoNotSet.NotSet;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MonitorCommandCom : IMonitorCommandCom
    {
        internal MonitorCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new MonitorCommandComOptions();
            // Options is interface-typed, so the struct is boxed once. Reset and later setters
            // change the instance that GetCommandParameters reads.
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IMonitorCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            // NmeaEnabled maps to NMEAOutput. Each flag goes through GetYesNoOrNotSet, so after
            // Reset all three reach the parameters as whatever that call returns for NotSet.
            var parameters = new MonitorCommandParams
            {
                NMEAOutput = ComBase.GetYesNoOrNotSet(Options.NmeaEnabled),
                CNO = ComBase.GetYesNoOrNotSet(Options.CNO),
                Location = ComBase.GetYesNoOrNotSet(Options.Location)
            };
            return parameters;
        }
    }

}
