namespace Melmevo.LabSatAPI
{
    public class AttenuationCommandParams : ChannelApplyCommandParamsBase, ILabSatCommandParameters
    {
        /// <summary>
        /// Sets the attenuation level.
        /// </summary>
        /// <value>
        /// The attenuation level.
        /// </value>
        public int? AttenuationLevel { private get; set; }

        /// <summary>
        /// Gets the attenuation telNet command string. (private)
        /// </summary>
        /// <returns></returns>
        [LabSatTelnetCommand("")]
        internal string AttenuationTelNetCommandString
        {
            get
            {
                string commandString = string.Empty;
                // Produces the level, then the channel list. For example, level 10 with GPS and
                // BDS gives "10,GPS,BDS", and no level with GPS gives ",GPS".
                commandString += !this.AttenuationLevel.HasValue ? "" : this.AttenuationLevel.ToString();
                commandString += this.Channels == string.Empty ? "" : "," + this.Channels;
                return commandString;
            }
        }
    }
}
