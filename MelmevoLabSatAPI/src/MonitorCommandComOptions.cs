/*
 * Single tri-state NMEA choice for MonitorCommandCom; Reset makes it NotSet.
 */
namespace Melmevo.LabSatAPI
{
    internal struct MonitorCommandComOptions : IMonitorCommandComOptions
    {
        public YesNoNotSet NmeaEnabled { get; set; }

        public void Reset()
        {
            this.NmeaEnabled = YesNoNotSet.NotSet;
        }
    }
}
