/*
 * Mute options for COM: apply flags for three channels, as in the attenuation options, a
 * YesNoNotSet mute flag, and Reset.
 */
using Melmevo.LabSatAPI;
using Melmevo.LabSat3WBAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMuteCommandComOptions {
        YesNoNotSet ApplyToCh1 { get; set; }

        YesNoNotSet ApplyToCh2 { get; set; }

        YesNoNotSet ApplyToCh3 { get; set; }

        YesNoNotSet Mute { get; set; }

        void Reset();
    }
}
