namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// All commands will implement this interface
    /// </summary>
    public interface ILabSatCommand
    {
        /// <summary>
        /// Telnet command name - I.e what is sent before any parameters
        /// </summary>
        string CommandName { get; }

        /// <summary>
        /// Where there are multiple commands with the same name, the identifier is sent first so Labsat can work out which one we're asking for
        /// </summary>
        int Identifier { get; }

        /// <summary>
        /// ILabSatCommandParameters derives from this class and contains the parameters that was to be used
        /// </summary>
        /// <param name="commandparams"></param>
        void Execute(ILabSatCommandParameters commandparams);
    }
}
