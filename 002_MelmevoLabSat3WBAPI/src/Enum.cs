namespace Melmevo.LabSat3WBAPI {
    /// <summary>
    /// Every enum uses -1 as NotSet so unset stays apart from real values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Parity {
        NotSet = -1,
        /// <summary>
        /// NONE is a real parity value, not the unset marker.
        /// </summary>
        NONE = 0,
        ODD = 1,
        EVEN = 2
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Quantization {
        NotSet = -1,
        /// <summary>
        /// Members start with an underscore since C# names cannot begin with a digit.
        /// </summary>
        _1 = 1,
        _2 = 2,
        _3 = 3
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Stopbits {
        NotSet = -1,
        _1 = 1,
        _2 = 2
    }
}
