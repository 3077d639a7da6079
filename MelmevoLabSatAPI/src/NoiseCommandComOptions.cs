namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Value type behind INoiseCommandComOptions. Each channel has three states, so it can be left
    /// out rather than sent as No.
    /// </summary>
    internal struct NoiseCommandComOptions : INoiseCommandComOptions
    {
        /// <summary>
        /// Gets or sets the beidou apply to apply to BeiDou.
        /// </summary>
        /// <value>
        /// <c>true</c> if apply to BeiDou is turned on; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ApplyToBeidou { get; set; }
        /// <summary>
        /// Gets or sets apply to glonass.
        /// </summary>
        /// <value>
        /// <c>true</c> if apply to glonass is turned on; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ApplyToGlonass { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [apply to GPS].
        /// </summary>
        /// <value>
        /// <c>true</c> if [apply to GPS]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ApplyToGps { get; set; }
        /// <summary>
        /// Gets or sets the noise level.
        /// </summary>
        /// <value>
        /// The noise level.
        /// </value>
        public int NoiseLevel { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // After Reset all channels are NotSet and the level is 0. Unlike attenuation, the
            // wrapper still sends that level.
            this.ApplyToBeidou = YesNoNotSet.NotSet;
            this.ApplyToGlonass = YesNoNotSet.NotSet;
            this.ApplyToGps = YesNoNotSet.NotSet;
            this.NoiseLevel = 0;
        }
    }
}
