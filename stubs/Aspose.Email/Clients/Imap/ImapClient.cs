// Stand-in for Aspose.Email's ImapClient: connects and signs in on the first call, then lists,
// creates, selects and subscribes folders and appends EML files. MailKit speaks IMAP.
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients.Imap
{
	public class ImapClient
	{
		/// <summary>
		/// The Connection getter opens this on first use and keeps it open for the client's life.
		/// This stub has no Dispose or Disconnect, unlike Aspose.Email's ImapClient, which is
		/// IDisposable and is closed by disposing it.
		/// </summary>
		private MailKit.Net.Imap.ImapClient connection;

		public string Host { get; set; }

		public int Port { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public SecurityOptions SecurityOptions { get; set; }

		/// <summary>The folder SelectFolder selected last.</summary>
		public ImapFolderInfo CurrentFolder { get; private set; }

		private MailKit.Net.Imap.ImapClient Connection
		{
			get
			{
				if (connection == null)
				{
					MailKit.Net.Imap.ImapClient imap = new MailKit.Net.Imap.ImapClient();
					SecureSocketOptions secure = SecureSocketOptions.Auto;
					if (SecurityOptions == SecurityOptions.None)
					{
						secure = SecureSocketOptions.None;
					}
					else if (SecurityOptions == SecurityOptions.SSLExplicit)
					{
						secure = SecureSocketOptions.StartTls;
					}
					else if (SecurityOptions == SecurityOptions.SSLImplicit)
					{
						secure = SecureSocketOptions.SslOnConnect;
					}
					imap.Connect(Host, Port, secure);
					imap.Authenticate(Username, Password);
					connection = imap;
				}
				return connection;
			}
		}

		public ImapFolderInfoCollection ListFolders()
		{
			ImapFolderInfoCollection folders = new ImapFolderInfoCollection();
			foreach (IMailFolder folder in Connection.GetFolders(Connection.PersonalNamespaces[0]))
			{
				folders.Add(new ImapFolderInfo(folder.FullName));
			}
			return folders;
		}

		public bool ExistFolder(string folderName)
		{
			try
			{
				Connection.GetFolder(folderName);
				return true;
			}
			catch (FolderNotFoundException)
			{
				return false;
			}
		}

		/// <summary>Creates the folder below its parent (the part before the last separator).</summary>
		public void CreateFolder(string folderName)
		{
			FolderNamespace personal = Connection.PersonalNamespaces[0];
			int cut = folderName.LastIndexOf(personal.DirectorySeparator);
			IMailFolder parent = cut < 0 ? Connection.GetFolder(personal) : Connection.GetFolder(folderName.Substring(0, cut));
			parent.Create(folderName.Substring(cut + 1), true);
		}

		public ImapFolderInfo GetFolderInfo(string folderName)
		{
			return new ImapFolderInfo(Connection.GetFolder(folderName).FullName);
		}

		public void SelectFolder(string folderName)
		{
			IMailFolder folder = Connection.GetFolder(folderName);
			folder.Open(FolderAccess.ReadWrite);
			CurrentFolder = new ImapFolderInfo(folder.FullName);
		}

		public void SubscribeFolder(string folderName)
		{
			Connection.GetFolder(folderName).Subscribe();
		}

		/// <summary>Appends the message in the EML file to the folder.</summary>
		public void AppendMessage(string folderName, string fileName)
		{
			Connection.GetFolder(folderName).Append(MimeMessage.Load(fileName));
		}
	}
}
