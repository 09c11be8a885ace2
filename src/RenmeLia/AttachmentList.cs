/*
 * Holds a file name and a file path, each kept exactly as assigned in its own backing field.
 */
namespace RenmeLia
{
	public class AttachmentList
	{
		private string _fileName;

		private string _filePath;

		public string fileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		public string filepath
		{
			get
			{
				return _filePath;
			}
			set
			{
				_filePath = value;
			}
		}
	}
}
