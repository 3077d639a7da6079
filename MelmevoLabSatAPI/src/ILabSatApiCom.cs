using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide LabSAT API to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface ILabSatApiCom
    {
        /// <summary>
        /// Access Point for all Attenuation Commands
        /// </summary>
        AttenuationCommandCom Attenuation { get; }

        /// <summary>
        /// Access Point to Config Commands
        /// </summary>
        ConfigCommandCom Config { get; }

        /// <summary>
        /// Access Point for all Find Commands
        /// </summary>
        FindCommandCom Find { get; }

        /// <summary>
        /// Access Point to Type Command
        /// </summary>
        TypeCommandCom GetLabSatType { get; }

        /// <summary>
        /// Access Point for all Media Commands
        /// </summary>
        MediaCommandCom Media { get; }

        /// <summary>
        /// Access Point to Monitor Command
        /// </summary>
        MonitorCommandCom Monitor { get; }

        /// <summary>
        /// Access Point for all Mute Commands
        /// </summary>
        MuteCommandCom Mute { get; }

        /// <summary>
        /// Access Point for all Noise Commands
        /// </summary>
        NoiseCommandCom Noise { get; }

        /// <summary>
        /// Access Point for all Play File Commands
        /// </summary>
        PlayCommandCom PlayFile { get; }

        /// <summary>
        /// Access Point for all Record File Commands
        /// </summary>
        RecordCommandCom RecordFile { get; }

        /// <summary>
        /// Pass in Serial Number or IP Address
        /// </summary>
        string SerialNumberOrIpAddress { get; set; }

        /// <summary>
        /// Pass in Version
        /// </summary>
        int Version { get; set; }
    }
}
