/*
 * COM-visible attenuation settings: YesNoNotSet apply flags for three channels, an integer level,
 * and a Reset method.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IAttenuationCommandComOptions {
        YesNoNotSet ApplyToCh1 { get; set; }
        YesNoNotSet ApplyToCh2 { get; set; }
        YesNoNotSet ApplyToCh3 { get; set; }
        int AttenuationLevel { get; set; }
        void Reset();
    }
}
