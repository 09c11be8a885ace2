/*
 * On load the dialog copies the main window's folder tree, checks every top node and lists
 * MailBoxList as targets. Start gathers the full paths of checked nodes, disables the controls and
 * runs the copy on a background worker. For each source, every folder whose node path was checked
 * is read from its Notes view, each entry is converted to a MAPI message, saved as EML in tempPath
 * and uploaded as MIME into a same-named folder path under the chosen mailbox's root. Control
 * updates go through Invoke because the loop runs on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Aspose.Email.Mapi;
using Domino;
using Microsoft.Exchange.WebServices.Data;
using NotesMailConversion;
using StringTable;

namespace RenmeLia
{
	/// <summary>
	/// Copies the checked folders of the loaded Notes databases into a mailbox of the signed-in
	/// Office 365 / Exchange account, each folder into one of the same path. Editions other than
	/// the full one stop after the 29th message of a folder, as the Gmail migration does.
	/// </summary>
	public class Office365 : Form
	{
		public string tempPath;
		public TreeView treeView;
		public string SoftwareAs;
		public string SourceOLMPath;
		public List<clsFolderList> FolderList;
		public ExchangeService exservices;
		public bool connecting_thread;
		public List<string> MailBoxList;
		public string username;
		public string usertype;
		public Product pd;
		public string Plan;
		public SQLData sqldata;
		public List<SmtpContact> nscnList;
		public List<sourceFileList> sourceFileListData;
		public string DestinationStoreName;

		private TreeView treeView2;
		private ComboBox cmbMailBox;
		private ProgressBar processedPBExp;
		private Label lblStatus;
		private Button btnStart;
		private Button btnCancel;
		private HashSet<string> checkedPaths = new HashSet<string>();

		public Office365()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			treeView2 = new TreeView { Name = "treeView2", CheckBoxes = true, Location = new Point(12, 12), Size = new Size(300, 280) };
			treeView2.AfterCheck += treeView2_AfterCheck;
			cmbMailBox = new ComboBox { Name = "cmbMailBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(324, 32), Width = 240 };
			processedPBExp = new ProgressBar { Name = "processedPBExp", Location = new Point(12, 302), Width = 552 };
			lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 330), Size = new Size(552, 20) };
			btnStart = new Button { Name = "btnStart", Text = "Start", Location = new Point(408, 360) };
			btnStart.Click += btnStart_Click;
			btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(489, 360) };
			btnCancel.Click += delegate { Close(); };
			Controls.Add(new Label { Text = "Target mailbox", Location = new Point(324, 12), AutoSize = true });
			Controls.AddRange(new Control[] { treeView2, cmbMailBox, processedPBExp, lblStatus, btnStart, btnCancel });
			ClientSize = new Size(576, 395);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Office 365 / Exchange migration";
			Load += Office365_Load;
		}

		private void Office365_Load(object sender, EventArgs e)
		{
			// A copy of the main window's folder tree; checking a top node checks all below it.
			foreach (TreeNode node in treeView.Nodes)
			{
				// Clone copies the whole subtree, so the main tree is left untouched; Checked is
				// set after Add so that AfterCheck fires and checks every descendant.
				TreeNode copy = (TreeNode)node.Clone();
				treeView2.Nodes.Add(copy);
				copy.Checked = true;
			}
			treeView2.ExpandAll();
			cmbMailBox.Items.AddRange(MailBoxList.ToArray());
			if (cmbMailBox.Items.Count > 0)
				cmbMailBox.SelectedIndex = 0;
		}

		private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
		{
			foreach (TreeNode child in e.Node.Nodes)
			{
				// Each child's Checked change raises AfterCheck again for that child, so the state
				// reaches every level below.
				child.Checked = e.Node.Checked;
			}
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			checkedPaths.Clear();
			CollectChecked(treeView2.Nodes);
			// Read on the UI thread before the worker starts; null when MailBoxList was empty.
			string mailbox = (string)cmbMailBox.SelectedItem;
			// These stay disabled until MigrateSources re-enables them at the end.
			treeView2.Enabled = cmbMailBox.Enabled = btnStart.Enabled = false;
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += delegate { MigrateSources(mailbox); };
			worker.RunWorkerAsync();
		}

		private void CollectChecked(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				// The walk goes into every child whatever its parent's state, so checked nodes
				// under unchecked parents are recorded too.
				if (node.Checked)
					checkedPaths.Add(node.FullPath);
				CollectChecked(node.Nodes);
			}
		}

		private void MigrateSources(string mailbox)
		{
			foreach (sourceFileList source in sourceFileListData)
			{
				// Reassigned per source; MigrateFolders reads FolderList from this field.
				DestinationStoreName = source.FileName;
				FolderList = source.FolderList;
				if (FolderList != null)
					MigrateFolders(source, mailbox);
			}
			Invoke(new MethodInvoker(delegate
			{
				treeView2.Enabled = cmbMailBox.Enabled = btnStart.Enabled = true;
				processedPBExp.Value = 0;
				lblStatus.Text = "Completed";
				MessageBox.Show("Completed", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}));
		}

		private void MigrateFolders(sourceFileList source, string mailbox)
		{
			foreach (clsFolderList folder in FolderList)
			{
				// The copied nodes keep the same texts, so a folder's node path in the main tree
				// equals the path gathered from the copy.
				if (folder.TreeNode == null || !checkedPaths.Contains(folder.TreeNode.FullPath))
					continue;
				// Any failure while setting up or reading a folder drops that whole folder without
				// a message and moves on to the next.
				try
				{
					NotesItemConverter converter = new NotesItemConverter();
					converter.SetDatabase(source.notesDatabase);
					converter.SetDxlExporter(source.exporter);
					converter.SetUseDxlExport(source.extactBodyByDXL);
					converter.SetBasePath(tempPath);
					converter.SetMailServer(folder.FullPath);
					converter.SetNormalizeAddresses(false);
					converter.SetSmtpAddresses(nscnList);
					// Removes the source's file path from the node path; e.g. node path
					// X\Inbox\Work with FilePath X gives \Inbox\Work, whose leading separator
					// MailFolder skips.
					string destination = folder.TreeNode.FullPath.Replace(source.FilePath, "");
					FolderId target = MailFolder(mailbox, destination);
					NotesViewEntryCollection entries = source.notesDatabase.GetView(folder.FullPath).AllEntries;
					int messageCount = entries.Count;
					Invoke(new MethodInvoker(delegate
					{
						// Two above the count, so Value = i (at most messageCount) always stays
						// within range.
						processedPBExp.Maximum = messageCount + 2;
						lblStatus.Text = "Importing Folder :: " + destination;
					}));
					// GetNthEntry counts from 1, hence i runs from 1 to messageCount.
					for (int i = 1; i <= messageCount; i++)
					{
						// Editions other than the full one stop after the 29th message of a folder.
						if (SoftwareAs != StringLookup.kR2cFJps1S(21878) && i > 29)
							break;
						// A failed conversion or upload skips only this message, and the progress
						// bar is not advanced for it.
						try
						{
							MapiMessage msg = converter.ConvertToMapiMessage(entries.GetNthEntry(i));
							UploadMessage(msg, target);
							// Invoke waits for the UI thread, so the shared loop variable i still
							// holds this message's number when the label is built.
							Invoke(new MethodInvoker(delegate
							{
								processedPBExp.Value = i;
								lblStatus.Text = "Mail ID :: " + i + "/" + messageCount + " :: " + msg.Subject + " Migrated..";
							}));
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The mailbox folder of this path ("\"-separated), made where it is missing.
		/// </summary>
		private FolderId MailFolder(string mailbox, string path)
		{
			// Starts at the mailbox's message-folder root and walks one name at a time:
			// \Inbox\Work finds or makes Inbox under the root, then Work under Inbox; an empty
			// path returns the root itself.
			FolderId id = new FolderId(WellKnownFolderName.MsgFolderRoot, new Mailbox(mailbox));
			foreach (string name in path.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Only the first 1000 direct child folders are searched, and names must match
				// exactly, including case.
				Folder folder = exservices.FindFolders(id, new FolderView(1000)).FirstOrDefault(f => f.DisplayName == name);
				if (folder == null)
				{
					folder = new Folder(exservices);
					folder.DisplayName = name;
					folder.Save(id);
				}
				id = folder.Id;
			}
			return id;
		}

		private void UploadMessage(MapiMessage msg, FolderId target)
		{
			// The GUID in "N" form (32 hex digits, no dashes) gives each message its own temporary
			// file.
			string filepath = Path.Combine(tempPath, Guid.NewGuid().ToString("N") + ".eml");
			msg.Save(filepath, Aspose.Email.SaveOptions.DefaultEml);
			EmailMessage email = new EmailMessage(exservices);
			// The EML bytes become the item's MIME content, so the server builds the message from
			// them; Save stores it in target without sending it.
			email.MimeContent = new MimeContent("UTF-8", File.ReadAllBytes(filepath));
			email.Save(target);
			File.Delete(filepath);
		}
	}
}
