/*
 * Builds a Windows Forms folder tree from Lotus Notes database files and fills a message list for
 * the selected folder. Both jobs run on BackgroundWorker threads and send their UI changes through
 * Invoke. OnBrowseClick shows the source dialog, clears the tree, resets each source's FolderList
 * and starts LoadSourceFiles. LoadSourceFiles applies the Aspose license, opens a Notes session
 * that also sets the shared dxlExporter, then adds a root node per existing file and loads its
 * folders. LoadMessages reads the view for currentFolder from selectedSource, converts each entry
 * through NotesItemConverter, and fills MessageListView and messageHeaders, stopping its work once
 * ExitRequested is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Domino;
using MRG.Controls.UI;
using Aspose.Email.Mapi;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using SevenZip;
using BrightIdeasSoftware;
using Aspose.Email;
using System.Text;
using System.ComponentModel;
using System.Linq;
using NotesMailConversion;
namespace RenmeLia
{ 
	public partial class Form1 : Form
	{
		/// <summary>
		/// Walks the path segments and builds a cumulative key for each, e.g. path "Inbox\Sub" with
		/// ch '\' gives keys "Inbox\" then "Inbox\Sub\". It searches each key in root's whole
		/// subtree, reuses a match or adds the missing node under the previous segment's node, and
		/// returns the node for the last segment. refFolderList gets its TreeNode and FolderType
		/// only when a node is created, so the deepest created node wins.
		/// </summary>
		private TreeNode AddPathNodes(TreeNode root, string path, char ch, clsFolderList refFolderList)
		{
			TreeNode node = null; string folderPath; var image = 0; folderPath = string.Empty;
			var folderNames = path.Split(ch); //FullPath list
			for (var i = 0; i < folderNames.Length; ++i) //START Loop
			{
				var folderName = folderNames[i];
				folderPath = folderPath + folderName + ch;
				var Nodes = root.Nodes.Find(folderPath, true);//Search in current root
				if (Nodes.Length == 0)//Not Exists
				{

					// First match wins, so an exact "Favorites" is handled before the Contains
					// checks; a name containing "Views" also gets image 7. The numbers are indexes
					// into the tree's image list.
					if (folderName == "") { image = 0; }
					else if (folderName == "-root-") { image = 5; }
					else if (folderName == "Archive") { image = 1; }
					else if (folderName == "Archived") { image = 8; }
					else if (folderName == "Calendar") { image = 5; }
					else if (folderName == "Contacts") { image = 6; }
					else if (folderName == "Conversation History") { image = 2; }
					else if (folderName == "Deleted Items") { image = 1; }
					else if (folderName == "Drafts") { image = 3; }
					else if (folderName == "Favorites") { image = 7; }
					else if (folderName == "Favorite Folders" || folderName.Contains("Views") || folderName.Contains("Favorites")) { image = 7; }
					else { image = 0; }

					// Invoke is synchronous, so node is assigned on the UI thread before the loop
					// moves to the next segment, which needs it as the parent.
					if (folderTree.InvokeRequired)
					{
						folderTree.Invoke((MethodInvoker)delegate
						{
							if (node == null) {
								node = root.Nodes.Add(folderPath, folderName, image, image); //Add folder as a node
								refFolderList.TreeNode = node; refFolderList.FolderType = GetNodeType(folderName);
							}
							else { node = node.Nodes.Add(folderPath, folderName, image, image); //Add folder as a node
								refFolderList.TreeNode = node; refFolderList.FolderType = GetNodeType(folderName);
							}
						});
					}
					else
					{
						if (node == null) {
							node = root.Nodes.Add(folderPath, folderName, image, image); //Add folder as a node
							refFolderList.TreeNode = node; refFolderList.FolderType = GetNodeType(folderName);
						}
						else { node = node.Nodes.Add(folderPath, folderName, image, image); //Add folder as a node
							refFolderList.TreeNode = node; refFolderList.FolderType = GetNodeType(folderName);
						}
					}

				}
				else { node = Nodes[0]; }                
			}
			// Split always yields at least one segment, and every pass sets node either to a found
			// node or to a new one.
			return node; //Final Node
		}
		/// <summary>
		/// A null or empty message shows nothing.
		/// </summary>
		private void ShowError(string message)
		{
			if (!string.IsNullOrEmpty(message))
			{
				MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// LoadSourceFiles calls this with an empty password. An error while setting up the
		/// exporter is shown, but the initialized session is still returned.
		/// </summary>
		private Domino.NotesSession CreateNotesSession(string pPassword)
		{
			NotesSession NotesFTA = null;
			try
			{
				NotesFTA = new NotesSession();
				NotesFTA.Initialize(pPassword);

                try
                {
					// With ConvertMime false, Notes leaves MIME items as MIME instead of
					// converting them to rich text.
					NotesFTA.ConvertMime = false;
					NotesFTA.CreateDXLExporter();
					// The shared dxlExporter field is set here and later handed to each source
					// loaded by LoadSourceFiles.
					dxlExporter = NotesFTA.CreateDXLExporter();
					dxlExporter.ConvertNotesbitmapsToGIF = true;
                }
                catch (Exception ex) { ShowError(ex.Message); }

			}
			catch (Exception ex)
			{
				// Error text containing 4786 gets a setup hint about the Notes registry entries
				// and PATH. Either way the method returns null, not an uninitialized session.
				NotesFTA = null;
				if (ex.Message.Contains("4786"))
				{
					var mess = "You don't have a local installation of IBM Lotus Notes." + Environment.NewLine;
					mess = mess + "Please do the following:" + Environment.NewLine;
					mess = mess + "1. Set a HKEY_LOCAL_MACHINE Registry entries as follows:" + Environment.NewLine;
					mess = mess + "HKLM\\Software\\Lotus\\Notes\"Path=(Path to notesapi.dll e.g. c:\\notes)\\\"Version=(Version e.g. 6)\"" + Environment.NewLine;
					mess = mess + "2. In IBM Lotus Notes remove paths beginning with c:\\notes from your PATH environment variable" + Environment.NewLine;
					ShowError(mess);
				}
				else
				{ ShowError(ex.Message); return NotesFTA; }
				
			}
			return NotesFTA;		
		}
		/// <summary>
		/// folderTree stands in for statusLabel when checking threads because both belong to the
		/// same form thread; the early return keeps a worker thread from touching the label
		/// directly.
		/// </summary>
		private void SetStatus(string text)
		{
			if (folderTree.InvokeRequired)
			{
				folderTree.Invoke((MethodInvoker)delegate
				{
					statusLabel.Text = text;
				});
				return;
			}
			statusLabel.Text = text;
		}
		/// <summary>
		/// Runs as a BackgroundWorker's DoWork. The license and session must come first, because
		/// folder loading and DXL export rely on both. Nothing loads when the session cannot be
		/// created.
		/// </summary>
		private void LoadSourceFiles(object sender, DoWorkEventArgs e)
		{
			ApplyLicense();
			 isRunning = true;
			 notesSession = CreateNotesSession("");
			if (notesSession != null)
			{
				 // Sources that already have a FolderList get no node in this pass.
				 if (sourceFileListData!=null){
				foreach (var _loopVariable in sourceFileListData)
				{ 
					var sourceFile = _loopVariable;
				 currentFilePath = sourceFile.FilePath;
					TreeNode rootNode = null;
					// When the file does not exist, rootNode stays null and nothing is expanded.
					if (sourceFile .FolderList ==null){
						if (File.Exists(currentFilePath))
						{

							// The form's FolderList field gets a fresh list before each file's
							// folders are loaded.
							FolderList = new List<clsFolderList>();
							if (folderTree.InvokeRequired)
							{
								folderTree.Invoke((MethodInvoker)delegate
								{
									rootNode = folderTree.Nodes.Add(currentFilePath);
								});
							}
							else
							{
								rootNode = folderTree.Nodes.Add(currentFilePath);
							}

							// Folder load errors are shown and the loop goes on, so one bad
							// database does not stop the other sources.
							try
							{
								LoadFolderList(sourceFile, rootNode);
								// The exporter is attached only when LoadFolderList did not throw.
								sourceFile.exporter = dxlExporter;
							}
							catch (Exception ex) { ShowError(ex.Message); }
						}
					 
						// This runs even for a missing file; rootNode is then null, so nothing
						// expands and the selection is cleared.
						if (folderTree.InvokeRequired)
						{
							folderTree.Invoke((MethodInvoker)delegate
							{
								progressBar.Value = 0;
								rootNode?.Expand();
								folderTree.SelectedNode = rootNode;
							});
							
							
						}
						else
						{
							progressBar.Value = 0;
							rootNode?.Expand();
							folderTree.SelectedNode = rootNode;
							

						}

					}
				}
				// FinishLoadingTree finishes the tree on the UI thread when called from the
				// worker; the inline branch hides the status label and expands all nodes.
				if (folderTree.InvokeRequired)
				{
					folderTree.Invoke(new MethodInvoker(FinishLoadingTree));
				}
				else
				{
						statusLabel.Visible = false;
					folderTree.ExpandAll();
				}

					// Shown once after every source has been visited, but only when a Notes
					// session was created.
					System.Windows.Forms.MessageBox.Show("Data Load Successfully...", ProductInfo.pd_title);
				}
			}
		}

		/// <summary>
		/// An 8-byte pointer means a 64-bit process, so the OS is 64-bit. A 4-byte process on a
		/// 64-bit OS runs under WOW64.
		/// </summary>
		public static bool IsOS64Bit()
		{
			if (IntPtr.Size == 8 || (IntPtr.Size == 4 && IsWow64Process()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Looks up IsWow64Process by name at run time, so a kernel32 without that export gives
		/// null instead of a failed call.
		/// </summary>
		private static IsWow64ProcessDelegate GetIsWow64Delegate()
		{
			IntPtr handle = LoadLibrary("kernel32");

			if (handle != IntPtr.Zero)
			{
				IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");

				if (fnPtr != IntPtr.Zero)
				{
					return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer((IntPtr)fnPtr, typeof(IsWow64ProcessDelegate));
				}
			}

			return null;
		}

		/// <summary>
		/// Returns false when the function is missing or the call fails, so those cases count as
		/// not WOW64.
		/// </summary>
		private static bool IsWow64Process()
		{
			IsWow64ProcessDelegate fnDelegate = GetIsWow64Delegate();

			if (fnDelegate == null)
			{
				return false;
			}

			bool isWow64;
			bool retVal = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64);

			if (retVal == false)
			{
				return false;
			}

			return isWow64;
		}
		/// <summary>
		/// A null type becomes "" so the Contains checks cannot throw. Checks run in order and the
		/// first wins: name "Calendar" with type "IPM.Contact" gives 9, and an exact "Tasks" gives
		/// 5 before the "IPM.Task" check could give 8.
		/// </summary>
		private int GetIconIndex(string itemName, string itemType)
		{
			if (itemType == null)
				itemType = "";
			int retVal = 0;
			if (itemName == "Inbox" || itemName == "Received Items")
			{
				retVal = 3;
			}
			else if (itemName == "Sent Mail")
			{
				retVal = 7;
			}
			else if (itemName == "Tasks")
			{
				retVal = 5;
			}
			else if (itemName == "Drafts")
			{
				retVal = 4;
			}
			else if (itemName == "Calendar" || itemName.Contains("Calendar"))
			{
				retVal = 9;
			}
			else if (itemName == "Journal" || itemType.Contains("IPM.Activity") || itemType.Contains("IPM.Activity.Task Log"))
			{
				retVal = 2;
			}
			else if (itemName == "Notes" || itemType == "IPM.StickyNote" || itemType.Contains("IPM.StickyNote"))
			{
				retVal = 1;
			}
			else if (itemName == "Contacts" || itemType.Contains("IPM.Contact") || itemType.Contains("IPM.Task"))
			{
				retVal = 8;
			}
			else if (itemName == "Junk E-mail" || itemType.Contains("Views") || itemType.Contains("Favorites"))
			{
				retVal = 6;
			}
			else
			{
				retVal = 0;
			}
			return retVal;
		}
		/// <summary>
		/// Looks only at the name, first match wins. "Team Calendar" is not an exact "Calendar" and
		/// matches no later test, so it becomes "Mailbox". "Notes Views" contains "Notes" and
		/// becomes "Notes" before the "Views" test. AddPathNodes stores this as FolderType.
		/// </summary>
		private string GetNodeType(string itemName )
		{
			string retVal = "Mailbox";
			if (itemName == "Inbox" || itemName == "Received Items")
			{
				retVal = "Mailbox";
			}
			else if (itemName == "Sent Mail")
			{
				retVal = "Mailbox";
			}
			else if (itemName == "Tasks")
			{
				retVal = "Mailbox";
			}
			else if (itemName == "Drafts")
			{
				retVal = "Mailbox";
			}
			else if (itemName == "Calendar")
			{
				retVal = "Calendar";
			}
			else if (itemName == "Journal" || itemName.Contains("IPM.Activity") || itemName.Contains("IPM.Activity.Task Log"))
			{
				retVal = "IPM.Activity";
			}
			else if (itemName == "Notes" || itemName.Contains("Notes") || itemName.Contains("IPM.StickyNote"))
			{
				retVal = "Notes";
			}
			else if (itemName == "Contacts" || itemName.Contains("Contact") || itemName.Contains("IPM.Task"))
			{
				retVal = "Contact";
			}
			else if (itemName == "Junk E-mail" || itemName.Contains("Views") || itemName.Contains("Favorites"))
			{
				retVal = "Views";
			}
			else
			{
				retVal = "Mailbox";
			}
			return retVal;
		}
		/// <summary>
		/// The embedded key is decompressed, then decrypted, and the UTF-8 text goes to Aspose as a
		/// stream. Any failure is swallowed, so loading goes on without a license set.
		/// </summary>
		private void ApplyLicense()
		{
			try
			{
				string licenseKey = "ASPOSE_LICENSE_PLACEHOLDER";
				Aspose.Email.License license = new Aspose.Email.License();
				licenseKey = DecompressBase64(licenseKey);
				string licenseText = DecryptString(licenseKey);
				Stream licenseStream = new MemoryStream(Encoding.UTF8.GetBytes(licenseText));
				licenseStream.Seek(0L, SeekOrigin.Begin);
				license.SetLicense(licenseStream);
				licenseStream.Close();
			}
			catch { }
		}
		/// <summary>
		/// The dialog is modal, so the tree reset below runs only after it closes. BrowseContext
		/// handles the FormClosed event.
		/// </summary>
		private void OnBrowseClick(object sender, EventArgs e)
		{
			BrowseContext browseContext = new BrowseContext();
			browseContext.Owner = this;
			try
			{
				browseContext.Dialog = new BrowseLoadDialog();
				browseContext.Dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				browseContext.Dialog.sourceFileListData = sourceFileListData;
				browseContext.Dialog.ProductInfo = ProductInfo;
				browseContext.Dialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(browseContext.OnBrowseDialogClosed);
				browseContext.Dialog.ShowDialog();
				try
				{
					// The tree is cleared before reloading, so every source is loaded into it again:
					// LoadSourceFiles skips sources that still have a FolderList.
					folderTree.Nodes.Clear();
					if (sourceFileListData!=null && sourceFileListData.Count > 0) {
						foreach (sourceFileList source in sourceFileListData)
							source.FolderList = null;
						// A new worker is made per browse. It has no completion handler, so the
						// message box in LoadSourceFiles is the only sign that loading is done.
						BackgroundWorker worker = new BackgroundWorker();
						worker.DoWork += LoadSourceFiles;                       
						worker.RunWorkerAsync();
					}
					
				}
				catch { }
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}
		/// <summary>
		/// BeginTreeUpdate and EndTreeUpdate bracket the recursive change so SetChildrenChecked can
		/// give the node's new state to all its descendants. Invoke from the tree's own thread runs
		/// at once.
		/// </summary>
		private void OnNodeChecked(object sender, TreeViewEventArgs e)
		{
			folderTree.Invoke(new MethodInvoker(BeginTreeUpdate));
			if (e.Node.Checked)
			{
				SetChildrenChecked(e.Node, true);
			}
			else
			{
				SetChildrenChecked(e.Node, false);
			}
			folderTree.Invoke(new MethodInvoker(EndTreeUpdate));
		}

		/// <summary>
		/// Keeps entries whose FolderPath equals parent exactly and whose lower-cased name contains
		/// ".eml", so "Msg.EML" matches.
		/// </summary>
		private List<SevenZip.ArchiveFileInfo> GetAttachments(string parent)
		{
			var allItems = new List<SevenZip.ArchiveFileInfo>(); ;
			foreach (var _loopVariable in olmfileInfo)
			{
				var p = _loopVariable;
				if (parent == p.FolderPath && p.FileName.ToLower().Contains(".eml"))
				{ allItems.Add(p.entry); }
			}
			return allItems;
		}
		/// <summary>
		/// Runs as DoWork and shows the loading panel first. Without a selected source or database,
		/// it only turns the UI back on at the end.
		/// </summary>
		private void LoadMessages(object sender, DoWorkEventArgs e)
		{
			if (folderTree.InvokeRequired)
			{
				folderTree.Invoke((MethodInvoker)delegate
				{
					folderTree.Enabled = false;
					loadingPanel.Visible = true;
					loadingCircle.Active = true;
					loadingLabel.Text = "Please Wait...";
				});

			}
			else
			{
				folderTree.Enabled = false;
				loadingPanel.Visible = true;
				loadingCircle.Active = true;
				loadingLabel.Text = "Please Wait...";
			}
			var messageIndex = 0;
			var AllMessages = 0;
			if (selectedSource!=null && selectedSource.notesDatabase != null) {
			// messageHeaders is replaced on every run, so it holds only the current folder's
			// messages.
			messageHeaders = new List<clsMessageHeader>();
			messageConverter = new NotesItemConverter();
			messageConverter.SetDatabase(selectedSource.notesDatabase);
			messageConverter.SetDxlExporter(selectedSource.exporter);
			messageConverter.SetUseDxlExport(selectedSource.extactBodyByDXL);
			messageConverter.SetBasePath(TempPath);
			// The converter gets the source's database and exporter, its DXL body flag, TempPath
			// as base path, and the folder's tree path as mail server.
			messageConverter.SetMailServer(currentFolder.FullPath);
			// The tree node's full path is used as the Notes view name.
			NotesView objView = selectedSource.notesDatabase.GetView(currentFolder.FullPath);
			if (objView != null)
			{
				var messages = objView.AllEntries; //Get View assuming the folder to be converted
 
					if (messages != null)
					{
						AllMessages = messages.Count;
						if (folderTree.InvokeRequired)
						{
							folderTree.Invoke((MethodInvoker)delegate
							{
								folderTree.Enabled = false;
								loadingPanel.Visible = true;
								loadingCircle.Active = true;
								loadingLabel.Text = "Please Wait...";
								cancelButton.Visible = true;
								progressBar.Maximum = AllMessages;
							});

						}
						else
						{
							folderTree.Enabled = false;
							loadingPanel.Visible = true;
							loadingCircle.Active = true;
							loadingLabel.Text = "Please Wait...";
							cancelButton.Visible = true;
							progressBar.Maximum = AllMessages;
						}
                            // GetNthEntry is 1-based, so the loop runs from 1 to Count.
                            for (var i = 1; i <= AllMessages; i++)
                            {
                                // Once ExitRequested is set, the remaining passes do nothing,
                                // which cancels the rest of the load.
                                if (!ExitRequested)
                                {
                                    var message = messages.GetNthEntry(i);
                                    var ol = new clsMessageHeader();
                                    // ConvertToMapi fills ol as it converts. A null result is
                                    // skipped and does not move the progress bar, so the bar can
                                    // end below its maximum.
                                    var _Msg = messageConverter.ConvertToMapi(message, ol) ;
                                    if (_Msg != null)
                                    {
                                        // The sender shows as "Name(<address>)" when an address
                                        // exists, otherwise as the name alone.
                                        var _sender = _Msg.SenderName; if (_Msg.SenderEmailAddress != "" && _Msg.SenderEmailAddress != null) { _sender = _sender + "(<" + _Msg.SenderEmailAddress + ">)"; }
                                        ol.From = _sender; ol.Subject = _Msg.Subject; ol.Date = _Msg.DeliveryTime.ToString();

										MessageListView.AddObject(ol);
                                        messageHeaders.Add(ol);
                                        if (!ExitRequested)
                                        {
                                            if (folderTree.InvokeRequired)
                                            {
                                                folderTree.Invoke((MethodInvoker)delegate
                                                {
                                                    // messageIndex is incremented inside the synchronous
                                                    // Invoke, so the count and the status text agree,
                                                    // e.g. "3/10" after the third converted message.
                                                    progressBar.Value = messageIndex += 1;
                                                    SetStatus("Total Messages in Mailbox : " + messageIndex.ToString() + "/" + AllMessages.ToString() + "    Subject : " + ol.Subject);
                                                });
                                            }
                                            else
                                            {
                                                progressBar.Value = messageIndex += 1;
                                                SetStatus("Total Messages in Mailbox : " + messageIndex.ToString() + "/" + AllMessages.ToString() + "    Subject : " + ol.Subject);
                                            }
                                        }
                                    }
                                }
					}
					}
				}
			}
			// Turns the tree back on and hides the panel and cancel button whatever happened
			// above.
			if (folderTree.InvokeRequired)
			{
				folderTree.Invoke((MethodInvoker)delegate
				{
					folderTree.Enabled = true;
					loadingPanel.Visible = false;
					loadingCircle.Active = false;
					cancelButton.Visible = false;
					loadingLabel.Text = "Please Wait...";
				});

			}
			else
			{
				folderTree.Enabled = true;
				loadingPanel.Visible = false;
				loadingCircle.Active = false;
				cancelButton.Visible = false;
				loadingLabel.Text = "Please Wait...";
			}


		}

        /// <summary>
        /// Best effort. It returns false only when the folder does not exist or an unexpected error
        /// escapes; it returns true even if some files or folders could not be deleted.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
		{
			try
			{
				if (!Directory.Exists(folderPath))
					return false;

				//Iterate the files of this path and delete.
				try { foreach (var file in Directory.GetFiles(folderPath))
					{
						try { File.Delete(file); } catch { }
					}
				} catch { }

				//Check if we need to iterate the subdirectories.
				if (recursive)
				{
					// Subfolders are emptied first because Directory.Delete without recursion
					// fails on a non-empty folder. That failure is swallowed, so a non-recursive
					// call on a folder with subfolders still returns true.
					try { foreach (var subDir in Directory.GetDirectories(folderPath))
						{
							try { EraseDirectory(subDir, recursive); } catch { }
						}
					} catch { }
				}

				try { Directory.Delete(folderPath); } catch { }

			}
			catch { return false; }
			return true;
		}
    }
}
