using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace RenmeLia
{
    /// <summary>
    /// Class for obtaining information about files, folders, and
    /// drives external to a .NET application.
    /// </summary>
    public class IconReader
    {
        /// <summary>
        /// Options to specify the size of icons to return.
        /// </summary>
        public enum IconSize
        {
            /// <summary>
            /// Specify large icon - 32 pixels by 32 pixels.
            /// </summary>
            Large,
            /// <summary>
            /// Specify small icon - 16 pixels by 16 pixels.
            /// </summary>
            Small
        }
        /// <summary>
        /// Options to specify whether folders should be in the open or closed state.
        /// </summary>
        public enum FolderType
        {
            /// <summary>
            /// Specify open folder.
            /// </summary>
            Open,
            /// <summary>
            /// Specify closed folder.
            /// </summary>
            Closed
        }

        /// <summary>
        /// Returns an icon for a given file - indicated by the name parameter.
        /// </summary>
        /// <param name="name">Pathname for file.</param>
        /// <param name="size">Large or small</param>
        /// <param name="linkOverlay">Whether to include the link icon</param>
        /// <returns>System.Drawing.Icon</returns>
        public static Icon GetFileIcon(string name, IconSize size,
        	bool linkOverlay)
        {
                Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
                // SHGFI_USEFILEATTRIBUTES makes the shell use the passed attribute and name
                // instead of reading the file, so the icon depends on the extension.
                uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;
                // Flags are combined with +=, which matches OR only while each bit is added once.
                if (true == linkOverlay) flags += Shell32.SHGFI_LINKOVERLAY;

                /* Check the size specified for return. */
                if (IconSize.Small == size)
                {
                    flags += Shell32.SHGFI_SMALLICON; // include the small icon flag
                }
                else
                {
                    flags += Shell32.SHGFI_LARGEICON; // include the large icon flag
                }

                // The return value is not checked; hIcon is used as filled in.
                Shell32.SHGetFileInfo(name,
                    Shell32.FILE_ATTRIBUTE_NORMAL,
                    ref shfi,
                    (uint)Marshal.SizeOf(shfi),
                    flags);

                // Copy (clone) the returned icon to a new object, thus allowing us 
                // to clean-up properly
                Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
                // Must follow Clone: the clone keeps its own copy, and the FromHandle wrapper does
                // not free the native handle.
                User32.DestroyIcon(shfi.hIcon);     // Cleanup
                return icon;

        }
        /// <summary>
        /// Used to access system folder icons.
        /// </summary>
        /// <param name="size">Specify large or small icons.</param>
        /// <param name="folderType">Specify open or closed FolderType.</param>
        /// <returns>System.Drawing.Icon</returns>
        public static Icon GetFolderIcon(IconSize size, FolderType folderType)
        {
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (FolderType.Open == folderType)
            {
                // Requests the open-state folder icon.
                flags += Shell32.SHGFI_OPENICON;
            }
            if (IconSize.Small == size)
            {
                flags += Shell32.SHGFI_SMALLICON; // include the small icon flag
            }
            else
            {
                flags += Shell32.SHGFI_LARGEICON; // include the large icon flag
            }
            // Get the folder icon
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
            // A null path with the directory attribute and USEFILEATTRIBUTES yields the generic
            // folder icon, not a specific folder's.
            Shell32.SHGetFileInfo(null, 
                Shell32.FILE_ATTRIBUTE_DIRECTORY, 
                ref shfi, 
                (uint) Marshal.SizeOf(shfi),
                flags);

            System.Drawing.Icon.FromHandle(shfi.hIcon);

            // Now clone the icon, so that it can be successfully stored in an ImageList
            Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
            User32.DestroyIcon(shfi.hIcon);     // Cleanup
            return icon;
        }
    }
}
