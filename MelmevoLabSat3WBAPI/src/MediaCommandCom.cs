/*
 * Exposes a COM-visible media command whose options cover changing directory, listing contents and
 * deleting a file on the device. Callers set fields on Options, and ComBase is given
 * GetCommandParameters as a delegate that turns those options into a MediaCommandParams. The
 * constructor calls Reset so a new command starts with every option null or NotSet.
 */
using Melmevo.LabSatAPI;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    /// <summary>
    /// Options for directory moves, listing and deleting a file on the device.
    /// </summary>
    struct MediaCommandComOptions : IMediaCommandComOptions
    {
        public string ChangeDirectoryTo { get; set; }
        public string DeleteFileWithName { get; set; }
        public LabSatAPI.YesNoNotSet ChangeDirectoryUpOneLevel { get; set; }
        public LabSatAPI.YesNoNotSet ChangeDirectoryToRoot { get; set; }
        public LabSatAPI.YesNoNotSet ListDirectoriesAndFiles { get; set; }

        public void Reset()
        {
            ChangeDirectoryTo = null;
            DeleteFileWithName = null;
            ChangeDirectoryUpOneLevel = LabSatAPI.YesNoNotSet.NotSet;
            ChangeDirectoryToRoot = LabSatAPI.YesNoNotSet.NotSet;
            ListDirectoriesAndFiles = LabSatAPI.YesNoNotSet.NotSet;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MediaCommandCom : IMediaCommandCom
    {
        internal MediaCommandCom(System.Type commandType)
        {
            Command = new ComBase(commandType, GetCommandParameters);
            // Options is typed as the interface, so the struct is boxed once here, and Reset and
            // any later setters called through Options all change that same boxed value.
            Options = new MediaCommandComOptions();
            Options.Reset();
        }
        public LabSatAPI.IComBase Command { get; }
        public IMediaCommandComOptions Options { get; }

        /// <summary>
        /// Builds the parameters from Options as they stand when it runs. The list flag is always
        /// copied, even when NotSet, while the directory and delete fields are set only when
        /// chosen.
        /// </summary>
        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            var parameters = new MediaCommandParams
            {
                ListDirectoriesAndFiles = ComBase.GetYesNoOrNotSet(Options.ListDirectoriesAndFiles)
            };

            // At most one directory change is sent, in this order of priority: root, up one level,
            // then a named directory.
            if (Options.ChangeDirectoryToRoot != LabSatAPI.YesNoNotSet.NotSet)
            {
                // With root set to Yes and a named directory also given, only root is sent and the
                // name is dropped.
                parameters.ChangeDirectoryToRoot = ComBase.GetYesNoOrNotSet(Options.ChangeDirectoryToRoot);
            }
            else if (Options.ChangeDirectoryUpOneLevel != LabSatAPI.YesNoNotSet.NotSet)
            {
                parameters.ChangeDirectoryUpOneLevel = ComBase.GetYesNoOrNotSet(Options.ChangeDirectoryUpOneLevel);
            }
            else if (string.IsNullOrEmpty(Options.ChangeDirectoryTo) == false)
            {
                parameters.ChangeDirectoryTo = Options.ChangeDirectoryTo;
            }

            // A delete is sent alongside any directory change; a null or empty name sends none.
            if (string.IsNullOrEmpty(Options.DeleteFileWithName) == false)
            {
                parameters.DeleteFileWithName = Options.DeleteFileWithName;
            }
            return parameters;
        }
    }

}
