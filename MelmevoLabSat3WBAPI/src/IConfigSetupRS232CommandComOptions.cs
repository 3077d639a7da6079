/*
 * RS232 setup for COM: log and replay flags, a string baud rate, data bits, parity and stop bits
 * enums, and Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupRS232CommandComOptions {
        YesNoNotSet LogFile { get; set; }
        YesNoNotSet ReplayFile { get; set; }
        String BaudRate { get; set; }
        Databits Databits { get; set; }
        Parity Parity { get; set; }
        Stopbits Stopbits { get; set; }
        void Reset();
    }
}
