namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Zero in FromSeconds or PlayForSeconds means not given, so playback from exactly second 0
    /// cannot be requested as a value of its own.
    /// </summary>
    internal struct PlayCommandComOptions : IPlayCommandComOptions
    {
        /// <summary>
        /// Gets or sets the asc filename to play.
        /// </summary>
        /// <value>
        /// The asc filename to play.
        /// </value>
        public string FileName { get; set; }
        /// <summary>
        /// Gets or sets from seconds.
        /// </summary>
        /// <value>
        /// From seconds.
        /// </value>
        public double FromSeconds { get; set; }
        /// <summary>
        /// Gets or sets how long to play for in seconds.
        /// </summary>
        /// <value>
        /// How long to play for in seconds.
        /// </value>
        public double PlayForSeconds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [asc play stop].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [asc play stop]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet Stop { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // FileName returns to null, and PlayCommandCom passes it on unchanged.
            this.FileName = null;
            this.FromSeconds = 0;
            this.PlayForSeconds = 0;
            this.Stop = YesNoNotSet.NotSet;
        }
    }
}
