// Stands in for the EWS Managed API's folder types. A folder is a directory of the mailbox's
// folder tree (see ExchangeService); its id is its path below the server folder.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
	/// <summary>
	/// MsgFolderRoot, the top of a mailbox's folder tree, is the mailbox's own folder.
	/// </summary>
	public enum WellKnownFolderName
	{
		MsgFolderRoot
	}

	public class Mailbox
	{
		public Mailbox(string smtpAddress)
		{
			Address = smtpAddress;
		}

		public string Address { get; set; }
	}

	public class FolderId
	{
		internal readonly string Path;

		internal FolderId(string path)
		{
			Path = path;
		}

		public FolderId(WellKnownFolderName folderName, Mailbox mailbox) : this(mailbox.Address)
		{
		}
	}

	public class FolderView
	{
		public FolderView(int pageSize)
		{
			PageSize = pageSize;
		}

		public int PageSize { get; set; }
	}

	public class FindFoldersResults : IEnumerable<Folder>
	{
		private readonly List<Folder> folders;

		internal FindFoldersResults(IEnumerable<Folder> folders)
		{
			this.folders = new List<Folder>(folders);
		}

		public IEnumerator<Folder> GetEnumerator()
		{
			return folders.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class Folder
	{
		private readonly ExchangeService service;

		public Folder(ExchangeService service)
		{
			this.service = service;
		}

		public string DisplayName { get; set; }

		public FolderId Id { get; internal set; }

		/// <summary>
		/// Makes the folder, named DisplayName, in the parent folder.
		/// </summary>
		public void Save(FolderId parentFolderId)
		{
			Directory.CreateDirectory(Path.Combine(service.PathOf(parentFolderId), DisplayName));
			Id = new FolderId(Path.Combine(parentFolderId.Path, DisplayName));
		}
	}
}
