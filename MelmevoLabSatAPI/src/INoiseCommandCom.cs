using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
	/// <summary>
	/// This interface exposes the Noise command's options and command to COM callers.
	/// </summary>
	[ComVisible(true)]
	public interface INoiseCommandCom
    {
        /// <summary>
        /// These options hold the values sent when Command.Run is called.
        /// </summary>
        INoiseCommandComOptions Options { get; }
        IComBase Command { get; }
    }


    /// <summary>
    /// Interface to provide Noise Command Options to COM interface
    /// </summary>
    [ComVisible(true)]
    public interface INoiseCommandComOptions
    {
        /// <summary>
        /// Apply noise to BeiDou.
        /// </summary>
        YesNoNotSet ApplyToBeidou { get; set; }
        /// <summary>
        /// Apply noise to GLONASS.
        /// </summary>
        YesNoNotSet ApplyToGlonass { get; set; }
        /// <summary>
        /// Apply noise to GPS.
        /// </summary>
        YesNoNotSet ApplyToGps { get; set; }
        /// <summary>
        /// Noise Level.
        /// </summary>
        int NoiseLevel { get; set; }

        /// <summary>
        /// Reset returns these noise options to their default state.
        /// </summary>
        void Reset();
    }
}
