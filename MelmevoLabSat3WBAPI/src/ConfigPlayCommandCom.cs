/*
 * Exposes the playback configuration to COM. The Loop flag and an optional pause from Options are
 * turned into a ConfigPlayCommandParameters each time ComBase asks for parameters.
 */
using Melmevo.LabSatAPI;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    public struct ConfigPlayCommandComOptions : IConfigPlayCommandComOptions
    {
        public YesNoNotSet Loop { get; set; }
        public double PauseBeforeLoop { get; set; }

        public void Reset()
        {
            Loop = YesNoNotSet.NotSet;
            PauseBeforeLoop = 0;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigPlayCommandCom : IConfigPlayCommandCom
    {
        public ConfigPlayCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new ConfigPlayCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IConfigPlayCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            var parameters = new ConfigPlayCommandParameters
            {
                Loop = ComBase.GetYesNoOrNotSet(Options.Loop),
            };
            // Only a positive pause is copied. For example, 2.5 is sent, while 0 (the Reset value)
            // or -1 leaves PauseBeforeLoop at the parameter object's default.
            if(Options.PauseBeforeLoop > 0)
            {
                parameters.PauseBeforeLoop = Options.PauseBeforeLoop;
            }
            return parameters;
        }
    }

}
