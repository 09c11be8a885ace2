using System;
using System.Windows.Forms;
using StringLookup = StringTable.StringLookup;

namespace RenmeLia
{
    partial class SaveData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveData));
            this.txtDestinationpath = new System.Windows.Forms.TextBox();
            this.gpbx46_1 = new System.Windows.Forms.GroupBox();
            this.rdb46_mail = new System.Windows.Forms.RadioButton();
            this.rdb46_csv = new System.Windows.Forms.RadioButton();
            this.rdb46_mhtml = new System.Windows.Forms.RadioButton();
            this.rdbeml46 = new System.Windows.Forms.RadioButton();
            this.rdb46_msg = new System.Windows.Forms.RadioButton();
            this.rdb46_emlx = new System.Windows.Forms.RadioButton();
            this.rdbDXL = new System.Windows.Forms.RadioButton();
            this.rdb46_pdf = new System.Windows.Forms.RadioButton();
            this.rdbbackus = new System.Windows.Forms.RadioButton();
            this.gpbxDestination = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblWait = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblStatus = new System.Windows.Forms.LinkLabel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panelLine = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.chkAutomatictSplit = new System.Windows.Forms.CheckBox();
            this.gpbx46_2 = new System.Windows.Forms.GroupBox();
            this.chkIsmboxrd = new System.Windows.Forms.CheckBox();
            this.CombableMainFilterValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gpbx46_3 = new System.Windows.Forms.GroupBox();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.LoadingCircle46 = new MRG.Controls.UI.LoadingCircle();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDateVaryEnable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpmax = new System.Windows.Forms.DateTimePicker();
            this.dtpmin = new System.Windows.Forms.DateTimePicker();
            this.objListFolderType = new BrightIdeasSoftware.FastObjectListView();
            this.objColExportType = new BrightIdeasSoftware.OLVColumn();
            this.objColExportTypeDescription = new BrightIdeasSoftware.OLVColumn();
            this.header = new System.Windows.Forms.Panel();
            this.picwww = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gpbx46_1.SuspendLayout();
            this.gpbxDestination.SuspendLayout();
            this.gpbx46_2.SuspendLayout();
            this.gpbx46_3.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objListFolderType)).BeginInit();
            this.header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picwww)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDestinationpath
            // 
            this.txtDestinationpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationpath.Enabled = false;
            this.txtDestinationpath.Location = new System.Drawing.Point(11, 17);
            this.txtDestinationpath.Name = StringLookup.kR2cFJps1S(35640);
            this.txtDestinationpath.Size = new System.Drawing.Size(383, 20);
            this.txtDestinationpath.TabIndex = 5;
            // 
            // gpbx46_1
            // 
            this.gpbx46_1.Controls.Add(this.rdb46_mail);
            this.gpbx46_1.Controls.Add(this.rdb46_csv);
            this.gpbx46_1.Controls.Add(this.rdb46_mhtml);
            this.gpbx46_1.Controls.Add(this.rdbeml46);
            this.gpbx46_1.Controls.Add(this.rdb46_msg);
            this.gpbx46_1.Controls.Add(this.rdb46_emlx);
            this.gpbx46_1.Controls.Add(this.rdbDXL);
            this.gpbx46_1.Controls.Add(this.rdb46_pdf);
            this.gpbx46_1.Controls.Add(this.rdbbackus);
            this.gpbx46_1.Location = new System.Drawing.Point(367, 79);
            this.gpbx46_1.Name = StringLookup.kR2cFJps1S(22040);
            this.gpbx46_1.Size = new System.Drawing.Size(51, 10);
            this.gpbx46_1.TabIndex = 7;
            this.gpbx46_1.TabStop = false;
            this.gpbx46_1.Visible = false;
            this.gpbx46_1.Enter += new System.EventHandler(this.gpbx46_1_Enter);
            // 
            // rdb46_mail
            // 
            this.rdb46_mail.AutoSize = true;
            this.rdb46_mail.Location = new System.Drawing.Point(373, 50);
            this.rdb46_mail.Name = StringLookup.kR2cFJps1S(44870);
            this.rdb46_mail.Size = new System.Drawing.Size(86, 17);
            this.rdb46_mail.TabIndex = 9;
            this.rdb46_mail.TabStop = true;
            this.rdb46_mail.Text = StringLookup.kR2cFJps1S(44898);
            this.rdb46_mail.UseVisualStyleBackColor = true;
            this.rdb46_mail.CheckedChanged += new System.EventHandler(this.rdb46_mail_CheckedChanged);
            // 
            // rdb46_csv
            // 
            this.rdb46_csv.AutoSize = true;
            this.rdb46_csv.Location = new System.Drawing.Point(186, 81);
            this.rdb46_csv.Name = StringLookup.kR2cFJps1S(44924);
            this.rdb46_csv.Size = new System.Drawing.Size(86, 17);
            this.rdb46_csv.TabIndex = 8;
            this.rdb46_csv.TabStop = true;
            this.rdb46_csv.Text = StringLookup.kR2cFJps1S(44952);
            this.rdb46_csv.UseVisualStyleBackColor = true;
            this.rdb46_csv.CheckedChanged += new System.EventHandler(this.rdb46_csv_CheckedChanged);
            // 
            // rdb46_mhtml
            // 
            this.rdb46_mhtml.AutoSize = true;
            this.rdb46_mhtml.Location = new System.Drawing.Point(11, 82);
            this.rdb46_mhtml.Name = StringLookup.kR2cFJps1S(44980);
            this.rdb46_mhtml.Size = new System.Drawing.Size(93, 17);
            this.rdb46_mhtml.TabIndex = 7;
            this.rdb46_mhtml.TabStop = true;
            this.rdb46_mhtml.Text = StringLookup.kR2cFJps1S(45008);
            this.rdb46_mhtml.UseVisualStyleBackColor = true;
            this.rdb46_mhtml.CheckedChanged += new System.EventHandler(this.rdb46_mhtml_CheckedChanged);
            // 
            // rdbeml46
            // 
            this.rdbeml46.AutoSize = true;
            this.rdbeml46.Location = new System.Drawing.Point(373, 81);
            this.rdbeml46.Name = StringLookup.kR2cFJps1S(45038);
            this.rdbeml46.Size = new System.Drawing.Size(96, 17);
            this.rdbeml46.TabIndex = 6;
            this.rdbeml46.TabStop = true;
            this.rdbeml46.Text = StringLookup.kR2cFJps1S(45066);
            this.rdbeml46.UseVisualStyleBackColor = true;
            this.rdbeml46.CheckedChanged += new System.EventHandler(this.rdbeml46_CheckedChanged);
            // 
            // rdb46_msg
            // 
            this.rdb46_msg.AutoSize = true;
            this.rdb46_msg.Location = new System.Drawing.Point(373, 22);
            this.rdb46_msg.Name = StringLookup.kR2cFJps1S(45094);
            this.rdb46_msg.Size = new System.Drawing.Size(94, 17);
            this.rdb46_msg.TabIndex = 5;
            this.rdb46_msg.TabStop = true;
            this.rdb46_msg.Text = StringLookup.kR2cFJps1S(45122);
            this.rdb46_msg.UseVisualStyleBackColor = true;
            this.rdb46_msg.CheckedChanged += new System.EventHandler(this.rdb46_msg_CheckedChanged);
            // 
            // rdb46_emlx
            // 
            this.rdb46_emlx.AutoSize = true;
            this.rdb46_emlx.Location = new System.Drawing.Point(184, 50);
            this.rdb46_emlx.Name = StringLookup.kR2cFJps1S(45150);
            this.rdb46_emlx.Size = new System.Drawing.Size(95, 17);
            this.rdb46_emlx.TabIndex = 4;
            this.rdb46_emlx.TabStop = true;
            this.rdb46_emlx.Text = StringLookup.kR2cFJps1S(45178);
            this.rdb46_emlx.UseVisualStyleBackColor = true;
            this.rdb46_emlx.CheckedChanged += new System.EventHandler(this.rdb46_emlx_CheckedChanged);
            // 
            // rdbDXL
            // 
            this.rdbDXL.AutoSize = true;
            this.rdbDXL.Location = new System.Drawing.Point(11, 50);
            this.rdbDXL.Name = StringLookup.kR2cFJps1S(45206);
            this.rdbDXL.Size = new System.Drawing.Size(89, 17);
            this.rdbDXL.TabIndex = 3;
            this.rdbDXL.TabStop = true;
            this.rdbDXL.Text = StringLookup.kR2cFJps1S(45234);
            this.rdbDXL.UseVisualStyleBackColor = true;
            this.rdbDXL.CheckedChanged += new System.EventHandler(this.rdbDXL_CheckedChanged);
            // 
            // rdb46_pdf
            // 
            this.rdb46_pdf.AutoSize = true;
            this.rdb46_pdf.Location = new System.Drawing.Point(184, 20);
            this.rdb46_pdf.Name = StringLookup.kR2cFJps1S(45260);
            this.rdb46_pdf.Size = new System.Drawing.Size(87, 17);
            this.rdb46_pdf.TabIndex = 2;
            this.rdb46_pdf.TabStop = true;
            this.rdb46_pdf.Text = StringLookup.kR2cFJps1S(45288);
            this.rdb46_pdf.UseVisualStyleBackColor = true;
            this.rdb46_pdf.CheckedChanged += new System.EventHandler(this.rdb46_pdf_CheckedChanged);
            // 
            // rdbbackus
            // 
            this.rdbbackus.AutoSize = true;
            this.rdbbackus.Checked = true;
            this.rdbbackus.Location = new System.Drawing.Point(10, 19);
            this.rdbbackus.Name = StringLookup.kR2cFJps1S(45314);
            this.rdbbackus.Size = new System.Drawing.Size(86, 17);
            this.rdbbackus.TabIndex = 1;
            this.rdbbackus.TabStop = true;
            this.rdbbackus.Text = StringLookup.kR2cFJps1S(45342);
            this.rdbbackus.UseVisualStyleBackColor = true;
            this.rdbbackus.CheckedChanged += new System.EventHandler(this.rdbbackus_CheckedChanged);
            // 
            // gpbxDestination
            // 
            this.gpbxDestination.Controls.Add(this.btnBrowse);
            this.gpbxDestination.Controls.Add(this.txtDestinationpath);
            this.gpbxDestination.Location = new System.Drawing.Point(211, 98);
            this.gpbxDestination.Name = StringLookup.kR2cFJps1S(23514);
            this.gpbxDestination.Size = new System.Drawing.Size(481, 52);
            this.gpbxDestination.TabIndex = 12;
            this.gpbxDestination.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(400, 16);
            this.btnBrowse.Name = StringLookup.kR2cFJps1S(838);
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = StringLookup.kR2cFJps1S(528);
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel4.Location = new System.Drawing.Point(211, 79);
            this.linkLabel4.Name = StringLookup.kR2cFJps1S(45368);
            this.linkLabel4.Size = new System.Drawing.Size(119, 13);
            this.linkLabel4.TabIndex = 13;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = StringLookup.kR2cFJps1S(45392);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font(StringLookup.kR2cFJps1S(0), 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(255, 564);
            this.btnOK.Name = StringLookup.kR2cFJps1S(910);
            this.btnOK.Size = new System.Drawing.Size(120, 32);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = StringLookup.kR2cFJps1S(42676);
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font(StringLookup.kR2cFJps1S(0), 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(381, 564);
            this.btnCancel.Name = StringLookup.kR2cFJps1S(12526);
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = StringLookup.kR2cFJps1S(23794);
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(211, 533);
            this.ProgressBar1.Name = StringLookup.kR2cFJps1S(23882);
            this.ProgressBar1.Size = new System.Drawing.Size(484, 9);
            this.ProgressBar1.TabIndex = 17;
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Font = new System.Drawing.Font(StringLookup.kR2cFJps1S(0), 9.25F);
            this.lblWait.Location = new System.Drawing.Point(7, 51);
            this.lblWait.Name = StringLookup.kR2cFJps1S(45442);
            this.lblWait.Size = new System.Drawing.Size(128, 16);
            this.lblWait.TabIndex = 18;
            this.lblWait.Text = StringLookup.kR2cFJps1S(39372);
            this.lblWait.Click += new System.EventHandler(this.lblWait_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font(StringLookup.kR2cFJps1S(0), 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblStatus.Location = new System.Drawing.Point(7, 22);
            this.lblStatus.Name = StringLookup.kR2cFJps1S(27188);
            this.lblStatus.Size = new System.Drawing.Size(128, 16);
            this.lblStatus.TabIndex = 19;
            this.lblStatus.TabStop = true;
            this.lblStatus.Text = StringLookup.kR2cFJps1S(39372);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(3, 73);
            this.treeView1.Name = StringLookup.kR2cFJps1S(23110);
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(198, 527);
            this.treeView1.TabIndex = 20;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringLookup.kR2cFJps1S(23132))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringLookup.kR2cFJps1S(23422));
            this.imageList1.Images.SetKeyName(1, StringLookup.kR2cFJps1S(23200));
            this.imageList1.Images.SetKeyName(2, StringLookup.kR2cFJps1S(23228));
            this.imageList1.Images.SetKeyName(3, StringLookup.kR2cFJps1S(23256));
            this.imageList1.Images.SetKeyName(4, StringLookup.kR2cFJps1S(23282));
            this.imageList1.Images.SetKeyName(5, StringLookup.kR2cFJps1S(23304));
            this.imageList1.Images.SetKeyName(6, StringLookup.kR2cFJps1S(23326));
            this.imageList1.Images.SetKeyName(7, StringLookup.kR2cFJps1S(23352));
            this.imageList1.Images.SetKeyName(8, StringLookup.kR2cFJps1S(23380));
            this.imageList1.Images.SetKeyName(9, StringLookup.kR2cFJps1S(23402));
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 605);
            this.statusStrip1.Name = StringLookup.kR2cFJps1S(45462);
            this.statusStrip1.Size = new System.Drawing.Size(701, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = StringLookup.kR2cFJps1S(45462);
            // 
            // panelLine
            // 
            this.panelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelLine.Location = new System.Drawing.Point(204, 73);
            this.panelLine.Name = StringLookup.kR2cFJps1S(1168);
            this.panelLine.Size = new System.Drawing.Size(1, 529);
            this.panelLine.TabIndex = 22;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(211, 157);
            this.linkLabel1.Name = StringLookup.kR2cFJps1S(26856);
            this.linkLabel1.Size = new System.Drawing.Size(82, 13);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = StringLookup.kR2cFJps1S(45490);
            // 
            // chkAutomatictSplit
            // 
            this.chkAutomatictSplit.AutoSize = true;
            this.chkAutomatictSplit.Location = new System.Drawing.Point(6, 0);
            this.chkAutomatictSplit.Name = StringLookup.kR2cFJps1S(45526);
            this.chkAutomatictSplit.Size = new System.Drawing.Size(70, 17);
            this.chkAutomatictSplit.TabIndex = 24;
            this.chkAutomatictSplit.Text = StringLookup.kR2cFJps1S(45540);
            this.chkAutomatictSplit.UseVisualStyleBackColor = true;
            // 
            // gpbx46_2
            // 
            this.gpbx46_2.Controls.Add(this.CombableMainFilterValue);
            this.gpbx46_2.Controls.Add(this.label2);
            this.gpbx46_2.Controls.Add(this.chkAutomatictSplit);
            this.gpbx46_2.Location = new System.Drawing.Point(211, 320);
            this.gpbx46_2.Name = StringLookup.kR2cFJps1S(22574);
            this.gpbx46_2.Size = new System.Drawing.Size(237, 55);
            this.gpbx46_2.TabIndex = 27;
            this.gpbx46_2.TabStop = false;
            // 
            // chkIsmboxrd
            // 
            this.chkIsmboxrd.AutoSize = true;
            this.chkIsmboxrd.Enabled = false;
            this.chkIsmboxrd.Location = new System.Drawing.Point(482, 343);
            this.chkIsmboxrd.Name = StringLookup.kR2cFJps1S(45562);
            this.chkIsmboxrd.Size = new System.Drawing.Size(182, 17);
            this.chkIsmboxrd.TabIndex = 4;
            this.chkIsmboxrd.Text = StringLookup.kR2cFJps1S(45584);
            this.chkIsmboxrd.UseVisualStyleBackColor = true;
            // 
            // CombableMainFilterValue
            // 
            this.CombableMainFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombableMainFilterValue.FormattingEnabled = true;
            this.CombableMainFilterValue.Items.AddRange(new object[] {
            StringLookup.kR2cFJps1S(42900),
            StringLookup.kR2cFJps1S(42916),
            StringLookup.kR2cFJps1S(42932),
            StringLookup.kR2cFJps1S(42948),
            StringLookup.kR2cFJps1S(42960),
            StringLookup.kR2cFJps1S(42972),
            StringLookup.kR2cFJps1S(42984),
            StringLookup.kR2cFJps1S(42996),
            StringLookup.kR2cFJps1S(43008),
            StringLookup.kR2cFJps1S(43020),
            StringLookup.kR2cFJps1S(43032),
            StringLookup.kR2cFJps1S(43044),
            StringLookup.kR2cFJps1S(43056),
            StringLookup.kR2cFJps1S(43070)});
            this.CombableMainFilterValue.Location = new System.Drawing.Point(138, 23);
            this.CombableMainFilterValue.Name = StringLookup.kR2cFJps1S(45652);
            this.CombableMainFilterValue.Size = new System.Drawing.Size(60, 21);
            this.CombableMainFilterValue.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 27);
            this.label2.Name = StringLookup.kR2cFJps1S(650);
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = StringLookup.kR2cFJps1S(45680);
            // 
            // gpbx46_3
            // 
            this.gpbx46_3.Controls.Add(this.lblStatus);
            this.gpbx46_3.Controls.Add(this.lblWait);
            this.gpbx46_3.Location = new System.Drawing.Point(212, 445);
            this.gpbx46_3.Name = StringLookup.kR2cFJps1S(22742);
            this.gpbx46_3.Size = new System.Drawing.Size(484, 83);
            this.gpbx46_3.TabIndex = 29;
            this.gpbx46_3.TabStop = false;
            this.gpbx46_3.Text = StringLookup.kR2cFJps1S(45714);
            // 
            // panelProgress
            // 
            this.panelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.LoadingCircle46);
            this.panelProgress.Controls.Add(this.label1);
            this.panelProgress.Location = new System.Drawing.Point(482, 565);
            this.panelProgress.Name = StringLookup.kR2cFJps1S(23616);
            this.panelProgress.Size = new System.Drawing.Size(214, 31);
            this.panelProgress.TabIndex = 20;
            this.panelProgress.Visible = false;
            // 
            // LoadingCircle46
            // 
            this.LoadingCircle46.Active = false;
            this.LoadingCircle46.BackColor = System.Drawing.Color.Transparent;
            this.LoadingCircle46.Color = System.Drawing.Color.DarkGray;
            this.LoadingCircle46.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LoadingCircle46.InnerCircleRadius = 5;
            this.LoadingCircle46.Location = new System.Drawing.Point(0, 3);
            this.LoadingCircle46.Name = StringLookup.kR2cFJps1S(23648);
            this.LoadingCircle46.NumberSpoke = 12;
            this.LoadingCircle46.OuterCircleRadius = 11;
            this.LoadingCircle46.RotationSpeed = 80;
            this.LoadingCircle46.Size = new System.Drawing.Size(37, 24);
            this.LoadingCircle46.SpokeThickness = 2;
            this.LoadingCircle46.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.LoadingCircle46.TabIndex = 15;
            this.LoadingCircle46.Text = StringLookup.kR2cFJps1S(23648);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 8);
            this.label1.Name = StringLookup.kR2cFJps1S(23678);
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = StringLookup.kR2cFJps1S(23708);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDateVaryEnable);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpmax);
            this.groupBox1.Controls.Add(this.dtpmin);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(210, 381);
            this.groupBox1.Name = StringLookup.kR2cFJps1S(23024);
            this.groupBox1.Size = new System.Drawing.Size(483, 60);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // chkDateVaryEnable
            // 
            this.chkDateVaryEnable.AutoSize = true;
            this.chkDateVaryEnable.Location = new System.Drawing.Point(7, 0);
            this.chkDateVaryEnable.Name = StringLookup.kR2cFJps1S(1252);
            this.chkDateVaryEnable.Size = new System.Drawing.Size(108, 17);
            this.chkDateVaryEnable.TabIndex = 4;
            this.chkDateVaryEnable.Text = StringLookup.kR2cFJps1S(22764);
            this.chkDateVaryEnable.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(238, 29);
            this.label3.Name = StringLookup.kR2cFJps1S(22802);
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = StringLookup.kR2cFJps1S(22818);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 29);
            this.label4.Name = StringLookup.kR2cFJps1S(22322);
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = StringLookup.kR2cFJps1S(22854);
            // 
            // dtpmax
            // 
            this.dtpmax.Location = new System.Drawing.Point(292, 26);
            this.dtpmax.Name = StringLookup.kR2cFJps1S(22878);
            this.dtpmax.Size = new System.Drawing.Size(185, 20);
            this.dtpmax.TabIndex = 1;
            // 
            // dtpmin
            // 
            this.dtpmin.Location = new System.Drawing.Point(55, 26);
            this.dtpmin.Name = StringLookup.kR2cFJps1S(22912);
            this.dtpmin.Size = new System.Drawing.Size(183, 20);
            this.dtpmin.TabIndex = 0;
            // 
            // objListFolderType
            // 
            this.objListFolderType.AllColumns.Add(this.objColExportType);
            this.objListFolderType.AllColumns.Add(this.objColExportTypeDescription);
            this.objListFolderType.AllowColumnReorder = true;
            this.objListFolderType.AllowDrop = true;
            this.objListFolderType.CellEditUseWholeCell = false;
            this.objListFolderType.CheckBoxes = true;
            this.objListFolderType.CheckedAspectName = StringLookup.kR2cFJps1S(45744);
            this.objListFolderType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.objColExportType,
            this.objColExportTypeDescription});
            this.objListFolderType.Cursor = System.Windows.Forms.Cursors.Default;
            this.objListFolderType.FullRowSelect = true;
            this.objListFolderType.GridLines = true;
            this.objListFolderType.HeaderUsesThemes = true;
            this.objListFolderType.HeaderWordWrap = true;
            this.objListFolderType.HideSelection = false;
            this.objListFolderType.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.objListFolderType.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.objListFolderType.IncludeColumnHeadersInCopy = true;
            this.objListFolderType.Location = new System.Drawing.Point(212, 176);
            this.objListFolderType.Name = StringLookup.kR2cFJps1S(954);
            this.objListFolderType.ShowGroups = false;
            this.objListFolderType.ShowImagesOnSubItems = true;
            this.objListFolderType.Size = new System.Drawing.Size(481, 137);
            this.objListFolderType.TabIndex = 31;
            this.objListFolderType.UseCompatibleStateImageBehavior = false;
            this.objListFolderType.UseSubItemCheckBoxes = true;
            this.objListFolderType.View = System.Windows.Forms.View.Details;
            this.objListFolderType.VirtualMode = true;
            this.objListFolderType.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ObjListView_ItemChecked);
            this.objListFolderType.SelectedIndexChanged += new System.EventHandler(this.ObjListView_SelectedIndexChanged);
            // 
            // objColExportType
            // 
            this.objColExportType.AspectName = StringLookup.kR2cFJps1S(45770);
            this.objColExportType.ButtonMaxWidth = 222;
            this.objColExportType.Groupable = false;
            this.objColExportType.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.objColExportType.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.objColExportType.Text = StringLookup.kR2cFJps1S(45798);
            this.objColExportType.Width = 100;
            // 
            // objColExportTypeDescription
            // 
            this.objColExportTypeDescription.AspectName = StringLookup.kR2cFJps1S(45828);
            this.objColExportTypeDescription.FillsFreeSpace = true;
            this.objColExportTypeDescription.Text = StringLookup.kR2cFJps1S(45852);
            this.objColExportTypeDescription.Width = 160;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.header.Controls.Add(this.picwww);
            this.header.Controls.Add(this.pictureBox1);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = StringLookup.kR2cFJps1S(1072);
            this.header.Size = new System.Drawing.Size(701, 72);
            this.header.TabIndex = 32;
            // 
            // picwww
            // 
            this.picwww.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.kR2cFJps1S(45878))));
            this.picwww.Location = new System.Drawing.Point(423, 9);
            this.picwww.Name = StringLookup.kR2cFJps1S(45916);
            this.picwww.Size = new System.Drawing.Size(272, 53);
            this.picwww.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picwww.TabIndex = 1;
            this.picwww.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.kR2cFJps1S(12614))));
            this.pictureBox1.Location = new System.Drawing.Point(8, 2);
            this.pictureBox1.Name = StringLookup.kR2cFJps1S(12652);
            this.pictureBox1.Size = new System.Drawing.Size(204, 67);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SaveData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(701, 627);
            this.Controls.Add(this.chkIsmboxrd);
            this.Controls.Add(this.header);
            this.Controls.Add(this.objListFolderType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.gpbx46_3);
            this.Controls.Add(this.gpbx46_2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.gpbxDestination);
            this.Controls.Add(this.gpbx46_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.kR2cFJps1S(1354))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringLookup.kR2cFJps1S(45942);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringLookup.kR2cFJps1S(45962);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImport_FormClosing);
            this.Load += new System.EventHandler(this.SaveData_Load);
            this.gpbx46_1.ResumeLayout(false);
            this.gpbx46_1.PerformLayout();
            this.gpbxDestination.ResumeLayout(false);
            this.gpbxDestination.PerformLayout();
            this.gpbx46_2.ResumeLayout(false);
            this.gpbx46_2.PerformLayout();
            this.gpbx46_3.ResumeLayout(false);
            this.gpbx46_3.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objListFolderType)).EndInit();
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picwww)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDestinationpath;
        private System.Windows.Forms.GroupBox gpbx46_1;
        private System.Windows.Forms.GroupBox gpbxDestination;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar ProgressBar1;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel lblStatus;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panelLine;
        private System.Windows.Forms.RadioButton rdbeml46;
        private System.Windows.Forms.RadioButton rdb46_msg;
        private System.Windows.Forms.RadioButton rdb46_emlx;
        private System.Windows.Forms.RadioButton rdbDXL;
        private System.Windows.Forms.RadioButton rdb46_pdf;
        private System.Windows.Forms.RadioButton rdbbackus;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.RadioButton rdb46_csv;
        private System.Windows.Forms.RadioButton rdb46_mhtml;
        private System.Windows.Forms.CheckBox chkAutomatictSplit;
        private System.Windows.Forms.GroupBox gpbx46_2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CombableMainFilterValue;
        private System.Windows.Forms.CheckBox chkIsmboxrd;
        private System.Windows.Forms.GroupBox gpbx46_3;
        private System.Windows.Forms.RadioButton rdb46_mail;
        private System.Windows.Forms.Panel panelProgress;
        private MRG.Controls.UI.LoadingCircle LoadingCircle46;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDateVaryEnable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpmax;
        private System.Windows.Forms.DateTimePicker dtpmin;
        private BrightIdeasSoftware.FastObjectListView objListFolderType;
        private BrightIdeasSoftware.OLVColumn objColExportType;
        private BrightIdeasSoftware.OLVColumn objColExportTypeDescription;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picwww;
        private System.Windows.Forms.ImageList imageList1;
    }
}
