/*
 * COM interface pairing attenuation options with a base command object from LabSatAPI.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IAttenuationCommandCom {
        IAttenuationCommandComOptions Options { get; }
        
        IComBase Command { get; }
    }
}
