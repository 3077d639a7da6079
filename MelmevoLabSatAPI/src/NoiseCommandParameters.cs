namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// The command parameters for the Noise command.
    /// </summary>
    public class NoiseCommandParameters : ChannelApplyCommandParamsBase, ILabSatCommandParameters
    {
        /// <summary>
        /// Specifies the noise level to apply to the specified channels.<para />
        /// Sets the noise level on the specified channels to the value specified, at range of min 0 to max 63.
        /// </summary>
        public int? NoiseLevel { private get; set; }

        /// <summary>
        /// The level and channels are combined into one value after "NOISE:".
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string NoiseCommandString
        {
            get
            {
                string noiseString;
                // A null level sends nothing. A level of 0 is sent.
                if(this.NoiseLevel == null)
                    return string.Empty;
                
                noiseString = this.NoiseLevel.ToString();

                // For example, level 20 with Channels "GPS" gives "NOISE:20,GPS".
                noiseString += this.Channels == string.Empty ? "" : "," + this.Channels;

                return noiseString;
            }
        }

    }
}
