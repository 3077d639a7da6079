/*
 * Monitoring options for COM: three YesNoNotSet flags, NmeaEnabled, CNO and Location, plus Reset.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMonitorCommandComOptions {
        YesNoNotSet NmeaEnabled { get; set; }
        YesNoNotSet CNO { get; set; }
        YesNoNotSet Location { get; set; }
        void Reset();
    }
}
