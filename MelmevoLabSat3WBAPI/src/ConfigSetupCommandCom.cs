/*
 * Turns the COM-side setup options into a ConfigSetupCommandParameters object for the CONF SETUP
 * section. ConfigSetupCommandCom creates a ComBase with the command type and its
 * GetCommandParameters callback, then creates and resets an options struct. Callers change the
 * options through the Options property. Each call to GetCommandParameters copies their current
 * values into a new parameters object, turns yes/no values into nullable bools, and drops a time
 * on 1 January of year 1 or 100.
 */
using Melmevo.LabSatAPI;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Reset returns SetDeviceTime to default(DateTime), 1 January of year 1, which counts as no
    /// time given.
    /// </summary>
    struct ConfigSetupCommandComOptions : IConfigSetupCommandComOptions
    {
        public ChannelDigitalRecordMode Channel1DigitalRecordMode { get; set; }
        public ChannelDigitalRecordMode Channel2DigitalRecordMode { get; set; }
        public ChannelDigitalRecordMode Channel3DigitalRecordMode { get; set; }
        public ChannelDigitalRecordMode Channel4DigitalRecordMode { get; set; }
        public YesNoNotSet PowerSavingMode { get; set; }
        public ClockReference SetExternalRef { get; set; }
        public DateTime SetDeviceTime { get; set; }
        public YesNoNotSet UseUtcTime { get; set; }

        /// <summary>
        /// Sets each enum to NotSet by name rather than relying on the zero default of a new
        /// struct.
        /// </summary>
        public void Reset()
        {
            Channel1DigitalRecordMode = ChannelDigitalRecordMode.NotSet;
            Channel2DigitalRecordMode = ChannelDigitalRecordMode.NotSet;
            Channel3DigitalRecordMode = ChannelDigitalRecordMode.NotSet;
            Channel4DigitalRecordMode = ChannelDigitalRecordMode.NotSet;
            PowerSavingMode = YesNoNotSet.NotSet;
            SetExternalRef = ClockReference.NotSet;
            UseUtcTime = YesNoNotSet.NotSet;
            SetDeviceTime = default(DateTime);
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupCommandCom : IConfigSetupCommandCom
    {
        internal ConfigSetupCommandCom(Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new ConfigSetupCommandComOptions();
            // Options is typed as an interface, so the struct is boxed once here. Reset, called
            // through the interface, changes that stored copy, and later option changes persist in
            // it too.
            Options.Reset();
        }

        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigSetupCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        { 
            // UseUTCTime is filled in here before SetTimeOnDevice is assigned below, so when it
            // holds a value and a time is given, the setter turns it to false. NotSet enum values
            // are copied as they are and later skipped by Execute, which drops values whose text
            // is "NotSet".
            var parameters = new ConfigSetupCommandParameters
            {
                Channel1DigitalRecordMode = Options.Channel1DigitalRecordMode,
                Channel2DigitalRecordMode = Options.Channel2DigitalRecordMode,
                Channel3DigitalRecordMode = Options.Channel3DigitalRecordMode,
                Channel4DigitalRecordMode = Options.Channel4DigitalRecordMode,
                PowerSavingMode = ComBase.GetYesNoOrNotSet(Options.PowerSavingMode),
                SetExternalRef = Options.SetExternalRef,
                UseUTCTime = ComBase.GetYesNoOrNotSet(Options.UseUtcTime)
            };
            // A date of 1 January in year 1 or year 100 counts as no time given and is not sent.
            // Example: 0001-01-01 and 0100-01-01 are skipped, while 0100-01-02 is sent.
            if(!(Options.SetDeviceTime.Year == 1 || Options.SetDeviceTime.Year == 100) || Options.SetDeviceTime.Month != 1 || Options.SetDeviceTime.Day != 1)
            {
                parameters.SetTimeOnDevice = Options.SetDeviceTime;
            }
            return parameters;
        }
        /// <summary>
        /// Returns the enum member whose integer equals value, or null when no defined member
        /// matches.
        /// </summary>
        static ClockReference? GetClockReferenceModeCom(ClockReference value)
        {
            // Cast<int> unboxes each defined member, and the foreach casts the matching int back
            // to the enum. A value such as (ClockReference)99 with no defined member yields
            // nothing, so null is returned.
            foreach (ClockReference mode in Enum.GetValues(typeof(ClockReference)).Cast<int>().Where(i => i == (int)value))
            {
                return mode;
            }
            return null;
        }
        /// <summary>
        /// Same lookup as above for ChannelDigitalRecordMode; an undefined integer gives null.
        /// </summary>
        static ChannelDigitalRecordMode? GetChannelDigitalRecordMode(ChannelDigitalRecordMode value)
        {
            foreach (ChannelDigitalRecordMode mode in Enum.GetValues(typeof(ChannelDigitalRecordMode)).Cast<int>().Where(i => i == (int)value))
            {
                return mode;
            }
            return null;
        }
    }
}
