/*
 * Holds the COM-side CAN choices that ConfigSetupCanCommandCom copies into CONF:SETUP:CAN
 * parameters.
 */
namespace Melmevo.LabSatAPI
{
    internal struct ConfigSetupCanCommandComOptions : IConfigSetupCanCommandComOptions
    {
        public CanRecordingModeCom RecordingMode { get; set; }

        public YesNoNotSet Channel1SilentRecording { get; set; }

        public YesNoNotSet Channel2SilentRecording { get; set; }

        public string Channel1BaudRate { get; set; }

        public string Channel2BaudRate { get; set; }

        /// <summary>
        /// Null baud rates are skipped by Execute, so after Reset no baud line is sent until a rate
        /// is assigned.
        /// </summary>
        public void Reset()
        {
            this.Channel1BaudRate = null;
            this.Channel2BaudRate = null;
            this.RecordingMode = CanRecordingModeCom.NotSet;
            this.Channel1SilentRecording = YesNoNotSet.NotSet;
            this.Channel2SilentRecording = YesNoNotSet.NotSet;
        }
    }
}
