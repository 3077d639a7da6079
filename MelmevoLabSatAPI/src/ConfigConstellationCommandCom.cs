/*
 * Exposes the constellation part of CONF to COM clients. Callers set tri-state values on Options,
 * and GetCommandParameters copies them into a ConfigConstellationCommandParameters for the command
 * type handed to ComBase.
 */
namespace Melmevo.LabSatAPI
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigConstellationCommandCom : IConfigConstellationCommandCom
    {
        internal ConfigConstellationCommandCom(Type commandType)
        {
            // ComBase gets the command type together with GetCommandParameters, which builds
            // parameters from the Options values current when it runs.
            this.Command = new ComBase(commandType, GetCommandParameters);
            this.Options = default(ConfigConstellationCommandComOptions);
            // All four choices start as NotSet, so parameters built before any change leave every
            // flag as ComBase.GetYesNoOrNotSet maps NotSet.
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IConfigConstellationCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            // Built fresh on every call, so changes made to Options after construction are picked
            // up.
            ConfigConstellationCommandParameters configCommand = new ConfigConstellationCommandParameters
            {
                BEIDOUEnabled = ComBase.GetYesNoOrNotSet(this.Options.IsBeidouEnabled),
                GLONASSEnabled = ComBase.GetYesNoOrNotSet(this.Options.IsGlonassEnabled),
                GPSEnabled = ComBase.GetYesNoOrNotSet(this.Options.IsGpsEnabled),
                TWOBITEnabled = ComBase.GetYesNoOrNotSet(this.Options.IsTwoBitEnabled)
            };

            return configCommand;
        }
    }
}
