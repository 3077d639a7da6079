/*
 * COM interface pairing mute options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMuteCommandCom {
        IMuteCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
