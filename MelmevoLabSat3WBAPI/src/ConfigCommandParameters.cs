/*
 * Defines the parameter classes for the CONF sections CONS, SETUP, SETUP:CAN and SETUP:RS232, each
 * named by its class attribute. Each property attribute names a sub-section. When an object is
 * passed to LabSatCommandBase.Execute, each set property becomes its own line made of the command
 * name, the section and the sub-section, and null, "NotSet" or empty values are skipped. The
 * constellation class folds its values into one computed string, and the setup class links its
 * time value to UseUTCTime.
 */
using Melmevo.LabSatAPI;
using System;
using System.Linq;

namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Sent as one CONF:CONS line holding only the values set.
    /// </summary>
    [LabSatParamClass("CONS")]
    public class ConfigConstellationCommandParameters : LabSatAPI.ILabSatCommandParameters, IConfigConstellationCommandParameters
    {
        public Quantization Quantization { get; set; }
        public Bandwith Bandwidth { get; set; }
        public int Frequency1 { get; set; }
        public int Frequency2 { get; set; }
        public int Frequency3 { get; set; }

        /// <summary>
        /// For example "QUA:2:BW:30:FREQ:1575420000:1227600000"; NotSet and 0 values are left out.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string ConstellationTelNetCommandString
        {
            get
            {
                // Keeps the three frequencies in order but drops zeros, so 1575420000, 0 and
                // 1227600000 give ":1575420000:1227600000" and the third value moves into second
                // place.
                string frequencies = string.Concat(new[] { Frequency1, Frequency2, Frequency3 }.Where(f => f != 0).Select(f => ":" + f));
                // An enum counts as set only when its number is above zero. The parts always come
                // in QUA, BW, FREQ order, each with a leading colon.
                string command = ((int)Quantization > 0 ? ":QUA:" + (int)Quantization : "")
                    + ((int)Bandwidth > 0 ? ":BW:" + (int)Bandwidth : "")
                    + (frequencies == string.Empty ? "" : ":FREQ" + frequencies);
                // Only the first part's colon is removed. With nothing set the result is empty,
                // which Execute treats as unset, so no CONS line goes out.
                return command.TrimStart(':');
            }
        }
    }

    [LabSatParamClass("SETUP")]
    public class ConfigSetupCommandParameters : LabSatAPI.ILabSatCommandParameters
    {
        DateTime? setTimeOnDevice;

        [LabSatTelnetCommand("PSAV")]
        public bool? PowerSavingMode { get; set; }
        [LabSatTelnetCommand("CLKREF")]
        public ClockReference? SetExternalRef { get; set; }
        [LabSatTelnetCommand("TIME:UTC")]
        public bool? UseUTCTime { get; set; }

        /// <summary>
        /// Setting a time turns UseUTCTime to false, when UseUTCTime already holds a value.
        /// </summary>
        public DateTime? SetTimeOnDevice
        {
            get { return setTimeOnDevice; }
            set
            {
                setTimeOnDevice = value;
                // Order matters here. In an object initializer that sets UseUTCTime before
                // SetTimeOnDevice, UseUTCTime ends up false, while the reverse order keeps the
                // UseUTCTime value assigned later.
                if (UseUTCTime != null)
                {
                    UseUTCTime = false;
                }
            }
        }

        [LabSatTelnetCommand("TIME:MAN")]
        internal string SetTimeOnDeviceFormatted
        {
            get
            {
                // DateTime.MinValue counts as no time, like null, so the TIME:MAN line is skipped.
                // The y specifier gives the year modulo 100 with no leading zero, and month and
                // day also have no leading zero.
                return SetTimeOnDevice == null || SetTimeOnDevice == DateTime.MinValue ? string.Empty : SetTimeOnDevice.Value.ToString("y:M:d:HH:mm:ss");
            }
        }

        [LabSatTelnetCommand("DIGI:CH1")]
        public ChannelDigitalRecordMode? Channel1DigitalRecordMode { get; set; }
        [LabSatTelnetCommand("DIGI:CH2")]
        public ChannelDigitalRecordMode? Channel2DigitalRecordMode { get; set; }
        [LabSatTelnetCommand("DIGI:CH3")]
        public ChannelDigitalRecordMode? Channel3DigitalRecordMode { get; set; }
        [LabSatTelnetCommand("DIGI:CH4")]
        public ChannelDigitalRecordMode? Channel4DigitalRecordMode { get; set; }
    }

    [LabSatParamClass("SETUP:CAN")]
    public class ConfigSetupCanCommandParameters : LabSatAPI.ILabSatCommandParameters
    {
        [LabSatTelnetCommand("SILENT")]
        public bool? SilentRecording { get; set; }
        [LabSatTelnetCommand("CH1:BAUD")]
        public string Channel1BaudRate { get; set; }
        [LabSatTelnetCommand("CH2:BAUD")]
        public string Channel2BaudRate { get; set; }
        [LabSatTelnetCommand("LOGFILE")]
        public bool? LogFile { get; set; }
        [LabSatTelnetCommand("REPLAYFILE")]
        public bool? ReplayFile { get; set; }
    }

    [LabSatParamClass("SETUP:RS232")]
    public class ConfigSetupRS232CommandParameters : LabSatAPI.ILabSatCommandParameters
    {
        [LabSatTelnetCommand("LOGFILE")]
        public bool? LogFile { get; set; }
        [LabSatTelnetCommand("REPLAYFILE")]
        public bool? ReplayFile { get; set; }
        [LabSatTelnetCommand("BAUD")]
        public string BaudRate { get; set; }
        [LabSatTelnetCommand("DATABITS")]
        public Databits? Databits { get; set; }
        [LabSatTelnetCommand("PARITY")]
        public Parity? Parity { get; set; }
        [LabSatTelnetCommand("STOPBITS")]
        public Stopbits? Stopbits { get; set; }
    }
}
