/*
 * Root COM interface holding nine command objects, typed as concrete classes rather than
 * interfaces, plus a settable serial number or IP address and an integer version.
 */
using System;
using Melmevo.LabSatAPI;
using Melmevo.LabSat3WBAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ILabSatApiCom {
        AttenuationCommandCom Attenuation { get; }
        ConfigCommandCom Config { get; }
        FindCommandCom Find { get; }
        TypeCommandCom GetLabSatType { get; }
        MediaCommandCom Media { get; }
        MonitorCommandCom Monitor { get; }
        MuteCommandCom Mute { get; }
        PlayCommandCom PlayFile { get; }
        RecordCommandCom RecordFile { get; }

        /// <summary>
        /// A single string holds either form of address.
        /// </summary>
        String SerialNumberOrIpAddress { get; set; }
        int Version { get; set; }
    }
}
