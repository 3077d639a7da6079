/*
 * Find command for COM; it has no options, only a base command.
 */
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI{
    [System.Runtime.InteropServices.ComVisible(true)]    
    public interface IFindCommandCom {
        IComBase Command { get; }
    }
}
