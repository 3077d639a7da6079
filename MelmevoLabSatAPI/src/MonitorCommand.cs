namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends MON commands for NMEA output.
    /// </summary>
    public class MonitorCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "MON";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 7; }
        }

        /// <summary>
        /// Collects commands for configuring a LabSat's NMEA output.<para />
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 3.</param>
        /// <param name="serialNumber">Serial number.</param>
        public MonitorCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for configuring a LabSat's NMEA output.<para />
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">LabSat IP Address</param>
        public MonitorCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        public void Execute(MonitorCommandParams commandparams)
        {
            // The cast reaches the reflection-based base Execute.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
