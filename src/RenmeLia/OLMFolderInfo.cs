/*
 * Describes one folder found in a SevenZip archive: its folder path, its archive entry, a path in
 * the display tree and the WinForms TreeNode shown for it. Each property is an independent field,
 * so setting TreeNode does not change FolderTreePath, and setting FolderTreePath does not change
 * TreeNode.
 */
using System.Windows.Forms;

namespace RenmeLia
{
	public class OLMFolderInfo
	{
		private string folderPath;

		private SevenZip.ArchiveFileInfo archiveEntry;

		private string folderTreePath;

		private TreeNode treeNode;

		public string FolderPath
		{
			get
			{
				return folderPath;
			}
			set
			{
				folderPath = value;
			}
		}

		public SevenZip.ArchiveFileInfo entry
		{
			get
			{
				return archiveEntry;
			}
			set
			{
				archiveEntry = value;
			}
		}

		public string FolderTreePath
		{
			get
			{
				return folderTreePath;
			}
			set
			{
				folderTreePath = value;
			}
		}

		public TreeNode TreeNode
		{
			get
			{
				return treeNode;
			}
			set
			{
				treeNode = value;
			}
		}
	}
}
