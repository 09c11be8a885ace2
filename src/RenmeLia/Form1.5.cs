/*
 * Maps the folder-tree selection onto the loaded mail sources and adds small file and text
 * helpers. The AfterSelect handler searches each source's folder list for the folder whose tree
 * node has the same full path as the selected node. It then shows that folder's cached headers, or
 * starts a background worker to load them. FindFolderPath matches the same selection against the
 * source's OLM folder info and stores the matched folder path in shared fields. The other methods
 * write bytes to a file, turn RTF into plain text and join backslash-separated segments onto a
 * base path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using CsvHelper;
using Microsoft.CSharp;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using MRG.Controls.UI;
using BrightIdeasSoftware;

namespace RenmeLia
{
	public partial class Form1 : Form
	{
		private void FindFolderPath()
		{
			// Once set, this ends the outer loop, so currentSource, FolderList and SourceOlmPath
			// keep the values of the matching source; with no match they hold the last source's
			// values.
			bool SetFlag = false;

			foreach (sourceFileList SsourceFileListData in sourceFileListData)
			{
				if (SetFlag)
					break;
				currentSource = SsourceFileListData;
				FolderList = SsourceFileListData.FolderList;
				SourceOlmPath = currentSource.FilePath;
				isFolderFound = false;

				TreeNode selectedNode = folderTree.SelectedNode;
				string tmpsel = "";
				currentFolderName = "";
				tmpsel = selectedNode.FullPath;

				// Removing the source path and its separator leaves a path relative to the source
				// node, e.g. "C:\a.olm\Inbox\Sub" becomes "Inbox\Sub".
				tmpsel = tmpsel.Replace(currentSource.FilePath + @"\", "");

				if (tmpsel != "" && currentSource.olmfolderInfo != null)
				{
					foreach (OLMFolderInfo folderInfo in currentSource.olmfolderInfo)
					{
						string folderPath = folderInfo.FolderTreePath;
						folderPath = folderPath.Replace(@"\\Top of Personal Folders", "");
						folderPath = folderPath.Replace(@"\\Archive Top of Archive Folder", "");
						folderPath = folderPath.Replace(@"\", "");

						folderPath = folderPath.Replace(@"\", "");

						tmpsel = tmpsel.Replace(@"\", "");
						tmpsel = tmpsel.Replace(@"\\Top of Personal Folders", "");
						tmpsel = tmpsel.Replace(@"\\Archive Top of Archive Folder", "");
						tmpsel = tmpsel.Replace(@"\", "");

						// Both sides end up as folder names joined with no separators: "\\Top of
						// Personal Folders\Inbox\Sub" loses its prefix and then its backslashes to
						// give "InboxSub", which equals the selection "Inbox\Sub" with its
						// backslashes removed.
						if (tmpsel == folderPath)
						{
							// A Recoverable Items folder still counts as a match and ends the
							// search, but leaves currentFolderName empty.
							if (!folderInfo.FolderPath.Contains("Recoverable Items"))
							{
								currentFolderName = folderInfo.FolderPath;
							}
							SetFlag = true;
							break;
						}
					}
				}
			}
		}

		private void folderTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// The handler does nothing unless isLoadingFolders is true.
				if (!this.isLoadingFolders)
				{
					return;
				}
				this.ExitRequested = false;

				// Argument for the selected treenode

				TreeNode selectedTreeNode = folderTree.SelectedNode;
				string text = "";
				this.currentFolderName = "";
				text = selectedTreeNode.FullPath;
				this.currentFolder = null;

				// The information of object that match with the selected tree
				foreach (sourceFileList item in this.sourceFileListData)
				{
					this.currentFilePath = item.FilePath;
					this.FolderList = item.FolderList;
					this.relativePath = text.Replace(this.currentFilePath, "");
					this.currentFolder = null;
					// The source's own root node is never matched to a folder; only nodes below it
					// are compared by full path.
					if (!(text == this.currentFilePath) && this.FolderList != null)
					{
						foreach (clsFolderList folder in this.FolderList)
						{
							if (folder.TreeNode != null && folder.TreeNode.FullPath == selectedTreeNode.FullPath)
							{
								this.selectedSource = item;
								this.currentFolder = folder;
								break;
							}
						}
					}
					// currentFolder is reset for each source, so a null after the loop means no
					// folder matched.
					if (this.currentFolder != null)
					{
						break;
					}
				}

				// current message list and list view are initialized
				if (this.currentFolder != null)
				{
					this.MessageListView.ClearObjects();
					this.selectedFolderType = this.currentFolder.FolderType;
					this.currentHeaders = new List<clsMessageHeader>();
					this.currentMessages = new List<MapiMessage>();
					// Headers that are not loaded yet are read by LoadMessages on a worker thread;
					// otherwise the cached list is shown with the tree disabled while rows are
					// added.
					if (this.currentFolder.MessageHeaderList == null)
					{
						BackgroundWorker worker = new BackgroundWorker();
						worker.DoWork += new DoWorkEventHandler(this.LoadMessages);
						worker.RunWorkerAsync();
					}
					else
					{
						this.folderTree.Enabled = false;
						this.MessageListView.AddObjects(currentFolder.MessageHeaderList);
						this.folderTree.Enabled = true;
					}
				}
			}
			catch (Exception exception1)
			{
				MessageBox.Show(exception1.Message.ToString(), this.ProductInfo.pd_title);
			}
		}

		private bool SaveBytesToFile(string filename, byte[] byteArray)
		{
			try
			{
				// FileMode.Create overwrites any existing file; on any exception the method logs
				// it to the console and returns false.
				using (FileStream filestreamname = new FileStream(filename, FileMode.Create, FileAccess.Write))
				{
					filestreamname.Write(byteArray, 0, (int)byteArray.Length);
					filestreamname.Close();
				}
				return true;
			}
			catch (Exception exception1)
			{
				Console.WriteLine("Exception caught in process: {0}", exception1.ToString());
			}
			return false;
		}

		private string RtfToPlainText(string text)
		{
			string str = "";
			try
			{
				// Text that fails to parse as RTF returns an empty string.
				using (RichTextBox richTextBox = new RichTextBox()
				{
					Rtf = text
				})
				{
					str = richTextBox.Text;
				}
			}
			catch
			{
			}
			return str;
		}

		private string CombinePathSegments(string currFolder, string appendFolder)
		{
			if (!string.IsNullOrEmpty(appendFolder))
			{
				// Empty segments from leading, trailing or doubled backslashes are skipped, so
				// "C:\out" with "\Inbox\\Sub" gives "C:\out\Inbox\Sub".
				string[] strArrays = appendFolder.Split(new char[] { '\\' });
				for (int i = 0; i < (int)strArrays.Length; i++)
				{
					string strs = strArrays[i];
					if (!string.IsNullOrEmpty(strs))
					{
						currFolder = Path.Combine(currFolder, strs);
					}
				}
			}
			return currFolder;
		}
	}
}
