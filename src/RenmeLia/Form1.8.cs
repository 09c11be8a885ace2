/*
 * Part of the main window, plus the program's entry point. A few small methods set the window
 * title and show, expand or batch-update the folder tree. Nested classes carry state for UI
 * callbacks: they add folder and file nodes to the tree, move a progress bar and status text while
 * messages are imported, and copy results back into the form when the browse, login, registration
 * and evaluation dialogs close. The registration and evaluation handlers also call
 * RevalidateLicense when their dialog asks for it. Main shows a splash screen and then runs the
 * form.
 */
using System;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using RenmeLia;

namespace RenmeLia
{
	public partial class Form1 : Form
	{
		private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, out bool isWow64Process);

		private void UpdateTitle()
		{
			PdName = ProductInfo.pd_title;
			// PdName comes from ProductInfo.pd_title, replacing the static default. With a title
			// "X" and SoftwareName "2", the caption reads "X - Version 2 - Trial".
			Text = PdName + " - Version " + SoftwareName + " - Trial";
		}

		private void AssignTreeImageList()
		{
			folderTree.ImageList = treeImageList;
		}

		/// <summary>
		/// The status label is hidden first, then every node at every depth is expanded.
		/// </summary>
		private void FinishLoadingTree()
		{
			statusLabel.Visible = false;
			folderTree.ExpandAll();
		}

		/// <summary>
		/// Pair each call with EndTreeUpdate; the tree does not repaint between the two calls, so
		/// many nodes can be added without a redraw after each one.
		/// </summary>
		private void BeginTreeUpdate()
		{
			folderTree.BeginUpdate();
		}

		private void EndTreeUpdate()
		{
			folderTree.EndUpdate();
		}

		static Form1()
		{
			// This is only the default; UpdateTitle overwrites PdName with the product title.
			PdName = "Blaze Notes to PST Converter PLUS";
		}

		[Serializable]
		private sealed class HandlerCache
		{
			public static readonly HandlerCache Instance;

			public static RemoteCertificateValidationCallback CertificateValidationCallback;

			public static FormClosedEventHandler ClosedOne;

			public static FormClosedEventHandler ClosedTwo;

			public static FormClosedEventHandler ClosedThree;

			static HandlerCache()
			{
				Instance = new HandlerCache();
			}

			/// <summary>
			/// Returns true only when sslPolicyErrors is None, so any chain, name or
			/// missing-certificate error rejects the connection.
			/// </summary>
			internal bool AcceptAnyCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
			{
				return sslPolicyErrors == SslPolicyErrors.None;
			}

			/// <summary>
			/// The three closed handlers do nothing; they exist so a FormClosed event can be hooked
			/// without extra work.
			/// </summary>
			internal void OnClosedOne(object sender, FormClosedEventArgs e)
			{
			}

			internal void OnClosedTwo(object sender, FormClosedEventArgs e)
			{
			}

			internal void OnClosedThree(object sender, FormClosedEventArgs e)
			{
			}
		}

		private sealed class EvaluationRevalidator
		{
			public EvaluationsDlg EvaluationsDialog;

			public Form1 MainForm;

			/// <summary>
			/// EvaluationsDialog must be assigned before the form closes, because it is read here
			/// without a null check.
			/// </summary>
			internal void OnEvaluationsClosed(object sender, FormClosedEventArgs e)
			{
				if (EvaluationsDialog.license_revalidate)
				{
					MainForm.RevalidateLicense();
				}
			}
		}

		private sealed class FolderNodeContext
		{
			public TreeNode FolderNode;

			public TreeNode ParentNode;

			public string NodeKey;

			public int ImageIndex;

			public clsFolderList FolderInfo;

			public Form1 Owner;
		}

		private sealed class FolderNodeAdder
		{
			public string FolderName;

			public FolderNodeContext State;

			/// <summary>
			/// The first call adds the node under ParentNode; later calls nest under the node added
			/// last. Calls with "A" and then "B" build Parent &gt; A &gt; B. FolderInfo always ends
			/// up pointing at the newest node and at its type.
			/// </summary>
			internal void AddFolderNode()
			{
				if (State.FolderNode == null)
				{
					State.FolderNode = State.ParentNode.Nodes.Add(State.NodeKey, FolderName, State.ImageIndex, State.ImageIndex);
					State.FolderInfo.TreeNode = State.FolderNode;
					State.FolderInfo.FolderType = State.Owner.GetNodeType(FolderName);
				}
				else
				{
					State.FolderNode = State.FolderNode.Nodes.Add(State.NodeKey, FolderName, State.ImageIndex, State.ImageIndex);
					State.FolderInfo.TreeNode = State.FolderNode;
					State.FolderInfo.FolderType = State.Owner.GetNodeType(FolderName);
				}
			}
		}

		private sealed class StatusTextUpdater
		{
			public Form1 Owner;

			public string StatusText;

			internal void ApplyStatusText()
			{
				Owner.statusLabel.Text = StatusText;
			}
		}

		private sealed class FileNodeContext
		{
			public TreeNode Node;

			public Form1 Owner;

			/// <summary>
			/// Progress is reset to 0 before the loaded file's node is expanded and selected.
			/// </summary>
			internal void ExpandAndSelect()
			{
				Owner.progressBar.Value = 0;
				Node.Expand();
				Owner.folderTree.SelectedNode = Node;
			}
		}

		private sealed class FileLoadContext
		{
			public int ImageIndex;

			public FileNodeContext State;

			internal void AddNode()
			{
				// currentFilePath is used as both the node key and its text, so a path can later
				// be found by key.
				State.Node = State.Owner.folderTree.Nodes.Add(State.Owner.currentFilePath, State.Owner.currentFilePath, ImageIndex, ImageIndex);
			}
		}

		private sealed class BrowseContext
		{
			public Form1 Owner;

			public BrowseLoadDialog Dialog;

			public bool Cancelled;

			/// <summary>
			/// Cancelled stays false if Dialog is null. The scan results and settings are copied
			/// only when the dialog was not cancelled, and the dialog's extactBodyByDXL choice is
			/// applied to every source entry.
			/// </summary>
			internal void OnBrowseDialogClosed(object sender, FormClosedEventArgs e)
			{
				if (Dialog != null)
				{
					Cancelled = Dialog.CancelProcess;
					if (!Dialog.CancelProcess)
					{
						Owner.TempPath = Dialog.tempPath;
						Owner.isRunning = false;
						Owner.sourceFileListData = Dialog.sourceFileListData;
						Owner.showpredefineFolder = Dialog.showpredefinefolder;
						foreach (sourceFileList source in Dialog.sourceFileListData)
						{
							source.extactBodyByDXL = Dialog.extactBodyByDXL;
						}
						// Any exception from updating the label, or from clearing Dialog, is
						// swallowed.
						try
						{
							Owner.statusLabel.Text = "Scan result load ready...";
							Owner.statusLabel.Visible = true;
							Dialog = null;
						}
						catch
						{
						}
					}
				}
			}
		}

		private sealed class ImportProgressUi
		{
			public Form1 Owner;

			public int TotalCount;

			public int ProcessedCount;

			internal void ShowProgress()
			{
				Owner.folderTree.Enabled = false;
				Owner.statusLabel.Visible = true;
				Owner.loadingPanel.Visible = true;
				Owner.loadingCircle.Active = true;
				Owner.loadingLabel.Text = "";
			}

			/// <summary>
			/// Call this before IncrementProgress; a ProgressBar throws when Value is set above
			/// Maximum.
			/// </summary>
			internal void SetProgressMaximum()
			{
				Owner.progressBar.Maximum = TotalCount;
			}

			/// <summary>
			/// This undoes ShowProgress and also hides the cancel button, which ShowProgress leaves
			/// as it is.
			/// </summary>
			internal void HideProgress()
			{
				Owner.folderTree.Enabled = true;
				Owner.statusLabel.Visible = false;
				Owner.progressBar.Value = 0;
				Owner.loadingPanel.Visible = false;
				Owner.loadingCircle.Active = false;
				Owner.cancelButton.Visible = false;
				Owner.loadingLabel.Text = "";
			}
		}

		private sealed class MessageItemContext
		{
			public clsMessageHeader Header;

			public ImportProgressUi Progress;

			/// <summary>
			/// With TotalCount 10 and ProcessedCount 3, the count becomes 4, the bar moves to 4 and
			/// the status reads "Total Messages : [4/10] " followed by the subject.
			/// </summary>
			internal void IncrementProgress()
			{
				int num = Progress.ProcessedCount;
				Progress.ProcessedCount = num + 1;
				Progress.Owner.progressBar.Value = Progress.ProcessedCount;
				Progress.Owner.SetStatus("Total Messages : [" + Progress.ProcessedCount + "/" + Progress.TotalCount + "] " + Header.Subject);
			}
		}

		private sealed class LoginClosedHandler
		{
			public LoginOffice365 Login;

			public Form1 Owner;

			/// <summary>
			/// If the login dialog was opened, its client, mailbox list, user type, user name and
			/// connecting thread are copied into the form. The reference is then cleared in either
			/// case.
			/// </summary>
			internal void OnLoginClosed(object sender, FormClosedEventArgs e)
			{
				if (Login != null)
				{
					Owner.exchange_client = Login.exchange_client;
					Owner.MailBoxes = Login.MailBoxList;
					Owner.usertype = Login.usertype;
					Owner.defaultusername = Login.username;
					Owner.connecting_thread = Login.connecting_thread;
					Owner.MailBoxes = Login.MailBoxList;
				}
				Login = null;
			}
		}

		private sealed class RegistrationClosedHandler
		{
			public Registration Registration;

			public Form1 Owner;

			internal void OnRegistrationClosed(object sender, FormClosedEventArgs e)
			{
				if (Registration.license_revalidate)
				{
					Owner.RevalidateLicense();
				}
			}
		}

		/// <summary>
		/// These hold the cached call sites for dynamic operations: one binary operation on two
		/// objects, and one conversion of an object to bool.
		/// </summary>
		private static class DynamicCallSites
		{
			public static CallSite<Func<CallSite, object, object, object>> ConcatCallSite;

			public static CallSite<Func<CallSite, object, bool>> BoolCallSite;
		}
	}
}
namespace Launcher
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(defaultValue: false);
			// The splash screen is shown before the main window's message loop starts.
			Splasher.Show(typeof(frmSplash));
			Application.Run(new Form1());
		}
	}
}
