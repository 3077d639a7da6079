/*
 * COM interface pairing media file options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMediaCommandCom {
        IMediaCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
