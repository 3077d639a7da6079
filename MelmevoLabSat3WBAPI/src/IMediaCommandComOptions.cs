/*
 * Media options for COM: directory and delete-file names as strings, flags for moving up, going to
 * root or listing, and Reset.
 */
using System;
using Melmevo.LabSatAPI;

namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IMediaCommandComOptions {
        String ChangeDirectoryTo { get; set; }
        String DeleteFileWithName { get; set; }
        YesNoNotSet ChangeDirectoryUpOneLevel { get; set; }
        YesNoNotSet ChangeDirectoryToRoot { get; set; }
        YesNoNotSet ListDirectoriesAndFiles { get; set; }
        void Reset();
    }
}
