namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Handle PLAY command
    /// </summary>
    [LabSatParamClass]
    public class PlayCommandParams : ILabSatCommandParameters
    {
        /// <summary>
        /// Filename to play
        /// </summary>
        [LabSatTelnetCommand("FILE", false, "FILE", 200)]
        public string FileName { get; set; }

        /// <summary>
        /// Playback start time
        /// </summary>
        [LabSatTelnetCommand("FROM", false, "FILE", 200)]
        public double? FromSeconds { get; set; }

        /// <summary>
        /// Playback duration
        /// </summary>
        [LabSatTelnetCommand("FOR", false, "FILE", 200)]
        public double? PlayForSeconds { get; set; }


        /// <summary>
        /// Stop playback
        /// </summary>
        [LabSatTelnetCommand("STOP", true)]
        public bool? Stop { get; set; }
    }
}
