using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace RenmeLia.Tests
{
	public class MainWindowTests
	{
		static ToolStripItem Item(Form1 form, string name)
		{
			return Ui.Find<ToolStrip>(form, "toolBar").Items[name] ?? Ui.Find<MenuStrip>(form, "mainMenu").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name);
		}

		// Starts the main window as Main does; the trial notice it shows is closed.
		static Form1 Start(out Form notice)
		{
			Form1 form = new Form1();
			Form shownNotice = null;
			Ui.Answer(() =>
			{
				form.Show();
				Ui.Pump(() => shownNotice != null);
			}, onDialog: d =>
			{
				shownNotice = d;
				d.Close();
			});
			notice = shownNotice;
			return form;
		}

		// Opens the sample through the open-sources dialog, as picked there with Browse File, and
		// waits for the folder tree.
		static Form1 OpenSample()
		{
			Form notice;
			Form1 form = Start(out notice);
			Browse(form, Sample.Path);
			return form;
		}

		static void Browse(Form1 form, string add)
		{
			Ui.Answer(() =>
			{
				Item(form, "openButton").PerformClick();
				Ui.Pump(() => Ui.Shown.Any(t => t.Contains("Data Load Successfully")));
			}, onDialog: d =>
			{
				((BrowseLoadDialog)d).sourceFileListData.Add(new sourceFileList { FilePath = add, FileName = Path.GetFileNameWithoutExtension(add) });
				d.Controls.Find("btnBrowseFolder", true).Cast<Button>().Single(b => b.Text == "Convert").PerformClick();
			});
		}

		static TreeNode Node(Form1 form, string path)
		{
			return Ui.Find<TreeView>(form, "folderTree").Nodes[0].Nodes.Find(path + "\\", true).Single();
		}

		// Selects a folder and waits until its messages are listed.
		static FastObjectListView ShowFolder(Form1 form, string path, int messages)
		{
			FastObjectListView list = Ui.Find<FastObjectListView>(form, "MessageListView");
			Ui.Find<TreeView>(form, "folderTree").SelectedNode = Node(form, path);
			Ui.Pump(() => list.Items.Count == messages && !Ui.Find<Panel>(form, "loadingPanel").Visible);
			return list;
		}

		[Fact]
		public void Start_ShowsTheMainWindowInTrialWithTheTrialNotice()
		{
			Ui.Run(() =>
			{
				Form notice = null;
				string title = null;
				MethodInfo main = typeof(Form1).Assembly.GetType("Launcher.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
				List<string> shown = Ui.Answer(() => main.Invoke(null, null), DialogResult.Yes, d =>
				{
					notice = d;
					title = d.Owner.Text;
					d.Close();
					// Closes the window once it is back in its own loop; the close is confirmed.
					Timer close = new Timer { Interval = 500 };
					close.Tick += delegate
					{
						close.Stop();
						d.Owner.Close();
					};
					close.Start();
				});
				Assert.IsType<EvaluationsDlg>(notice);
				Assert.EndsWith("s45994 - Trial", title);
				Assert.Single(shown);
			});
		}

		[Fact]
		public void OpenSample_LoadsTheFolderTree()
		{
			Ui.Run(() =>
			{
				Form1 form = OpenSample();
				Assert.NotNull(Node(form, "($Inbox)"));
				Assert.NotNull(Node(form, "Personal Folders\\Projects\\Alpha"));
				Assert.NotNull(Node(form, "s10492"));
				// Opening the dialog again keeps the sources already loaded in the tree; a listed
				// file that is gone is passed over.
				Browse(form, Path.Combine(Sample.TempDir(), "gone.nsf"));
				Assert.NotNull(Node(form, "Personal Folders\\Projects\\Alpha"));
				Assert.Single(Ui.Find<TreeView>(form, "folderTree").Nodes);
				form.Dispose();
			});
		}

		[Fact]
		public void SelectingAFolder_ListsItsMessages()
		{
			Ui.Run(() =>
			{
				Form1 form = OpenSample();
				List<clsMessageHeader> rows = ShowFolder(form, "($Inbox)", 2).Objects.Cast<clsMessageHeader>().ToList();
				Assert.Equal(new[] { "Welcome", "Quarterly figures" }, rows.Select(r => r.Subject));
				Assert.Equal("Carol Tester(<carol@example.org>)", rows[1].From);
				Assert.Equal("Alice Example <alice@example.org>;dave@example.org", rows[1].CcAddresses);
				form.Dispose();
			});
		}

		[Fact]
		public void SelectingAMessage_ShowsItsPreview()
		{
			Ui.Run(() =>
			{
				Form1 form = OpenSample();
				ShowFolder(form, "Personal Folders\\Projects", 1).Items[0].Selected = true;
				Assert.Equal("Alice Example(<alice@example.org>)", Ui.Find<Label>(form, "bodyLabel").Text);
				Assert.Equal("Project plan", Ui.Find<Label>(form, "lastModifiedLabel").Text);
				Assert.Equal("Bob Sample <bob@example.org>", Ui.Find<Label>(form, "toLabel").Text);
				Assert.Equal("plan.txt", Ui.Find<ListView>(form, "attachmentList").Items.Cast<ListViewItem>().Single().Text);
				// The open-sources dialog's body option is on by default: rich text comes through DXL.
				Assert.Contains("The plan is attached.", File.ReadAllText(Path.Combine(Path.GetTempPath(), "TEmpBK.html")));
				form.Dispose();
			});
		}

		[Fact]
		public void TickingAFolder_TicksItsSubfolders()
		{
			Ui.Run(() =>
			{
				Form1 form = OpenSample();
				Node(form, "Personal Folders").Checked = true;
				Assert.True(Node(form, "Personal Folders\\Projects\\Alpha").Checked);
				Node(form, "Personal Folders").Checked = false;
				Assert.False(Node(form, "Personal Folders\\Projects").Checked);
				form.Dispose();
			});
		}

		[Fact]
		public void ExportGmailAndOffice365_OpenTheirDialogsWithTheLoadedSources()
		{
			Ui.Run(() =>
			{
				Form1 form = OpenSample();
				List<Form> opened = new List<Form>();
				foreach (string button in new[] { "exportButton", "gmailButton", "office365Button" })
				{
					Ui.Answer(() => Item(form, button).PerformClick(), onDialog: d =>
					{
						opened.Add(d);
						if (d is LoginOffice365)
						{
							Ui.Find<TextBox>(d, "txtServer").Text = Sample.TempDir();
							Ui.Find<TextBox>(d, "txtUserName").Text = "bob@example.org";
							Ui.Find<TextBox>(d, "txtPassword").Text = "secret";
							Ui.Find<Button>(d, "btnSignIn").PerformClick();
						}
						else
							d.Close();
					});
				}
				Assert.Same(form.sourceFileListData, ((SaveData)opened[0]).sourceFileListData);
				Assert.Same(form.sourceFileListData, ((GMailMigration)opened[1]).sourceFileListData);
				Assert.IsType<LoginOffice365>(opened[2]);
				Office365 office365 = (Office365)opened[3];
				Assert.Same(form.sourceFileListData, office365.sourceFileListData);
				Assert.Equal(new[] { "bob@example.org" }, office365.MailBoxList);
				form.Dispose();
			});
		}

		[Fact]
		public void Closing_AnsweredNo_KeepsTheWindow()
		{
			Ui.Run(() =>
			{
				Form notice;
				Form1 form = Start(out notice);
				Assert.Single(Ui.Answer(form.Close, DialogResult.No));
				Assert.True(form.Visible);
				form.Dispose();
			});
		}

		[Fact]
		public void Registration_IsRefused_AndTheProgramStaysInTrial()
		{
			Ui.Run(() =>
			{
				Form notice;
				Form1 form = Start(out notice);
				Registration registration = null;
				List<string> shown = Ui.Answer(() =>
				{
					Item(form, "registerMenuItem").PerformClick();
				}, onDialog: d =>
				{
					registration = (Registration)d;
					Ui.Find<TextBox>(d, "txtEmail").Text = "user@example.com";
					Ui.Find<TextBox>(d, "txtKey").Text = "ABCD-1234";
					d.BeginInvoke((MethodInvoker)delegate
					{
						Ui.Find<Button>(d, "btnActivate").PerformClick();
						d.Close();
					});
				});
				Assert.Contains("refused", shown.Single());
				Assert.False(registration.license_revalidate);
				Assert.EndsWith("s45994 - Trial", form.Text);
				form.Dispose();
			});
		}
	}
}
