namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// The command parameters for the Mute command.
    /// </summary>
    public class MuteCommandParams : ChannelApplyCommandParamsBase, ILabSatCommandParameters
    {
        /// <summary>
        /// Mutes or unmutes the SV's specified in the channel list.
        /// </summary>
        public bool? Mute { private get; set; }

        /// <summary>
        /// Mute has a private getter and does not carry the attribute, so this property is the only
        /// place it is sent.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string MuteCommandString
        {
            get
            {
                string MuteString;
                // An unset Mute sends nothing, even when channels are selected.
                if (!this.Mute.HasValue)
                    return string.Empty;

                MuteString = string.Empty;
                
                MuteString += this.Mute == true ? "Y" : "N";
                // For example, Mute true with Channels "GPS" gives "MUTE:Y,GPS".
                MuteString += this.Channels == string.Empty ? "" : "," + this.Channels;

                return MuteString;
            }
        }
    }
}
