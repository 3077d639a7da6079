using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Play Command to COM interface 
    /// </summary>
    [ComVisible(true)]
    public interface IPlayCommandCom
    {
        /// <summary>
        /// Access Point for all Play Options
        /// </summary>
        IPlayCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Play Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Play Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IPlayCommandComOptions
    {
        /// <summary>
        /// Property to hold the play filename.
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// Property to hold the start playing from time in seconds. 
        /// </summary>
        double FromSeconds { get; set; }
        /// <summary>
        /// Property to hold the stop playing time in seconds. 
        /// </summary>
        double PlayForSeconds { get; set; }
        /// <summary>
        /// Property to show Run command as stopping the play in action.
        /// </summary>
        /// <remarks>
        /// When True the Command string will be STOP.
        /// When False the Command string will be PLAY.
        /// </remarks>
        YesNoNotSet Stop { get; set; }

        /// <summary>
        /// Reset returns these play options to their default state.
        /// </summary>
        void Reset();
    }
}
