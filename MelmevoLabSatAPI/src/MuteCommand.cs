namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends MUTE lines.
    /// </summary>
    public class MuteCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "MUTE";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 5; }
        }

        /// <summary>
        /// Collects commands for muting GPS and Glonass SV channels.
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 3.</param>
        /// <param name="serialNumber">Serial number of LabSat to connect to.</param>
        public MuteCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for muting GPS and Glonass SV channels.
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">LabSat IP Address</param>
        public MuteCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Sets mute details.
        /// </summary>
        /// <param name="commandparams">the mute details.</param>
        public void Execute(MuteCommandParams commandparams)
        {
            // The cast reaches the reflection-based base Execute.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
