/*
 * Device-setting enumerations made visible to COM clients through the ComVisible attribute; each
 * one reserves -1 as NotSet, a value no other member uses.
 */
namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Parity {
        NotSet = -1,
        NONE = 0,
        ODD = 1,
        EVEN = 2
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Quantization {
        NotSet = -1,
        /// <summary>
        /// Each member's integer value equals the number in its name, e.g. (int)Quantization._3 is
        /// 3; Stopbits, Bandwith and Databits follow the same rule.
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

    /// <summary>
    /// Bandwidth in MHz.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Bandwith {
        NotSet = -1,
        _10 = 10,
        _30 = 30,
        _56 = 56
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public enum Databits {
        NotSet = -1,
        _7 = 7,
        _8 = 8
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ClockReference {
        NotSet = -1,
        TCXO = 0,
        OCXO = 1,
        EXT = 2
    }
}
