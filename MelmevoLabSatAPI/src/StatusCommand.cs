/*
 * Declares StatusCommand, an internal class with no members.
 */
using Melmevo.LabSatAPI.LabSatCommands;

namespace Melmevo.LabSatAPI
{
    class StatusCommand
    {
    }
}
