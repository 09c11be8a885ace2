using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RenmeLia
{
	/// <summary>
	/// The shell call IconReader uses to read a file's icon. There is no Windows shell under Mono,
	/// so SHGetFileInfo gives the icon the system associates with the file; the matching
	/// DestroyIcon call is mapped to a no-op in App.config, as that icon is freed by its owner.
	/// </summary>
	public static class Shell32
	{
		public const uint SHGFI_ICON = 0x100;
		public const uint SHGFI_LARGEICON = 0x0;
		public const uint SHGFI_SMALLICON = 0x1;
		public const uint SHGFI_OPENICON = 0x2;
		public const uint SHGFI_USEFILEATTRIBUTES = 0x10;
		public const uint SHGFI_LINKOVERLAY = 0x8000;
		public const uint FILE_ATTRIBUTE_NORMAL = 0x80;
		public const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		// The icon last handed out, kept alive while its caller copies it.
		private static Icon current;

		public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags)
		{
			current = Icon.ExtractAssociatedIcon(pszPath ?? System.Windows.Forms.Application.ExecutablePath);
			psfi.hIcon = current.Handle;
			return new IntPtr(1);
		}
	}
}
