namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Handle TYPE command
    /// </summary>
    public class TypeCommand : LabSatCommandBase
    {
        /// <summary>
        /// This is the telnet word sent for the device type query.
        /// </summary>
        public override string CommandName => "TYPE";

        /// <summary>
        /// This identifier is sent first to pick this TYPE command on the device.
        /// </summary>
        public override int Identifier => 8;

        /// <summary>
        /// Constructor - used by old-style API and for testing
        /// </summary>
        /// <param name="labSatVersion"></param>
        /// <param name="serialNumber"></param>
        public TypeCommand(int labSatVersion, string serialNumber) : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Constructor - used by COM layer
        /// </summary>
        /// <param name="labSatIpAddress">Labsat IP Address</param>
        public TypeCommand(string labSatIpAddress) : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Execute with default parameters
        /// </summary>
        public virtual void Execute()
        {
            // A fresh TypeCommandParameters is used with Type left false.
            base.Execute(new TypeCommandParameters());
        }

        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="commandparams"></param>
        public void Execute(TypeCommandParameters commandparams)
        {
            // This forwards to the base Execute, which takes the interface-typed parameters.
            base.Execute(commandparams);
        }
    }

    /// <summary>
    /// Define parameters for TYPE command
    /// </summary>
    public class TypeCommandParameters : ILabSatCommandParameters
    {
        /// <summary>
        /// Request the device type
        /// </summary>
        [LabSatTelnetCommand("", true)]
        public bool Type { internal get; set; }
    }
}
