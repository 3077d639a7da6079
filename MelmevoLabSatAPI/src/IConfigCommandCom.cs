using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Interface to provide Config Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigCommandCom
    {
        /// <summary>
        /// Access Point for all Constellation Options
        /// </summary>
        IConfigConstellationCommandCom ConfigConstellation { get; }

        /// <summary>
        /// Access Point for all Play Options
        /// </summary>
        IConfigPlayCommandCom ConfigPlay { get; }

        /// <summary>
        /// Access Point for all Setup Options
        /// </summary>
        IConfigSetupCommandCom ConfigSetup { get; }

        /// <summary>
        /// Access Point for all Setup CAN Options
        /// </summary>
        IConfigSetupCanCommandCom ConfigSetupCan { get; }

        /// <summary>
        /// Access Point for all Setup Display Options
        /// </summary>
        IConfigSetupDisplayCommandCom ConfigSetupDisplay { get; }
    }


    /// <summary>
    /// Interface to provide Config Constellation Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigConstellationCommandCom
    {
        /// <summary>
        /// Access Point for all Config Constellation Options
        /// </summary>
        IConfigConstellationCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Config Constellation Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Config Constellation Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigConstellationCommandComOptions
    {
        /// <summary>
        /// Each constellation flag has three states, so NotSet can leave a setting as it is.
        /// </summary>
        YesNoNotSet IsBeidouEnabled { get; set; }
        YesNoNotSet IsGlonassEnabled { get; set; }
        YesNoNotSet IsGpsEnabled { get; set; }
        /// <summary>
        /// IsTwoBitEnabled uses the same three states as the constellation flags.
        /// </summary>
        YesNoNotSet IsTwoBitEnabled { get; set; }

        /// <summary>
        /// Reset returns these constellation options to their default state.
        /// </summary>
        void Reset();
    }


    /// <summary>
    /// Interface to provide Config Play Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigPlayCommandCom
    {
        /// <summary>
        /// Access Point for all Config Play Options
        /// </summary>
        IConfigPlayCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Config Play Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Config Play Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigPlayCommandComOptions
    {
        /// <summary>
        /// Loop uses NotSet to mean the loop setting is not specified.
        /// </summary>
        YesNoNotSet Loop { get; set; }
        /// <summary>
        /// PauseBeforeLoop is a plain double with no NotSet state, unlike Loop.
        /// </summary>
        double PauseBeforeLoop { get; set; }

        /// <summary>
        /// Reset returns these play options to their default state.
        /// </summary>
        void Reset();
    }


    /// <summary>
    /// Interface to provide Setup CAN Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupCanCommandCom
    {
        /// <summary>
        /// Access Point for all Setup CAN Options
        /// </summary>
        IConfigSetupCanCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Setup CAN Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Setup CAN Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupCanCommandComOptions
    {
        /// <summary>
        /// RecordingMode uses the COM enum, whose values match CanRecordingMode.
        /// </summary>
        CanRecordingModeCom RecordingMode { get; set; }
        YesNoNotSet Channel1SilentRecording { get; set; }
        YesNoNotSet Channel2SilentRecording { get; set; }
        /// <summary>
        /// Baud rates are passed as strings, so this interface does no numeric check on them.
        /// </summary>
        string Channel1BaudRate { get; set; }
        string Channel2BaudRate { get; set; }

        /// <summary>
        /// Reset returns these CAN options to their default state.
        /// </summary>
        void Reset();
    }


    /// <summary>
    /// Interface to provide Config Setup Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupCommandCom
    {
        /// <summary>
        /// Access Point for all Setup Options
        /// </summary>
        IConfigSetupCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Setup Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Setup Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupCommandComOptions
    {
        /// <summary>
        /// The three channel modes use the COM enum, whose values match ChannelDigitalRecordMode.
        /// </summary>
        ChannelDigitalRecordModeCom Channel1DigitalRecordMode { get; set; }
        ChannelDigitalRecordModeCom Channel2DigitalRecordMode { get; set; }
        ChannelDigitalRecordModeCom Channel3DigitalRecordMode { get; set; }
        YesNoNotSet PowerSavingMode { get; set; }
        /// <summary>
        /// External reference is one of NotSet, NO, YES or OCXO.
        /// </summary>
        ExternalReferenceCom SetExternalRef { get; set; }
        /// <summary>
        /// SetDeviceTime is a DateTime with no NotSet state.
        /// </summary>
        System.DateTime SetDeviceTime { get; set; }
        /// <summary>
        /// UseUtcTime uses NotSet to mean the time base is not specified.
        /// </summary>
        YesNoNotSet UseUtcTime { get; set; }

        /// <summary>
        /// Reset returns these setup options to their default state.
        /// </summary>
        void Reset();
    }


    /// <summary>
    /// Interface to provide Setup Display Command to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupDisplayCommandCom
    {
        /// <summary>
        /// Access Point for all Setup Display Options
        /// </summary>
        IConfigSetupDisplayCommandComOptions Options { get; }

        /// <summary>
        /// Access Points for all Setup Display Commands
        /// </summary>
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Setup Display Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface IConfigSetupDisplayCommandComOptions
    {
        /// <summary>
        /// Brightness and contrast are single bytes, so each holds 0 to 255.
        /// </summary>
        byte Brightness { get; set; }
        byte Contrast { get; set; }
        /// <summary>
        /// These flags choose whether Brightness and Contrast are applied at all, since a byte has
        /// no NotSet value.
        /// </summary>
        bool SetBrightness { get; set; }
        bool SetContrast { get; set; }

        /// <summary>
        /// Reset returns these display options to their default state.
        /// </summary>
        void Reset();
    }
}
