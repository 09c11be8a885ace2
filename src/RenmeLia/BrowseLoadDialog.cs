/*
 * Collects Lotus .nsf files into sourceFileListData through a modal WinForms dialog that shows
 * them in a FastObjectListView, and lets the user pick a temp work folder and two option flags.
 * The caller sets ProductInfo, shows the dialog, then reads the public properties after it closes.
 * Load creates the default temp folder and sets CancelProcess to true. Only the handler wired to
 * btnBrowseFolder sets it back to false, and only when at least one file is listed. The file and
 * folder handlers append to the shared list and then redraw the whole view from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenmeLia
{
	public class BrowseLoadDialog : Form
	{
		public BrowseLoadDialog()
		{
			InitializeComponent();
			sourceFileListData = new List<sourceFileList>();
		}

		public bool extactBodyByDXL { get; set; }

		public bool showpredefinefolder { get; set; }

		public bool CancelProcess { get; set; }

		public string OLMFilePath { get; set; }

		public string tempPath { get; set; }

		public Product ProductInfo { get; set; }

		public List<sourceFileList> sourceFileListData { get; set; }

		/// <summary>
		/// Adds one picked file unless its exact path is already listed. The view is rebuilt from
		/// the full list even when the picker is cancelled. Display names are lowercased with every
		/// ".nsf" removed, so "Mail.NSF" becomes "mail".
		/// </summary>
		private void BtnBrowseFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = ".NSF Files|*.nsf";
			openFileDialog.Title = "Open Lotus NSF File";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				OLMFilePath = openFileDialog.FileName;
				try
				{
					string fileName = openFileDialog.FileName;
					if (!CheckIfFileExist(fileName))
					{
						string text = Path.GetFileName(fileName);
						text = text.ToLower();
						text = text.Replace(".nsf", "");
						sourceFileList sourceFileList = new sourceFileList();
						sourceFileList.FilePath = fileName;
						sourceFileList.FileName = text;
						sourceFileListData.Add(sourceFileList);
					}
				}
				catch
				{
				}
			}
			fastObjectListView.ClearObjects();
			fastObjectListView.AddObjects(sourceFileListData);
		}

		private void BtnTempFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				tempPath = folderBrowserDialog.SelectedPath;
				txtTempFolder.Text = tempPath;
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			CancelProcess = true;
			Close();
		}

		/// <summary>
		/// Wired to the button captioned "Convert" (btnBrowseFolder). The checkbox flags are copied
		/// before the empty check, so they update even when the dialog stays open. ProductInfo must
		/// be non-null here for the title.
		/// </summary>
		private void BtnConvert_Click(object sender, EventArgs e)
		{
			if (chkBody.Checked)
			{
				extactBodyByDXL = true;
			}
			else
			{
				extactBodyByDXL = false;
			}
			if (chkFolder.Checked)
			{
				showpredefinefolder = true;
			}
			else
			{
				showpredefinefolder = false;
			}
			if (sourceFileListData.Count() == 0)
			{
				MessageBox.Show("Please select source folder or files", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// Returning leaves CancelProcess as Load set it (true), so closing the window
				// afterwards still reads as a cancel.
				return;
			}
			CancelProcess = false;
			Close();
		}

		private void BrowseLoadDialog_Load(object sender, EventArgs e)
		{
			// Path.GetTempPath ends with a separator, so this names a subfolder of the user temp
			// directory. CreateDirectory does nothing if it already exists.
			tempPath = Path.GetTempPath() + "b_nsfconv";
			txtTempFolder.Text = tempPath;
			Directory.CreateDirectory(tempPath);
			CancelProcess = true;
			// The constructor creates the list, but a caller may replace it through the public
			// setter before showing the dialog.
			if (sourceFileListData == null)
			{
				sourceFileListData = new List<sourceFileList>();
				return;
			}
			fastObjectListView.AddObjects(sourceFileListData);
		}

		/// <summary>
		/// Sends WM_NCLBUTTONDOWN with HT_CAPTION so Windows treats the press as a title-bar press
		/// and drags the form. ReleaseCapture must come first so the control's mouse capture does
		/// not swallow the drag.
		/// </summary>
		private void PictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(Handle, 161, 2, 0);
			}
		}

		private void PictureBox2_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(Handle, 161, 2, 0);
			}
		}

		/// <summary>
		/// Scans only the top level of dirname. Any error, including access denied, is swallowed,
		/// so a bad folder just adds nothing.
		/// </summary>
		private void AddSourceFileListToArray(string dirname)
		{
			try
			{
				foreach (FileInfo fileInfo in new DirectoryInfo(dirname).GetFiles())
				{
					if (fileInfo.Extension.ToLower() == ".nsf")
					{
						try
						{
							string fullName = fileInfo.FullName;
							string text = fileInfo.Name;
							text = text.ToLower();
							text = text.Replace(".nsf", "");
							if (!CheckIfFileExist(fullName))
							{
								sourceFileList sourceFileList = new sourceFileList();
								sourceFileList.FilePath = fullName;
								sourceFileList.FileName = text;
								sourceFileListData.Add(sourceFileList);
							}
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Linear scan with an ordinal, case-sensitive comparison, so "C:\A.nsf" and "c:\a.nsf"
		/// count as different files.
		/// </summary>
		private bool CheckIfFileExist(string filePath)
		{
			bool result = false;
			foreach (sourceFileList sourceFileList in sourceFileListData)
			{
				if (sourceFileList.FilePath == filePath)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Walks the tree recursively. Files directly in dirname are read only when it has no
		/// subdirectories. Entries are added without a duplicate check.
		/// </summary>
		private void AddSubDirectoryFileListToArray(string dirname)
		{
			try
			{
				string[] directories = Directory.GetDirectories(dirname);
				if (directories.Length != 0)
				{
					foreach (string text in directories)
					{
						try
						{
							DirectoryInfo directoryInfo = new DirectoryInfo(text);
							using (IEnumerator<FileInfo> enumerator2 = ((IEnumerable<FileInfo>)directoryInfo.GetFiles()).GetEnumerator())
							{
								while (enumerator2.MoveNext())
								{
									FileInfo fileInfo = enumerator2.Current;
									if (fileInfo.Extension.ToLower() == ".nsf")
									{
										try
										{
											string fullName = fileInfo.FullName;
											string text3 = fileInfo.Name;
											text3 = text3.ToLower();
											text3 = text3.Replace(".nsf", "");
											sourceFileList s = new sourceFileList();
											s.FilePath = fullName;
											s.FileName = text3;
											// When called off the UI thread, the list and the view
											// are updated together through Invoke so they stay in
											// step.
											if (InvokeRequired)
											{
												Invoke(new MethodInvoker(() =>
												{
													fastObjectListView.AddObject(s);
													sourceFileListData.Add(s);
													fastObjectListView.RefreshObject(s);
												}));
											}
											else
											{
												fastObjectListView.AddObject(s);
												sourceFileListData.Add(s);
												fastObjectListView.RefreshObject(s);
											}
										}
										catch
										{
										}
									}
								}
							}
							// Recursion happens after this directory's files, so parents are
							// listed before children. A failure deeper down shows a message and
							// does not stop the loop.
							try
							{
								AddSubDirectoryFileListToArray(text);
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message, "nsfconv", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							continue;
						}
						catch (UnauthorizedAccessException)
						{
							continue;
						}
					}
				}
				else
				{
					foreach (FileInfo fileInfo2 in new DirectoryInfo(dirname).GetFiles())
					{
						if (fileInfo2.Extension.ToLower() == ".nsf")
						{
							try
							{
								string fullName2 = fileInfo2.FullName;
								string text4 = fileInfo2.Name;
								text4 = text4.ToLower();
								text4 = text4.Replace(".nsf", "");
								sourceFileList sourceFileList = new sourceFileList();
								sourceFileList.FilePath = fullName2;
								sourceFileList.FileName = text4;
								sourceFileListData.Add(sourceFileList);
								fastObjectListView.AddObjects(sourceFileListData);
							}
							catch
							{
							}
						}
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>
		/// Wired to the button captioned "Add Folder" (btnConvert). Earlier entries are kept and
		/// only new paths are appended, then the view is repopulated from the whole list.
		/// </summary>
		private void BtnBrowseFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				string selectedPath = folderBrowserDialog.SelectedPath;
				if (Directory.Exists(selectedPath))
				{
					try
					{
						fastObjectListView.ClearObjects();
						AddSourceFileListToArray(selectedPath);
						fastObjectListView.AddObjects(sourceFileListData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "nsfconv", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}

		/// <summary>
		/// Assigns a new list rather than clearing the old one, so a reference the caller already
		/// holds keeps its previous entries.
		/// </summary>
		private void BtnClearList_Click(object sender, EventArgs e)
		{
			fastObjectListView.ClearObjects();
			sourceFileListData = new List<sourceFileList>();
		}

		/// <summary>
		/// Message and hit-test codes passed to SendMessage by the drag handlers.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;

		public const int HT_CAPTION = 2;

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Button captions and handler names are crossed, so check the Click
		/// wiring here before renaming. The list columns bind by AspectName to the FileName and
		/// FilePath properties of sourceFileList.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BrowseLoadDialog));
			btnBrowseFile = new Button();
			btnTempFolder = new Button();
			txtTempFolder = new TextBox();
			btnCancel = new Button();
			label11 = new Label();
			btnBrowseFolder = new Button();
			btnConvert = new Button();
			btnClearList = new Button();
			fastObjectListView = new FastObjectListView();
			fileName = new OLVColumn();
			filePath = new OLVColumn();
			Panel2 = new Panel();
			PictureBox1 = new PictureBox();
			label1 = new Label();
			Panel12 = new Panel();
			chkFolder = new CheckBox();
			chkBody = new CheckBox();
			((ISupportInitialize)fastObjectListView).BeginInit();
			Panel2.SuspendLayout();
			((ISupportInitialize)PictureBox1).BeginInit();
			Panel12.SuspendLayout();
			SuspendLayout();
			btnBrowseFile.BackColor = Color.White;
			btnBrowseFile.FlatStyle = FlatStyle.Flat;
			btnBrowseFile.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnBrowseFile.ForeColor = Color.Black;
			btnBrowseFile.Image = (Image)componentResourceManager.GetObject("btnBrowseFile.Image");
			btnBrowseFile.ImageAlign = ContentAlignment.MiddleLeft;
			btnBrowseFile.Location = new Point(665, 7);
			btnBrowseFile.Margin = new Padding(3, 4, 3, 4);
			btnBrowseFile.Name = "btnBrowseFile";
			btnBrowseFile.Size = new Size(137, 33);
			btnBrowseFile.TabIndex = 15;
			btnBrowseFile.Text = "Browse File";
			btnBrowseFile.TextAlign = ContentAlignment.MiddleLeft;
			btnBrowseFile.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnBrowseFile.UseVisualStyleBackColor = false;
			btnBrowseFile.Click += new EventHandler(BtnBrowseFile_Click);
			btnTempFolder.BackColor = Color.White;
			btnTempFolder.FlatStyle = FlatStyle.Flat;
			btnTempFolder.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnTempFolder.ForeColor = Color.Black;
			btnTempFolder.Image = (Image)componentResourceManager.GetObject("btnTempFolder.Image");
			btnTempFolder.Location = new Point(681, 39);
			btnTempFolder.Margin = new Padding(3, 4, 3, 4);
			btnTempFolder.Name = "btnTempFolder";
			btnTempFolder.Size = new Size(151, 32);
			btnTempFolder.TabIndex = 16;
			btnTempFolder.Text = "Browse Folder";
			btnTempFolder.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnTempFolder.UseVisualStyleBackColor = false;
			btnTempFolder.Click += new EventHandler(BtnTempFolder_Click);
			txtTempFolder.BorderStyle = BorderStyle.FixedSingle;
			txtTempFolder.Enabled = false;
			txtTempFolder.Location = new Point(20, 44);
			txtTempFolder.Margin = new Padding(3, 4, 3, 4);
			txtTempFolder.Name = "txtTempFolder";
			txtTempFolder.Size = new Size(653, 22);
			txtTempFolder.TabIndex = 14;
			btnCancel.BackColor = Color.White;
			btnCancel.BackgroundImageLayout = ImageLayout.Center;
			btnCancel.FlatStyle = FlatStyle.Flat;
			btnCancel.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnCancel.ForeColor = Color.Black;
			btnCancel.Image = (Image)componentResourceManager.GetObject("btnCancel.Image");
			btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			btnCancel.Location = new Point(437, 74);
			btnCancel.Margin = new Padding(3, 4, 3, 4);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(125, 39);
			btnCancel.TabIndex = 18;
			btnCancel.Text = "Cancel";
			btnCancel.TextAlign = ContentAlignment.MiddleLeft;
			btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new EventHandler(BtnCancel_Click);
			label11.AutoSize = true;
			label11.BackColor = Color.Transparent;
			label11.Font = new Font("Calibri", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label11.ForeColor = Color.Black;
			label11.Location = new Point(16, 14);
			label11.Name = "label11";
			label11.Size = new Size(181, 20);
			label11.TabIndex = 12;
			label11.Text = "Select Temp Work Folder :";
			btnBrowseFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnBrowseFolder.BackColor = Color.White;
			btnBrowseFolder.BackgroundImageLayout = ImageLayout.None;
			btnBrowseFolder.FlatStyle = FlatStyle.Flat;
			btnBrowseFolder.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnBrowseFolder.ForeColor = Color.Black;
			btnBrowseFolder.Image = (Image)componentResourceManager.GetObject("btnBrowseFolder.Image");
			btnBrowseFolder.ImageAlign = ContentAlignment.MiddleLeft;
			btnBrowseFolder.Location = new Point(301, 74);
			btnBrowseFolder.Margin = new Padding(3, 4, 3, 4);
			btnBrowseFolder.Name = "btnBrowseFolder";
			btnBrowseFolder.Size = new Size(128, 38);
			btnBrowseFolder.TabIndex = 17;
			btnBrowseFolder.Text = "Convert";
			btnBrowseFolder.TextAlign = ContentAlignment.MiddleLeft;
			btnBrowseFolder.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnBrowseFolder.UseVisualStyleBackColor = false;
			btnBrowseFolder.Click += new EventHandler(BtnConvert_Click);
			btnConvert.BackColor = Color.White;
			btnConvert.FlatStyle = FlatStyle.Flat;
			btnConvert.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnConvert.ForeColor = Color.Black;
			btnConvert.Image = (Image)componentResourceManager.GetObject("btnConvert.Image");
			btnConvert.ImageAlign = ContentAlignment.MiddleLeft;
			btnConvert.Location = new Point(667, 48);
			btnConvert.Margin = new Padding(4);
			btnConvert.Name = "btnConvert";
			btnConvert.Size = new Size(136, 34);
			btnConvert.TabIndex = 22;
			btnConvert.Text = "Add Folder";
			btnConvert.TextAlign = ContentAlignment.MiddleLeft;
			btnConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnConvert.UseVisualStyleBackColor = false;
			btnConvert.Click += new EventHandler(BtnBrowseFolder_Click);
			btnClearList.BackColor = Color.White;
			btnClearList.FlatStyle = FlatStyle.Flat;
			btnClearList.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnClearList.ForeColor = Color.Black;
			btnClearList.Image = (Image)componentResourceManager.GetObject("btnClearList.Image");
			btnClearList.Location = new Point(665, 90);
			btnClearList.Margin = new Padding(4);
			btnClearList.Name = "btnClearList";
			btnClearList.Size = new Size(137, 33);
			btnClearList.TabIndex = 23;
			btnClearList.Text = "Clear List";
			btnClearList.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnClearList.UseVisualStyleBackColor = false;
			btnClearList.Click += new EventHandler(BtnClearList_Click);
			fastObjectListView.AllColumns.Add(fileName);
			fastObjectListView.AllColumns.Add(filePath);
			fastObjectListView.AllowColumnReorder = true;
			fastObjectListView.AllowDrop = true;
			fastObjectListView.CellEditUseWholeCell = false;
			fastObjectListView.Columns.AddRange(new ColumnHeader[] { fileName, filePath });
			fastObjectListView.Cursor = Cursors.Default;
			fastObjectListView.FullRowSelect = true;
			fastObjectListView.GridLines = true;
			fastObjectListView.HeaderUsesThemes = true;
			fastObjectListView.HeaderWordWrap = true;
			fastObjectListView.HideSelection = false;
			fastObjectListView.HighlightBackgroundColor = Color.Empty;
			fastObjectListView.HighlightForegroundColor = Color.Empty;
			fastObjectListView.IncludeColumnHeadersInCopy = true;
			fastObjectListView.Location = new Point(7, 7);
			fastObjectListView.Margin = new Padding(4);
			fastObjectListView.Name = "fastObjectListView";
			fastObjectListView.ShowGroups = false;
			fastObjectListView.ShowImagesOnSubItems = true;
			fastObjectListView.Size = new Size(649, 260);
			fastObjectListView.TabIndex = 28;
			fastObjectListView.UseCompatibleStateImageBehavior = false;
			fastObjectListView.View = View.Details;
			fastObjectListView.VirtualMode = true;
			fileName.AspectName = "FileName";
			fileName.Text = "File Name";
			fileName.Width = 260;
			filePath.AspectName = "FilePath";
			filePath.FillsFreeSpace = true;
			filePath.Text = "File Path";
			filePath.Width = 260;
			Panel2.Controls.Add(chkFolder);
			Panel2.Controls.Add(chkBody);
			Panel2.Controls.Add(fastObjectListView);
			Panel2.Controls.Add(btnConvert);
			Panel2.Controls.Add(btnClearList);
			Panel2.Controls.Add(btnBrowseFile);
			Panel2.Location = new Point(16, 144);
			Panel2.Margin = new Padding(4);
			Panel2.Name = "Panel2";
			Panel2.Size = new Size(816, 326);
			Panel2.TabIndex = 29;
			PictureBox1.BackColor = Color.FromArgb(240, 240, 240);
			PictureBox1.Dock = DockStyle.Top;
			PictureBox1.Image = (Image)componentResourceManager.GetObject("PictureBox1.Image");
			PictureBox1.Location = new Point(0, 0);
			PictureBox1.Margin = new Padding(4);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(840, 80);
			PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			PictureBox1.TabIndex = 32;
			PictureBox1.TabStop = false;
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label1.ForeColor = Color.Black;
			label1.Location = new Point(15, 107);
			label1.Name = "label1";
			label1.Size = new Size(205, 18);
			label1.TabIndex = 33;
			label1.Text = "Open Lotus NSF File";
			Panel12.BackColor = Color.FromArgb(240, 240, 240);
			Panel12.Controls.Add(btnTempFolder);
			Panel12.Controls.Add(btnBrowseFolder);
			Panel12.Controls.Add(label11);
			Panel12.Controls.Add(btnCancel);
			Panel12.Controls.Add(txtTempFolder);
			Panel12.Location = new Point(0, 486);
			Panel12.Margin = new Padding(4);
			Panel12.Name = "Panel12";
			Panel12.Size = new Size(841, 124);
			Panel12.TabIndex = 34;
			chkFolder.AutoSize = true;
			chkFolder.Location = new Point(483, 284);
			chkFolder.Name = "chkFolder";
			chkFolder.Size = new Size(173, 21);
			chkFolder.TabIndex = 56;
			chkFolder.Text = "Predefined folders";
			chkFolder.UseVisualStyleBackColor = true;
			chkBody.AutoSize = true;
			chkBody.Checked = true;
			chkBody.CheckState = CheckState.Checked;
			chkBody.Location = new Point(8, 284);
			chkBody.Name = "chkBody";
			chkBody.Size = new Size(307, 21);
			chkBody.TabIndex = 55;
			chkBody.Text = "Preserve body first line and attachments.";
			chkBody.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(840, 610);
			Controls.Add(Panel12);
			Controls.Add(label1);
			Controls.Add(PictureBox1);
			Controls.Add(Panel2);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "BrowseLoadDialog";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Open Lotus NSF File";
			Load += new EventHandler(BrowseLoadDialog_Load);
			((ISupportInitialize)fastObjectListView).EndInit();
			Panel2.ResumeLayout(false);
			Panel2.PerformLayout();
			((ISupportInitialize)PictureBox1).EndInit();
			Panel12.ResumeLayout(false);
			Panel12.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private Button btnBrowseFile;

		private Button btnTempFolder;

		private TextBox txtTempFolder;

		private Button btnCancel;

		private Label label11;

		private Button btnBrowseFolder;

		private Button btnConvert;

		private Button btnClearList;

		/// <summary>
		/// Runs in virtual mode, so rows come from the objects given to AddObjects and are not kept
		/// by the caller's list.
		/// </summary>
		private FastObjectListView fastObjectListView;

		private OLVColumn fileName;

		private OLVColumn filePath;

		private Panel Panel2;

		private PictureBox PictureBox1;

		private Label label1;

		private Panel Panel12;

		private IContainer components;

		/// <summary>
		/// Starts checked, so extactBodyByDXL is true unless the user clears it.
		/// </summary>
		private CheckBox chkBody;

		private CheckBox chkFolder;
	}
}
