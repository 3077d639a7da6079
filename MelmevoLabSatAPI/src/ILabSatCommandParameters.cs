namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Marks a class whose attributed properties make up the telnet lines of a LabSat command.
    /// </summary>
    public interface ILabSatCommandParameters
    {
    }
}
