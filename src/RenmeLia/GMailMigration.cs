/*
 * Mirrors a caller-supplied folder tree into a checkable tree, verifies IMAP credentials on a
 * worker thread, then uploads the checked Notes folders as IMAP folders and messages. The
 * credential button copies the form fields into shared fields, starts a thread that builds a new
 * ImapClient and lists folders, and pumps UI messages until blPing turns true or errorMessage is
 * set. The upload button runs LoadData on a BackgroundWorker, but only after blPing is true. For
 * each source file, LoadData loads the current database into fields and calls
 * processTestReport_BackupLotus, which creates the matching IMAP folder path for every checked
 * folder, selects it, converts each view entry to a MapiMessage and appends it through a temporary
 * .eml file. The client, blPing, errorMessage and lstTreeNodes are shared across these steps and
 * threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Domino;
using Exception = System.Exception;
using ImapClient = Aspose.Email.Clients.Imap.ImapClient;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using NotesMailConversion;

namespace RenmeLia
{
    /// <summary>
    /// Dialog that copies the checked folders of one or more Lotus Notes databases into an IMAP
    /// account. Credentials are checked first, then the upload runs on a BackgroundWorker. Editions
    /// other than "Premium" stop after 29 messages per folder.
    /// </summary>
    public class GMailMigration : Form

    {
        /// <summary>
        /// The instance that all later IMAP calls use. GetFolderListFromMDaemon sets this to null
        /// and connectMailBox replaces it, so the upload works with whatever client the last
        /// credential check left here.
        /// </summary>
        ImapClient client = new ImapClient();

        private TreeView treeView1;
        /// <summary>
        /// Source tree supplied by the caller. It must be set before the form loads, because
        /// pleseWaitForFolerlist copies its nodes into treeView2 during Load.
        /// </summary>
        public TreeView treeView
        {
            get { return treeView1; }
            set { treeView1 = value; }
        }
        private string aSoftwareAs;
        /// <summary>
        /// Compared in processTestReport_BackupLotus against the exact string "Premium" to decide
        /// whether the per-folder entry limit applies.
        /// </summary>
        public string SoftwareAs
        {
            get { return aSoftwareAs; }
            set { aSoftwareAs = value; }
        }
        private string aDestinationStoreName;
        /// <summary>
        /// Set in LoadData from each source file's FileName before that file's folders are
        /// processed.
        /// </summary>
        public string DestinationStoreName
        {
            get { return aDestinationStoreName; }
            set { aDestinationStoreName = value; }
        }
        private string aSourceOLMPath;
        public string SourceOLMPath
        {
            get { return aSourceOLMPath; }
            set { aSourceOLMPath = value; }
        }
        private List<clsFolderList> aFolderList;
        /// <summary>
        /// Reassigned in Load and again in LoadData to the current source's FolderList.
        /// processTestReport_BackupLotus iterates it, so it must hold the right source's list
        /// before that call.
        /// </summary>
        public List<clsFolderList> folderList
        {
            get { return aFolderList; }
            set { aFolderList = value; }
        }
        private List<SmtpContact> aNscnList;
        /// <summary>
        /// Handed to the converter through SetSmtpAddresses for each folder that is processed.
        /// </summary>
        public List<SmtpContact> nscnList
        {
            get { return aNscnList; }
            set { aNscnList = value; }
        }
        private SQLData asqldata;
        public SQLData sqldata
        {
            get { return asqldata; }
            set { asqldata = value; }
        }
        private string aSourceFilePath;
        /// <summary>
        /// Set in LoadData from each source file's FilePath.
        /// </summary>
        public string SourceFilePath
        {
            get { return aSourceFilePath; }
            set { aSourceFilePath = value; }
        }
        private List<sourceFileList> asourceFileListData;
        /// <summary>
        /// Iterated at load and in LoadData. LoadData does nothing when this is null. At load, a
        /// null list throws inside the try, which skips ExpandAll and the initial selection.
        /// </summary>
        public List<sourceFileList> sourceFileListData
        {
            get { return asourceFileListData; }
            set { asourceFileListData = value; }
        }
        private Product apd;
        /// <summary>
        /// Its pd_title is the caption of every message box, so it must be set before any
        /// validation or completion message is shown.
        /// </summary>
        public Product ProductInfo
        {
            get { return apd; }
            set { apd = value; }
        }
        private bool arbsMigration = true;

        private string aPlan;
        public string Plan
        {
            get { return aPlan; }
            set { aPlan = value; }
        }

        private string aTempPath;
        /// <summary>
        /// Base directory for the temporary .eml files in UploadMessage and the base path given to
        /// the converter.
        /// </summary>
        public string tempPath
        {
            get { return aTempPath; }
            set { aTempPath = value; }
        }

        /// <summary>
        /// Every node created in treeView2, in creation order. CheckSourcettb searches it by
        /// FullPath, so nodes missing from this list are never uploaded.
        /// </summary>
        List<TreeNode> lstTreeNodes = new List<TreeNode>();

        /// <summary>
        /// Written by the worker threads and read by the UI polling loop and the completion
        /// message. A non-empty value ends the credential wait loop, and during an upload it holds
        /// the last recorded failure.
        /// </summary>
        private string errorMessage = "";
        /// <summary>
        /// Host, credentials, port and scheme defaults are overwritten by
        /// connectImapServerAndTestConnection before the worker thread reads them.
        /// </summary>
        private string hostName = "imap.gmail.com";
        private string userName = "";
        private string passWord = "";
        private string emailAddress = "";
        private string portNo = "993";
        private string queryData = "";
        private string scheme = "SSL";
        /// <summary>
        /// Replaced with the server's own spelling of a folder whose lower-cased name is "inbox",
        /// if the listing has one.
        /// </summary>
        private string inboxName = "INBOX";
        /// <summary>
        /// Folder listing from the last successful credential check. CreateFolder falls back to its
        /// entry named exactly "INBOX".
        /// </summary>
        private ImapFolderInfoCollection listGmail;
        /// <summary>
        /// Current upload target. When null, ImportMessage drops messages, so a failed SelectFolder
        /// leaves that folder's converted messages unsent.
        /// </summary>
        private ImapFolderInfo gmailMailFolder;
        private NotesItemConverter notesItemConverter;
        /// <summary>
        /// Source file whose database and exporter the converter uses. LoadData sets it before each
        /// call to processTestReport_BackupLotus.
        /// </summary>
        private sourceFileList Source_lotusTableData;
        /// <summary>
        /// Private and never assigned in this class, so SetNormalizeAddresses always receives
        /// false.
        /// </summary>
        private bool chkLotusContact;

        public GMailMigration()
        {
            InitializeComponent();
        }

        private void GMailMigration_Load(object sender, EventArgs e)
        {
            try
            {

                // Copies treeView, which holds every source file's root, into treeView2 once and
                // records every node in lstTreeNodes.
                pleseWaitForFolerlist("Please wait for Domino Message..");
                // Points each source's ExportMessageFolderList at its own FolderList. When the
                // loop ends, folderList holds the last source's list.
                foreach (var lstsoc in sourceFileListData)
                {
                    folderList = lstsoc.FolderList;
                    lstsoc.ExportMessageFolderList = folderList;
                }
                treeView2.ExpandAll();
                // Nodes[0] throws when treeView2 is empty; the empty catch absorbs it.
                treeView2.SelectedNode = treeView2.Nodes[0];
            }
            catch
            {

            }

            // Runs outside the try, so the connection type is preselected even when the tree copy
            // fails. "SSL" is the first combo item, so j is 0; FindString would return -1 and
            // clear the selection if the item were absent.
            int j = cmbSchemeHI.FindString("SSL");
            cmbSchemeHI.SelectedIndex = j;
           
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Maps a folder name to an imageList1 index. Tests run top to bottom and the first match
        /// wins, with 10 as the fallback. Both callers pass the node text twice, so the substring
        /// tests also apply to that text. For example, "Sent Drafts" gives 2 because the Sent test
        /// comes before the Drafts test, and "My Drafts" gives 6.
        /// </summary>
        int getImage(string str, string fullName)
        {
            // A null fullName becomes empty so the Contains calls below cannot throw.
            if (fullName == null) fullName = "";
            {
                int i = 0;
                if (str == this.ProductName) i = 0;
                else if (str == "Inbox" || str == "Inbox") i = 3;
                else if (str == "Contacts" || str == "contacts") i = 10;
                else if (str == "Calendar") i = 9;
                else if (str == "Journal") i = 7;
                else if (str == "Archive") i = 5;
                else if (str == "Mydatabase") i = 10;
                else if (str == "Notes") i = 4;
                else if (str == "Sent" || fullName.Contains("Sent") || fullName.Contains("Sent Messages")) i = 2;
                else if (str == "Outbox" || fullName.Contains("Outbox") || fullName.Contains("Outbox")) i = 1;
                else if (str == "Deleted Items" || fullName.Contains("Trash") || fullName.Contains("Trash")) i = 8;
                else if (str == "Drafts" || fullName.Contains("Drafts") || fullName.Contains("Draft")) i = 6;
                else if (str == "SendbyNotes") i = 10;
                else if (str == "Junk Mails" || str == "Junk" || str == "Bulk Mail" || fullName.Contains("Junk") || fullName.Contains("Bulk Mail")) i = 9;
                else i = 10;
                return i;
            }
        }

        /// <summary>
        /// Depth-first copy of source's children under dest, keeping text and adding an icon, and
        /// recording each new node in lstTreeNodes. A failure on one child is swallowed, so its
        /// siblings are still copied, but that child's subtree is lost. Checked state is not
        /// copied.
        /// </summary>
        private void addNode(TreeNode source, TreeNode dest)
        {
            try
            {
                if (source != null)
                {
                    int itemscount = source.Nodes.Count;
                    int nImg = 0;
                    TreeNode tn = null;

                    if (itemscount > 0)
                    {
                        foreach (TreeNode item in source.Nodes)
                        {
                            try
                            {
                                if (item != null)
                                {
                                    nImg = getImage(item.Text, item.Text);
                                    tn = dest.Nodes.Add(item.Text, item.Text, nImg, nImg);
                                    lstTreeNodes.Add(tn);
                                    // Recursing after the child is added means each subtree is
                                    // built under its own new node, so paths in treeView2 match
                                    // those of the source tree.
                                    addNode(item, tn);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies every root of treeView into treeView2 together with its subtree. The values
        /// argument is not read.
        /// </summary>
        private void pleseWaitForFolerlist(string values = "")
        {
            try
            {
                int itemscount = treeView.Nodes.Count;
                int nImg = 0;
                TreeNode tn = null;
                if (itemscount > 0)
                {
                    foreach (TreeNode item in treeView.Nodes)
                    {
                        try
                        {
                            if (item != null)
                            {
                                nImg = getImage(item.Text, item.Text);
                                tn = treeView2.Nodes.Add(item.Text, item.Text, nImg, nImg);
                                lstTreeNodes.Add(tn);
                                addNode(item, tn);
                                // Set only after addNode has built the subtree, so the AfterCheck
                                // handler checks every copied descendant. Reversing the two steps
                                // would leave the children unchecked.
                                tn.Checked = true;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Validates the fields in order and stops at the first problem, focusing the offending
        /// control. The username must parse as a bare email address (see IsValidEmail). On success,
        /// the credential group is disabled so the checked values cannot change before an upload.
        /// </summary>
        private void btnMigAccN_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                MessageBox.Show("Please enter username.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUserName.Focus();
                return;

            }
            else if (string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show("Please enter username password.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }
            else if (!IsValidEmail(txtUserName.Text))
            {
                MessageBox.Show("Please enter valid username.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUserName.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(cmbSchemeHI.Text))
            {
                MessageBox.Show("Please select connection type.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbSchemeHI.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtPortNumberHI.Text))
            {
                MessageBox.Show("Please select connection type.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbSchemeHI.Focus();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            lblDestAdded.Visible = true;
            lblDestAdded.Text = "Checking credentials please wait...";
            // Blocks this handler, while still pumping messages, until the background check
            // reports success or an error. blPing is read only after that.
            connectImapServerAndTestConnection(txtUserName.Text, txtPassword.Text, cmbSchemeHI.Text, txtHostNameHI.Text, txtPortNumberHI.Text);
            this.Cursor = Cursors.Default;
            if (blPing)
            {
                lblDestAdded.Text = "Credential added successfully";
                gbDestinationHI.Enabled = false;
            }
            else
            {
                lblDestAdded.Text = "Invalid credentials found";
                MessageBox.Show("Unable to connect with the given credentials. Kindly Check.." + errorMessage + ".", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        /// <summary>
        /// Stores the arguments in fields for the worker thread to read, which is why they are set
        /// before the thread starts.
        /// </summary>
        private void connectImapServerAndTestConnection(string username, string password, string scheme, string hostname, string portnumber)
        {
            userName = username;
            passWord = password;
            this.scheme = scheme;
            hostName = hostname;
            portNo = portnumber;
            // Both flags are reset so a result left over from an earlier check cannot end the wait
            // loop early.
            blPing = false;

            errorMessage = "";
            Thread threadForLoadingGetFolderListFromMDaemon = new Thread(GetFolderListFromMDaemon);
            threadForLoadingGetFolderListFromMDaemon.Start();
            // Ends when the worker sets blPing or errorMessage. The worker sets errorMessage
            // inside Invoke delegates, and those run only while this thread pumps messages in
            // DoEvents, so without DoEvents the worker would block and the loop would never see
            // the error.
            while (!blPing)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Entry point of the credential thread. It clears the old client before connectMailBox
        /// builds a new one and stores the outcome in blPing.
        /// </summary>
        private void GetFolderListFromMDaemon()
        {
            try
            {
                client = null;
                blPing = connectMailBox(userName, passWord, hostName, scheme, portNo);
            }
            catch
            {

            }
        }

        /// <summary>
        /// True once a folder listing succeeded with the current settings. The upload button
        /// refuses to start while it is false.
        /// </summary>
        private bool blPing = false;

        /// <summary>
        /// Builds a fresh client and maps the scheme text to SecurityOptions: "SSL" and any unknown
        /// text give Auto, "None" gives None, "StartTLS" gives SSLExplicit, and both "SSL from
        /// beginning" and "TLS 1.2" give SSLImplicit. A non-numeric port makes int.Parse throw,
        /// which lands in the outer catch. Returns the final blPing.
        /// </summary>
        private bool connectMailBox(string username, string password, string hostname, string scheme, string portnumber)
        {
            blPing = false;
            try
            {
                client = new Aspose.Email.Clients.Imap.ImapClient();
                client.Host = hostname;
                client.Username = username;
                client.Password = password;
                client.Port = int.Parse(portnumber);

                if (scheme == "SSL")
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.Auto;
                }
                else if (scheme == "None")
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.None;
                }
                else if (scheme == "StartTLS")
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.SSLExplicit;
                }
                else if (scheme == "SSL from beginning")
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.SSLImplicit;
                }
                else if (scheme == "TLS 1.2")
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.SSLImplicit;
                }
                else
                {
                    client.SecurityOptions = Aspose.Email.Clients.SecurityOptions.Auto;
                }

                try
                {
                    // Called from the credential thread, where InvokeRequired is true, so label
                    // updates go through the UI thread.
                    if (btnMigAccN.InvokeRequired)
                    {
                        btnMigAccN.Invoke(new MethodInvoker(delegate
                       {
                           lblStatus.Text = "Connecting to gmail server..";
                       }));
                    }
                    else
                    {
                        lblStatus.Text = "Connecting to gmail server..";
                    }
                    // ListFolders is the only server request here, so its success is what counts
                    // as valid credentials. Its result is kept for the INBOX fallback in
                    // CreateFolder.
                    listGmail = client.ListFolders();
                    // As written, the test passes for every host name, so the inbox scan below
                    // always runs.
                    if (hostname != "imap.gmail.com" || hostname != "imap.gmail.com.com")
                    {
                        if (listGmail.Count > 0)
                        {
                            foreach (Aspose.Email.Clients.Imap.ImapFolderInfo folderInfo in listGmail)
                            {
                                // Case-insensitive match. If several folders match, the last one
                                // wins.
                                if (folderInfo.Name.ToLower() == "inbox")
                                {
                                    inboxName = folderInfo.Name;

                                }
                            }
                        }
                    }

                    if (btnMigAccN.InvokeRequired)
                    {
                        btnMigAccN.Invoke(new MethodInvoker(delegate
                    {
                        lblStatus.Text = "Connected to Gmail.. Please wait folder loading..";
                    }));
                    }
                    else
                    {
                        lblStatus.Text = "Connected to Gmail.. Please wait folder loading..";
                    }
                    // Set only after the status text is posted, so the UI loop sees success after
                    // the final status.
                    blPing = true;
                }
                catch (Exception e)
                {
                    if (btnMigAccN.InvokeRequired)
                    {
                        btnMigAccN.Invoke(new MethodInvoker(delegate
                        {
                            // Assigned on the UI thread inside the delegate. The polling loop then
                            // sees it on its next pass.
                            errorMessage = e.Message;
                            lblStatus.Text = "Error : " + e.Message;
                        }));
                    }
                    else
                    {
                        errorMessage = e.Message;
                        lblStatus.Text = "Error : " + e.Message;
                    }
                    blPing = false;
                }
            }
            catch (Exception ex)
            {
                if (btnMigAccN.InvokeRequired)
                {
                    btnMigAccN.Invoke(new MethodInvoker(delegate
                    {
                        errorMessage = ex.Message;
                        lblStatus.Text = "Error : " + ex.Message;
                    }));
                }
                else
                {
                    errorMessage = ex.Message;
                    lblStatus.Text = "Error : " + ex.Message;
                }
                blPing = false;
            }

            return blPing;
        }


        private void btnCanceo_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts a new BackgroundWorker running LoadData. No completion handler is attached, so
        /// LoadData restores the controls itself.
        /// </summary>
        private void btnLoadFolderHI_Click(object sender, EventArgs e)
        {
            if (blPing)
            {
                try
                {

                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += new DoWorkEventHandler(LoadData);
                    bgw.RunWorkerAsync();
                }
                catch (Exception ex)
                {

                }

            }
            else
            {
                MessageBox.Show("Please verify gmail credential.", ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the checked state of the first node in lstTreeNodes whose FullPath equals
        /// fullName exactly (case-sensitive). Returns false when no node matches, so such a folder
        /// is skipped.
        /// </summary>
        bool CheckSourcettb(string fullName)
        {
            bool retvalue = false;
            foreach (TreeNode tn in lstTreeNodes)
            {
                if (tn.FullPath == fullName)
                {
                    if (tn.Checked)
                    {
                        retvalue = true;
                        break;
                    }
                    else
                    {
                        retvalue = false;
                        break;
                    }
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Failures while building or saving the .eml land in the outer catch and are not recorded
        /// in errorMessage. Only a failed append is recorded.
        /// </summary>
        private void UploadMessage(MapiMessage msg)
        {
            try
            {
                // Each message goes to its own temporary .eml file under tempPath\migration, named
                // from GetFormNumber.
                string filepath = Path.Combine(tempPath, "migration", GetFormNumber() + ".eml");
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                msg.Save(filepath, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlFormat));
                try
                {
                    // Appends to whatever folder is currently selected, so
                    // processTestReport_BackupLotus must call SelectFolder before any upload. The
                    // temp file is deleted either way; a failed append is kept in errorMessage
                    // for the end of the upload.
                    client.AppendMessage(client.CurrentFolder.Name, filepath);
                    File.Delete(filepath);
                }
                catch (Exception ex)
                {
                    File.Delete(filepath);
                    errorMessage = ex.Message;
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// XORs the four 32-bit words of a new GUID and formats the result as ten zero-padded
        /// digits. uint.MaxValue (4294967295) has ten digits, so the name is always ten characters;
        /// a value of 42 gives "0000000042".
        /// </summary>
        public string GetFormNumber()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint intSeed = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4) ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return intSeed.ToString("0000000000");
        }

        /// <summary>
        /// Uploads only while a target folder is set. Both message-class branches call
        /// UploadMessage the same way.
        /// </summary>
        private void ImportMessage(string messageClass, MapiMessage message)
        {
            try
            {
                if (gmailMailFolder != null)
                {
                    try
                    {
                        if (messageClass == "IPM.Task" || messageClass == "IPM.Appointment")
                        {
                            UploadMessage(message);
                        }
                        else
                        {
                            UploadMessage(message);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Creates each prefix of the path in turn, so "A\B\C" checks or creates "A", then "A/B",
        /// then "A/B/C". A failure on one prefix is ignored and the next is still tried.
        /// </summary>
        private void CreateFolderTree(string destination)
        {
            // Splits on '\' and '/' and rejoins with Gmail's '/'. Empty segments, such as those
            // from leading or doubled separators, are skipped.
            string[] subFolders = destination.Split(new char[] { '\\', '/' });
            string str = "";
            foreach (string subFolder in subFolders)
            {
                if (!string.IsNullOrEmpty(subFolder))
                {
                    str = str + subFolder;

                    try
                    {
                        if (!client.ExistFolder(str))
                        {
                            client.CreateFolder(str);
                        }
                    }
                    catch
                    {

                    }
                    // The '/' is added only after a non-empty segment, so the built path never
                    // contains doubled separators.
                    str = str + "/";
                }
            }

        }


        /// <summary>
        /// Returns null when val is empty or when any step below throws. folderName is not read.
        /// </summary>
        private ImapFolderInfo CreateFolderPP(string val, string folderName)
        {
            try
            {
                ImapFolderInfo folderInfo = null;
                string strFINNN = "";
                if (!string.IsNullOrEmpty(val))
                {
                    try
                    {
                        // Both '\' and '/' count as separators, and the path is rebuilt with Gmail's
                        // '/'. For example, "A\B" creates "A" and then "A/B". Each segment's create is
                        // attempted separately, so one failing segment does not stop the ones
                        // after it.
                        foreach (var split in val.Split(new string[] { @"\", @"/" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(split))
                                {
                                    strFINNN = strFINNN + split;

                                    if (!client.ExistFolder(strFINNN))
                                    {
                                        client.CreateFolder(strFINNN);

                                    }
                                    strFINNN = strFINNN + "/";
                                }
                            }
                            catch
                            {

                            }

                        }
                    }
                    catch
                    {

                    }

                    // Drops the trailing '/' added after the last segment. If every segment was
                    // empty, strFINNN is empty, Substring throws, and the outer catch returns
                    // null.
                    val = strFINNN.Substring(0, strFINNN.Length - 1);
                    // Final existence check on the full path. If it is still missing, it is
                    // created again, and its info is read back for SelectFolder.
                    if (client.ExistFolder(val))
                    {
                        folderInfo = client.GetFolderInfo(val);
                    }
                    else
                    {
                        client.CreateFolder(val);
                        folderInfo = client.GetFolderInfo(val);
                    }
                }
                return folderInfo;
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Falls back to the listed folder named exactly "INBOX" when CreateFolderPP yields null or
        /// throws. If no such folder was listed, null is returned and the later SelectFolder fails.
        /// </summary>
        private ImapFolderInfo CreateFolder(string destination, string folderName)
        {
            ImapFolderInfo folderInfo = null;
            try
            {
                folderInfo = CreateFolderPP(destination, folderName);
                if (folderInfo == null)
                {
                    if (listGmail != null)
                    {
                        foreach (Aspose.Email.Clients.Imap.ImapFolderInfo fldrInfo in listGmail)
                        {
                            if (fldrInfo.Name == "INBOX")
                            {
                                folderInfo = fldrInfo;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                if (listGmail != null)
                {
                    foreach (Aspose.Email.Clients.Imap.ImapFolderInfo fldrInfo in listGmail)
                    {
                        if (fldrInfo.Name == "INBOX")
                        {
                            folderInfo = fldrInfo;
                            break;
                        }
                    }
                }
            }


            return folderInfo;
        }


        bool IsValidEmail(string email)
        {
            {
                try
                {
                    var addr = new System.Net.Mail.MailAddress(email);
                    return addr.Address == email;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Both bounds are exclusive: a testDate equal to minDate or maxDate returns false.
        /// </summary>
        private bool ValidateDate(DateTime testDate, DateTime minDate, DateTime maxDate)
        {

            return minDate < testDate && testDate < maxDate;
        }


        /// <summary>
        /// Deletes the files in folderPath, then its subfolders when recursive is true, then the
        /// folder itself. Each failure is ignored, so true means only that the folder existed, not
        /// that it is gone. Returns false when the folder is missing or an unexpected exception
        /// occurs.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                    return false;
                try
                {
                    foreach (string file in Directory.GetFiles(folderPath))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        { }
                    }
                }
                catch
                { }
                if (recursive)
                {
                    try
                    {
                        foreach (string subFolder in Directory.GetDirectories(folderPath))
                        {
                            try
                            {
                                EraseDirectory(subFolder, recursive);
                            }
                            catch
                            { }
                        }
                    }
                    catch
                    { }
                }
                try
                {
                    // Directory.Delete without the recursive flag throws when anything is left
                    // inside; that case is ignored here.
                    Directory.Delete(folderPath);
                }
                catch
                { }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each folder of the current source that has a tree node that is checked in treeView2,
        /// configures a fresh converter, turns the node path into an IMAP path, creates and selects
        /// that folder, and uploads the view's entries. A failure anywhere in one folder is
        /// swallowed, and the next folder is tried.
        /// </summary>
        private void processTestReport_BackupLotus()
        {
            NotesViewEntryCollection nColl = null;
            foreach (clsFolderList folderName in folderList)
            {
                if (folderName.TreeNode != null)
                {
                    // The TreeNode path is used both for the checked test and as the IMAP folder
                    // path. The Notes view is looked up separately through folderName.FullPath.
                    string destination = folderName.TreeNode.FullPath;
                    int messageCount = 0;
                    if (CheckSourcettb(destination))
                    {
                        try
                        {
                            messageCount = 0;
                            notesItemConverter = new NotesItemConverter();
                            notesItemConverter.SetDatabase(Source_lotusTableData.notesDatabase);
                            notesItemConverter.SetDxlExporter(Source_lotusTableData.exporter);
                            notesItemConverter.SetUseDxlExport(Source_lotusTableData.extactBodyByDXL);
                            notesItemConverter.SetBasePath(tempPath);
                            notesItemConverter.SetMailServer(folderName.FullPath);
                            notesItemConverter.SetNormalizeAddresses(chkLotusContact);
                            notesItemConverter.SetSmtpAddresses(nscnList);
                            // Removes the source file path from the node path. A folder whose path
                            // becomes empty, such as the file root itself, is skipped.
                            destination = destination.Replace(Source_lotusTableData.FilePath, "");
                            if (!string.IsNullOrEmpty(destination))
                            {

                                // If the view cannot be found, messageCount stays 0. The IMAP
                                // folder is still created and selected, but nothing is uploaded.
                                NotesView nView = Source_lotusTableData.notesDatabase.GetView(folderName.FullPath);
                                if (nView != null)
                                {
                                    nColl = nView.AllEntries;
                                    if (nColl != null)
                                    {
                                        messageCount = nColl.Count;
                                    }
                                }

                                // Removes each pair of backslashes entirely rather than collapsing
                                // it: "A\\B" becomes "AB".
                                destination = destination.Replace(@"\\", "");
                                // Removes every backslash that is directly followed by a double
                                // quote, together with the quote.
                                destination = destination.Replace("\\\"", "");
                                destination = destination.Replace("​", "");

                                // Creates the whole path and returns its info, or the INBOX
                                // fallback when creation fails.
                                gmailMailFolder = CreateFolder(destination, "");
                                try
                                {

                                    // The selected folder is the target of AppendMessage in
                                    // UploadMessage. If selection fails, nothing of this folder
                                    // is uploaded and the error is kept for the end.
                                    client.SelectFolder(gmailMailFolder.Name);
                                    client.SubscribeFolder(client.CurrentFolder.Name);
                                }
                                catch (Exception ex)
                                {
                                    gmailMailFolder = null;
                                    errorMessage = ex.Message;
                                }
                                if (messageCount > 0)
                                {
                                    try
                                    {
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate { lblStatus.Text = "Start Processing....."; }));
                                        }
                                        else
                                        {
                                            lblStatus.Text = "Start Processing.....";
                                        }
                                        if (processedPBExp.InvokeRequired)
                                        {
                                            processedPBExp.Invoke(new MethodInvoker(delegate
                                            {
                                                // Maximum is messageCount + 2 while Value never goes
                                                // above messageCount, so setting Value inside the
                                                // loop stays in range.
                                                processedPBExp.Maximum = messageCount + 2;
                                                lblStatus.Text = "Importing Folder :: " + destination;
                                            }));
                                        }
                                        else
                                        {
                                            processedPBExp.Maximum = messageCount + 2;
                                            lblStatus.Text = "Importing Folder :: " + destination;
                                        }
                                        // The loop runs from 1 to messageCount inclusive. An
                                        // exception on any single entry is swallowed, so one bad
                                        // document does not stop the rest of the folder.
                                        for (int i = 1; i <= messageCount; i++)
                                        {
                                            // Entries 1 through 29 are processed, so non-Premium
                                            // runs upload at most 29 entries per folder. Any
                                            // value other than the exact string "Premium" counts
                                            // as limited.
                                            if (SoftwareAs != "Premium" && i > 29) break;
                                            try
                                            {
                                                // GetNthEntry positions start at 1, which is why the
                                                // loop starts at 1 and includes messageCount.
                                                NotesViewEntry NotesViewEntry = nColl.GetNthEntry(i);
                                                MapiMessage msg = notesItemConverter.ConvertToMapiMessage(NotesViewEntry);

                                                // The message class is passed along, but both
                                                // branches of ImportMessage upload the same way.
                                                ImportMessage(msg.MessageClass, msg);

                                                if (lblStatus.InvokeRequired)
                                                {
                                                    lblStatus.Invoke(new MethodInvoker(delegate
                                                    {
                                                        processedPBExp.Value = i;
                                                        if (msg.Subject != null)
                                                        {
                                                            lblStatus.Text = "Mail ID :: " + i.ToString() + "/" + messageCount.ToString() + " :: " + msg.Subject.ToString() + " Migrated..";
                                                        }
                                                    }));
                                                }
                                                else
                                                {
                                                    if (msg.Subject != null)
                                                    {
                                                        lblStatus.Text = "Mail ID :: " + i.ToString() + "/" + messageCount.ToString() + " :: " + msg.Subject.ToString() + " Migrated..";
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }
                                        }
                                    }
                                    catch (Exception exx)
                                    {

                                    }
                                }

                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Runs on the BackgroundWorker thread, so every control change goes through Invoke.
            // Each source file's data is loaded into the fields before its folders are processed.
            // errorMessage gathers the last failure of this upload for the completion message.
            errorMessage = "";
            if ((sourceFileListData != null))
            {
                try
                {
                    // On the worker thread InvokeRequired is true, so the first branch runs. The
                    // else branch only runs if LoadData is called on the UI thread.
                    if (btnLoadFolderHI.InvokeRequired)
                    {
                        btnLoadFolderHI.Invoke(new MethodInvoker(delegate
                        {
                            treeView2.Enabled = false;
                            gbDestinationHI.Enabled = false;
                            gbMigrationOLD.Enabled = false;
                            groupBox2.Enabled = false;
                            panel.Visible = true;
                            ccLoadinB.Active = true;
                        }));
                    }
                    else
                    {
                        gbDestinationHI.Enabled = false;
                        gbMigrationOLD.Enabled = false;
                        groupBox2.Enabled = false;
                        treeView2.Enabled = false;
                        panel.Visible = true;
                        ccLoadinB.Active = true;
                    }
                    // Each source's path, name, folder list and table data are set before
                    // processing, because processTestReport_BackupLotus reads them from fields
                    // rather than parameters.
                    foreach (var sourceTables in sourceFileListData)
                    {
                       
                        SourceFilePath = sourceTables.FilePath;
                        DestinationStoreName = sourceTables.FileName;
                        folderList = sourceTables.FolderList;
                        Source_lotusTableData = sourceTables;
                        if (folderList != null)
                        {
                            processTestReport_BackupLotus();
                        }
                    }
                    if (btnLoadFolderHI.InvokeRequired)
                    {
                        btnLoadFolderHI.Invoke(new MethodInvoker(delegate
                        {
                            treeView2.Enabled = true;
                            gbDestinationHI.Enabled = true;
                            gbMigrationOLD.Enabled = true;
                            groupBox2.Enabled = true;
                            processedPBExp.Value = 0;
                            btnCancel2.Text = "Cancel";
                            panel.Visible = false;
                            ccLoadinB.Active = false;
                            lblStatus.Text = "Completed";
                            // Shows "Completed" when no failure was recorded, otherwise the last
                            // recorded error. If an exception escapes the loop, the catch skips
                            // this and the controls stay disabled.
                            MessageBox.Show(errorMessage == "" ? "Completed" : "Completed with errors: " + errorMessage, ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }));
                    }
                    else
                    {
                        treeView2.Enabled = true;
                        gbDestinationHI.Enabled = true;
                        gbMigrationOLD.Enabled = true;
                        groupBox2.Enabled = true;
                        processedPBExp.Value = 0;
                        btnCancel2.Text = "Cancel";
                        panel.Visible = false;
                        ccLoadinB.Active = false;
                        lblStatus.Text = "Completed";
                        MessageBox.Show(errorMessage == "" ? "Completed" : "Completed with errors: " + errorMessage, ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Applies a node's new checked state to all of its descendants, so checking a folder
        /// selects its whole subtree for upload.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                setChildNodesCheckedState(e.Node, true);
            }
            else
            {
                setChildNodesCheckedState(e.Node, false);
            }
        }

        // Updates all child tree nodes recursively.
        private bool setChildNodesCheckedState(TreeNode rootNode, Boolean isChecked)
        {
            if (rootNode.Nodes.Count == 0)
                return false;

            foreach (TreeNode treeNode in rootNode.Nodes)
            {
                treeNode.Checked = isChecked;
                if (setChildNodesCheckedState(treeNode, isChecked))
                    return true;
            }

            return false;
        }

        private void btnCancel2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbDestinationHI;
        private System.Windows.Forms.GroupBox gbMigrationOLD;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnMigAccN;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDestAdded;
        private System.Windows.Forms.Label lblPort;
        /// <summary>
        /// Starts the upload. It sits inside gbMigrationOLD, which LoadData disables while an
        /// upload runs.
        /// </summary>
        private System.Windows.Forms.Button btnLoadFolderHI;
        /// <summary>
        /// Checkbox tree of the copied folders; its checked state, read through lstTreeNodes,
        /// decides which folders are uploaded.
        /// </summary>
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar processedPBExp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnCancel2;

        /// <summary>
        /// Designer layout. It wires Load, AfterCheck on treeView2, and the Click handlers of
        /// btnMigAccN, btnLoadFolderHI and btnCancel2. The combo item texts must match the strings
        /// connectMailBox compares, and imageList1's indices 0 to 10 are the values getImage
        /// returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMailMigration));
            this.gbDestinationHI = new System.Windows.Forms.GroupBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtPortNumberHI = new System.Windows.Forms.TextBox();
            this.lblConnection = new System.Windows.Forms.Label();
            this.cmbSchemeHI = new System.Windows.Forms.ComboBox();
            this.txtHostNameHI = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnMigAccN = new System.Windows.Forms.Button();
            this.gbMigrationOLD = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkBxImportDataFromToDate = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.btnLoadFolderHI = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblDestAdded = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel = new System.Windows.Forms.Panel();
            this.ccLoadinB = new MRG.Controls.UI.LoadingCircle();
            this.lblMMMMM = new System.Windows.Forms.Label();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.processedPBExp = new System.Windows.Forms.ProgressBar();
            this.picSourceStoreName = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbDestinationHI.SuspendLayout();
            this.gbMigrationOLD.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSourceStoreName)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDestinationHI
            // 
            this.gbDestinationHI.Controls.Add(this.lblEmail);
            this.gbDestinationHI.Controls.Add(this.txtPortNumberHI);
            this.gbDestinationHI.Controls.Add(this.lblConnection);
            this.gbDestinationHI.Controls.Add(this.cmbSchemeHI);
            this.gbDestinationHI.Controls.Add(this.txtHostNameHI);
            this.gbDestinationHI.Controls.Add(this.lblPort);
            this.gbDestinationHI.Controls.Add(this.txtPassword);
            this.gbDestinationHI.Controls.Add(this.txtUserName);
            this.gbDestinationHI.Controls.Add(this.label19);
            this.gbDestinationHI.Controls.Add(this.label20);
            this.gbDestinationHI.Controls.Add(this.btnMigAccN);
            this.gbDestinationHI.Location = new System.Drawing.Point(245, 121);
            this.gbDestinationHI.Name = "gbDestinationHI";
            this.gbDestinationHI.Size = new System.Drawing.Size(491, 227);
            this.gbDestinationHI.TabIndex = 0;
            this.gbDestinationHI.TabStop = false;
            this.gbDestinationHI.Text = "Import Destination Server Setup (Gmail)";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(21, 138);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 14;
            this.lblEmail.Text = "Email";
            // 
            // txtPortNumberHI
            // 
            this.txtPortNumberHI.Location = new System.Drawing.Point(151, 131);
            this.txtPortNumberHI.Name = "txtPortNumberHI";
            this.txtPortNumberHI.Size = new System.Drawing.Size(314, 20);
            this.txtPortNumberHI.TabIndex = 13;
            this.txtPortNumberHI.Text = "993";
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(20, 168);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(85, 13);
            this.lblConnection.TabIndex = 12;
            this.lblConnection.Text = "Connection type";
            // 
            // cmbSchemeHI
            // 
            this.cmbSchemeHI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchemeHI.FormattingEnabled = true;
            this.cmbSchemeHI.Items.AddRange(new object[] {
            "SSL",
            "None",
            "StartTLS",
            "SSL from beginning",
            "TLS 1.2"});
            this.cmbSchemeHI.Location = new System.Drawing.Point(151, 160);
            this.cmbSchemeHI.Name = "cmbSchemeHI";
            this.cmbSchemeHI.Size = new System.Drawing.Size(314, 21);
            this.cmbSchemeHI.TabIndex = 11;
            // 
            // txtHostNameHI
            // 
            this.txtHostNameHI.Location = new System.Drawing.Point(151, 29);
            this.txtHostNameHI.Name = "txtHostNameHI";
            this.txtHostNameHI.Size = new System.Drawing.Size(314, 20);
            this.txtHostNameHI.TabIndex = 10;
            this.txtHostNameHI.Text = "imap.gmail.com";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(21, 32);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(70, 13);
            this.lblPort.TabIndex = 9;
            this.lblPort.Text = "Port Name";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(151, 98);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(314, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(151, 65);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(314, 20);
            this.txtUserName.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 101);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "Password";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(21, 68);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(108, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "User Name";
            // 
            // btnMigAccN
            // 
            this.btnMigAccN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnMigAccN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMigAccN.Location = new System.Drawing.Point(151, 187);
            this.btnMigAccN.Name = "btnMigAccN";
            this.btnMigAccN.Size = new System.Drawing.Size(151, 32);
            this.btnMigAccN.TabIndex = 0;
            this.btnMigAccN.Text = "Check TestData Credential";
            this.btnMigAccN.UseVisualStyleBackColor = true;
            this.btnMigAccN.Click += new System.EventHandler(this.btnMigAccN_Click);
            // 
            // gbMigrationOLD
            // 
            this.gbMigrationOLD.Controls.Add(this.groupBox3);
            this.gbMigrationOLD.Controls.Add(this.btnLoadFolderHI);
            this.gbMigrationOLD.Location = new System.Drawing.Point(245, 354);
            this.gbMigrationOLD.Name = "gbMigrationOLD";
            this.gbMigrationOLD.Size = new System.Drawing.Size(491, 162);
            this.gbMigrationOLD.TabIndex = 1;
            this.gbMigrationOLD.TabStop = false;
            this.gbMigrationOLD.Text = "Import Migration Process";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkBxImportDataFromToDate);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.dtpToDate);
            this.groupBox3.Controls.Add(this.dtpFromDate);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(12, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(468, 86);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            // 
            // chkBxImportDataFromToDate
            // 
            this.chkBxImportDataFromToDate.AutoSize = true;
            this.chkBxImportDataFromToDate.Location = new System.Drawing.Point(7, 0);
            this.chkBxImportDataFromToDate.Name = "chkBxImportDataFromToDate";
            this.chkBxImportDataFromToDate.Size = new System.Drawing.Size(108, 17);
            this.chkBxImportDataFromToDate.TabIndex = 4;
            this.chkBxImportDataFromToDate.Text = "Import filter From To";
            this.chkBxImportDataFromToDate.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(18, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "End Date";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(19, 33);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Start Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Location = new System.Drawing.Point(76, 56);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(379, 20);
            this.dtpToDate.TabIndex = 1;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(76, 29);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(379, 20);
            this.dtpFromDate.TabIndex = 0;
            // 
            // btnLoadFolderHI
            // 
            this.btnLoadFolderHI.BackColor = System.Drawing.Color.Gray;
            this.btnLoadFolderHI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFolderHI.ForeColor = System.Drawing.Color.White;
            this.btnLoadFolderHI.Location = new System.Drawing.Point(88, 124);
            this.btnLoadFolderHI.Name = "btnLoadFolderHI";
            this.btnLoadFolderHI.Size = new System.Drawing.Size(173, 32);
            this.btnLoadFolderHI.TabIndex = 2;
            this.btnLoadFolderHI.Text = "Uplaod to GMail";
            this.btnLoadFolderHI.UseVisualStyleBackColor = false;
            this.btnLoadFolderHI.Click += new System.EventHandler(this.btnLoadFolderHI_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.treeView2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(6, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(226, 564);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gmail Folders List";
            // 
            // treeView2
            // 
            this.treeView2.CheckBoxes = true;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.FullRowSelect = true;
            this.treeView2.HideSelection = false;
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Location = new System.Drawing.Point(3, 16);
            this.treeView2.Name = "treeView2";
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new System.Drawing.Size(220, 545);
            this.treeView2.TabIndex = 21;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "NEF_navigator Project.png");
            this.imageList1.Images.SetKeyName(1, "disgruntled face_emoji.png");
            this.imageList1.Images.SetKeyName(2, "Sent Messages.png");
            this.imageList1.Images.SetKeyName(3, "3bc714dae0edfff1.png");
            this.imageList1.Images.SetKeyName(4, "Notes_36x36.png");
            this.imageList1.Images.SetKeyName(5, "6aaa87fab3e8e075.png");
            this.imageList1.Images.SetKeyName(6, "e39b8794e9e1d158.png");
            this.imageList1.Images.SetKeyName(7, "258d3d2008dc90e8.png");
            this.imageList1.Images.SetKeyName(8, "trash-can_gray.png");
            this.imageList1.Images.SetKeyName(9, "1112619_60x60.png");
            this.imageList1.Images.SetKeyName(10, "6676310e2cdc0977.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(490, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start Processing";
            // 
            // lblDestAdded
            // 
            this.lblDestAdded.AutoSize = true;
            this.lblDestAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblDestAdded.ForeColor = System.Drawing.Color.Green;
            this.lblDestAdded.Location = new System.Drawing.Point(586, 94);
            this.lblDestAdded.Name = "lblDestAdded";
            this.lblDestAdded.Size = new System.Drawing.Size(92, 13);
            this.lblDestAdded.TabIndex = 4;
            this.lblDestAdded.Text = "Invalid credentials found";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel);
            this.groupBox4.Controls.Add(this.btnCancel2);
            this.groupBox4.Controls.Add(this.lblStatus);
            this.groupBox4.Controls.Add(this.processedPBExp);
            this.groupBox4.Location = new System.Drawing.Point(245, 527);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(490, 119);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Performance";
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.ccLoadinB);
            this.panel.Controls.Add(this.lblMMMMM);
            this.panel.Location = new System.Drawing.Point(232, 78);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(246, 31);
            this.panel.TabIndex = 23;
            this.panel.Visible = false;
            // 
            // ccLoadinB
            // 
            this.ccLoadinB.Active = false;
            this.ccLoadinB.BackColor = System.Drawing.Color.Transparent;
            this.ccLoadinB.Color = System.Drawing.Color.DarkGray;
            this.ccLoadinB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ccLoadinB.InnerCircleRadius = 5;
            this.ccLoadinB.Location = new System.Drawing.Point(0, 3);
            this.ccLoadinB.Name = "ccLoadinB";
            this.ccLoadinB.NumberSpoke = 12;
            this.ccLoadinB.OuterCircleRadius = 11;
            this.ccLoadinB.RotationSpeed = 80;
            this.ccLoadinB.Size = new System.Drawing.Size(37, 24);
            this.ccLoadinB.SpokeThickness = 2;
            this.ccLoadinB.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.ccLoadinB.TabIndex = 15;
            this.ccLoadinB.Text = "ccLoadinB";
            // 
            // lblMMMMM
            // 
            this.lblMMMMM.AutoSize = true;
            this.lblMMMMM.Location = new System.Drawing.Point(43, 8);
            this.lblMMMMM.Name = "lblMMMMM";
            this.lblMMMMM.Size = new System.Drawing.Size(157, 13);
            this.lblMMMMM.TabIndex = 0;
            this.lblMMMMM.Text = "TestData File Creation Progress...";
            // 
            // btnCancel2
            // 
            this.btnCancel2.BackColor = System.Drawing.Color.DarkGray;
            this.btnCancel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel2.ForeColor = System.Drawing.Color.White;
            this.btnCancel2.Location = new System.Drawing.Point(101, 78);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(112, 31);
            this.btnCancel2.TabIndex = 2;
            this.btnCancel2.Text = "Close";
            this.btnCancel2.UseVisualStyleBackColor = false;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(16, 33);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Progress :";
            // 
            // processedPBExp
            // 
            this.processedPBExp.Location = new System.Drawing.Point(19, 61);
            this.processedPBExp.Name = "processedPBExp";
            this.processedPBExp.Size = new System.Drawing.Size(461, 10);
            this.processedPBExp.TabIndex = 0;
            // 
            // picSourceStoreName
            // 
            this.picSourceStoreName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.picSourceStoreName.Dock = System.Windows.Forms.DockStyle.Top;
            this.picSourceStoreName.Image = ((System.Drawing.Image)(resources.GetObject("picSourceStoreName.Image")));
            this.picSourceStoreName.Location = new System.Drawing.Point(0, 0);
            this.picSourceStoreName.Name = "picSourceStoreName";
            this.picSourceStoreName.Size = new System.Drawing.Size(757, 73);
            this.picSourceStoreName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSourceStoreName.TabIndex = 6;
            this.picSourceStoreName.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 73);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 10, 6, 10);
            this.panel2.Size = new System.Drawing.Size(238, 584);
            this.panel2.TabIndex = 7;
            // 
            // GMailMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(757, 657);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.picSourceStoreName);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblDestAdded);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbMigrationOLD);
            this.Controls.Add(this.gbDestinationHI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GMailMigration";
            this.Text = "IMAP Import - TestData Project";
            this.Load += new System.EventHandler(this.GMailMigration_Load);
            this.gbDestinationHI.ResumeLayout(false);
            this.gbDestinationHI.PerformLayout();
            this.gbMigrationOLD.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSourceStoreName)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Host name passed to the credential check. The designer pre-fills it with the Gmail IMAP
        /// host.
        /// </summary>
        private System.Windows.Forms.TextBox txtHostNameHI;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblConnection;
        /// <summary>
        /// Connection type list. Its selected text is matched literally in connectMailBox, and any
        /// other text falls back to Auto.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSchemeHI;
        /// <summary>
        /// Port text parsed with int.Parse during the credential check. Defaults to 993.
        /// </summary>
        private System.Windows.Forms.TextBox txtPortNumberHI;
        private System.Windows.Forms.Label lblMMMMM;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkBxImportDataFromToDate;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        /// <summary>
        /// Shown with the loading circle while LoadData runs and hidden again when it finishes.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// Spinner that LoadData activates at the start of an upload and deactivates at the end.
        /// </summary>
        private MRG.Controls.UI.LoadingCircle ccLoadinB;
        private System.Windows.Forms.PictureBox picSourceStoreName;
        private System.Windows.Forms.Panel panel2;
    }
}
