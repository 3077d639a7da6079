using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Options for Media Type.
    /// </summary>
	public enum MediaType
    {
        /// <summary>
        /// Media Type SD Card.
        /// </summary>
		SD = 0,
        /// <summary>
        /// Media Type USB.
        /// </summary>
		USB
    }

    /// <summary>
    /// COM-visible version of MediaType
    /// </summary>
    [ComVisible(true)]
    public enum MediaTypeCom
    {
        /// <summary>
        /// NotSet exists only on the COM side. MediaType has no matching value.
        /// </summary>
        NotSet = -1,
        SD = (int)MediaType.SD,
        USB = (int)MediaType.USB,
    }


    /// <summary>
    /// Interface to provide Media Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMediaCommandCom
    {
        /// <summary>
        /// Access Point for all Media Options
        /// </summary>
        IMediaCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Media Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Media Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMediaCommandComOptions
    {
        /// <summary>
        /// Each media action is a separate option, and a null string or NotSet means that action is
        /// not requested.
        /// </summary>
        string ChangeDirectoryTo { get; set; }
        MediaTypeCom ChangeMediaTypeTo { get; set; }
        string DeleteFileWithName { get; set; }
        /// <summary>
        /// The directory actions use three states, so several can be combined in one run.
        /// </summary>
        YesNoNotSet ChangeDirectoryUpOneLevel { get; set; }
        YesNoNotSet ChangeDirectoryToRoot { get; set; }
        YesNoNotSet ListDirectoriesAndFiles { get; set; }

        /// <summary>
        /// Reset returns these media options to their default state.
        /// </summary>
        void Reset();
    }
}
