namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Directory and file names are plain strings, where null or empty means not requested. The
    /// other options have three states, and NotSet sends nothing for them.
    /// </summary>
    internal struct MediaCommandComOptions : IMediaCommandComOptions
    {
        /// <summary>
        /// Gets or sets the change directory to.
        /// </summary>
        /// <value>
        /// The change directory to.
        /// </value>
        public string ChangeDirectoryTo { get; set; }
        /// <summary>
        /// Gets or sets the type of the change media to.
        /// </summary>
        /// <value>
        /// The type of the change media to.
        /// </value>
        public MediaTypeCom ChangeMediaTypeTo { get; set; }
        /// <summary>
        /// Gets or sets the delete file with name.
        /// </summary>
        /// <value>
        /// The delete file with name.
        /// </value>
        public string DeleteFileWithName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [change directory up one level].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [change directory up one level]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ChangeDirectoryUpOneLevel { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [change directory to root].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [change directory to root]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ChangeDirectoryToRoot { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [list directories and files].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [list directories and files]; otherwise, <c>false</c>.
        /// </value>
        public YesNoNotSet ListDirectoriesAndFiles { get; set; }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // Returns every option to null or NotSet, so a run after Reset requests no directory
            // change, no delete and no listing.
            this.ChangeDirectoryTo = null;
            this.ChangeMediaTypeTo = MediaTypeCom.NotSet;
            this.DeleteFileWithName = null;
            this.ChangeDirectoryUpOneLevel = YesNoNotSet.NotSet;
            this.ChangeDirectoryToRoot = YesNoNotSet.NotSet;
            this.ListDirectoriesAndFiles = YesNoNotSet.NotSet;
        }
    }
}
