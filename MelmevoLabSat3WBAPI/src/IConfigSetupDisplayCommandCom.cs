/*
 * COM interface pairing display setup options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupDisplayCommandCom {
        IConfigSetupDisplayCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
