using System;
using System.Linq;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Defines various attenuation commands that can be sent to the LabSat
    /// </summary>
    /// <seealso cref="Melmevo.LabSatAPI.LabSatCommandBase" />
    public class AttenuationCommand : LabSatCommandBase
    {
        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string CommandName
        {
            get
            {
                // Command name this class supplies to LabSatCommandBase for attenuation.
                return "ATTN";
            }
        }

        /// <summary>
        /// Gets the command identifier, used to uniquely identify the command in the settings manager inside the LabSat itself
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public override int Identifier
        {
            get
            {
                // Fixed identifier for this command in the device's settings manager. It is meant
                // to be unique, so other command types must not reuse 3.
                return 3;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AttenuationCommand"/> class.
        /// </summary>
        /// <param name="labSatVersion">The firmware version of the LabSat being reported from the LabSat command itself (set as null if you don't want version checks)</param>
        /// <param name="serialNumber">The serial number of the LabSat being reported from the LabSat command itself (set as null if you don't want version checks</param>
        public AttenuationCommand(int labSatVersion, string serialNumber) : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabSatCommandBase" /> class.
        /// </summary>
        /// <param name="labSatIpAddress">The LabSat ip address.</param>
        /// <exception cref="ArgumentNullException">labSatIpAddress</exception>
        public AttenuationCommand(string labSatIpAddress) : base(labSatIpAddress)
        {
        }

        /// <summary>
        /// Executes the specified attenuation command
        /// </summary>
        /// <param name="commandparams">The command parameters.</param>
        public void Execute(AttenuationCommandParams commandparams)
        {
            // Typed overload so callers pass attenuation parameters; it only forwards to the
            // general base Execute.
            base.Execute(commandparams);
        }
    }
}
