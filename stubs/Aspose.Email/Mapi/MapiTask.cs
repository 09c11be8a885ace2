// Stand-in for Aspose.Email's MapiTask and TaskSaveFormat. A task is saved as MSG through MsgKit
// and read back by MsgFile.
using System;
using System.IO;

namespace Aspose.Email.Mapi
{
	public enum TaskSaveFormat
	{
		Msg
	}

	public class MapiTask : IMapiMessageItem
	{
		/// <summary>DateTime.MinValue means not set.</summary>
		public DateTime StartDate { get; set; }

		/// <summary>DateTime.MinValue means not set.</summary>
		public DateTime DueDate { get; set; }

		public string Subject { get; set; }

		public string Body { get; set; }

		public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();

		public void Save(string fileName, TaskSaveFormat format)
		{
			using (FileStream stream = File.Create(fileName))
			{
				MsgFile.WriteTask(this, stream, null, null);
			}
		}
	}
}
