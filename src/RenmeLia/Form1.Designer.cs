using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MRG.Controls.UI;
using OutlookStyleControls;

namespace RenmeLia
{
	public partial class Form1
	{
		private ToolStripButton office365Button;
		private ToolStripButton gmailButton;
		private ToolStripButton buyButton;
		private ToolStripButton supportButton;
		private ToolStripMenuItem buyMenuItem;
		private ToolStripMenuItem registerMenuItem;

		/// <summary>
		/// Creates the main window's controls, lays them out and attaches their handlers. The
		/// control fields are declared in Form1.cs.
		/// </summary>
		private void InitializeComponent()
		{
			this.Components = new System.ComponentModel.Container();
			this.mainMenu = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.openMenuItem = new ToolStripMenuItem();
			this.saveMenuItem = new ToolStripMenuItem();
			this.exitMenuItem = new ToolStripMenuItem();
			this.editMenu = new ToolStripMenuItem();
			this.toolsMenu = new ToolStripMenuItem();
			this.settingsMenuItem = new ToolStripMenuItem();
			this.helpMenu = new ToolStripMenuItem();
			this.aboutMenuItem = new ToolStripMenuItem();
			this.buyMenuItem = new ToolStripMenuItem();
			this.registerMenuItem = new ToolStripMenuItem();
			this.toolBar = new ToolStrip();
			this.toolbarImages = new ImageList(this.Components);
			this.openButton = new ToolStripButton();
			this.separator1 = new ToolStripSeparator();
			this.exportButton = new ToolStripButton();
			this.office365Button = new ToolStripButton();
			this.gmailButton = new ToolStripButton();
			this.separator2 = new ToolStripSeparator();
			this.searchButton = new ToolStripButton();
			this.printButton = new ToolStripButton();
			this.separator3 = new ToolStripSeparator();
			this.helpButton = new ToolStripButton();
			this.separator4 = new ToolStripSeparator();
			this.aboutButton = new ToolStripButton();
			this.buyButton = new ToolStripButton();
			this.supportButton = new ToolStripButton();
			this.separator5 = new ToolStripSeparator();
			this.exitButton = new ToolStripButton();
			this.separator6 = new ToolStripSeparator();
			this.statusBar = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			this.progressBar = new ToolStripProgressBar();
			this.mainSplitter = new SplitContainer();
			this.leftSplitter = new SplitContainer();
			this.rightSplitter = new SplitContainer();
			this.treePanel = new Panel();
			this.titleLabel = new Label();
			this.folderTree = new TreeView();
			this.treeImageList = new ImageList(this.Components);
			this.leftPanel = new Panel();
			this.outlookBar = new OutlookBar();
			this.logoBox = new PictureBox();
			this.splashBox = new PictureBox();
			this.MessageListView = new FastObjectListView();
			this.subjectColumn = new OLVColumn();
			this.fromColumn = new OLVColumn();
			this.dateColumn = new OLVColumn();
			this.typeColumn = new OLVColumn();
			this.attachmentColumn = new OLVColumn();
			this.sizeColumn = new OLVColumn();
			this.detailPanel = new Panel();
			this.headerPanel = new Panel();
			this.fromLabel = new Label();
			this.bodyLabel = new Label();
			this.infoLabel = new Label();
			this.lastModifiedLabel = new Label();
			this.dateLabel = new Label();
			this.subjectLabel = new Label();
			this.targetFileLabel = new Label();
			this.toLabel = new Label();
			this.ccLabel = new Label();
			this.attachmentsLabel = new Label();
			this.attachmentList = new ListView();
			this.previewPanel = new Panel();
			this.previewBrowser = new WebBrowser();
			this.loadingPanel = new Panel();
			this.loadingCircle = new LoadingCircle();
			this.loadingLabel = new Label();
			this.cancelButton = new Button();
			this.SuspendLayout();
			//
			// mainMenu
			//
			this.fileMenu.Text = "&File";
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] { this.openMenuItem, this.saveMenuItem, this.exitMenuItem });
			this.openMenuItem.Text = "&Open Lotus Notes Files...";
			this.openMenuItem.Click += new System.EventHandler(this.OnConnectClicked);
			this.saveMenuItem.Text = "&Export...";
			this.saveMenuItem.Click += new System.EventHandler(this.OnSaveClicked);
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.OnExitClicked);
			this.editMenu.Text = "&Edit";
			this.toolsMenu.Text = "&Tools";
			this.toolsMenu.DropDownItems.Add(this.settingsMenuItem);
			this.settingsMenuItem.Text = "&Settings";
			this.helpMenu.Text = "&Help";
			this.helpMenu.DropDownItems.AddRange(new ToolStripItem[] { this.aboutMenuItem, this.buyMenuItem, this.registerMenuItem });
			this.aboutMenuItem.Text = "&About";
			this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutMenuClicked);
			this.buyMenuItem.Text = "&Buy Now";
			this.buyMenuItem.Click += new System.EventHandler(this.OnBuyMenuClicked);
			this.registerMenuItem.Name = "registerMenuItem";
			this.registerMenuItem.Text = "&Register...";
			this.registerMenuItem.Click += new System.EventHandler(this.ShowRegistration);
			this.mainMenu.Items.AddRange(new ToolStripItem[] { this.fileMenu, this.editMenu, this.toolsMenu, this.helpMenu });
			this.mainMenu.Name = "mainMenu";
			//
			// toolBar
			//
			this.openButton.Name = "openButton";
			this.openButton.Text = "Open";
			this.openButton.Click += new System.EventHandler(this.OnBrowseClick);
			this.exportButton.Name = "exportButton";
			this.exportButton.Text = "Export";
			this.exportButton.Click += new System.EventHandler(this.OpenSaveDialog);
			this.office365Button.Name = "office365Button";
			this.office365Button.Text = "Office 365";
			this.office365Button.Click += new System.EventHandler(this.StartOffice365Migration);
			this.gmailButton.Name = "gmailButton";
			this.gmailButton.Text = "Gmail";
			this.gmailButton.Click += new System.EventHandler(this.StartGmailMigration);
			this.searchButton.Text = "Search";
			this.printButton.Text = "Print";
			this.helpButton.Name = "helpButton";
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.OpenHelpPage);
			this.aboutButton.Name = "aboutButton";
			this.aboutButton.Text = "About";
			this.aboutButton.Click += new System.EventHandler(this.OpenAboutPage);
			this.buyButton.Name = "buyButton";
			this.buyButton.Text = "Buy Now";
			this.buyButton.Click += new System.EventHandler(this.OpenBuyPage);
			this.supportButton.Name = "supportButton";
			this.supportButton.Text = "Support";
			this.supportButton.Click += new System.EventHandler(this.OpenSupportPage);
			this.exitButton.Name = "exitButton";
			this.exitButton.Text = "Exit";
			this.exitButton.Click += new System.EventHandler(this.ExitButtonClick);
			this.toolBar.ImageList = this.toolbarImages;
			this.toolBar.Items.AddRange(new ToolStripItem[]
			{
				this.openButton, this.separator1, this.exportButton, this.office365Button, this.gmailButton, this.separator2,
				this.searchButton, this.printButton, this.separator3, this.helpButton, this.separator4, this.aboutButton,
				this.buyButton, this.supportButton, this.separator5, this.exitButton, this.separator6
			});
			this.toolBar.Name = "toolBar";
			this.toolBar.ItemClicked += new ToolStripItemClickedEventHandler(this.OnToolStripItemClicked);
			//
			// statusBar
			//
			this.statusLabel.Spring = true;
			this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.progressBar.Size = new Size(200, 16);
			this.statusBar.Items.AddRange(new ToolStripItem[] { this.statusLabel, this.progressBar });
			this.statusBar.Name = "statusBar";
			//
			// folder tree
			//
			this.titleLabel.Dock = DockStyle.Top;
			this.titleLabel.Height = 24;
			this.titleLabel.Text = "Folders";
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.folderTree.CheckBoxes = true;
			this.folderTree.Dock = DockStyle.Fill;
			this.folderTree.HideSelection = false;
			this.folderTree.Name = "folderTree";
			this.folderTree.AfterCheck += new TreeViewEventHandler(this.OnNodeChecked);
			this.folderTree.AfterSelect += new TreeViewEventHandler(this.folderTree_AfterSelect);
			this.treeImageList.ColorDepth = ColorDepth.Depth32Bit;
			this.treeImageList.ImageSize = new Size(16, 16);
			this.treePanel.Controls.Add(this.folderTree);
			this.treePanel.Controls.Add(this.titleLabel);
			this.treePanel.Dock = DockStyle.Fill;
			this.outlookBar.Dock = DockStyle.Fill;
			this.logoBox.Dock = DockStyle.Bottom;
			this.logoBox.Height = 48;
			this.logoBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.splashBox.Visible = false;
			this.leftPanel.Controls.Add(this.outlookBar);
			this.leftPanel.Controls.Add(this.logoBox);
			this.leftPanel.Controls.Add(this.splashBox);
			this.leftPanel.Dock = DockStyle.Fill;
			this.leftSplitter.Dock = DockStyle.Fill;
			this.leftSplitter.Orientation = Orientation.Horizontal;
			this.leftSplitter.Panel1.Controls.Add(this.treePanel);
			this.leftSplitter.Panel2.Controls.Add(this.leftPanel);
			this.leftSplitter.Size = new Size(270, 600);
			this.leftSplitter.SplitterDistance = 520;
			//
			// MessageListView
			//
			this.subjectColumn.AspectName = "Subject";
			this.subjectColumn.Text = "Subject";
			this.subjectColumn.Width = 300;
			this.fromColumn.AspectName = "From";
			this.fromColumn.Text = "From";
			this.fromColumn.Width = 220;
			this.dateColumn.AspectName = "Date";
			this.dateColumn.Text = "Date";
			this.dateColumn.Width = 150;
			this.typeColumn.Text = "Type";
			this.typeColumn.Width = 40;
			this.attachmentColumn.Text = "Attachment";
			this.attachmentColumn.Width = 40;
			this.sizeColumn.Text = "Size";
			this.sizeColumn.Width = 60;
			this.MessageListView.AllColumns.AddRange(new OLVColumn[] { this.attachmentColumn, this.typeColumn, this.fromColumn, this.subjectColumn, this.dateColumn, this.sizeColumn });
			this.MessageListView.Columns.AddRange(new ColumnHeader[] { this.attachmentColumn, this.typeColumn, this.fromColumn, this.subjectColumn, this.dateColumn, this.sizeColumn });
			this.MessageListView.Dock = DockStyle.Fill;
			this.MessageListView.FullRowSelect = true;
			this.MessageListView.HideSelection = false;
			this.MessageListView.MultiSelect = false;
			this.MessageListView.Name = "MessageListView";
			this.MessageListView.SmallImageList = this.smallImageList;
			this.MessageListView.View = View.Details;
			this.MessageListView.SelectedIndexChanged += new System.EventHandler(this.ShowSelectedMessage);
			//
			// preview: header labels (captions on the left, values beside them), attachments, body
			//
			Label[] captions = { this.fromLabel, this.infoLabel, this.dateLabel, this.targetFileLabel, this.ccLabel };
			Label[] values = { this.bodyLabel, this.lastModifiedLabel, this.subjectLabel, this.toLabel, this.attachmentsLabel };
			string[] captionTexts = { "From:", "Subject:", "Date:", "To:", "CC:" };
			for (int i = 0; i < captions.Length; i++)
			{
				captions[i].Location = new Point(8, 6 + i * 20);
				captions[i].Size = new Size(60, 18);
				captions[i].Text = captionTexts[i];
				captions[i].Font = new Font(this.Font, FontStyle.Bold);
				values[i].Location = new Point(72, 6 + i * 20);
				values[i].Size = new Size(700, 18);
				values[i].AutoEllipsis = true;
				values[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				this.headerPanel.Controls.Add(captions[i]);
				this.headerPanel.Controls.Add(values[i]);
			}
			this.bodyLabel.Name = "bodyLabel";
			this.lastModifiedLabel.Name = "lastModifiedLabel";
			this.subjectLabel.Name = "subjectLabel";
			this.toLabel.Name = "toLabel";
			this.attachmentsLabel.Name = "attachmentsLabel";
			this.attachmentList.Location = new Point(8, 108);
			this.attachmentList.Size = new Size(764, 40);
			this.attachmentList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.attachmentList.Name = "attachmentList";
			this.attachmentList.View = View.List;
			this.headerPanel.Controls.Add(this.attachmentList);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.Height = 154;
			this.previewBrowser.Dock = DockStyle.Fill;
			this.previewBrowser.Name = "previewBrowser";
			this.previewPanel.Controls.Add(this.previewBrowser);
			this.previewPanel.Dock = DockStyle.Fill;
			this.detailPanel.Controls.Add(this.previewPanel);
			this.detailPanel.Controls.Add(this.headerPanel);
			this.detailPanel.Dock = DockStyle.Fill;
			this.rightSplitter.Dock = DockStyle.Fill;
			this.rightSplitter.Orientation = Orientation.Horizontal;
			this.rightSplitter.Panel1.Controls.Add(this.MessageListView);
			this.rightSplitter.Panel2.Controls.Add(this.detailPanel);
			this.rightSplitter.Size = new Size(780, 600);
			this.rightSplitter.SplitterDistance = 250;
			this.mainSplitter.Dock = DockStyle.Fill;
			this.mainSplitter.Panel1.Controls.Add(this.leftSplitter);
			this.mainSplitter.Panel2.Controls.Add(this.rightSplitter);
			this.mainSplitter.Size = new Size(1060, 600);
			this.mainSplitter.SplitterDistance = 270;
			//
			// loadingPanel: shown over the window while messages load
			//
			this.loadingCircle.Location = new Point(10, 10);
			this.loadingCircle.Size = new Size(50, 50);
			this.loadingCircle.StylePreset = LoadingCircle.StylePresets.MacOSX;
			this.loadingLabel.Location = new Point(70, 25);
			this.loadingLabel.Size = new Size(160, 20);
			this.loadingLabel.Text = "Please Wait...";
			this.cancelButton.Location = new Point(150, 70);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.MarkExitRequested);
			this.loadingPanel.BorderStyle = BorderStyle.FixedSingle;
			this.loadingPanel.Controls.AddRange(new Control[] { this.loadingCircle, this.loadingLabel, this.cancelButton });
			this.loadingPanel.Location = new Point(420, 280);
			this.loadingPanel.Name = "loadingPanel";
			this.loadingPanel.Size = new Size(240, 104);
			this.loadingPanel.Visible = false;
			//
			// Form1
			//
			this.ClientSize = new Size(1060, 700);
			this.Controls.Add(this.loadingPanel);
			this.Controls.Add(this.mainSplitter);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = PdName;
			this.FormClosing += new FormClosingEventHandler(this.ConfirmClosing);
			this.Shown += new System.EventHandler(this.InitializeForm);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
