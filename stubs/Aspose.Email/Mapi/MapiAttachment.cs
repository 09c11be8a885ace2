// Stand-in for Aspose.Email's MapiAttachment and MapiAttachmentCollection.
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Email.Mapi
{
	/// <summary>
	/// One attached file. The name given when it was added serves as file name, long file name
	/// and display name alike.
	/// </summary>
	public class MapiAttachment
	{
		public string FileName { get; internal set; }

		public string LongFileName { get; internal set; }

		public string DisplayName { get; internal set; }

		public byte[] BinaryData { get; internal set; }
	}

	public class MapiAttachmentCollection : IEnumerable<MapiAttachment>
	{
		private List<MapiAttachment> items = new List<MapiAttachment>();

		public int Count
		{
			get { return items.Count; }
		}

		public void Add(string name, byte[] data)
		{
			MapiAttachment attachment = new MapiAttachment();
			attachment.FileName = name;
			attachment.LongFileName = name;
			attachment.DisplayName = name;
			attachment.BinaryData = data;
			items.Add(attachment);
		}

		public IEnumerator<MapiAttachment> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
