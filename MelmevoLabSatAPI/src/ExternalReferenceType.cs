using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// External reference options, either YES, NO, or OCXO
    /// </summary>
	public enum ExternalReference
    {
        NotSet = -1,
        N = 0,
        Y = 1,
        OCXO
    }

    /// <summary>
    /// COM-visible version of ExternalReference
    /// </summary>
    [ComVisible(true)]
    public enum ExternalReferenceCom
    {
        NotSet = (int)ExternalReference.NotSet,
        NO = (int)ExternalReference.N,
        YES = (int)ExternalReference.Y,
        /// <summary>
        /// OCXO takes the next value after YES, which is 2 and equals ExternalReference.OCXO.
        /// </summary>
        OCXO
    }
}
