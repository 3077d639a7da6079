/*
 * Holds the play-configuration choices between COM calls, and Reset restores the not-set state.
 */
namespace Melmevo.LabSatAPI
{
    public struct ConfigPlayCommandComOptions : IConfigPlayCommandComOptions
    {
        public YesNoNotSet Loop { get; set; }
        public double PauseBeforeLoop { get; set; }

        public void Reset()
        {
            this.Loop = YesNoNotSet.NotSet;
            // 0 means no pause is sent, since the wrapper passes on only positive values.
            this.PauseBeforeLoop = 0;
        }
    }
}
