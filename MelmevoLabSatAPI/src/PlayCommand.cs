namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends PLAY lines for playback control.
    /// </summary>
    public class PlayCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "PLAY";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 2; }
        }

        /// <summary>
        /// Collects commands for controlling playback on a LabSat device.<para />
        /// This includes starting, pausing, and play rewind.<para />
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 4.</param>
        /// <param name="serialNumber">Serial number of LabSat to connect to.</param>
        public PlayCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for controlling playback on a LabSat device.<para />
        /// This includes starting, pausing, and play rewind.<para />
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">Specifies LabSat IP Address</param>
        public PlayCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Execute the play control command with the parameters specified.
        /// </summary>
        /// <param name="commandparams">Controls on the LabSat's playback.</param>
        public void Execute(PlayCommandParams commandparams)
        {
            // The cast reaches the reflection-based base Execute.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
