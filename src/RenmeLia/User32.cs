using System;
using System.Runtime.InteropServices;

namespace RenmeLia
{
    /// <summary>
    /// DestroyIcon returns zero on failure; callers here ignore the result, so call it once per
    /// handle.
    /// </summary>
    public class User32
    {
        /// <summary>
        /// Destroys an icon and frees any memory the icon occupied.
        /// </summary>
        /// <param name="hIcon">Handle to the icon to be destroyed. The icon must 
        /// not be in use.</param>
        /// <returns>Nonzero value indicates success. Zero indicates failure.</returns>
        [DllImport("user32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
