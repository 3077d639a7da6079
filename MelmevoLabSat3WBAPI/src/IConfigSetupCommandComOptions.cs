/*
 * COM-visible general setup: digital record modes for four channels, power saving, clock
 * reference, device time and a UTC flag, plus Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigSetupCommandComOptions {
        ChannelDigitalRecordMode Channel1DigitalRecordMode { get; set; }
        ChannelDigitalRecordMode Channel2DigitalRecordMode { get; set; }
        ChannelDigitalRecordMode Channel3DigitalRecordMode { get; set; }
        ChannelDigitalRecordMode Channel4DigitalRecordMode { get; set; }
        YesNoNotSet PowerSavingMode { get; set; }
        ClockReference SetExternalRef { get; set; }
        /// <summary>
        /// As a DateTime value, this has no null or NotSet state.
        /// </summary>
        DateTime SetDeviceTime { get; set; }
        YesNoNotSet UseUtcTime { get; set; }
        void Reset();
    }
}
