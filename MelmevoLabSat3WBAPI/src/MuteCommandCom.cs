/*
 * Exposes a COM-visible mute command whose options say whether to mute and which of three channels
 * the mute applies to. The constructor boxes the options struct behind its interface and resets
 * all four flags to NotSet. ComBase receives GetCommandParameters as a delegate that maps those
 * flags onto a MuteCommandParams.
 */
using Melmevo.LabSatAPI;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Mute states whether to mute; the ApplyToCh flags pick which channels the mute applies to.
    /// </summary>
    struct MuteCommandComOptions : IMuteCommandComOptions
    {
        public YesNoNotSet ApplyToCh1 { get; set; }
        public YesNoNotSet ApplyToCh2 { get; set; }
        public YesNoNotSet ApplyToCh3 { get; set; }
        public YesNoNotSet Mute { get; set; }

        public void Reset()
        {
            ApplyToCh1 = YesNoNotSet.NotSet;
            ApplyToCh2 = YesNoNotSet.NotSet;
            ApplyToCh3 = YesNoNotSet.NotSet;
            Mute = YesNoNotSet.NotSet;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MuteCommandCom : IMuteCommandCom
    {
        internal MuteCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new MuteCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IMuteCommandComOptions Options { get; private set; }

        /// <summary>
        /// Each option maps one to one: ApplyToCh1 to ApplyToCh3 become SetCh1 to SetCh3, and Mute
        /// stays Mute. Each value is passed through ComBase.GetYesNoOrNotSet.
        /// </summary>
        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            // Unlike attenuation, all flags are always sent here, even when no channel is chosen.
            var parameters = new MuteCommandParams
            {
                Mute = ComBase.GetYesNoOrNotSet(Options.Mute),
                SetCh3 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh3),
                SetCh2 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh2),
                SetCh1 = ComBase.GetYesNoOrNotSet(Options.ApplyToCh1)
            };
            return parameters;
        }
    }
}
