/*
 * Holds the optional settings for a configuration setup command: a digital record mode for each of
 * three channels, power saving, external reference, device time and UTC use. Reset puts every
 * field back to its not-set value so one instance can be reused.
 */
using System;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Being a struct, each assignment copies all seven fields, so calling Reset on a copy leaves
    /// the original's settings unchanged.
    /// </summary>
    internal struct ConfigSetupCommandComOptions : IConfigSetupCommandComOptions
    {
        public ChannelDigitalRecordModeCom Channel1DigitalRecordMode { get; set; }
        public ChannelDigitalRecordModeCom Channel2DigitalRecordMode { get; set; }
        public ChannelDigitalRecordModeCom Channel3DigitalRecordMode { get; set; }
        public YesNoNotSet PowerSavingMode { get; set; }
        public ExternalReferenceCom SetExternalRef { get; set; }
        public DateTime SetDeviceTime { get; set; }
        public YesNoNotSet UseUtcTime { get; set; }

        /// <summary>
        /// SetDeviceTime returns to its default of 1 January year 1, which ConfigSetupCommandCom
        /// treats as no time.
        /// </summary>
        public void Reset()
        {
            this.Channel1DigitalRecordMode = ChannelDigitalRecordModeCom.NotSet;
            this.Channel2DigitalRecordMode = ChannelDigitalRecordModeCom.NotSet;
            this.Channel3DigitalRecordMode = ChannelDigitalRecordModeCom.NotSet;
            this.PowerSavingMode = YesNoNotSet.NotSet;
            this.SetExternalRef = ExternalReferenceCom.NotSet;
            this.UseUtcTime = YesNoNotSet.NotSet;
            this.SetDeviceTime = default(DateTime);
        }
    }
}
