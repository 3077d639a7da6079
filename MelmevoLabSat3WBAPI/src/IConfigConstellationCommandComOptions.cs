/*
 * COM-visible constellation settings: a bandwidth choice, three integer frequencies, a
 * quantization level, and a Reset method.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigConstellationCommandComOptions {
        Bandwith Bandwidth { get; set; }

        int Frequency1 { get; set; }

        int Frequency2 { get; set; }

        int Frequency3 { get; set; }

        Quantization Quantization { get; set; }

        void Reset();
    }
}
