namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// NMEA output is switched ON or OFF; CNO ("MON:SAT") and Location ("MON:LOC") are sent only
    /// when true.
    /// </summary>
    public class MonitorCommandParams : LabSatAPI.ILabSatCommandParameters
    {
        public bool? NMEAOutput { get; set; }
        public bool? CNO { get; set; }
        public bool? Location { get; set; }

        [LabSatTelnetCommand("NMEA")]
        internal string NMEAOutputString
        {
            get
            {
                return NMEAOutput == null ? string.Empty : NMEAOutput.Value ? "ON" : "OFF";
            }
        }

        [LabSatTelnetCommand("SAT", true)]
        internal bool? CNOOutput
        {
            get
            {
                return CNO == true ? true : (bool?)null;
            }
        }

        [LabSatTelnetCommand("LOC", true)]
        internal bool? LocationOutput
        {
            get
            {
                return Location == true ? true : (bool?)null;
            }
        }
    }
}
