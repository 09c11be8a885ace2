// Stands in for the Notes client's view, folder, view entry collection and view entry
// objects, over the documents a folder or view holds in the database file.
using System.Collections.Generic;

namespace Domino
{
	public class NotesView
	{
		internal readonly List<NotesDocument> documents = new List<NotesDocument>();

		internal NotesView(string name, bool isFolder)
		{
			Name = name;
			IsFolder = isFolder;
		}

		public string Name { get; }

		public bool IsFolder { get; }

		public int EntryCount
		{
			get
			{
				return documents.Count;
			}
		}

		public NotesViewEntryCollection AllEntries
		{
			get
			{
				return new NotesViewEntryCollection(documents.ToArray());
			}
		}
	}

	public class NotesViewEntryCollection
	{
		private readonly NotesDocument[] documents;

		internal NotesViewEntryCollection(NotesDocument[] documents)
		{
			this.documents = documents;
		}

		public int Count
		{
			get
			{
				return documents.Length;
			}
		}

		/// <summary>
		/// 1-based, as in Notes; null outside 1..Count.
		/// </summary>
		public NotesViewEntry GetNthEntry(int n)
		{
			if (n < 1 || n > documents.Length)
			{
				return null;
			}
			return new NotesViewEntry(documents[n - 1]);
		}
	}

	public class NotesViewEntry
	{
		internal NotesViewEntry(NotesDocument document)
		{
			Document = document;
		}

		public NotesDocument Document { get; }
	}
}
