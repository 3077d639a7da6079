/*
 * Turns the NMEA flag into the MON telnet line.
 */
namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// The paramaters for the Monitor command.
    /// </summary>
    public class MonitorCommandParams : ILabSatCommandParameters
    {
        /// <summary>
        /// Enable/Disable NMEA output.
        /// </summary>
        public bool? NMEAOutput { get; set; }

        /// <summary>
        /// NMEAOutput itself has no attribute; this string carries it, giving MON:NMEA:ON or
        /// MON:NMEA:OFF. While NMEAOutput is null it stays empty, so nothing is sent.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string MonitorTelNetCommandString
        {
            get
            {
                string monitorString = string.Empty;

                if (this.NMEAOutput != null)
                {
                    monitorString += this.NMEAOutput.Value ? "NMEA:ON" : "NMEA:OFF";
                }

                return monitorString;
            }
        }
    }
}
