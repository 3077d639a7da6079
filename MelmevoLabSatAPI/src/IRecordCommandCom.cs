using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// This interface exposes the Record command's options and command to COM callers.
    /// </summary>
    [ComVisible(true)]
    public interface IRecordCommandCom
    {
        IRecordCommandComOptions Options { get; }
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Record Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IRecordCommandComOptions
    {
        /// <summary>
        /// Property to hold the record filename.
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// Property to hold the time in seconds to record a file. 
        /// </summary>
        double RecordForSeconds { get; set; }
        /// <summary>
        /// Property to show Run command as stopping the Record in action.
        /// </summary>
        /// <remarks>
        /// When True the Command string will be REC STOP.
        /// When False the Command string will be REC.
        /// </remarks>
        YesNoNotSet Stop { get; set; }

        /// <summary>
        /// Reset returns these record options to their default state.
        /// </summary>
        void Reset();
    }
}
