namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// The paramaters for the LabSat query command - getStatus.
    /// </summary>
    [LabSatParamClass]
    internal class LabSatQueryCommandParameters : ILabSatCommandParameters
    {
        /// <summary>
        /// Sent as "?" with no value. The result is just the command name plus the query mark.
        /// </summary>
        [LabSatTelnetCommand("?", true)]
        internal bool Query { get; set; }
    }
}
