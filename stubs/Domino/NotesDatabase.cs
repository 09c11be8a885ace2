// Stands in for the Notes client's database object. The database is a plain XML file shaped
// like DXL:
//   <database>
//     <folder name="($Inbox)"> <document> <item name="Subject"><text>Hi</text></item> ... </document> </folder>
//     <view name="...">...</view>
//     <document>...</document>   (saved but in no folder or view)
//   </database>
// Item values are described in NotesItem.cs. The whole file is read when opened and written
// again whenever a document is saved, filed or removed.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
	public class NotesDatabase
	{
		private readonly string filePath;

		private readonly List<NotesView> views = new List<NotesView>();

		private readonly List<NotesDocument> documents = new List<NotesDocument>();

		private NotesDatabase(string filePath)
		{
			this.filePath = filePath;
		}

		/// <summary>
		/// Kept for the callers; folder references are not tracked by the stand-in.
		/// </summary>
		public bool FolderReferencesEnabled { get; set; }

		/// <summary>
		/// The folders and views in file order, as an object[] of NotesView.
		/// </summary>
		public object Views
		{
			get
			{
				return views.ToArray<object>();
			}
		}

		/// <summary>
		/// The folder or view with this name (case is ignored), or null.
		/// </summary>
		public NotesView GetView(string name)
		{
			return views.FirstOrDefault(v => string.Equals(v.Name, name, System.StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// A new document with no items; it is written to the file only once it is saved.
		/// </summary>
		public NotesDocument CreateDocument()
		{
			return new NotesDocument(this);
		}

		internal static NotesDatabase Open(string filePath)
		{
			NotesDatabase database = new NotesDatabase(filePath);
			XElement root = XDocument.Load(filePath).Root;
			foreach (XElement element in root.Elements())
			{
				string name = element.Name.LocalName;
				if (name == "folder" || name == "view")
				{
					NotesView view = new NotesView((string)element.Attribute("name"), name == "folder");
					foreach (XElement documentElement in element.Elements("document"))
					{
						NotesDocument document = database.ReadDocument(documentElement);
						view.documents.Add(document);
						document.filed = true;
					}
					database.views.Add(view);
				}
				else if (name == "document")
				{
					database.ReadDocument(element);
				}
			}
			return database;
		}

		internal static NotesDatabase Create(string filePath)
		{
			NotesDatabase database = new NotesDatabase(filePath);
			database.Write();
			return database;
		}

		private NotesDocument ReadDocument(XElement element)
		{
			NotesDocument document = new NotesDocument(this);
			foreach (XElement itemElement in element.Elements("item"))
			{
				document.items.Add(NotesItem.FromXml(itemElement));
			}
			document.saved = true;
			documents.Add(document);
			return document;
		}

		internal void SaveDocument(NotesDocument document)
		{
			if (!document.saved)
			{
				document.saved = true;
				documents.Add(document);
			}
			Write();
		}

		internal void PutInFolder(NotesDocument document, string folderName, bool createOnFail)
		{
			NotesView folder = GetView(folderName);
			if (folder == null)
			{
				if (!createOnFail)
				{
					throw new System.InvalidOperationException("Folder " + folderName + " does not exist");
				}
				folder = new NotesView(folderName, true);
				views.Add(folder);
			}
			if (!folder.documents.Contains(document))
			{
				folder.documents.Add(document);
				document.filed = true;
				if (document.saved)
				{
					Write();
				}
			}
		}

		internal void RemoveDocument(NotesDocument document)
		{
			foreach (NotesView view in views)
			{
				view.documents.Remove(document);
			}
			document.filed = false;
			if (documents.Remove(document))
			{
				document.saved = false;
				Write();
			}
		}

		private void Write()
		{
			XElement root = new XElement("database");
			foreach (NotesView view in views)
			{
				XElement viewElement = new XElement(view.IsFolder ? "folder" : "view", new XAttribute("name", view.Name));
				foreach (NotesDocument document in view.documents)
				{
					if (document.saved)
					{
						viewElement.Add(document.ToXml());
					}
				}
				root.Add(viewElement);
			}
			foreach (NotesDocument document in documents)
			{
				if (!document.filed)
				{
					root.Add(document.ToXml());
				}
			}
			new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(filePath);
		}
	}
}
