/*
 * Exposes the record command to COM clients. The constructor passes GetCommandParameters to
 * ComBase together with the command type. Each call to GetCommandParameters builds a new
 * RecordCommandParams from the values currently held in Options. A RecordForSeconds of zero is
 * passed on as no duration.
 */
using Melmevo.LabSatAPI;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Zero for RecordForSeconds means not given; Stop starts NotSet.
    /// </summary>
    struct RecordCommandComOptions : IRecordCommandComOptions
    {
        public string FileName { get; set; }
        public double RecordForSeconds { get; set; }
        public YesNoNotSet Stop { get; set; }

        public void Reset()
        {
            FileName = null;
            RecordForSeconds = 0;
            Stop = YesNoNotSet.NotSet;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RecordCommandCom : IRecordCommandCom
    {
        internal RecordCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            // The struct is boxed once when it is stored in the interface property, so Reset and
            // every later set act on that same stored box.
            Options = new RecordCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; private set; }
        public IRecordCommandComOptions Options { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            double? recordForSeconds = null;
            // Zero stands for "not given", so 30 is passed on as 30 and 0 as null.
            if(Options.RecordForSeconds != 0)
            {
                recordForSeconds = Options.RecordForSeconds;
            }
            return new LabSatAPI.RecordCommandParams
            {
                Stop = ComBase.GetYesNoOrNotSet(Options.Stop),
                FileName = Options.FileName,
                RecordForSeconds = recordForSeconds
            };
        }
    }

}
