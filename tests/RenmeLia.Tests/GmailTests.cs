using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Domino;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace RenmeLia.Tests
{
	/// <summary>
	/// The Gmail migration against the local IMAP server (bash stubs/dovecot/start).
	/// </summary>
	public class GmailTests
	{
		// Opens the dialog as StartGmailMigration does, over the sample (and a second database when
		// given) in a trial edition, and types the local server's account into it.
		static GMailMigration Open(string password, string second = null)
		{
			TreeView tree = new TreeView();
			List<clsFolderList> folders = new List<clsFolderList>();
			sourceFileList source = Sample.Load(tree, folders);
			GMailMigration gmail = new GMailMigration { tempPath = Sample.TempDir(), treeView = tree, SoftwareAs = "s45994", folderList = folders, ProductInfo = new Product(), nscnList = new List<SmtpContact>(), sourceFileListData = new List<sourceFileList> { source } };
			if (second != null)
				gmail.sourceFileListData.Add(Sample.Load(tree, new List<clsFolderList>(), second));
			gmail.Show();
			Ui.Find<TextBox>(gmail, "txtHostNameHI").Text = "127.0.0.1";
			Ui.Find<TextBox>(gmail, "txtPortNumberHI").Text = "10143";
			Ui.Find<ComboBox>(gmail, "cmbSchemeHI").SelectedItem = "None";
			Ui.Find<TextBox>(gmail, "txtUserName").Text = "migrate@localhost";
			Ui.Find<TextBox>(gmail, "txtPassword").Text = password;
			return gmail;
		}

		// Ticks only the Notes folders (not the views), checks the account, uploads and waits for
		// the end.
		static List<string> Migrate(GMailMigration gmail)
		{
			TreeView tree = Ui.Find<TreeView>(gmail, "treeView2");
			tree.Nodes[0].Checked = false;
			tree.Nodes.Find("Personal Folders", true)[0].Checked = true;
			return Ui.Answer(() =>
			{
				Ui.Find<Button>(gmail, "btnMigAccN").PerformClick();
				Ui.Find<Button>(gmail, "btnLoadFolderHI").PerformClick();
				Ui.Pump(() => Ui.Find<Label>(gmail, "lblStatus").Text == "Completed");
			});
		}

		// The server as the test reads it, emptied of every folder but INBOX.
		static ImapClient Server(bool empty = false)
		{
			ImapClient imap = new ImapClient();
			imap.Connect("127.0.0.1", 10143, SecureSocketOptions.None);
			imap.Authenticate("migrate@localhost", "secret");
			foreach (IMailFolder folder in Folders(imap).Where(f => empty && f.FullName != "INBOX").OrderByDescending(f => f.FullName.Length))
				folder.Delete();
			return imap;
		}

		static IList<IMailFolder> Folders(ImapClient imap)
		{
			return imap.GetFolders(imap.PersonalNamespaces[0]);
		}

		static List<MimeMessage> Messages(ImapClient imap, string folder)
		{
			IMailFolder box = imap.GetFolder(folder);
			box.Open(FolderAccess.ReadOnly);
			return Enumerable.Range(0, box.Count).Select(i => box.GetMessage(i)).ToList();
		}

		[Fact]
		public void CheckCredential_RefusesAWrongPasswordOrAStartTlsTheServerLacks_AndTheUploadWaitsForIt()
		{
			Ui.Run(() =>
			{
				// Opened over two databases, the dialog lists each once.
				string second = Path.Combine(Sample.TempDir(), "second.nsf");
				File.Copy(Sample.Path, second);
				GMailMigration gmail = Open("wrong", second);
				Assert.Equal(new[] { Sample.Path, second }, Ui.Find<TreeView>(gmail, "treeView2").Nodes.Cast<TreeNode>().Select(n => n.Text));
				List<string> shown = Ui.Answer(() => Ui.Find<Button>(gmail, "btnMigAccN").PerformClick());
				Assert.Contains("Unable to connect with the given credentials. Kindly Check..", Assert.Single(shown));
				Assert.Equal("Invalid credentials found", Ui.Find<Label>(gmail, "lblDestAdded").Text);

				// The local server offers no STARTTLS, so a StartTLS connection must not go on in plain text.
				Ui.Find<TextBox>(gmail, "txtPassword").Text = "secret";
				Ui.Find<ComboBox>(gmail, "cmbSchemeHI").SelectedItem = "StartTLS";
				shown = Ui.Answer(() => Ui.Find<Button>(gmail, "btnMigAccN").PerformClick());
				Assert.Contains("STARTTLS", Assert.Single(shown));

				shown = Ui.Answer(() => Ui.Find<Button>(gmail, "btnLoadFolderHI").PerformClick());
				Assert.Contains("Please verify gmail credential.", Assert.Single(shown));
				gmail.Close();
			});
		}

		[Fact]
		public void Upload_PutsTheCheckedFoldersMessagesOnTheServer()
		{
			Ui.Run(() =>
			{
				Server(empty: true).Dispose();
				GMailMigration gmail = Open("secret");
				Assert.Contains("Completed", Assert.Single(Migrate(gmail)));
				gmail.Close();

				using (ImapClient imap = Server())
				{
					Assert.Equal(new[] { "INBOX", "Personal Folders", "Personal Folders/($Inbox)", "Personal Folders/Projects", "Personal Folders/Projects/Alpha" }, Folders(imap).Select(f => f.FullName).OrderBy(n => n));
					List<MimeMessage> inbox = Messages(imap, "Personal Folders/($Inbox)");
					Assert.Equal(new[] { "Welcome", "Quarterly figures" }, inbox.Select(m => m.Subject));
					Assert.Contains("The figures are <b>up</b>", inbox[1].HtmlBody);
					Assert.Equal("plan.txt", Assert.Single(Messages(imap, "Personal Folders/Projects")).Attachments.Single().ContentDisposition.FileName);
					MimeMessage review = Assert.Single(Messages(imap, "Personal Folders/Projects/Alpha"));
					Assert.Equal("Alpha review", review.Subject);
				}
			});
		}

		[Fact]
		public void Upload_StopsATrialEditionAt29MessagesAFolder()
		{
			string file = Path.Combine(Sample.TempDir(), "many.nsf");
			File.WriteAllText(file, "<database><folder name=\"Projects\">" + string.Concat(Enumerable.Range(1, 31).Select(i => "<document><item name=\"s38496\"><text>Mail " + i + "</text></item></document>")) + "</folder></database>");
			Ui.Run(() =>
			{
				Server(empty: true).Dispose();
				GMailMigration gmail = Open("secret");
				gmail.sourceFileListData[0].notesDatabase = new NotesSession().GetDatabase("", file, false);
				Migrate(gmail);
				gmail.Close();

				using (ImapClient imap = Server())
					Assert.Equal(Enumerable.Range(1, 29).Select(i => "Mail " + i), Messages(imap, "Personal Folders/Projects").Select(m => m.Subject));
			});
		}
	}
}
