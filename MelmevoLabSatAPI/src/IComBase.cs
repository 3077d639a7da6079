using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Provides Base Interface for All Commands
    /// </summary>
    [ComVisible(true)]
    public interface IComBase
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
        /// This returns a parameter object from the wrapper's GetParams delegate.
        /// </summary>
        ILabSatCommandParameters GetCommandParameters();
        /// <summary>
        /// QueryStatus asks the device for its state instead of sending the option values.
        /// </summary>
        void QueryStatus();
        /// <summary>
        /// Run sends the command built from the current options. Afterwards, CommandText and
        /// OutputText hold the sent text and the raw reply.
        /// </summary>
        void Run();
    }
}
