/*
 * COM wrapper for recording. The file name, duration and stop options become a RecordCommandParams
 * object whenever the ComBase in Command runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RecordCommandCom : IRecordCommandCom
    {
        internal RecordCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new RecordCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IRecordCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            double? recordForSeconds = null;
            // A duration of 0, the reset value, is sent as null. Any other value, including a
            // negative one, is passed through.
            if (this.Options.RecordForSeconds != 0)
            {
                recordForSeconds = this.Options.RecordForSeconds;
            }
            // NotSet for Stop becomes null, and FileName goes through unchanged.
            return new RecordCommandParams
            {
                Stop = ComBase.GetYesNoOrNotSet(Options.Stop),
                FileName = Options.FileName,
                RecordForSeconds = recordForSeconds
            };
        }
    }
}
