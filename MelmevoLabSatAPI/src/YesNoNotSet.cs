using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// YesNoNotSet Enum. Contains NotSet state
    /// </summary>
    [ComVisible(true)]
    public enum YesNoNotSet
    {
        /// <summary>
        /// Not Set (Default) value
        /// </summary>
        NotSet = -1,
        /// <summary>
        /// No or Zero value.
        /// </summary>
        No = 0,
        /// <summary>
        /// Yes or enabled value.
        /// </summary>
        Yes = 1
    }

}
