/*
 * COM-visible CAN setup: silent recording, log file and replay file flags, per-channel baud rates
 * held as strings, and Reset.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupCanCommandComOptions {
        YesNoNotSet SilentRecording { get; set; }
        string Channel1BaudRate { get; set; }
        string Channel2BaudRate { get; set; }
        YesNoNotSet LogFile { get; set; }
        YesNoNotSet ReplayFile { get; set; }

        void Reset();
    }
}
