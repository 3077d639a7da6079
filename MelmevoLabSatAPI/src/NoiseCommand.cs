namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends NOISE lines.
    /// </summary>
    public class NoiseCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "NOISE";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 4; }
        }

        /// <summary>
        /// Collects commands for applying LabSat Noise to GPS and Glonass SV channels.
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 4.</param>
        /// <param name="serialNumber">LabSat Serial number.</param>
        public NoiseCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for applying LabSat Noise to GPS and Glonass SV channels.
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">Specifies LabSat IP Address</param>
        public NoiseCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Applies LabSat Noise to GPS and Glonass SV channels.<para />
        /// Sets the noise level on the specified channels to the value specified in parameter NoiseLevel, at range of min 0 to max 63.
        /// </summary>
        /// <param name="commandparams">Noise options.</param>
        public void Execute(NoiseCommandParameters commandparams)
        {
            // The cast reaches the reflection-based base Execute.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
