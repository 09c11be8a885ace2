// Stand-in for Aspose.Email's PersonalStorage (PST) and its folders. No served package writes
// PST, so this is a plain store, NOT a PST: one zip file at the given path, holding an entry
// "store.xml" with the store's display name and folder tree (id, parent, name, container class)
// and one MSG entry per message, "folders/<folder id>/<number>.msg" (written by MsgKit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
	public enum FileFormatVersion
	{
		Unicode
	}

	public enum StandardIpmFolder
	{
		Appointments,
		Contacts,
		Notes,
		Inbox,
		Outbox,
		SentItems,
		Tasks
	}

	public class PersonalStorage : IDisposable
	{
		private const string ManifestName = "store.xml";

		private FileStream file;

		private ZipArchive zip;

		internal List<FolderInfo> Folders = new List<FolderInfo>();

		private int nextFolderId = 1;

		private int nextMessage = 1;

		private PersonalStorage()
		{
			Store = new MessageStore();
			RootFolder = new FolderInfo(this, 0, -1, "", "");
			Folders.Add(RootFolder);
		}

		public MessageStore Store { get; private set; }

		public FolderInfo RootFolder { get; private set; }

		/// <summary>Creates the store file, replacing any file at the path.</summary>
		public static PersonalStorage Create(string path, FileFormatVersion version)
		{
			PersonalStorage storage = new PersonalStorage();
			storage.file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
			storage.zip = new ZipArchive(storage.file, ZipArchiveMode.Create);
			return storage;
		}

		/// <summary>
		/// Opens a store file written by this class; messages can be added when writable is
		/// true.
		/// </summary>
		public static PersonalStorage FromFile(string path, bool writable)
		{
			PersonalStorage storage = new PersonalStorage();
			storage.file = new FileStream(path, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read);
			storage.zip = new ZipArchive(storage.file, writable ? ZipArchiveMode.Update : ZipArchiveMode.Read);
			ZipArchiveEntry manifest = storage.zip.GetEntry(ManifestName);
			if (manifest != null)
			{
				XmlDocument document = new XmlDocument();
				using (Stream stream = manifest.Open())
				{
					document.Load(stream);
				}
				storage.Store.DisplayName = document.DocumentElement.GetAttribute("name");
				foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("folder"))
				{
					int id = int.Parse(element.GetAttribute("id"), CultureInfo.InvariantCulture);
					int parent = int.Parse(element.GetAttribute("parent"), CultureInfo.InvariantCulture);
					storage.Folders.Add(new FolderInfo(storage, id, parent, element.GetAttribute("name"), element.GetAttribute("class")));
					storage.nextFolderId = Math.Max(storage.nextFolderId, id + 1);
				}
			}
			storage.nextMessage = storage.zip.Entries.Count + 1;
			return storage;
		}

		/// <summary>
		/// A folder under the root with the container class of the given kind; an existing one
		/// of that name is returned as it is.
		/// </summary>
		public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder kind)
		{
			string containerClass = "IPF.Note";
			if (kind == StandardIpmFolder.Appointments)
			{
				containerClass = "IPF.Appointment";
			}
			else if (kind == StandardIpmFolder.Contacts)
			{
				containerClass = "IPF.Contact";
			}
			else if (kind == StandardIpmFolder.Notes)
			{
				containerClass = "IPF.StickyNote";
			}
			else if (kind == StandardIpmFolder.Tasks)
			{
				containerClass = "IPF.Task";
			}
			foreach (FolderInfo folder in RootFolder.EnumerateFolders())
			{
				if (folder.DisplayName == name)
				{
					return folder;
				}
			}
			return RootFolder.AddSubFolder(name, containerClass);
		}

		internal FolderInfo NewFolder(int parent, string name, string containerClass)
		{
			FolderInfo folder = new FolderInfo(this, nextFolderId++, parent, name, containerClass ?? "");
			Folders.Add(folder);
			return folder;
		}

		internal void AddMessage(FolderInfo folder, MapiMessage message)
		{
			byte[] msg;
			using (MemoryStream buffer = new MemoryStream())
			{
				MsgFile.Write(message, buffer);
				msg = buffer.ToArray();
			}
			ZipArchiveEntry entry = zip.CreateEntry("folders/" + folder.Id.ToString(CultureInfo.InvariantCulture) + "/" + (nextMessage++).ToString(CultureInfo.InvariantCulture) + ".msg");
			using (Stream stream = entry.Open())
			{
				stream.Write(msg, 0, msg.Length);
			}
		}

		/// <summary>Writes the folder list and closes the file; later calls do nothing.</summary>
		public void Dispose()
		{
			if (zip == null)
			{
				return;
			}
			if (zip.Mode != ZipArchiveMode.Read)
			{
				ZipArchiveEntry old = zip.Mode == ZipArchiveMode.Update ? zip.GetEntry(ManifestName) : null;
				if (old != null)
				{
					old.Delete();
				}
				XmlDocument document = new XmlDocument();
				XmlElement root = document.CreateElement("store");
				root.SetAttribute("name", Store.DisplayName ?? "");
				document.AppendChild(root);
				foreach (FolderInfo folder in Folders)
				{
					if (folder != RootFolder)
					{
						XmlElement element = document.CreateElement("folder");
						element.SetAttribute("id", folder.Id.ToString(CultureInfo.InvariantCulture));
						element.SetAttribute("parent", folder.ParentId.ToString(CultureInfo.InvariantCulture));
						element.SetAttribute("name", folder.DisplayName);
						element.SetAttribute("class", folder.ContainerClass);
						root.AppendChild(element);
					}
				}
				using (Stream stream = zip.CreateEntry(ManifestName).Open())
				{
					document.Save(stream);
				}
			}
			zip.Dispose();
			file.Dispose();
			zip = null;
		}
	}

	public class MessageStore
	{
		internal string DisplayName;

		public void ChangeDisplayName(string name)
		{
			DisplayName = name;
		}
	}

	public class FolderInfo
	{
		private PersonalStorage storage;

		internal int Id;

		internal int ParentId;

		internal string ContainerClass;

		internal FolderInfo(PersonalStorage storage, int id, int parentId, string displayName, string containerClass)
		{
			this.storage = storage;
			Id = id;
			ParentId = parentId;
			DisplayName = displayName;
			ContainerClass = containerClass;
		}

		public string DisplayName { get; private set; }

		public IEnumerable<FolderInfo> EnumerateFolders()
		{
			List<FolderInfo> children = new List<FolderInfo>();
			foreach (FolderInfo folder in storage.Folders)
			{
				if (folder.ParentId == Id)
				{
					children.Add(folder);
				}
			}
			return children;
		}

		/// <summary>A new subfolder without a container class.</summary>
		public FolderInfo AddSubFolder(string name)
		{
			return storage.NewFolder(Id, name, "");
		}

		public FolderInfo AddSubFolder(string name, string containerClass)
		{
			return storage.NewFolder(Id, name, containerClass);
		}

		public void AddMessage(MapiMessage message)
		{
			storage.AddMessage(this, message);
		}

		/// <summary>The folder names from the root down, each after a '\'; "\" for the root.</summary>
		public string RetrieveFullPath()
		{
			string path = "";
			FolderInfo folder = this;
			while (folder.ParentId >= 0)
			{
				path = "\\" + folder.DisplayName + path;
				folder = storage.Folders.Find(f => f.Id == folder.ParentId);
			}
			return path.Length == 0 ? "\\" : path;
		}
	}
}
