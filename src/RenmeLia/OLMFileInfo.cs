/*
 * Records one file entry from a SevenZip archive along with its folder path, full path and file
 * name. Each value is stored as given, and nothing here derives FileName or FolderPath from
 * FullFilePath or from the entry.
 */
namespace RenmeLia
{
	public class OLMFileInfo
	{
		private string folderPath;

		private string fullFilePath;

		private string fileName;

		private SevenZip.ArchiveFileInfo archiveEntry;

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

		public string FullFilePath
		{
			get
			{
				return fullFilePath;
			}
			set
			{
				fullFilePath = value;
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
	}
}
