using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Domino;
using MimeKit;
using Xunit;

namespace RenmeLia.Tests
{
	public class Office365Tests
	{
		// The sign-in as the main window opens it, the fields typed and the button clicked.
		static LoginOffice365 SignIn(string server, string password, List<string> shown)
		{
			LoginOffice365 login = new LoginOffice365 { SERVER = server };
			login.Show();
			Ui.Find<TextBox>(login, "txtUserName").Text = "bob@example.org";
			Ui.Find<TextBox>(login, "txtPassword").Text = password;
			shown.AddRange(Ui.Answer(Ui.Find<Button>(login, "btnSignIn").PerformClick));
			return login;
		}

		// Signs in to a fresh local mailbox server, opens the migration with the members the main
		// window sets, ticks only the given folders, starts it and waits for its closing message.
		// The sample is loaded with bodies read through DXL. Returns the mailbox's folder.
		static string Migrate(string edition, string database, params string[] ticked)
		{
			string server = Sample.TempDir();
			List<string> shown = new List<string>();
			LoginOffice365 login = SignIn(server, "secret", shown);
			Assert.Empty(shown);
			TreeView tree = new TreeView();
			List<clsFolderList> folders = new List<clsFolderList>();
			sourceFileList source = Sample.Load(tree, folders);
			source.extactBodyByDXL = true;
			if (database != null)
				source.notesDatabase = new NotesSession().GetDatabase("", database, false);
			Office365 office365 = new Office365 { tempPath = Sample.TempDir(), treeView = tree, SoftwareAs = edition, FolderList = folders, exservices = login.exchange_client, connecting_thread = login.connecting_thread, MailBoxList = login.MailBoxList, username = login.username, usertype = login.usertype, pd = new Product(), nscnList = new List<SmtpContact>(), sourceFileListData = new List<sourceFileList> { source }, DestinationStoreName = "" };
			office365.Show();
			TreeView sources = Ui.Find<TreeView>(office365, "treeView2");
			sources.Nodes[0].Checked = false;
			foreach (string key in ticked)
				sources.Nodes.Find(key, true).Single().Checked = true;
			Label status = Ui.Find<Label>(office365, "lblStatus");
			shown = Ui.Answer(() =>
			{
				Ui.Find<Button>(office365, "btnStart").PerformClick();
				Ui.Pump(() => status.Text == "Completed");
			});
			Assert.Contains("Completed", shown.Single());
			office365.Close();
			return Path.Combine(server, "bob@example.org");
		}

		static List<MimeMessage> Messages(string folder)
		{
			return Directory.GetFiles(folder, "*.eml").Select(f => MimeMessage.Load(f)).OrderBy(m => m.Date).ToList();
		}

		[Fact]
		public void SignIn_RefusesAnEmptyFieldAndAServerItCannotReach()
		{
			Ui.Run(() =>
			{
				List<string> shown = new List<string>();
				LoginOffice365 login = SignIn(Sample.TempDir(), "", shown);
				Assert.Contains("Please enter server, username and password.", shown.Single());

				Ui.Find<TextBox>(login, "txtPassword").Text = "secret";
				login.SERVER = Path.Combine(Sample.TempDir(), "missing");
				Assert.Contains("Unable to connect", Ui.Answer(Ui.Find<Button>(login, "btnSignIn").PerformClick).Single());
				Assert.False(login.connecting_thread);
				Assert.Null(login.exchange_client);
				login.Close();
			});
		}

		[Fact]
		public void Migration_UploadsTheCheckedFoldersIntoFoldersOfTheSamePath()
		{
			Ui.Run(() =>
			{
				string mailbox = Migrate("s45994", null, "Personal Folders\\($Inbox)\\", "Personal Folders\\Projects\\Alpha\\");

				List<MimeMessage> inbox = Messages(Path.Combine(mailbox, "Personal Folders", "($Inbox)"));
				Assert.Equal(new[] { "Welcome", "Quarterly figures" }, inbox.Select(m => m.Subject));
				Assert.Equal("alice@example.org", ((MailboxAddress)inbox[0].From.Single()).Address);
				Assert.Contains("The figures are <b>up</b>", inbox[1].HtmlBody);
				MimeMessage alpha = Messages(Path.Combine(mailbox, "Personal Folders", "Projects", "Alpha")).Single();
				Assert.Equal("Alpha review", alpha.Subject);
				Assert.Contains("The review is on Friday.", alpha.HtmlBody);
				Assert.Empty(Messages(Path.Combine(mailbox, "Personal Folders", "Projects")));
				Assert.Equal(new[] { "($Inbox)", "Projects" }, Directory.GetDirectories(Path.Combine(mailbox, "Personal Folders")).Select(Path.GetFileName).OrderBy(n => n));
			});
		}

		[Fact]
		public void Migration_TrialEditionStopsAfterTheTwentyNinthMessageOfAFolder()
		{
			Ui.Run(() =>
			{
				// A copy of the sample whose Projects\Alpha folder holds 31 messages.
				string database = Path.Combine(Sample.TempDir(), "large.nsf");
				XDocument xml = XDocument.Load(Sample.Path);
				XElement alpha = xml.Root.Elements("folder").Single(f => (string)f.Attribute("name") == "Projects\\Alpha");
				for (int i = 0; i < 30; i++)
					alpha.Add(new XElement(alpha.Element("document")));
				xml.Save(database);

				string folder = Path.Combine("Personal Folders", "Projects", "Alpha");
				Assert.Equal(29, Messages(Path.Combine(Migrate("s45994", database, "Personal Folders\\Projects\\Alpha\\"), folder)).Count);
			});
		}
	}
}
