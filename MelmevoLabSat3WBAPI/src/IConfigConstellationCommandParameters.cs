/*
 * Holds the same five constellation values as the COM options interface, without a Reset method or
 * ComVisible attribute.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    public interface IConfigConstellationCommandParameters {
        Quantization Quantization { get; set; }
        Bandwith Bandwidth { get; set; }
        int Frequency1 { get; set; }
        int Frequency2 { get; set; }
        int Frequency3 { get; set; }
    }
}
