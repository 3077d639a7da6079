using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Mute Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMuteCommandCom
    {
        /// <summary>
        /// Access Point for all Mute Options
        /// </summary>
        IMuteCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Mute Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Mute Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IMuteCommandComOptions
    {
        /// <summary>
        /// IsMute and the constellation flags each use NotSet to mean not specified.
        /// </summary>
        YesNoNotSet ApplyToBeidou { get; set; }
        YesNoNotSet ApplyToGlonass { get; set; }
        YesNoNotSet ApplyToGps { get; set; }
        YesNoNotSet IsMute { get; set; }

        /// <summary>
        /// Reset returns these mute options to their default state.
        /// </summary>
        void Reset();
    }


    /// <summary>
    /// Interface to provide the RU Mute Command Options
    /// </summary>
    [ComVisible(true)]
    public interface INewMuteCommandOptions
    {
        /// <summary>
        /// These members match IMuteCommandComOptions but without Reset.
        /// </summary>
        YesNoNotSet ApplyToBeidou { get; set; }
        YesNoNotSet ApplyToGlonass { get; set; }
        YesNoNotSet ApplyToGps { get; set; }
        YesNoNotSet IsMute { get; set; }
    }
}
