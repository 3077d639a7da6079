using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Options for Digital Source Channel Record Mode. Will be either: OFF, CAN, RS232, DIGI, or SER.
    /// </summary>
    public enum ChannelDigitalRecordMode
    {
        NotSet = -1,
        OFF = 0,
        CAN,
        RS232,
        DIGI,
        SER,
    }

    /// <summary>
    /// COM-visible version of ChannelDigitalRecordMode
    /// </summary>
    [ComVisible(true)]
    public enum ChannelDigitalRecordModeCom
    {
        /// <summary>
        /// The values mirror ChannelDigitalRecordMode, so casts round-trip. Only the name DIG
        /// differs from DIGI.
        /// </summary>
        NotSet = (int)ChannelDigitalRecordMode.NotSet,
        OFF = (int)ChannelDigitalRecordMode.OFF,
        CAN = (int)ChannelDigitalRecordMode.CAN,
        RS232 = (int)ChannelDigitalRecordMode.RS232,
        DIG = (int)ChannelDigitalRecordMode.DIGI,
        SER = (int)ChannelDigitalRecordMode.SER
    }
}
