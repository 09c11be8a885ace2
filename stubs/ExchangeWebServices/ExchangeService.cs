// Stands in for the EWS Managed API's ExchangeService and its sign-in types. There is no
// Exchange server here: the service URL names a local folder (a path or a file:// URL) that
// holds one folder tree per mailbox, named by the mailbox address. Every account is accepted:
// the credentials are never checked, and a mailbox's folder is made when first used.
using System;
using System.IO;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
	public enum ExchangeVersion
	{
		Exchange2013_SP1
	}

	public class WebCredentials
	{
		public WebCredentials(string username, string password)
		{
		}
	}

	public class ExchangeService
	{
		public ExchangeService(ExchangeVersion requestedServerVersion)
		{
		}

		public Uri Url { get; set; }

		public WebCredentials Credentials { get; set; }

		/// <summary>
		/// The subfolders of a folder, in name order, at most view.PageSize of them.
		/// </summary>
		public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
		{
			return new FindFoldersResults(Directory.GetDirectories(PathOf(parentFolderId)).OrderBy(d => d, StringComparer.Ordinal).Take(view.PageSize)
				.Select(d => new Folder(this) { DisplayName = Path.GetFileName(d), Id = new FolderId(Path.Combine(parentFolderId.Path, Path.GetFileName(d))) }));
		}

		/// <summary>
		/// The folder's directory; fails as an unreachable server does when the URL names no
		/// existing local folder.
		/// </summary>
		internal string PathOf(FolderId id)
		{
			if (Url == null || !Url.IsFile || !Directory.Exists(Url.LocalPath))
			{
				throw new DirectoryNotFoundException("The request failed: no mailbox server at " + Url + ".");
			}
			return Directory.CreateDirectory(Path.Combine(Url.LocalPath, id.Path)).FullName;
		}
	}
}
