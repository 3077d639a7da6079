/*
 * COM-visible playback settings: a YesNoNotSet loop flag, a pause before looping as a double, and
 * Reset.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigPlayCommandComOptions {
        YesNoNotSet Loop { get; set; }

        double PauseBeforeLoop { get; set; }
        void Reset();
    }
}
