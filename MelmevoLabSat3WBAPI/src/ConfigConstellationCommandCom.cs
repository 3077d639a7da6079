/*
 * Exposes the constellation part of the configuration command to COM. Callers set quantization,
 * bandwidth and up to three frequencies on Options. When the command runs, ComBase calls
 * GetCommandParameters, which copies them into a ConfigConstellationCommandParameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct ConfigConstellationCommandComOptions : IConfigConstellationCommandComOptions
    {
        public Quantization Quantization { get; set; }
        public Bandwith Bandwidth { get; set; }
        public int Frequency1 { get; set; }
        public int Frequency2 { get; set; }
        public int Frequency3 { get; set; }
        public void Reset()
        {
            Quantization = Quantization.NotSet;
            Bandwidth = Bandwith.NotSet;
            Frequency1 = 0;
            Frequency2 = 0;
            Frequency3 = 0;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigConstellationCommandCom : IConfigConstellationCommandCom
    {
        internal ConfigConstellationCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            // The struct is boxed into the interface-typed property, so Reset and later setters
            // change the copy that GetCommandParameters reads.
            Options = new ConfigConstellationCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigConstellationCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            // Every option is copied as is, with none filtered out. After Reset the parameters
            // carry Quantization.NotSet, Bandwith.NotSet and three zero frequencies.
            var parameters = new ConfigConstellationCommandParameters
            {
                Bandwidth = Options.Bandwidth,
                Quantization = Options.Quantization,
                Frequency1 = Options.Frequency1,
                Frequency2 = Options.Frequency2,
                Frequency3 = Options.Frequency3,
            };
            return parameters;
        }
    }

}
