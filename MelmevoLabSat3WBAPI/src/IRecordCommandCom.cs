/*
 * COM interface pairing recording options with its base command object.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IRecordCommandCom {
        IRecordCommandComOptions Options { get; }

        IComBase Command { get; }
    }
}
