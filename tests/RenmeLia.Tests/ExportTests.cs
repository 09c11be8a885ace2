using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Aspose.Email.Mapi;
using Domino;
using Xunit;

namespace RenmeLia.Tests
{
	/// <summary>
	/// The export dialog, opened and driven as the main window's Save opens it.
	/// </summary>
	public class ExportTests
	{
		// Opens SaveData with the members OpenSaveDialog sets, over the sample.
		static SaveData Open(string edition)
		{
			TreeView tree = new TreeView();
			List<clsFolderList> folders = new List<clsFolderList>();
			sourceFileList source = Sample.Load(tree, folders);
			SaveData save = new SaveData { tempPath = Sample.TempDir(), treeView = tree, SoftwareAs = edition, folderList = folders, ProductInfo = new Product(), olmfolderInfo = new List<OLMFolderInfo>(), nscnList = new List<SmtpContact>(), sourceFileListData = new List<sourceFileList> { source }, DestinationStoreName = "sample" };
			save.Show();
			return save;
		}

		// Ticks only the named folder and picks dir in the folder dialog (Mono's: its form's owner
		// is the FolderBrowserDialog). The output folder's name rests on hidden strings and the time
		// of day, so it lands somewhere under dir's parent: dir is picked inside a fresh temp folder,
		// which the tests search.
		static void Pick(SaveData save, string folder, string dir)
		{
			TreeView tree = Ui.Find<TreeView>(save, "s23110");
			tree.Nodes[0].Checked = false;
			tree.Nodes.Find(folder, true)[0].Checked = true;
			Ui.Answer(() => Ui.Find<Button>(save, "s838").PerformClick(), onDialog: form =>
			{
				((FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).SelectedPath = dir;
				form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			});
		}

		// Picks, starts and waits for the end; returns the messages shown.
		static List<string> Export(SaveData save, string folder, string dir)
		{
			Pick(save, folder, dir);
			return Ui.Answer(() =>
			{
				Ui.Find<Button>(save, "s910").PerformClick();
				Ui.Pump(() => Ui.Find<Label>(save, "s45442").Text == "s21944");
			});
		}

		// A Notes database file in dir whose named folders each hold count messages, "Mail 1" on.
		static string Many(string dir, int count, params string[] folders)
		{
			string file = Path.Combine(dir, "many.nsf");
			File.WriteAllText(file, "<database>" + string.Concat(folders.Select(f => "<folder name=\"" + f + "\">" + string.Concat(Enumerable.Range(1, count).Select(i => "<document><item name=\"s38496\"><text>Mail " + i + "</text></item></document>")) + "</folder>")) + "</database>");
			return file;
		}

		// Each message of the store file the export wrote, as "folder path: subject".
		static List<string> Store(string file)
		{
			using (ZipArchive zip = ZipFile.OpenRead(file))
			{
				Dictionary<string, XElement> folders = XDocument.Load(zip.GetEntry("store.xml").Open()).Root.Elements("folder").ToDictionary(f => (string)f.Attribute("id"));
				Func<string, string> path = null;
				path = id => folders.ContainsKey(id) ? path((string)folders[id].Attribute("parent")) + "\\" + (string)folders[id].Attribute("name") : "";
				return zip.Entries.Where(e => e.FullName.EndsWith(".msg")).Select(e =>
				{
					string id = e.FullName.Split('/')[1], msg = Path.Combine(Sample.TempDir(), "m.msg");
					e.ExtractToFile(msg);
					return path(id) + ": " + MapiMessage.FromFile(msg).Subject;
				}).OrderBy(s => s).ToList();
			}
		}

		[Fact]
		public void Export_WritesTheTickedFoldersMessagesIntoTheStoreTheDialogStartsWith()
		{
			string dir = Sample.TempDir();
			Ui.Run(() =>
			{
				SaveData save = Open("s45994");
				Assert.Equal(new[] { "s42702", "s21944" }, Export(save, "Personal Folders", dir + "out").Select(m => m.Trim()));
				save.Close();
			});
			Assert.Equal(new[]
			{
				"\\Personal Folders\\($Inbox): Quarterly figures",
				"\\Personal Folders\\($Inbox): Welcome",
				"\\Personal Folders\\Projects: Project plan",
				"\\Personal Folders\\Projects\\Alpha: Alpha review",
			}, Store(Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Single()));
		}

		[Fact]
		public void Export_StopsATrialEditionAt29ItemsAFolder()
		{
			string dir = Sample.TempDir(), file = Many(dir, 31, "Projects");
			Ui.Run(() =>
			{
				SaveData save = Open("s45994");
				save.sourceFileListData[0].notesDatabase = new NotesSession().GetDatabase("", file, false);
				Export(save, "Projects", dir + "out");
				save.Close();
			});
			Assert.Equal(Enumerable.Range(1, 29).Select(i => "\\Personal Folders\\Projects: Mail " + i).OrderBy(s => s), Store(Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Single(f => f != file)));
		}

		[Fact]
		public void Export_ThatFails_SaysWhyAndGivesTheDialogBack_AndClosingTheDialogStopsIt()
		{
			string gone = Sample.TempDir(), dir = Sample.TempDir(), file = Many(dir, 29, "($Inbox)", "Projects", "Projects\\Alpha");
			List<string> written = null;
			Ui.Run(() =>
			{
				// The picked folder is gone when the export starts.
				SaveData save = Open("s45994");
				Pick(save, "Personal Folders", gone + "out");
				Directory.Delete(gone, true);
				List<string> shown = Ui.Answer(() =>
				{
					Ui.Find<Button>(save, "s910").PerformClick();
					Ui.Pump(() => Ui.Shown.Count == 2);
				});
				Assert.Contains(gone, shown[1]);
				Assert.True(Ui.Find<Button>(save, "s910").Enabled);
				save.Close();

				// Closed, as Cancel answered Yes closes it, once the first message is written: the
				// export stops at the message it is on and keeps what it wrote.
				save = Open("s45994");
				save.sourceFileListData[0].notesDatabase = new NotesSession().GetDatabase("", file, false);
				Pick(save, "Personal Folders", dir + "out");
				Label wait = Ui.Find<Label>(save, "s45442");
				wait.TextChanged += delegate
				{
					if (wait.Text.StartsWith("s21890"))
						save.Close();
				};
				Ui.Answer(() =>
				{
					Ui.Find<Button>(save, "s910").PerformClick();
					Ui.Pump(() =>
					{
						try { written = Store(Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Single(f => f != file)); }
						catch (Exception) { }
						return written != null;
					});
				});
			});
			Assert.Single(written);
		}
	}
}
