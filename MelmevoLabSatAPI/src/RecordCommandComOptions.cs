namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Value type behind IRecordCommandComOptions. A RecordForSeconds of 0 means no duration, and
    /// Stop of NotSet means no stop request.
    /// </summary>
    internal struct RecordCommandComOptions : IRecordCommandComOptions
    {
        /// <summary>
        /// Gets or sets the asc filename to record to.
        /// </summary>
        /// <value>
        /// The asc filename to record to.
        /// </value>
        public string FileName { get; set; }
        /// <summary>
        /// Gets or sets how long to record for in seconds.
        /// </summary>
        /// <value>
        /// How long to record for in seconds.
        /// </value>
        public double RecordForSeconds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [asc record stop].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [asc record stop]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet Stop { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // Returns to no file, no duration and no stop request.
            this.FileName = null;
            this.RecordForSeconds = 0;
            this.Stop = YesNoNotSet.NotSet;
        }
    }
}
