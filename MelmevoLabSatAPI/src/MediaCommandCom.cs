/*
 * COM wrapper for media and file operations. Options are turned into a MediaCommandParams object
 * whenever the ComBase in Command runs, and at most one directory change is passed on.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MediaCommandCom : IMediaCommandCom
    {
        internal MediaCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new MediaCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IMediaCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            var mediaCommandParams = new MediaCommandParams
            {
                ChangeMediaTypeTo = GetMediaTypeCom(Options.ChangeMediaTypeTo),
                ListDirectoriesAndFiles = ComBase.GetYesNoOrNotSet(Options.ListDirectoriesAndFiles)
            };

            // Directory changes take priority in this order: root, then up one level, then a named
            // directory. A root option of either Yes or No blocks the other two. For example, root
            // No plus ChangeDirectoryTo "data" sends only ChangeDirectoryToRoot = false.
            if (Options.ChangeDirectoryToRoot != YesNoNotSet.NotSet)
            {
                mediaCommandParams.ChangeDirectoryToRoot = ComBase.GetYesNoOrNotSet(Options.ChangeDirectoryToRoot);
            }
            else if (Options.ChangeDirectoryUpOneLevel != YesNoNotSet.NotSet)
            {
                mediaCommandParams.ChangeDirectoryUpOneLevel = ComBase.GetYesNoOrNotSet(Options.ChangeDirectoryUpOneLevel);
            }
            else if (!string.IsNullOrEmpty(Options.ChangeDirectoryTo))
            {
                mediaCommandParams.ChangeDirectoryTo = Options.ChangeDirectoryTo;
            }

            // Null and empty names are both treated as no deletion.
            if (!string.IsNullOrEmpty(Options.DeleteFileWithName))
            {
                mediaCommandParams.DeleteFileWithName = Options.DeleteFileWithName;
            }

            return mediaCommandParams;
        }

        private static MediaType? GetMediaTypeCom(MediaTypeCom value)
        {
            MediaType? rtn = null;

            // Searches MediaType for the same integer as the COM value; if none is defined, the
            // result is null.
            foreach (int i in Enum.GetValues(typeof(MediaType)).Cast<int>().Where(v => v == (int)value))
            {
                rtn = (MediaType)i;
            }

            return rtn;
        }
    }
}
