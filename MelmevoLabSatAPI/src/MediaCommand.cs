namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Sends MEDIA commands, such as a change of media type or directory, a listing or a delete.
    /// </summary>
    public class MediaCommand : LabSatCommandBase
    {
        public override string CommandName
        {
            get
            {
                return "MEDIA";
            }
        }

        public override int Identifier
        {
            // Identifier used by the COM layer.
            get { return 6; }
        }

        /// <summary>
        /// Collects commands for manipulating files and directories on the LabSat's media file-system.<para />
        /// Useful for changing the media type (SD Card / USB), changing directory, listing directory contents, and deleting files.
        /// Uses a LabSat's version and serial number, to allow direct communication with the LabSat.
        /// </summary>
        /// <param name="labSatVersion">LabSat version, either 2 or 3.</param>
        /// <param name="serialNumber">Serial number of LabSat to connect to.</param>
        public MediaCommand(int labSatVersion, string serialNumber)
            : base(labSatVersion, serialNumber)
        {
        }

        /// <summary>
        /// Collects commands for manipulating files and directories on the LabSat's media file-system.<para />
        /// Useful for changing the media type (SD Card / USB), changing directory, listing directory contents, and deleting files.
        /// Uses a LabSat's IP Address, and establishes communication with a telnet socket on the LabSat.
        /// </summary>
        /// <param name="labSatIpAddress">LabSat IP Address</param>
        public MediaCommand(string labSatIpAddress)
            : base(labSatIpAddress)
        {
        }

        public void Execute(MediaCommandParams commandparams)
        {
            // The cast reaches the reflection-based base Execute.
            this.Execute((ILabSatCommandParameters)commandparams);
        }
    }
}
