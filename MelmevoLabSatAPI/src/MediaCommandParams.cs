namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// The command parameters for the MEDIA command.
    /// </summary>
    public class MediaCommandParams : ILabSatCommandParameters
    {
        /// <summary>
        /// Change media type to use - SD Card, or USB media.
        /// </summary>
        [LabSatTelnetCommand("SELECT")]
        public MediaType? ChangeMediaTypeTo { internal get; set; }

        /// <summary>
        /// The directory or file name, including the extention, e.g. file.ext, to change the current-working-directory to,
        /// If the file doesn't exist, or no path is specified, then the current directory is used (where applicable).<para />
        /// If the directory does not exist, then it is not changed.<para />
        /// This property is set when using the following command parameters:
        /// <list type="Bullet">
        /// <item><see cref="ChangeDirectoryToRoot" /></item>
        /// <item><see cref="ChangeDirectoryUpOneLevel" /></item>
        /// </list>
        /// </summary>
        [LabSatTelnetCommand("CHDIR")]
        public string ChangeDirectoryTo { internal get; set; }

        /// <summary>
        /// Change to parent media directory.
        /// </summary>
        [LabSatTelnetCommand(null, true)]
        public bool? ChangeDirectoryUpOneLevel
        {
            set
            {
                if (value==true) ChangeDirectoryTo = ".."; else ChangeDirectoryTo = string.Empty;
            }
        }

        /// <summary>
        /// Change to root media directory.<para />
        /// Note: there doesn't appear to be a root directory command according to the spec - so must be achieved either through deleting the existing ChangeDirectoryTo command,
        /// or by specifying the absolute directory path, such as c:\folder\folder.  <para />
        /// This command overwrites a specified string of a directory to change to, given that we can't append the root dir as is the case for the Strings products.
        /// </summary>
        [LabSatTelnetCommand(null, true)]
        public bool? ChangeDirectoryToRoot
        {
            set
            {
                if (value==true) ChangeDirectoryTo = "\\"; else ChangeDirectoryTo = string.Empty;
            }
        }
        
        /// <summary>
        /// List the directories and files in the current directory.<para />
        /// Sets the minResponseWaitMs, to a value higher than defaultWaitReceiveMs, as this command takes longer than
        /// the regular durations usually spent waiting after sending a LabSat command.
        /// </summary>
        [LabSatTelnetCommand("LIST", true, ResponseWaitTime = 1500)]
        public bool? ListDirectoriesAndFiles { internal get; set; }

        /// <summary>
        /// Delete the specified filename in the current media directory.
        /// </summary>
        [LabSatTelnetCommand("DELETE")]
        public string DeleteFileWithName { internal get; set; }
    }
}
