namespace Melmevo.LabSatAPI.LabSatCommands
{
    /// <summary>
    /// Response to ABOUT? query
    /// </summary>
    class AboutCommand
    {
    }
}
