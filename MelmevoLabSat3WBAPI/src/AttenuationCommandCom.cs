/*
 * Exposes the attenuation command to COM. Callers set channel flags and a level on Options. The
 * ComBase built in the constructor then calls GetCommandParameters, which turns those options into
 * an AttenuationCommandParams.
 */
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct AttenuationCommandComOptions : IAttenuationCommandComOptions
    {
        public LabSatAPI.YesNoNotSet ApplyToCh1 { get; set; }
        public LabSatAPI.YesNoNotSet ApplyToCh2 { get; set; }
        public LabSatAPI.YesNoNotSet ApplyToCh3 { get; set; }
        public int AttenuationLevel { get; set; }

        public void Reset()
        {
            ApplyToCh1 = LabSatAPI.YesNoNotSet.NotSet;
            ApplyToCh2 = LabSatAPI.YesNoNotSet.NotSet;
            ApplyToCh3 = LabSatAPI.YesNoNotSet.NotSet;
            AttenuationLevel = 0;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AttenuationCommandCom : IAttenuationCommandCom
    {
        internal AttenuationCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            // Options is typed as the interface, so this struct is boxed once here. Reset and
            // every later setter act on that same box, which GetCommandParameters reads.
            Options = new AttenuationCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IAttenuationCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            var parameters = new AttenuationCommandParams();
            // The level is sent only if at least one channel flag is set. With all three flags
            // NotSet and AttenuationLevel 10, the returned parameters carry no level at all.
            if (Options.ApplyToCh1 != LabSatAPI.YesNoNotSet.NotSet || Options.ApplyToCh2 != LabSatAPI.YesNoNotSet.NotSet || Options.ApplyToCh3 != LabSatAPI.YesNoNotSet.NotSet)
            {
                parameters.AttenuationLevel = Options.AttenuationLevel;
                parameters.SetCh1 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh1);
                parameters.SetCh2 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh2);
                parameters.SetCh3 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh3);
            }
            return parameters;
        }
    }
}
