/*
 * COM interface pairing CAN bus setup options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupCanCommandCom {
        IConfigSetupCanCommandComOptions Options { get; }
        IComBase Command { get; }
    }
}
