/*
 * Gathers what is kept about one opened source file: its path and name, and a temporary folder. It
 * also holds a SevenZipExtractor with OLMFileInfo and OLMFolderInfo lists for archive entries, and
 * clsFolderList lists for the folders shown and for export. A mailbox name and status text are
 * kept too, along with a Domino NotesDatabase and its DXL exporter. The members are plain get/set
 * properties whose lists start null, so callers must assign each list before use.
 */
using Aspose.Email.Mapi;
using Domino;
using SevenZip;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenmeLia
{
	public class sourceFileList
	{
		private string filePath;

		private string fileName;

		private string tempFolderPath;

		private SevenZipExtractor zipExtractor;

		/// <summary>
		/// This list and exportMessageFolderList are separate lists, and nothing here keeps them in
		/// step.
		/// </summary>
		private List<clsFolderList> folderList;

		private List<OLMFileInfo> olmFileInfoList;

		private List<OLMFolderInfo> olmFolderInfoList;

		private string mailbox;

		private string status;

		private List<clsFolderList> exportMessageFolderList;

		private NotesDatabase database;

		private NotesDXLExporter dxlExporter;

		/// <summary>
		/// Starts false. The flag is only stored here, next to the exporter held in dxlExporter.
		/// </summary>
		private bool extractBodyByDxl = false;

		/// <summary>
		/// Null until a caller assigns the tree root for this file.
		/// </summary>
		private TreeNode rootNode = null;

		public string FilePath
		{
			get
			{
				return filePath;
			}
			set
			{
				filePath = value;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public string tempPath
		{
			get
			{
				return tempFolderPath;
			}
			set
			{
				tempFolderPath = value;
			}
		}

		public SevenZipExtractor zipfile
		{
			get
			{
				return zipExtractor;
			}
			set
			{
				zipExtractor = value;
			}
		}

		public List<clsFolderList> FolderList
		{
			get
			{
				return folderList;
			}
			set
			{
				folderList = value;
			}
		}

		public List<OLMFileInfo> olmfileInfo
		{
			get
			{
				return olmFileInfoList;
			}
			set
			{
				olmFileInfoList = value;
			}
		}

		public List<OLMFolderInfo> olmfolderInfo
		{
			get
			{
				return olmFolderInfoList;
			}
			set
			{
				olmFolderInfoList = value;
			}
		}

		public string Mailbox
		{
			get
			{
				return mailbox;
			}
			set
			{
				mailbox = value;
			}
		}

		public string Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public List<clsFolderList> ExportMessageFolderList
		{
			get
			{
				return exportMessageFolderList;
			}
			set
			{
				exportMessageFolderList = value;
			}
		}

		public NotesDatabase notesDatabase
		{
			get
			{
				return database;
			}
			set
			{
				database = value;
			}
		}

		public NotesDXLExporter exporter
		{
			get
			{
				return dxlExporter;
			}
			set
			{
				dxlExporter = value;
			}
		}

		public bool extactBodyByDXL
		{
			get
			{
				return extractBodyByDxl;
			}
			set
			{
				extractBodyByDxl = value;
			}
		}

		public TreeNode RootNode
		{
			get
			{
				return rootNode;
			}
			set
			{
				rootNode = value;
			}
		}
	}
}
