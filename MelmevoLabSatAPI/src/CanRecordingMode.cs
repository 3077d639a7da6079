using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Options for the LabSAT file recording mode.
    /// </summary>
	public enum CanRecordingMode
    {
        /// <summary>
        /// NotSet is -1 so it stays below every real mode value.
        /// </summary>
        NotSet = -1,
        DIGI = 0,
        FILE,
    }

    /// <summary>
    /// COM-visible version of CanRecordingMode
    /// </summary>
    [ComVisible(true)]
    public enum CanRecordingModeCom
    {
        /// <summary>
        /// Each COM member is tied to the internal value, so a cast between the two enums keeps its
        /// meaning.
        /// </summary>
        NotSet = (int)CanRecordingMode.NotSet,
        DIGI = (int)CanRecordingMode.DIGI,
        FILE = (int)CanRecordingMode.FILE,
    }
}
