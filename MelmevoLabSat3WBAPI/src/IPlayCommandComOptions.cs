/*
 * Playback options for COM: a file name, a start point and a duration in seconds as doubles, a
 * stop flag, and Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IPlayCommandComOptions {
        String FileName { get; set; }
        double FromSeconds { get; set; }
        double PlayForSeconds { get; set; }

        YesNoNotSet Stop { get; set; }

        void Reset();
    }
}
