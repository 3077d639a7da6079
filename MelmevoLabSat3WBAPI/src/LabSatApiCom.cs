/*
 * Serves as the COM entry point. The constructor builds one wrapper per device command, and two
 * setters choose the target device and version. Those setters write static properties that every
 * ComBase reads when a command runs, so the target is shared by all instances rather than held per
 * object. A target string is parsed as an IPv4 address if it holds exactly one, and otherwise as a
 * positive integer serial number.
 */
using Melmevo.LabSatAPI;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Melmevo.LabSat3WBAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LabSatApiCom : ILabSatApiCom
    {
        string serialNumberOrIpAddress;
        int version;
        static Regex IpAddressRegEx { get; set; }

        static LabSatApiCom()
        {
            // Matches a dotted IPv4 address with each part from 0 to 255, anywhere in the string
            // on word boundaries. It is built once, in the static constructor, for all instances.
            IpAddressRegEx = new Regex(@"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b");
        }

        public LabSatApiCom()
        {
            Attenuation = new AttenuationCommandCom(typeof(AttenuationCommand));
            Config = new ConfigCommandCom(typeof(ConfigCommand));
            Find = new FindCommandCom(typeof(FindCommand));
            GetLabSatType = new TypeCommandCom(typeof(TypeCommand));
            Media = new MediaCommandCom(typeof(MediaCommand));
            Monitor = new MonitorCommandCom(typeof(MonitorCommand));
            Mute = new MuteCommandCom(typeof(MuteCommand));
            PlayFile = new PlayCommandCom(typeof(PlayCommand));
            RecordFile = new RecordCommandCom(typeof(RecordCommand));
        }
        public AttenuationCommandCom Attenuation { get; private set; }
        public ConfigCommandCom Config { get; private set; }
        public FindCommandCom Find { get; private set; }
        public TypeCommandCom GetLabSatType { get; private set; }
        public MediaCommandCom Media { get; private set; }
        public MonitorCommandCom Monitor { get; private set; }
        public MuteCommandCom Mute { get; private set; }
        public PlayCommandCom PlayFile { get; private set; }
        public RecordCommandCom RecordFile { get; private set; }
        /// <summary>
        /// Setting this also replaces the static target read by every ComBase. With two
        /// LabSatApiCom instances, the one set last decides where all commands go; Version behaves
        /// the same way for LabSatVersion.
        /// </summary>
        public string SerialNumberOrIpAddress
        {
            get { return serialNumberOrIpAddress; }
            set 
            {
                serialNumberOrIpAddress = value;
                SetSerialNumberOrIpAddress(value);
            }
        }
        public int Version
        {
            get { return version; }
            set 
            { 
                version = value;
                LabSatVersion = value;
            }
        }

        internal static IPAddress IpAddress { get; private set; }
        internal static int LabSatVersion { get; private set; }
        internal static string SerialNumber { get; private set; }

        static void SetSerialNumberOrIpAddress(string serialNumberOrIpAddress)
        {
            // Both targets are cleared first, so a null or empty string, or any value that is
            // neither an address nor a positive number, leaves no target at all.
            SerialNumber = string.Empty;
            IpAddress = null;
            if (string.IsNullOrEmpty(serialNumberOrIpAddress) == false)
            {
                var matches = IpAddressRegEx.Matches(serialNumberOrIpAddress);
                if (matches.Count == 1)
                {
                    IpAddress = IPAddress.Parse(matches[0].Value);
                }
                else
                {
                    if (int.TryParse(serialNumberOrIpAddress, out int serialNumber))
                    {
                        // "12345" becomes the serial number, stored as the caller's original
                        // string; "0" and "-7" parse as integers but are dropped.
                        if (serialNumber > 0)
                        {
                            SerialNumber = serialNumberOrIpAddress;
                        }
                    }
                }
            }
        }
    }
}
