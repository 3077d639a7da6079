/*
 * COM wrapper for display settings. It copies brightness and contrast into
 * ConfigSetupDisplayCommandParameters only when their Set flags are on.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupDisplayCommandCom : IConfigSetupDisplayCommandCom
    {
        internal ConfigSetupDisplayCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new ConfigSetupDisplayCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IConfigSetupDisplayCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            var commandParams = new ConfigSetupDisplayCommandParameters();

            // The flags, not the values, decide what is sent, so a brightness of 0 can be sent on
            // purpose while values that are not flagged are left out.
            if (this.Options.SetBrightness)
            {
                commandParams.Brightness = Options.Brightness;
            }

            if (this.Options.SetContrast)
            {
                commandParams.Contrast = Options.Contrast;
            }

            return commandParams;
        }
    }
}
