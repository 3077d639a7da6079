using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Find Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IFindCommandCom
    {
        /// <summary>
        /// Access Point for all Find Command Commands
        /// </summary>
        IComBase Command { get; }
    }
}
