namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Value type held behind IAttenuationCommandComOptions. The channel flags have three states,
    /// so a caller can leave a channel out rather than send No.
    /// </summary>
    internal struct AttenuationCommandComOptions : IAttenuationCommandComOptions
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
        /// Gets or sets the attenuation level.
        /// </summary>
        /// <value>
        /// The attenuation level.
        /// </value>
        public int AttenuationLevel { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // After Reset every channel is NotSet and the level is 0, which makes the wrapper send
            // an empty attenuation command.
            ApplyToBeidou = YesNoNotSet.NotSet;
            ApplyToGlonass = YesNoNotSet.NotSet;
            ApplyToGps = YesNoNotSet.NotSet;
            AttenuationLevel = 0;
        }
    }
}
