using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Type Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface ITypeCommandCom
    {
        /// <summary>
        /// Access Points for all Type Commands
        /// </summary>
        IComBase Command { get; }
    }
}
