namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends a bare FIND line with no value.
    /// </summary>
    public class FindCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "FIND";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 0; }
        }

        /// <summary>
        /// Collects commands for controlling/finding the LabSat.
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 3.</param>
        /// <param name="serialNumber">Serial number of LabSat to connect to.</param>
        public FindCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for controlling/finding the LabSat.
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">LabSat IP Address</param>
        public FindCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        public void Execute(FindCommandParameters commandparams)
        {
            // The cast reaches the reflection-based base Execute rather than this overload.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
    
    /// <summary>
    /// The command parameters for the Find command.
    /// </summary>
    public class FindCommandParameters : ILabSatCommandParameters
    {
        /// <summary>
        /// Find - tells the LabSat to flash the backlight.
        /// </summary>
        [LabSatTelnetCommand("", true)]
        public bool Find { internal get; set; }
    }
}
