/*
 * Brightness and contrast stored as bytes (0 to 255), each with a matching bool Set flag, plus
 * Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupDisplayCommandComOptions {
        byte Brightness { get; set; }
        Byte Contrast { get; set; }
        bool SetBrightness { get; set; }
        bool SetContrast { get; set; }
        void Reset();
    }
}
