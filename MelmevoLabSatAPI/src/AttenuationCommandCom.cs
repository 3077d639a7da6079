/*
 * Exposes the attenuation command to COM. The Options struct holds the level and the choice for
 * each constellation. The ComBase held in Command calls GetCommandParameters whenever Run builds
 * and executes the command, so the parameters always reflect the current options.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AttenuationCommandCom : IAttenuationCommandCom
    {
        /// <summary>
        /// commandType is handed to ComBase, which constructs that type by reflection on each run.
        /// </summary>
        internal AttenuationCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            // The struct is boxed when it is stored in the interface-typed property, so Reset and
            // every later change made through Options act on that one boxed copy.
            this.Options = new AttenuationCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IAttenuationCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            AttenuationCommandParams commandParams;

            // The level is sent only together with at least one channel choice. With all three
            // NotSet, an empty parameter object is returned and AttenuationLevel stays null.
            // Example: level 10, GPS Yes, GLONASS No and BeiDou NotSet give channels "GPS" and the
            // telnet string "10,GPS".
            if (this.Options.ApplyToBeidou != YesNoNotSet.NotSet || this.Options.ApplyToGlonass != YesNoNotSet.NotSet || this.Options.ApplyToGps != YesNoNotSet.NotSet)
            {
                commandParams = new AttenuationCommandParams
                {
                    AttenuationLevel = this.Options.AttenuationLevel,
                    ApplyToBEIDOUChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToBeidou),
                    ApplyToGLONASSChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToGlonass),
                    ApplyToGPSChannel = ComBase.GetYesNoOrNotSet(this.Options.ApplyToGps),
                };
            }
            else
            {
                commandParams = new AttenuationCommandParams();
            }

            return commandParams;
        }
    }
}
