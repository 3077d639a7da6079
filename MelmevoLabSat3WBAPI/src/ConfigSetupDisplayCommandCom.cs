/*
 * Exposes display brightness and contrast setup to COM. Each value is paired with a flag in
 * Options, and GetCommandParameters copies a value into the ConfigSetupDisplayCommandParameters
 * only when its flag is set.
 */
using Melmevo.LabSatAPI;
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct ConfigSetupDisplayCommandComOptions : IConfigSetupDisplayCommandComOptions
    {
        public byte Brightness { get; set; }
        public byte Contrast { get; set; }
        public bool SetBrightness { get; set; }
        public bool SetContrast { get; set; }

        /// <summary>
        /// Only the two flags are cleared. Brightness and Contrast keep their earlier values, which
        /// stay unused until the matching flag is set true again.
        /// </summary>
        public void Reset()
        {
            SetBrightness = false;
            SetContrast = false;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupDisplayCommandCom : IConfigSetupDisplayCommandCom
    {
        internal ConfigSetupDisplayCommandCom(Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new ConfigSetupDisplayCommandComOptions();
            Options.Reset();
        }

        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigSetupDisplayCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            var parameters = new LabSatAPI.ConfigSetupDisplayCommandParameters();
            // With SetBrightness true, Brightness 80 and SetContrast false, only Brightness 80
            // reaches the parameters and Contrast stays at its default.
            if (Options.SetBrightness)
            {
                parameters.Brightness = Options.Brightness;
            }
            if (Options.SetContrast)
            {
                parameters.Contrast = Options.Contrast;
            }
            return parameters;
        }
    }
}
