namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Channel flags shared by the attenuation and mute parameters; a channel is named in the
    /// line only when its flag is true.
    /// </summary>
    public abstract class ChannelSetCommandParamsBase
    {
        public bool? SetCh1 { private get; set; }
        public bool? SetCh2 { private get; set; }
        public bool? SetCh3 { private get; set; }

        /// <summary>
        /// Gives the value for each channel set, e.g. "CH1:10:CH3:10", or the value alone, for
        /// every channel, when no channel is set.
        /// </summary>
        protected string ForChannels(string value)
        {
            string channels = (SetCh1 == true ? ":CH1:" + value : "") + (SetCh2 == true ? ":CH2:" + value : "") + (SetCh3 == true ? ":CH3:" + value : "");
            return channels == string.Empty ? value : channels.Substring(1);
        }
    }
}
