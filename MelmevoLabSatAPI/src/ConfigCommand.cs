namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends CONF commands. Each Execute overload only narrows the parameter type. The section
    /// prefix comes from the LabSatParamClass attribute on the parameter class, for example
    /// "CONF:SETUP:DISP:CONT:5".
    /// </summary>
    public class ConfigCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                // Prefix of every telnet line this command sends.
                return "CONF";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer to tell commands apart.
            get { return 9; }
        }

        /// <summary>
        /// Collects commands for configuring a LabSat device.
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 3.</param>
        /// <param name="serialNumber">Serial number of LabSat to connect to.</param>
        public ConfigCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for configuring a LabSat device.
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">LabSat IP Address</param>
        public ConfigCommand(string labSatIpAddress)
            :base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Sets LabSat Constellation selections - GPS/Glonass/Beidou/2Bit.
        /// </summary>
        /// <param name="commandparams">The Constellation selections.</param>
        public void Execute(ConfigConstellationCommandParameters commandparams)
        {
            // The cast picks the base Execute, which builds the text by reflection. Without it,
            // overload resolution would call this method again.
            this.Execute((ILabSatCommandParameters)commandparams);
        }

        /// <summary>
        /// Sets LabSat Play Options - start play looping and delay in seconds, before repeating play.
        /// </summary>
        /// <param name="commandparams">The play options.</param>
        public void Execute(ConfigPlayCommandParameters commandparams)
        {
            this.Execute((ILabSatCommandParameters)commandparams);
        }
        
        /// <summary>
        /// Sets LabSat configuration - date/time and power saving.
        /// </summary>
        /// <param name="commandparams">The date/time selection and power saving mode.</param>
        public void Execute(ConfigSetupCommandParameters commandparams)
        {
            this.Execute((ILabSatCommandParameters)commandparams);
        }

        /// <summary>
        /// Sets LabSat display configuration - contrast and brightness.
        /// </summary>
        /// <param name="commandparams">The contrast and brightness.</param>
        public void Execute(ConfigSetupDisplayCommandParameters commandparams)
        {
            this.Execute((ILabSatCommandParameters)commandparams);
        }

        /// <summary>
        /// Sets LabSat CAN configuration - date recording mode, recording mode, silent recording, and baud rates.
        /// </summary>
        /// <param name="commandparams">The date recording mode, recording mode, silent recording, and baud rates.</param>
        public void Execute(ConfigSetupCanCommandParameters commandparams)
        {
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
