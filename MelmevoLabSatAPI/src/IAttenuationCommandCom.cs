using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Attenuation Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IAttenuationCommandCom
    {
        /// <summary>
        /// Access Point for all Attenuation Options
        /// </summary>
        IAttenuationCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Attenuation Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Attenuation Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IAttenuationCommandComOptions
    {
        /// <summary>
        /// NotSet is the value meant for "not specified", separate from No.
        /// </summary>
        YesNoNotSet ApplyToBeidou { get; set; }
        YesNoNotSet ApplyToGlonass { get; set; }
        YesNoNotSet ApplyToGps { get; set; }
        int AttenuationLevel { get; set; }

        /// <summary>
        /// Reset returns these options to their default state.
        /// </summary>
        void Reset();
    }

}
