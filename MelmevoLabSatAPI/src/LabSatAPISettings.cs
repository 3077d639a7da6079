/*
 * Holds the library's three runtime switches in a lazily created single instance. The values are
 * first loaded from application settings and can later be replaced by SetLabSatAPISettings. Each
 * time they are loaded or replaced, they are written to the NLog logger named LabSatAPI.
 */
using System;
using LabSatAPI.Properties;
using NLog;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// LabSatAPI Settings
    /// </summary>
    public class LabSatAPISettings
    {
        /// <summary>
        /// Shared instance, created on the first GetLabSatAPISettings call.
        /// </summary>
        private static LabSatAPISettings labsatapisettings = null;
        private static readonly Logger logger = LogManager.GetLogger("LabSatAPI");

        /// <summary>
        /// Private, so the instance can only be obtained through GetLabSatAPISettings.
        /// </summary>
        private LabSatAPISettings()
        {            
        }

        internal bool LogCommandsOnly { get; private set; }

        internal bool OutputDebugInformation { get; private set; }

        internal bool QueryStatusAfterEachCommand { get; private set; }

        /// <summary>
        /// Gets the labsatapi settings.
        /// </summary>
        /// <returns>The labsatapi settings</returns>
        public static LabSatAPISettings GetLabSatAPISettings()
        {            
            // The first call copies the three values from Settings.Default. Later calls return the
            // same object without rereading configuration.
            if (labsatapisettings == null)
            {
                labsatapisettings = new LabSatAPISettings
                {
                    LogCommandsOnly = Settings.Default.LogCommandsOnly,
                    OutputDebugInformation = Settings.Default.OutputDebugInformation,
                    QueryStatusAfterEachCommand = Settings.Default.QueryStatusAfterEachCommand
                };
                // Must come after the assignment above, because LogAPISettings reads the static
                // field rather than this.
                labsatapisettings.LogAPISettings();
            }

            return labsatapisettings;
        }

        /// <summary>
        /// Sets the labsatapi settings.
        /// </summary>
        /// <param name="logCommandsOnly">if set to <c>true</c> [log commands only].</param>
        /// <param name="outputDebugInformation">if set to <c>true</c> [output debug information].</param>
        /// <param name="queryStatusAfterEachCommand">if set to <c>true</c> [query status after each command].</param>
        public static void SetLabSatAPISettings(bool logCommandsOnly = false, bool outputDebugInformation = false, bool queryStatusAfterEachCommand = false)
        {
            logger.Info("SetLabSatAPISettings from external source");
            // Ensures the instance exists. On a first call this also loads and logs the configured
            // values before they are overwritten.
            LabSatAPISettings labsatapisettings = GetLabSatAPISettings();
            // Every switch is replaced, so an omitted argument resets its switch to false rather
            // than keeping the current value.
            labsatapisettings.LogCommandsOnly = logCommandsOnly;
            labsatapisettings.OutputDebugInformation = outputDebugInformation;
            labsatapisettings.QueryStatusAfterEachCommand = queryStatusAfterEachCommand;
            labsatapisettings.LogAPISettings();
        }

        private void LogAPISettings()
        {
            // Writes one line per switch, e.g. "LogCommandsOnly = False".
            logger.Info($"Settings initialized: {Environment.NewLine}LogCommandsOnly = " + labsatapisettings.LogCommandsOnly.ToString() + $"{Environment.NewLine}OutputDebugInformation = " + labsatapisettings.OutputDebugInformation.ToString() + $"{Environment.NewLine}QueryStatusAfterEachCommand = " + labsatapisettings.QueryStatusAfterEachCommand.ToString() + $"{Environment.NewLine}");
        }
    }
}
