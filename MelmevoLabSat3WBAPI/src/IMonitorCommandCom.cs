/*
 * COM interface pairing monitoring options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMonitorCommandCom {
        IMonitorCommandComOptions Options { get; }

        IComBase Command { get; }
    }
}
