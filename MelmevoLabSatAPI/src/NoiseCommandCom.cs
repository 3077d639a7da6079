/*
 * COM wrapper for the noise command. It turns the noise level and the per-constellation choices
 * into NoiseCommandParameters whenever the ComBase in Command runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class NoiseCommandCom : INoiseCommandCom
    {
        internal NoiseCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new NoiseCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public INoiseCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            // The level is copied even when no channel choice is set, so after Reset a level of 0
            // is passed on. NotSet channel options become null.
            return new NoiseCommandParameters
            {
                NoiseLevel = Options.NoiseLevel,
                ApplyToGPSChannel = ComBase.GetYesNoOrNotSet(Options.ApplyToGps),
                ApplyToGLONASSChannel = ComBase.GetYesNoOrNotSet(Options.ApplyToGlonass),
                ApplyToBEIDOUChannel = ComBase.GetYesNoOrNotSet(Options.ApplyToBeidou)
            };
        }
    }
}
