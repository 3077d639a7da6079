using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Monitor Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMonitorCommandCom
    {
        /// <summary>
        /// Access Point for all Monitor Options
        /// </summary>
        IMonitorCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Monitor Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Monitor Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMonitorCommandComOptions
    {
        /// <summary>
        /// NmeaEnabled uses NotSet to mean the NMEA setting is not specified.
        /// </summary>
        YesNoNotSet NmeaEnabled { get; set; }

        /// <summary>
        /// Reset returns these monitor options to their default state.
        /// </summary>
        void Reset();
    }
}
