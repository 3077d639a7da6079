/*
 * COM interface pairing playback configuration options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigPlayCommandCom {
        IConfigPlayCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
