// Stands in for the Notes client's document object: a list of named items read from or
// written to the database file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
	/// <summary>
	/// The document interface the callers cast to for GetMIMEEntity.
	/// </summary>
	public interface IDocument
	{
		NotesMIMEEntity GetMIMEEntity(string itemName);
	}

	public class NotesDocument : IDocument
	{
		private readonly NotesDatabase database;

		internal readonly List<NotesItem> items = new List<NotesItem>();

		internal bool saved;

		internal bool filed;

		internal NotesDocument(NotesDatabase database)
		{
			this.database = database;
		}

		/// <summary>
		/// Every item in document order, as an object[] of NotesItem.
		/// </summary>
		public object Items
		{
			get
			{
				return items.ToArray<object>();
			}
		}

		/// <summary>
		/// True when an item holds an attached file.
		/// </summary>
		public bool HasEmbedded
		{
			get
			{
				return items.Any(i => i.type == "file");
			}
		}

		/// <summary>
		/// The first item with this name (case is ignored), or null.
		/// </summary>
		public NotesItem GetFirstItem(string name)
		{
			return items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The values of the first item with this name as an object[]; empty when there is none.
		/// </summary>
		public object GetItemValue(string name)
		{
			NotesItem item = GetFirstItem(name);
			if (item == null)
			{
				return new object[0];
			}
			return item.Values;
		}

		/// <summary>
		/// The text of every Received item, as an object[] of strings.
		/// </summary>
		public object GetReceivedItemText()
		{
			return items.Where(i => string.Equals(i.Name, "Received", StringComparison.OrdinalIgnoreCase)).SelectMany(i => (object[])i.Values).Select(v => (object)v.ToString()).ToArray();
		}

		/// <summary>
		/// The attached file with this name, or null.
		/// </summary>
		public NotesEmbeddedObject GetAttachment(string fileName)
		{
			return items.SelectMany(i => i.values).OfType<NotesEmbeddedObject>().FirstOrDefault(f => string.Equals(f.Name, fileName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The MIME entity of the first item with this name, or null when it is not a MIME item.
		/// </summary>
		public NotesMIMEEntity GetMIMEEntity(string itemName)
		{
			NotesItem item = GetFirstItem(itemName);
			if (item == null)
			{
				return null;
			}
			return item.GetMIMEEntity();
		}

		/// <summary>
		/// Adds a copy of the item to this document under newName.
		/// </summary>
		public NotesItem CopyItem(NotesItem item, string newName)
		{
			NotesItem copy = new NotesItem(newName, item.type, item.values);
			items.Add(copy);
			return copy;
		}

		/// <summary>
		/// Replaces every item of this name by one holding value: a string, a DateTime, a number
		/// or a list of these.
		/// </summary>
		public NotesItem ReplaceItemValue(string name, object value)
		{
			items.RemoveAll(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
			NotesItem item = NotesItem.FromValue(name, value);
			items.Add(item);
			return item;
		}

		/// <summary>
		/// Adds the document to the database and writes the database file.
		/// </summary>
		public bool Save(bool force, bool createResponse, bool markRead = false)
		{
			database.SaveDocument(this);
			return true;
		}

		/// <summary>
		/// Files the document in the named folder, making the folder when createOnFail is set.
		/// A saved document is written to the file at once; an unsaved one when it is saved.
		/// </summary>
		public void PutInFolder(string folderName, bool createOnFail = true)
		{
			database.PutInFolder(this, folderName, createOnFail);
		}

		/// <summary>
		/// Takes the document out of the database; the file is written again if it held it.
		/// </summary>
		public bool Remove(bool force)
		{
			database.RemoveDocument(this);
			return true;
		}

		internal XElement ToXml()
		{
			XElement element = new XElement("document");
			foreach (NotesItem item in items)
			{
				element.Add(item.ToXml());
			}
			return element;
		}
	}
}
