/*
 * COM interface pairing file playback options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IPlayCommandCom {
        IPlayCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
