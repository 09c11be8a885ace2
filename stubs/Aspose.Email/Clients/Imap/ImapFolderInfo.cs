// Stand-in for Aspose.Email's ImapFolderInfo and ImapFolderInfoCollection: a folder on the IMAP
// server, by its full name, and the list ImapClient.ListFolders returns.
using System.Collections.Generic;

namespace Aspose.Email.Clients.Imap
{
	public class ImapFolderInfo
	{
		internal ImapFolderInfo(string name)
		{
			Name = name;
		}

		/// <summary>The full name, with the server's folder separator.</summary>
		public string Name { get; private set; }
	}

	public class ImapFolderInfoCollection : List<ImapFolderInfo>
	{
	}
}
