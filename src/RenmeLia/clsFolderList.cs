/*
 * Holds the state of one mail folder for display and export: its tree node, path, name and type,
 * its messages and their header summaries, a message count and a Domino NotesView. Every member
 * except currentFilePath is a plain field behind a get/set property with no checks, and all of
 * them start unset.
 */
using Aspose.Email.Mapi;
using Domino;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenmeLia
{
	public class clsFolderList
	{
		public string currentFilePath;

		private TreeNode treenode;

		private string fullPath;

		private List<MapiMessage> messageList;

		private List<clsMessageHeader> messageHeaderList;

		private int mCount;

		private string folderName;

		private string typee;

		private NotesView Info;

		private string IsFolder;

		public TreeNode TreeNode
		{
			get
			{
				return treenode;
			}
			set
			{
				treenode = value;
			}
		}

		public string FullPath
		{
			get
			{
				return fullPath;
			}
			set
			{
				fullPath = value;
			}
		}

		public List<MapiMessage> MessageList
		{
			get
			{
				return messageList;
			}
			set
			{
				messageList = value;
			}
		}

		public List<clsMessageHeader> MessageHeaderList
		{
			get
			{
				return messageHeaderList;
			}
			set
			{
				messageHeaderList = value;
			}
		}

		/// <summary>
		/// Stored on its own, so nothing here keeps it equal to the sizes of MessageList or
		/// MessageHeaderList.
		/// </summary>
		public int MessageCount
		{
			get
			{
				return mCount;
			}
			set
			{
				mCount = value;
			}
		}

		public string FolderName
		{
			get
			{
				return folderName;
			}
			set
			{
				folderName = value;
			}
		}

		public string FolderType
		{
			get
			{
				return typee;
			}
			set
			{
				typee = value;
			}
		}

		public NotesView folderInfo
		{
			get
			{
				return Info;
			}
			set
			{
				Info = value;
			}
		}

		public string isFolder
		{
			// Held as a string rather than a bool, and no values are checked here.
			get
			{
				return IsFolder;
			}
			set
			{
				IsFolder = value;
			}
		}
	}
}
