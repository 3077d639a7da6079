/*
 * Recording options for COM: a file name, a duration in seconds as a double, a stop flag, and
 * Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IRecordCommandComOptions {
        String FileName { get; set; }
        double RecordForSeconds { get; set; }
        YesNoNotSet Stop { get; set; }
        void Reset();
    }
}
