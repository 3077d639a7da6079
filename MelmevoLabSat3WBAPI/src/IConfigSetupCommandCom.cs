/*
 * COM interface pairing general device setup options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupCommandCom {
        IConfigSetupCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
