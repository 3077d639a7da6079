/*
 * Holds the parameter sets for the CONF command. LabSatCommandBase.Execute reads each declared
 * property that carries LabSatTelnetCommand by reflection and turns each one that is set into its
 * own telnet line. The class-level LabSatParamClass value becomes the section after CONF, the
 * property attribute gives the subsection, and the value follows. Null, NotSet and empty strings
 * are skipped. Public properties without the attribute, such as the constellation flags or
 * SetTimeOnDevice, are not sent themselves; an internal string property formats them instead.
 */
namespace Melmevo.LabSatAPI
{
    using System;

    [LabSatParamClass("CONS")]
    public class ConfigConstellationCommandParameters : ILabSatCommandParameters
    {
        public bool? GPSEnabled { get; set; }
        public bool? GLONASSEnabled { get; set; }
        public bool? BEIDOUEnabled { get; set; }
        public bool? TWOBITEnabled { get; set; }

        /// <summary>
        /// The empty subsection gives the line CONF:CONS:&lt;value&gt;; with GPSEnabled and
        /// BEIDOUEnabled true and the others unset, it reads CONF:CONS:GPS,BDS.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string Constellations
        {
            get 
            {
                string commandSetup;
                // With all four flags null, the empty result makes Execute skip this line. Once
                // any flag is set, unset flags count as false, and if every set flag is false the
                // list is empty and nothing is sent.
                if (!this.GPSEnabled.HasValue &&
                    !this.GLONASSEnabled.HasValue && !this.BEIDOUEnabled.HasValue && !this.TWOBITEnabled.HasValue)
                {
                    return string.Empty;
                }
                
                commandSetup = (Convert.ToBoolean(this.GPSEnabled) ? "GPS," : "") +
                (Convert.ToBoolean(this.GLONASSEnabled) ? "GLO," : "") +
                (Convert.ToBoolean(this.BEIDOUEnabled) ? "BDS," : "") +
                (Convert.ToBoolean(this.TWOBITEnabled) ? "2BIT," : "");

                // Drops the trailing comma left by the last selected constellation.
                if (commandSetup != string.Empty)
                {
                    commandSetup = commandSetup.Substring(0, commandSetup.Length - 1);
                }

                return commandSetup;
            }
        }
    }

    [LabSatParamClass("PLAY")]
    public class ConfigPlayCommandParameters : ILabSatCommandParameters
    {
        /// <summary>
        /// Booleans go out as Y or N, for example CONF:PLAY:LOOP:Y.
        /// </summary>
        [LabSatTelnetCommand("LOOP")]
        public bool? Loop { get; set; }

        [LabSatTelnetCommand("PAUSE")]
        public double? PauseBeforeLoop { get; set; }
    }

    [LabSatParamClass("SETUP")]
    public class ConfigSetupCommandParameters : ILabSatCommandParameters
    {
        private DateTime? _SetTimeOnDevice;

        [LabSatTelnetCommand("PSAV")]
        public bool? PowerSavingMode { get; set; }
        [LabSatTelnetCommand("EXT")]
        public ExternalReference? SetExternalRef { get; set; }
        [LabSatTelnetCommand("TIME:UTC")]
        public bool? UseUTCTime { get; set; }

        /// <summary>
        /// Has no telnet attribute, so this value reaches the device only through
        /// SetTimeOnDeviceFormatted.
        /// </summary>
        public DateTime? SetTimeOnDevice
        {
            get { return this._SetTimeOnDevice; }
            set
            {
                // UseUTCTime is changed only when it was already set. If it is still null it stays
                // null and no TIME:UTC line goes out, and setting UseUTCTime after this property
                // replaces the false.
                this._SetTimeOnDevice = value;
                //If a Time is set, ensure, 'Use UTC Time' is set to false on the receiver.
                if (this.UseUTCTime != null)
                {
                    this.UseUTCTime = false;
                }
            }
        }
        

        [LabSatTelnetCommand("TIME:MAN")]
        internal string SetTimeOnDeviceFormatted {
            get
            {
                string retVal = "";
                // Null and DateTime.MinValue both give an empty string, which leaves TIME:MAN
                // unsent.
                if (this.SetTimeOnDevice != null && this.SetTimeOnDevice != DateTime.MinValue)
                {
                    retVal = this.SetTimeOnDevice.Value.ToString("y:M:d:HH:mm:sss");
                }
                return retVal;
            } 
        }

        /// <summary>
        /// Enum values go out by name, with any leading underscores trimmed by Execute. The
        /// internal getter can still be read because Execute asks for non-public properties too.
        /// </summary>
        [LabSatTelnetCommand("DIGI:CH1")]
        public ChannelDigitalRecordMode? Channel1DigitalRecordMode { internal get; set; }

        [LabSatTelnetCommand("DIGI:CH2")]
        public ChannelDigitalRecordMode? Channel2DigitalRecordMode { internal get; set; }
    }

    [LabSatParamClass("SETUP:DISP")]
    public class ConfigSetupDisplayCommandParameters : ILabSatCommandParameters
    {
        [LabSatTelnetCommand("CONT")]
        public int? Contrast { get; set; }

        [LabSatTelnetCommand("BRIG")]
        public int? Brightness { get; set; }
    }

    [LabSatParamClass("SETUP:CAN")]
    public class ConfigSetupCanCommandParameters : ILabSatCommandParameters
    {
        /// <summary>
        /// The empty subsection gives CONF:SETUP:CAN:&lt;mode name&gt;. The silent flags go out as
        /// Y or N, and null or empty baud strings are skipped.
        /// </summary>
        [LabSatTelnetCommand("")]
        public CanRecordingMode? RecordingMode { internal get; set; }

        [LabSatTelnetCommand("CH1:SILENT")]
        public bool? Channel1SilentRecording { internal get; set; }

        [LabSatTelnetCommand("CH2:SILENT")]
        public bool? Channel2SilentRecording { internal get; set; }

        [LabSatTelnetCommand("CH1:BAUD")]
        public string Channel1BaudRate { internal get; set; }

        [LabSatTelnetCommand("CH2:BAUD")]
        public string Channel2BaudRate { internal get; set; }
    }
}
