/*
 * Type command for COM, with no options, exposing only a base command object.
 */
using Melmevo.LabSatAPI;
namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ITypeCommandCom {
        IComBase Command { get; }

    }
}
