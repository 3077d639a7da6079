/*
 * Single COM entry point. Constructing it creates one wrapper per LabSat command, each bound to
 * its command type. The SerialNumberOrIpAddress and Version setters copy the connection target
 * into static properties, so the last values set on any instance apply to all instances. The
 * address setter sorts the text into either an IP address or a serial number.
 */
namespace Melmevo.LabSatAPI
{
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LabSatApiCom : ILabSatApiCom
    {
        /// <summary>
        /// Keeps the text exactly as assigned; the static IpAddress and SerialNumber hold its
        /// parsed form.
        /// </summary>
        private string serialNumberOrIpAddress;

        private int version;

        public LabSatApiCom()
        {
            this.Attenuation = new AttenuationCommandCom(typeof(AttenuationCommand));
            this.Config = new ConfigCommandCom(typeof(ConfigCommand));
            this.Find = new FindCommandCom(typeof(FindCommand));
            this.GetLabSatType = new TypeCommandCom(typeof(TypeCommand));
            this.Media = new MediaCommandCom(typeof(MediaCommand));
            this.Monitor = new MonitorCommandCom(typeof(MonitorCommand));
            this.Mute = new MuteCommandCom(typeof(MuteCommand));
            this.Noise = new NoiseCommandCom(typeof(NoiseCommand));
            this.PlayFile = new PlayCommandCom(typeof(PlayCommand));
            this.RecordFile = new RecordCommandCom(typeof(RecordCommand));
        }

        public AttenuationCommandCom Attenuation { get; private set; }

        public ConfigCommandCom Config { get; private set; }

        public FindCommandCom Find { get; private set; }

        public TypeCommandCom GetLabSatType { get; private set; }

        public MediaCommandCom Media { get; private set; }

        public MonitorCommandCom Monitor { get; private set; }

        public MuteCommandCom Mute { get; private set; }

        public NoiseCommandCom Noise { get; private set; }

        public PlayCommandCom PlayFile { get; private set; }

        public RecordCommandCom RecordFile { get; private set; }

        public string SerialNumberOrIpAddress
        {
            get
            {
                return this.serialNumberOrIpAddress;
            }

            set
            {
                this.serialNumberOrIpAddress = value;
                SetSerialNumberOrIpAddress(value);
            }
        }

        public int Version
        {
            get
            {
                return this.version;
            }

            set
            {
                this.version = value;
                // Also written to the static LabSatVersion, shared by every instance.
                LabSatVersion = value;
            }
        }

        /// <summary>
        /// Reset on each SerialNumberOrIpAddress assignment; after a set, at most one of IpAddress
        /// and SerialNumber is filled.
        /// </summary>
        public static IPAddress IpAddress { get; private set; }

        internal static int LabSatVersion { get; private set; }

        internal static string SerialNumber { get; private set; }

        private static Regex IpAddressRegEx { get; set; }

        static LabSatApiCom()
        {
            // Matches four dot-separated parts, each 0 to 255, bounded by word boundaries. Built
            // once in the static constructor before any setter can run.
            IpAddressRegEx = new Regex(@"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b");
        }

        private static void SetSerialNumberOrIpAddress(string serialNumberOrIpAddress)
        {
            // Both targets are cleared first, so null, empty or unrecognised text leaves neither
            // one set.
            SerialNumber = string.Empty;
            IpAddress = null;
            if (!string.IsNullOrEmpty(serialNumberOrIpAddress))
            {
                MatchCollection matches = IpAddressRegEx.Matches(serialNumberOrIpAddress);
                // Exactly one address is parsed, even when other words surround it. Text holding
                // two or more addresses falls to the serial-number branch, where it fails the
                // integer parse.
                if (matches.Count == 1)
                {
                    IpAddress = IPAddress.Parse(matches[0].Value);
                }
                else
                {
                    int serialNumber;
                    if (int.TryParse(serialNumberOrIpAddress, out serialNumber))
                    {
                        // Only a positive integer counts: 12345 is kept, while 0 or -7 leave
                        // SerialNumber empty. The original text is stored, not the parsed number.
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
