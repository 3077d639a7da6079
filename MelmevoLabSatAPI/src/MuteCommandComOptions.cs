/*
 * Holds the COM-side mute choice and the three constellation apply choices for MuteCommandCom.
 */
namespace Melmevo.LabSatAPI
{
    internal struct MuteCommandComOptions : IMuteCommandComOptions
    {
        public YesNoNotSet ApplyToBeidou { get; set; }

        public YesNoNotSet ApplyToGlonass { get; set; }

        public YesNoNotSet ApplyToGps { get; set; }

        public YesNoNotSet IsMute { get; set; }

        /// <summary>
        /// Puts every choice back to NotSet, so a mute must be chosen again before a MUTE line can
        /// be built.
        /// </summary>
        public void Reset()
        {
            this.ApplyToBeidou = YesNoNotSet.NotSet;
            this.ApplyToGlonass = YesNoNotSet.NotSet;
            this.ApplyToGps = YesNoNotSet.NotSet;
            this.IsMute = YesNoNotSet.NotSet;
        }
    }
}
