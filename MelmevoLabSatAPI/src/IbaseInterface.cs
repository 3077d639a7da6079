using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Base Interface for All Commands
    /// </summary>
    [ComVisible(true)]
    public interface IbaseInterface
    {
        /// <summary>
        /// Holds the entire command string that is sent via the ethernet connection.
        /// </summary>
        string CommandText { get; set; }

        /// <summary>
        /// Returns the type of the command.
        /// </summary>
        Type CommandType { get; }

        /// <summary>
        /// Holds the final raw output from the command run.
        /// </summary>
        string OutputText { get; set; }

        /// <summary>
        /// This returns the parameter object used when Run is called.
        /// </summary>
        ILabSatCommandParameters GetCommandParameters();

        /// <summary>
        /// Run sends the command built from the parameters and fills CommandText and OutputText.
        /// </summary>
        void Run();

        /// <summary>
        /// QueryStatus sends a status query and ignores the parameters.
        /// </summary>
        void QueryStatus();
    }
}
