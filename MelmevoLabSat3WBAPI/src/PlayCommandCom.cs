/*
 * Exposes file playback to COM. Callers set a file name, start offset, duration and stop flag on
 * Options. GetCommandParameters turns them into a PlayCommandParams, mapping zero times to null so
 * they are treated as not given.
 */
using Melmevo.LabSatAPI;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    struct PlayCommandComOptions : IPlayCommandComOptions
    {
        public string FileName { get; set; }
        public double FromSeconds { get; set; }
        public double PlayForSeconds { get; set; }
        public YesNoNotSet Stop { get; set; }

        public void Reset()
        {
            FileName = null;
            FromSeconds = 0;
            PlayForSeconds = 0;
            Stop = YesNoNotSet.NotSet;
        }
    }
  
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
   

    public class PlayCommandCom : IPlayCommandCom
    {
        internal PlayCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            Options = new PlayCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IPlayCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            double? fromSeconds = null;
            // A zero time becomes null, and any other value, including a negative one, is passed
            // on. For example, FromSeconds 12.5 gives 12.5, while the Reset value 0 gives null;
            // PlayForSeconds works the same way.
            if(Options.FromSeconds != 0)
            {
                fromSeconds = Options.FromSeconds;
            }
            double? playForSeconds = null;
            if(Options.PlayForSeconds != 0)
            {
                playForSeconds = Options.PlayForSeconds;
            }
            // FileName is forwarded unchanged, so it is null unless the caller set it after Reset.
            return new LabSatAPI.PlayCommandParams
            {
                Stop = ComBase.GetYesNoOrNotSet(Options.Stop),
                FileName = Options.FileName,
                FromSeconds = fromSeconds,
                PlayForSeconds = playForSeconds
            };
        }
    }

}
