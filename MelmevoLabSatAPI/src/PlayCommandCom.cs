/*
 * COM wrapper for playback. The file name, start offset, duration and stop options become a
 * PlayCommandParams object whenever the ComBase in Command runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PlayCommandCom : IPlayCommandCom
    {
        internal PlayCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new PlayCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IPlayCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            double? fromSeconds = null;
            // 0 is the reset value and means not set, so a start of exactly 0 seconds is the same
            // as giving no start. A value of 12.5 is sent as 12.5.
            if (this.Options.FromSeconds != 0)
            {
                fromSeconds = this.Options.FromSeconds;
            }
            double? playForSeconds = null;
            // Likewise, a duration of 0 is sent as null.
            if (this.Options.PlayForSeconds != 0)
            {
                playForSeconds = this.Options.PlayForSeconds;
            }
            // FileName is passed through as it is, including null after Reset.
            return new PlayCommandParams
            {
                Stop = ComBase.GetYesNoOrNotSet(Options.Stop),
                FileName = Options.FileName,
                FromSeconds = fromSeconds,
                PlayForSeconds = playForSeconds
            };
        }
    }
}
