namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Handle REC command
    /// </summary>
    public class RecordCommand : LabSatCommandBase
    {
        /// <summary>
        /// This is the telnet word sent before any parameters.
        /// </summary>
        public override string CommandName => "REC";

        /// <summary>
        /// This identifier is sent first so the device can tell REC apart from other commands with
        /// the same name.
        /// </summary>
        public override int Identifier => 1;

        /// <summary>
        /// Constructor - used by old-style API and for testing
        /// </summary>
        /// <param name="labSatVersion"></param>
        /// <param name="serialNumber"></param>
        public RecordCommand(int labSatVersion, string serialNumber) : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Constructor - used by COM layer
        /// </summary>
        /// <param name="labSatIpAddress">Labsat IP Address</param>
        public RecordCommand(string labSatIpAddress) : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="commandparams"></param>
        public void Execute(RecordCommandParams commandparams)
        {
            // The cast picks the ILabSatCommandParameters overload in the base class. Without it,
            // this call would resolve to itself and recurse.
            Execute((ILabSatCommandParameters)commandparams);
        }
    }

    /// <summary>
    /// Define parameters for REC command
    /// </summary>
    [LabSatParamClass]
    public class RecordCommandParams : ILabSatCommandParameters
    {
        /// <summary>
        /// Filename to record
        /// </summary>
        [LabSatTelnetCommand("FILE", false, "FILE", 1000)]
        public string FileName { get; set; }

        /// <summary>
        /// Recording duration
        /// </summary>
        [LabSatTelnetCommand("FOR", false, "FILE", 200)]
        public double? RecordForSeconds { get; set; }


        /// <summary>
        /// Stop recording
        /// </summary>
        [LabSatTelnetCommand("STOP", true)]
        public bool? Stop { get; set; }

    }

}
