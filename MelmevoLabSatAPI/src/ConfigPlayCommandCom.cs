/*
 * COM wrapper for the play configuration. The Loop and PauseBeforeLoop options are turned into a
 * ConfigPlayCommandParameters object each time the ComBase in Command runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigPlayCommandCom : IConfigPlayCommandCom
    {
        internal ConfigPlayCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new ConfigPlayCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IConfigPlayCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            var commandParams = new ConfigPlayCommandParameters
            {
                Loop = ComBase.GetYesNoOrNotSet(Options.Loop),
            };

            // Only a positive pause is passed on. 0 (the reset value) and negative values leave
            // PauseBeforeLoop at the parameter object's default; for example, 2.5 is sent but -1
            // is not.
            if (this.Options.PauseBeforeLoop > 0)
            {
                commandParams.PauseBeforeLoop = Options.PauseBeforeLoop;
            }

            return commandParams;
        }
    }
}
