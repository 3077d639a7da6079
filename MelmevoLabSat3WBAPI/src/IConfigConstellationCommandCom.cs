/*
 * COM interface exposing constellation configuration options alongside their base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigConstellationCommandCom {
        IConfigConstellationCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
