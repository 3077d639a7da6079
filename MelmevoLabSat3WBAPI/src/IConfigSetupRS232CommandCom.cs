/*
 * COM interface pairing RS232 serial setup options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupRS232CommandCom {
        IConfigSetupRS232CommandComOptions Options { get; }

        IComBase Command { get; }
    }
}
