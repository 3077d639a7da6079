/*
 * Holds the four tri-state constellation choices that ConfigConstellationCommandCom turns into
 * command parameters.
 */
namespace Melmevo.LabSatAPI
{
    internal struct ConfigConstellationCommandComOptions : IConfigConstellationCommandComOptions
    {
        public YesNoNotSet IsBeidouEnabled { get; set; }

        public YesNoNotSet IsGlonassEnabled { get; set; }

        public YesNoNotSet IsGpsEnabled { get; set; }

        public YesNoNotSet IsTwoBitEnabled { get; set; }

        /// <summary>
        /// Puts every choice back to NotSet; callers then set only the constellations they want to
        /// change.
        /// </summary>
        public void Reset()
        {
            this.IsBeidouEnabled = YesNoNotSet.NotSet;
            this.IsGlonassEnabled = YesNoNotSet.NotSet;
            this.IsGpsEnabled = YesNoNotSet.NotSet;
            this.IsTwoBitEnabled = YesNoNotSet.NotSet;
        }
    }
}
