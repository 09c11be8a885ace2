/*
 * Exports items from Notes database views into PST stores, a Notes database through ExportNSFLib,
 * CSV files, one file per item, or mbox files. The caller fills the public properties, Load copies
 * the caller's folder tree into treeView1 and fills the option list, and the option and radio
 * handlers set the shared method key. OK starts a BackgroundWorker whose LoadData walks each
 * source file, sets the per-source fields the export methods read, and dispatches on method. Each
 * export method walks folderList, keeps only folders whose copied node is checked, converts each
 * entry to a MapiMessage and stops early once exportCancelled is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using Domino;
using NotesMailConversion;
using BrightIdeasSoftware;
using SevenZip;
using StringLookup = StringTable.StringLookup;

namespace RenmeLia
{
    public partial class SaveData : Form
    {
        #region "Global variable"

        /// <summary>
        /// Key of the chosen export format, compared with lookup strings in LoadData and in the
        /// per-item branches of exportIBMdatatoPDF. It starts as the key that rdbbackus sets and
        /// that LoadData routes to exportEmailList; Load and the selection handlers overwrite it.
        /// </summary>
        string method = StringLookup.kR2cFJps1S(34448);
        /// <summary>
        /// Output folder. Only btnBrowse_Click sets it, always to a newly created time-stamped
        /// subfolder, and btnOK_Click refuses to start while it is null or empty.
        /// </summary>
        string destinationPath;
        System.Threading.Thread exportThread;
        System.Threading.ThreadStart exportThreadStart;
        /// <summary>
        /// Set by FormClosing and cleared nowhere in the class. CheckNodeValue and every entry loop
        /// read it from the worker thread, so after the dialog closes each remaining folder is
        /// skipped and each running loop ends at its next test.
        /// </summary>
        bool exportCancelled;
        /// <summary>
        /// Store being written by exportEmailList; CreatePST replaces it on each split, and
        /// ReleaseStore disposes it without clearing the field.
        /// </summary>
        PersonalStorage _pstOutLookFile;
        /// <summary>
        /// Folder that receives messages in exportEmailList; GetStandardfolder assigns it as a side
        /// effect as well as returning it.
        /// </summary>
        FolderInfo pstFolder;
        /// <summary>
        /// Store name chosen by getPSTPath and read by CreatePST, which uses it in place of its own
        /// name argument.
        /// </summary>
        string itempstName;
        /// <summary>
        /// Counter for split file names. getPSTPath appends it and then increments it, only while
        /// split is on, and nothing resets it, so numbering goes on across source files.
        /// </summary>
        int psti;
        /// <summary>
        /// Path of the PST file that is open, saved by getPSTPath so the split check in
        /// exportEmailList can measure its size.
        /// </summary>
        string pstpath;
        System.Windows.Forms.TreeView _treeView;
        /// <summary>
        /// Backing field for SoftwareAs; the exports compare it with one lookup key to decide
        /// whether the 29-entry limit applies.
        /// </summary>
        string pstName;
        /// <summary>
        /// Backing field for DestinationStoreName, set per source file by LoadData and used to
        /// build output file and store names.
        /// </summary>
        string Strsds;
        /// <summary>
        /// Backing field for SourceFilePath; LoadData sets it from each source file's FilePath.
        /// </summary>
        string DestinationfilePath;
        /// <summary>
        /// Folders of the source being exported. LoadData swaps it in for each source before
        /// dispatch, and every export method iterates it.
        /// </summary>
        List<clsFolderList> _folderList;
        Product _pd;
        /// <summary>
        /// Every node that CreateNameTree and AppendNodes copy into treeView1, each parent before
        /// its children; CheckNodeValue searches it by full path.
        /// </summary>
        List<TreeNode> TreeviewNodeAfterCheckList = new List<TreeNode>();
        List<OLMFolderInfo> _olmfolderInfo;
        List<OLMFileInfo> _olmfileInfo;
        SevenZipExtractor _zipfile;
        List<sourceFileList> lsSourceFileList;
        /// <summary>
        /// Rows shown in objListFolderType; Load adds fourteen options to it.
        /// </summary>
        List<ExportDataOption> lsExportDataOption = new List<ExportDataOption>();
        string _tempPath;
        /// <summary>
        /// Created by exportIBMdatatoPDF and used only by its branches for method keys 17802 and
        /// 17832.
        /// </summary>
        FQaOw6jmPCr1E0lpYw.EWA5Ms0F71ky7gme41 _oHelper;
        /// <summary>
        /// Text of the split-size combo box. LoadData copies it on the UI thread so exportEmailList
        /// can read it later from the worker.
        /// </summary>
        string dspfileSize;

        /// <summary>
        /// Converter rebuilt for each checked folder and configured from the current source; it
        /// turns each view entry into a MapiMessage.
        /// </summary>
        NotesItemConverter lstExport;
        /// <summary>
        /// Source file being exported, set by LoadData before each dispatch; its notesDatabase,
        /// exporter, extactBodyByDXL and FilePath feed every export method.
        /// </summary>
        sourceFileList currsourceFileList;

        List<SmtpContact> _nscnList;
        /// <summary>
        /// Passed to each converter through SetNormalizeAddresses, together with nscnList through
        /// SetSmtpAddresses.
        /// </summary>
        bool bnscnList;

        SQLData _sqldata;
        #endregion


        /// <summary>
        /// Source tree supplied by the caller. Load copies its nodes into treeView1, so it must be
        /// set before the form loads.
        /// </summary>
        public TreeView treeView
        {
            get { return _treeView; }
            set { _treeView = value; }
        }

        /// <summary>
        /// Compared with one lookup key: any other value makes btnOK_Click show a notice and limits
        /// every export to 29 entries per folder.
        /// </summary>
        public string SoftwareAs
        {
            get { return pstName; }
            set { pstName = value; }
        }

        /// <summary>
        /// Base name for output files and stores; LoadData overwrites it with each source file's
        /// FileName.
        /// </summary>
        public string DestinationStoreName
        {
            get { return Strsds; }
            set { Strsds = value; }
        }


        public string SourceFilePath
        {
            get { return DestinationfilePath; }
            set { DestinationfilePath = value; }
        }

        public List<clsFolderList> folderList
        {
            get { return _folderList; }
            set { _folderList = value; }
        }
        public Product ProductInfo
        {
            get { return _pd; }
            set { _pd = value; }
        }

        public List<OLMFolderInfo> olmfolderInfo
        {
            get { return _olmfolderInfo; }
            set { _olmfolderInfo = value; }
        }

        public List<OLMFileInfo> olmfileInfo
        {
            get { return _olmfileInfo; }
            set { _olmfileInfo = value; }
        }

        public SevenZipExtractor zipfile
        {
            get { return _zipfile; }
            set { _zipfile = value; }
        }

        /// <summary>
        /// Source files to export. Load and LoadData both walk it; LoadData does nothing when it is
        /// null, and Load skips its remaining steps.
        /// </summary>
        public List<sourceFileList> sourceFileListData
        {
            get { return lsSourceFileList; }
            set { lsSourceFileList = value; }
        }

        /// <summary>
        /// Scratch folder given to the converter and used for intermediate files in the per-item,
        /// archive and mbox exports.
        /// </summary>
        public string tempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }

        public List<SmtpContact> nscnList
        {
            get { return _nscnList; }
            set { _nscnList = value; }
        }

        public SQLData sqldata
        {
            get { return _sqldata; }
            set { _sqldata = value; }
        }

        /// <summary>
        /// Only builds the controls; treeView, sourceFileListData and ProductInfo must be set
        /// before the form is shown, since Load and the message boxes read them.
        /// </summary>
        public SaveData()
        {
            InitializeComponent();
        }

        #region " Dominotes code "

        /// <summary>
        /// Starts the export on a new BackgroundWorker that runs LoadData, so the UI thread stays
        /// free and LoadData marshals its control access back. No completion handler is attached;
        /// LoadData reports the outcome itself. When the button text differs from the text the
        /// designer gave it, a click closes the form instead.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // destinationPath is only set by Browse, so this message is what a user sees when
                // no output folder was chosen.
                if (destinationPath == "" || destinationPath == null)
                {
                    System.Windows.Forms.MessageBox.Show(StringLookup.kR2cFJps1S(42602), ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    if (btnOK.Text == StringLookup.kR2cFJps1S(42676))
                    {
                        // Notice shown for any SoftwareAs value other than the key that lifts the
                        // 29-entry limit; the export still starts after it is dismissed.
                        if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                            System.Windows.Forms.MessageBox.Show(StringLookup.kR2cFJps1S(42702), ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        try
                        {
                            System.ComponentModel.BackgroundWorker backgroundWorker1;
                            //Create Backgroundworker for exporting
                            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                            // Only DoWork is wired; exceptions inside LoadData are caught and
                            // shown by LoadData itself.
                            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadData);
                            backgroundWorker1.RunWorkerAsync();
                        }
                        catch (System.Exception)
                        {
                        }
                    }


                    else
                    {
                        this.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Both bounds are exclusive: with the date filter on, a message whose DeliveryTime equals
        /// dtpmin.Value or dtpmax.Value is skipped. If dtpmin is later than dtpmax, no date passes
        /// and every entry is skipped. DateTimePicker values carry a time of day, so the bounds are
        /// not whole days.
        /// </summary>
        private Boolean IsBetweenDates(DateTime dateMain, DateTime MinDate, DateTime MaxDate)
        {
            return dateMain > MinDate && dateMain < MaxDate;
        }
        
        /// <summary>
        /// Returns the check state of the first node in TreeviewNodeAfterCheckList whose FullPath
        /// equals sText. A path that is not found, or an unchecked node, gives false. If two nodes
        /// share a path, only the first one counts. Once the dialog closes every folder gives
        /// false, so the export stops.
        /// </summary>
        private bool CheckNodeValue(string sText)
        {
            // Starts false so that a path with no copied node counts as unchecked.
            bool blnValue = false;
            if (exportCancelled) return false;
                // Matching works because CreateNameTree copies each source node's Text level by
                // level, so a copy's FullPath equals the source node's FullPath as long as both
                // trees use the same path separator.
                foreach (TreeNode trr in TreeviewNodeAfterCheckList)
                {
                    if (trr.FullPath == sText)
                    {
                        if (trr.Checked == true)
                        {
                            blnValue = true;                            
                        }
                        else
                        {
                            blnValue = false;                            
                        }
                        break;
                    }
                   
                    
                }
            return blnValue;
        }

        /// <summary>
        /// Sets Checked to bRemove on every descendant of tNode, depth first, leaving tNode itself
        /// alone. No call returns true: the leaf case returns false and the loop returns true only
        /// if a recursive call does, so every descendant is visited.
        /// </summary>
        private bool CheckAll(TreeNode tNode, bool bRemove)
        {
            if (tNode.Nodes.Count == 0)
                return false;

            foreach (TreeNode tn in tNode.Nodes)
            {

                // Setting Checked raises AfterCheck for tn too, so treeView1_AfterCheck runs again
                // for each child that changes and walks that child's subtree.
                tn.Checked = bRemove;
                
                if (CheckAll(tn, bRemove))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Spreads a check or uncheck from a node to all its descendants between BeginUpdate and
        /// EndUpdate. CreateNameTree checks each copied root, so the initial all-checked state is
        /// built through this handler as well.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Invoke called from the UI thread runs the delegate at once, so the order
            // BeginUpdate, cascade, EndUpdate holds.
            treeView1.Invoke(new MethodInvoker(delegate ()
            {
                treeView1.BeginUpdate();
            }));

            // Both branches pass the node's own state, so the children follow their parent in
            // either direction.
            if (e.Node.Checked)
            {
                CheckAll(e.Node, true);
            }
            else
            {
                CheckAll(e.Node, false);
            }

            treeView1.Invoke(new MethodInvoker(delegate ()
            {
                treeView1.EndUpdate();
            }));
        }

        /// <summary>
        /// Deletes the files of folderPath, then its subfolders when recursive, then the folder
        /// itself, swallowing each failure on its own so one undeletable file does not stop the
        /// rest. It returns false only when the folder does not exist or an exception escapes the
        /// inner handlers. True does not prove anything was removed: Directory.Delete without the
        /// recursive flag fails while any entry remains, and that failure is swallowed.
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
                        catch { }
                    }
                }
                catch { }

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
                            catch { }
                        }
                    }
                    catch { }
                }

                try
                {
                    Directory.Delete(folderPath);
                }
                catch { }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits relativePath on backslashes and joins each non-empty part onto basePath with
        /// Path.Combine. Dropping empty parts keeps a leading backslash from making a rooted second
        /// argument, which would make Path.Combine discard basePath. Example: base out and relative
        /// \A\\B\ give out\A\B; an empty relative path returns basePath unchanged.
        /// </summary>
        private string CombinePaths(string basePath, string relativePath)
        {
            string result = basePath;
            foreach (string part in relativePath.Split(new char[] { '\\' }))
            {
                if (!string.IsNullOrEmpty(part))
                    result = Path.Combine(result, part);
            }
            return result;
        }

        /// <summary>
        /// Returns the length in bytes, or 0 when the file is missing or cannot be read, so the
        /// split check never fires for a path that does not exist.
        /// </summary>
        private long GetFileSize(string filePath)
        {
            long size = 0;
            try
            {
                FileInfo fInfo = new FileInfo(filePath);
                size = fInfo.Length;
            }
            catch { }
            return size;
        }

        /// <summary>
        /// Writes every checked folder of the current source into PST files. It turns the chosen
        /// split size into bytes, opens a store named by getPSTPath, then for each checked folder
        /// builds a converter, reads the view by the folder's FullPath, creates the matching folder
        /// path in the store and adds each converted message. With split on, the file size is
        /// checked every 31 entries and a new numbered store opens once the limit is reached. The
        /// last store is released at the end.
        /// </summary>
        private void exportEmailList()
        {
            // 209715200 bytes is 200 × 1024 × 1024, the size used when the combo text matches none
            // of the keys below, for example when nothing is selected.
            long tSize = 209715200;

            if (dspfileSize == StringLookup.kR2cFJps1S(42900))
            {
                // 104857600 bytes is 100 × 1024 × 1024.
                tSize = 104857600;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(42916))
            {
                tSize = 209715200;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(42932))
            {
                // 500 × 1024 × 1024 = 524288000 fits in an int, so no cast is needed here.
                tSize = 500 * 1024 * 1024;
            }

            else if (dspfileSize == StringLookup.kR2cFJps1S(42948))
            {
                // 1024 × 1024 × 1024 = 1073741824 is the largest of these products that stays
                // below int.MaxValue (2147483647).
                tSize = 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(42960))
            {
                // The cast to long must come first: 2 × 1024 × 1024 × 1024 = 2147483648 does not
                // fit in int arithmetic. Every larger size below casts the same way.
                tSize = (long)2 * 1024 * 1024 * 1024;
            }

            else if (dspfileSize == StringLookup.kR2cFJps1S(42972))
            {
                tSize = (long)3 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(42984))
            {
                tSize = (long)4 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(42996))
            {
                tSize = (long)5 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43008))
            {
                tSize = (long)6 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43020))
            {
                tSize = (long)7 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43032))
            {
                tSize = (long)8 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43044))
            {
                tSize = (long)9 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43056))
            {
                tSize = (long)10 * 1024 * 1024 * 1024;
            }
            else if (dspfileSize == StringLookup.kR2cFJps1S(43070))
            {
                // The largest choice, 15 × 1073741824 = 16106127360 bytes.
                tSize = (long)15 * 1024 * 1024 * 1024;
            }

            NotesViewEntryCollection notesAllCol = null;
            // getPSTPath runs first as the argument: it sets itempstName, which CreatePST uses as
            // the store name, and pstpath, which the split check measures.
            CreatePST(getPSTPath(destinationPath), DestinationStoreName);

            foreach (clsFolderList ctr in folderList)
            {
                // Folders without a tree node cannot be matched against treeView1 and are skipped.
                if (ctr.TreeNode != null)
                {
                    string usages = ctr.TreeNode.FullPath;
                    int totalrows = 0;

                    // Only folders whose copied node is checked are exported; once the dialog has
                    // closed this is false for every folder.
                    if (CheckNodeValue(usages) == true)
                    {
                        try
                        {
                            totalrows = 0;

                            // A new converter for each folder, because SetMailServer takes that
                            // folder's FullPath.
                            lstExport = new NotesItemConverter();

                            lstExport.SetDatabase(currsourceFileList.notesDatabase);
                            lstExport.SetDxlExporter(currsourceFileList.exporter);
                            lstExport.SetUseDxlExport(currsourceFileList.extactBodyByDXL);
                            lstExport.SetBasePath(tempPath);
                            lstExport.SetMailServer(ctr.FullPath);
                            lstExport.SetNormalizeAddresses(bnscnList);
                            lstExport.SetSmtpAddresses(nscnList);

                            // Removes the source file path from the node path so the rest names
                            // the folder inside the source; when nothing is left, the folder is
                            // skipped.
                            usages = usages.Replace(currsourceFileList.FilePath, "");

                            if (!string.IsNullOrEmpty(usages))
                            {
                                // The view is looked up by the folder's FullPath, not by the
                                // edited text; a missing view leaves totalrows at 0, so only the
                                // folder is created.
                                NotesView nView = currsourceFileList.notesDatabase.GetView(ctr.FullPath);
                                if (nView != null)
                                {
                                    notesAllCol = nView.AllEntries;
                                    if (notesAllCol != null)
                                        totalrows = notesAllCol.Count;
                                }

                                // Three lookup substrings are stripped before the text is used as
                                // a folder path; the first two are the same strings getPSTPath
                                // wraps around the split counter.
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3954), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3970), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3902), "");

                                // Passing the path itself as the type means AddFolder maps it only
                                // when it equals one of its alias keys; otherwise it is used
                                // unchanged as the class of any folder it creates.
                                AddFolder(usages, usages);
                                // AddFolder returns the root's path, so the target folder is
                                // fetched by walking the same path again.
                                pstFolder = GetStandardfolder(usages.ToString());

                                if (totalrows > 0)
                                {
                                    try
                                    {
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                            }));
                                        }
                                        else
                                        {
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                        }

                                        if (ProgressBar1.InvokeRequired)
                                        {
                                            ProgressBar1.Invoke(new MethodInvoker(delegate ()
                                            {

                                                // Maximum is two above the entry count and Value is
                                                // set to the entry index, at most totalrows, so the
                                                // bar stops just short of its end.
                                                ProgressBar1.Maximum = totalrows + 2;
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;

                                            }));
                                        }
                                        else
                                        {
                                            ProgressBar1.Maximum = totalrows + 2;
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;
                                        }

                                        // splitCount counts entries of this folder only, so a
                                        // folder with 30 entries or fewer never triggers a size
                                        // check.
                                        int splitCount = 0;
                                        int i = 1;

                                        // The bound is inclusive. Notes view entry collections are
                                        // indexed from 1, so the last pass reads entry totalrows.
                                        while (i <= totalrows && !exportCancelled)
                                        {
                                            // Example: entries 31, 62, 93 and so on run the check,
                                            // and each check resets the count to 0 whether or not
                                            // a new file was opened.
                                            splitCount++;
                                            // tSize is positive after every branch of the mapping
                                            // above, so only the checkbox decides whether
                                            // splitting is active.
                                            if ((chkAutomatictSplit.Checked == true) && (tSize != 0 && tSize > (long)0))
                                            {
                                                // With the 29-entry limit in force, splitCount stops
                                                // at 29, so no size check runs.
                                                if (splitCount > 30)
                                                {
                                                    try
                                                    {
                                                        long currentPSTFileSize = GetFileSize(pstpath);
                                                        if (currentPSTFileSize >= tSize)
                                                        {
                                                            // The full store is disposed before the next one
                                                            // opens; getPSTPath increments psti so the new file
                                                            // gets the next number, and the current folder path
                                                            // is rebuilt in it so later messages land in the
                                                            // same folder.
                                                            ReleaseStore();
                                                            CreatePST(getPSTPath(destinationPath), DestinationStoreName);
                                                            AddFolder(usages, "");

                                                            // The return value is discarded because
                                                            // GetStandardfolder also assigns pstFolder, which
                                                            // the loop uses.
                                                            GetStandardfolder(usages);

                                                        }
                                                    }
                                                    catch { }
                                                    splitCount = 0;
                                                }
                                            }
                                            if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                                            {
                                                // When SoftwareAs differs from the full-version key,
                                                // the loop stops after i = 29, so at most 29 entries
                                                // per folder are exported.
                                                if (i > 29)
                                                {
                                                    break;
                                                }
                                            }
                                            try
                                            {
                                                NotesViewEntry a1NotesViewEntry;

                                                // GetNthEntry is 1-based like i; an entry that fails
                                                // to read or convert is skipped by the catch below
                                                // and i still advances.
                                                a1NotesViewEntry = notesAllCol.GetNthEntry(i);


                                                MapiMessage Aspose_MapiMessage = lstExport.ConvertToMapiMessage(a1NotesViewEntry);

                                                bool isSkip = false;
                                                // With the date filter on, a message outside the
                                                // exclusive range is converted but not stored;
                                                // progress still advances for it.
                                                if (chkDateVaryEnable.Checked)
                                                {
                                                    if (IsBetweenDates(Aspose_MapiMessage.DeliveryTime, dtpmin.Value, dtpmax.Value) == false)
                                                        isSkip = true;
                                                    else
                                                        isSkip = false;

                                                }

                                                if (isSkip == false)
                                                {
                                                    pstFolder.AddMessage(Aspose_MapiMessage);
                                                }

                                                // Called from LoadData on the worker, so Invoke is
                                                // taken; the else branch covers a call made on the
                                                // UI thread.
                                                if (lblWait.InvokeRequired)
                                                {
                                                    lblWait.Invoke(new MethodInvoker(delegate ()
                                                    {
                                                        ProgressBar1.Value = i;
                                                        // The text only changes when the message has a
                                                        // subject; the bar moves either way.
                                                        if (Aspose_MapiMessage.Subject != null)

                                                        {
                                                            lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                        }

                                                    }));
                                                }
                                                else
                                                {
                                                    if (Aspose_MapiMessage.Subject != null)
                                                    {
                                                        lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                    }
                                                }

                                            }
                                            catch { }
                                            i++;
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }
                    }
                }

            }

            // Closes the last store opened, including a newly split one that has not received a
            // message.
            ReleaseStore();

        }



        /// <summary>
        /// Writes the checked folders into a Notes database through ExportNSFLib. Nothing is
        /// exported unless the session opens and the first-time setup succeeds; disconnect runs
        /// whenever the session opened.
        /// </summary>
        void exportIBMdata()
        {

            ExportNSFLib lstExportMail = new ExportNSFLib();
            // When initSession returns false nothing else runs, not even disconnect.
            if (lstExportMail.initSession(""))
            {
                NotesViewEntryCollection notesAllCol = null;
                // destonationPath is set before BasicFirstTimeInit, which receives the store name.
                lstExportMail.destonationPath = destinationPath;


                if (lstExportMail.BasicFirstTimeInit(DestinationStoreName))
                {

                    foreach (clsFolderList ctr in folderList)
                    {
                        if (ctr.TreeNode != null)
                        {
                            string usages = ctr.TreeNode.FullPath;
                            int totalrows = 0;

                            if (CheckNodeValue(usages) == true)
                            {
                                try
                                {
                                    totalrows = 0;

                                    lstExport = new NotesItemConverter();
                                    lstExport.SetDatabase(currsourceFileList.notesDatabase);
                                    lstExport.SetDxlExporter(currsourceFileList.exporter);
                                    lstExport.SetUseDxlExport(currsourceFileList.extactBodyByDXL);
                                    lstExport.SetBasePath(tempPath);
                                    lstExport.SetMailServer(ctr.FullPath);
                                    lstExport.SetNormalizeAddresses(bnscnList);
                                    lstExport.SetSmtpAddresses(nscnList);

                                    usages = usages.Replace(currsourceFileList.FilePath, "");

                                    if (!string.IsNullOrEmpty(usages))
                                    {
                                        NotesView nView = currsourceFileList.notesDatabase.GetView(ctr.FullPath);
                                        if (nView != null)
                                        {
                                            notesAllCol = nView.AllEntries;
                                            if (notesAllCol != null)
                                                totalrows = notesAllCol.Count;
                                        }


                                        usages = usages.Replace(StringLookup.kR2cFJps1S(3954), "");
                                        usages = usages.Replace(StringLookup.kR2cFJps1S(3970), "");
                                        usages = usages.Replace(StringLookup.kR2cFJps1S(3902), "");


                                        // Entries are written only when set_notes_folder accepts
                                        // the cleaned folder path; otherwise the whole folder is
                                        // skipped.
                                        if (lstExportMail.set_notes_folder(usages))
                                        {
                                            if (totalrows > 0)
                                            {
                                                try
                                                {
                                                    if (lblStatus.InvokeRequired)
                                                    {
                                                        lblStatus.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                                    }

                                                    if (ProgressBar1.InvokeRequired)
                                                    {
                                                        ProgressBar1.Invoke(new MethodInvoker(delegate ()
                                                        {

                                                            ProgressBar1.Maximum = totalrows + 2;
                                                            lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;

                                                        }));
                                                    }
                                                    else
                                                    {
                                                        ProgressBar1.Maximum = totalrows + 2;
                                                        lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;
                                                    }


                                                    int i = 1;
                                                    while (i <= totalrows && !exportCancelled)
                                                    {
                                                        if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                                                        {
                                                            if (i > 29)
                                                            {
                                                                break;
                                                            }
                                                        }

                                                        try
                                                        {
                                                            NotesViewEntry a1NotesViewEntry;
                                                            a1NotesViewEntry = notesAllCol.GetNthEntry(i);

                                                            MapiMessage Aspose_MapiMessage = lstExport.ConvertToMapiMessage(a1NotesViewEntry);

                                                            bool isSkip = false;
                                                            if (chkDateVaryEnable.Checked)
                                                            {
                                                                if (IsBetweenDates(Aspose_MapiMessage.DeliveryTime, dtpmin.Value, dtpmax.Value) == false)
                                                                    isSkip = true;
                                                                else
                                                                    isSkip = false;

                                                            }

                                                            if (isSkip == false)
                                                            {
                                                                // Routing uses lower-cased MessageClass substrings
                                                                // tested in order: the contact key, then the
                                                                // calendar key, and everything else goes to
                                                                // _set_mail, since there is no branch here for the
                                                                // 38780 key that the CSV export sends to
                                                                // WriteTaskRecord. The cast result of
                                                                // ToMapiMessageItem is used directly, so an item
                                                                // whose conversion gives another type throws and is
                                                                // skipped by the catch.
                                                                if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(38804)))
                                                                {
                                                                    MapiContact msgSource = (MapiContact)Aspose_MapiMessage.ToMapiMessageItem();
                                                                    if (msgSource != null)
                                                                    {
                                                                        lstExportMail._set_contact(msgSource);
                                                                    }
                                                                }
                                                                else if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(43084)))
                                                                {
                                                                    MapiCalendar msgSource = (MapiCalendar)Aspose_MapiMessage.ToMapiMessageItem();
                                                                    if (msgSource != null)
                                                                    {

                                                                        lstExportMail._set_calendar(msgSource, "");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    lstExportMail._set_mail(Aspose_MapiMessage);
                                                                }
                                                            }

                                                            if (lblWait.InvokeRequired)
                                                            {
                                                                lblWait.Invoke(new MethodInvoker(delegate ()
                                                                {
                                                                    ProgressBar1.Value = i;
                                                                    if (Aspose_MapiMessage.Subject != null)
                                                                    {
                                                                        lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                                    }


                                                                }));
                                                            }
                                                            else
                                                            {
                                                                if (Aspose_MapiMessage.Subject != null)
                                                                {
                                                                    lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                                }
                                                            }
                                                        }
                                                        catch { }
                                                        i++;
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Runs once per source file whenever initSession succeeded, even when
                // BasicFirstTimeInit failed.
                lstExportMail.disconnect();
            }
           
        }

        /// <summary>
        /// Writes each checked folder of the current source as one CSV file. The folder path,
        /// cleaned like in the other exports, becomes a directory under destinationPath, and
        /// ExportCSVLib opens a file named after its last segment. Each converted item is routed by
        /// MessageClass to the contact, calendar, task or mail writer, with the entry index as its
        /// row number.
        /// </summary>
        void exportIBMdatatoCSV()
        {
            NotesViewEntryCollection notesAllCol = null;
            foreach (clsFolderList ctr in folderList)
            {
                if (ctr.TreeNode != null)
                {
                    string usages = ctr.TreeNode.FullPath;
                    int totalrows = 0;

                    if (CheckNodeValue(usages) == true)
                    {
                        try
                        {
                            totalrows = 0;

                            lstExport = new NotesItemConverter();
                            lstExport.SetDatabase(currsourceFileList.notesDatabase);
                            lstExport.SetDxlExporter(currsourceFileList.exporter);
                            lstExport.SetUseDxlExport(currsourceFileList.extactBodyByDXL);
                            lstExport.SetBasePath(tempPath);
                            lstExport.SetMailServer(ctr.FullPath);
                            lstExport.SetNormalizeAddresses(bnscnList);
                            lstExport.SetSmtpAddresses(nscnList);

                            usages = usages.Replace(currsourceFileList.FilePath, "");

                            if (!string.IsNullOrEmpty(usages))
                            {
                                NotesView nView = currsourceFileList.notesDatabase.GetView(ctr.FullPath);
                                if (nView != null)
                                {
                                    notesAllCol = nView.AllEntries;
                                    if (notesAllCol != null)
                                        totalrows = notesAllCol.Count;
                                }


                                usages = usages.Replace(StringLookup.kR2cFJps1S(3954), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3970), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3902), "");

                                // The cleaned path becomes a directory under destinationPath; it
                                // is created even when the view has no entries.
                                usages = CombinePaths(destinationPath, usages);

                                if (!Directory.Exists(usages))
                                {
                                    Directory.CreateDirectory(usages);
                                }

                             
                                if (totalrows > 0)
                                {
                                    try
                                    {
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                            }));
                                        }
                                        else
                                        {
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                        }

                                        if (ProgressBar1.InvokeRequired)
                                        {
                                            ProgressBar1.Invoke(new MethodInvoker(delegate ()
                                            {

                                                ProgressBar1.Maximum = totalrows + 2;
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;

                                            }));
                                        }
                                        else
                                        {
                                            ProgressBar1.Maximum = totalrows + 2;
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;
                                        }


                                        ExportCSVLib csvConvert = new ExportCSVLib();

                                        csvConvert.destonationPath = destinationPath;
                                        csvConvert.folderPath = usages;

                                        // The last non-empty segment names the CSV; a path with no
                                        // such segment gives null.
                                        string FolderName = GetLastPathSegment(usages);

                               
                                        // When CSVOpen fails the folder gets no file and CSVClose
                                        // is not called; when only the header fails, no rows are
                                        // written but the file is still closed.
                                        if (csvConvert.CSVOpen(FolderName))
                                        {
                                            if (csvConvert.WriteCSVHeader() == true)
                                            {


                                                int i = 1;
                                                while (i <= totalrows && !exportCancelled)
                                                {
                                                    if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                                                    {
                                                        if (i > 29)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    try
                                                    {
                                                        NotesViewEntry a1NotesViewEntry;
                                                        a1NotesViewEntry = notesAllCol.GetNthEntry(i);


                                                        MapiMessage Aspose_MapiMessage = lstExport.ConvertToMapiMessage(a1NotesViewEntry);


                                                        bool isSkip = false;
                                                        if (chkDateVaryEnable.Checked)
                                                        {
                                                            if (IsBetweenDates(Aspose_MapiMessage.DeliveryTime, dtpmin.Value, dtpmax.Value) == false)
                                                                isSkip = true;
                                                            else
                                                                isSkip = false;

                                                        }

                                                        if (isSkip == false)
                                                        {


                                                            // Tested in order: contact key, calendar key, task
                                                            // key, then mail for everything else; a class
                                                            // containing two keys goes to the first that
                                                            // matches.
                                                            if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(38804)))
                                                            {
                                                                MapiContact msgSource = (MapiContact)Aspose_MapiMessage.ToMapiMessageItem();
                                                                if (msgSource != null)
                                                                {
                                                                    // The row index passed is the loop index, so it
                                                                    // counts entries skipped by the date filter.
                                                                    csvConvert.WriteContactRecord(msgSource, i);
                                                                }
                                                            }
                                                            else if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(43084)))
                                                            {
                                                                MapiCalendar msgSource = (MapiCalendar)Aspose_MapiMessage.ToMapiMessageItem();
                                                                if (msgSource != null)
                                                                {
                                                                    csvConvert.WriteCalendarRecord(msgSource, i);
                                                                }
                                                            }
                                                            else if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(38780)))
                                                            {
                                                                MapiTask msgSource = (MapiTask)Aspose_MapiMessage.ToMapiMessageItem();
                                                                if (msgSource != null)
                                                                {
                                                                    csvConvert.WriteTaskRecord(msgSource, i);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                csvConvert.WriteMailRecord(Aspose_MapiMessage, i);

                                                            }
                                                        }

                                                        if (lblWait.InvokeRequired)
                                                        {
                                                            lblWait.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                ProgressBar1.Value = i;
                                                                if (Aspose_MapiMessage.Subject != null)
                                                                {
                                                                    lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                                }

                                                            }));
                                                        }
                                                        else
                                                        {
                                                            if (Aspose_MapiMessage.Subject != null)
                                                            {
                                                                lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                    i++;
                                                }
                                            }

                                            csvConvert.CSVClose();
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each converted item of each checked folder to its own file, named by its entry
        /// index, in a directory per folder; method picks the save format per item type through
        /// Aspose save options, PDFCreator, or _oHelper. For key 43110 the files go to a scratch
        /// folder under tempPath and, after all folders, a program in the startup folder runs
        /// twice, the second time on the first run's output, which is then deleted with the scratch
        /// folder. Other keys remove any folder directory left without a matching file.
        /// </summary>
        void exportIBMdatatoPDF()
        {
            PDFCreator pdfCreator = new PDFCreator();
            pdfCreator.tempPath = tempPath;
            try
            {
                // If the constructor throws, _oHelper keeps its earlier value, null on the first
                // run, and the two branches that need it write nothing; a failure in fNqnoqVEFv
                // after construction leaves it set.
                _oHelper = new FQaOw6jmPCr1E0lpYw.EWA5Ms0F71ky7gme41();
                _oHelper.fNqnoqVEFv();
            }
            catch { }

            string tempfolder = "";
            // Only the archive key uses a scratch folder, named from a lookup prefix plus the
            // store name.
            if (method == StringLookup.kR2cFJps1S(43110))
            {
                tempfolder = CombinePaths(tempPath, StringLookup.kR2cFJps1S(43120) + DestinationStoreName);
            }
            NotesViewEntryCollection notesAllCol = null;
            foreach (clsFolderList ctr in folderList)
            {
                if (ctr.TreeNode != null)
                {
                    string usages = ctr.TreeNode.FullPath;
                    int totalrows = 0;

                    if (CheckNodeValue(usages) == true)
                    {
                        try
                        {
                            totalrows = 0;

                            lstExport = new NotesItemConverter();
                            lstExport.SetDatabase(currsourceFileList.notesDatabase);
                            lstExport.SetDxlExporter(currsourceFileList.exporter);
                            lstExport.SetUseDxlExport(currsourceFileList.extactBodyByDXL);
                            lstExport.SetBasePath(tempPath);
                            lstExport.SetMailServer(ctr.FullPath);
                            lstExport.SetNormalizeAddresses(bnscnList);
                            lstExport.SetSmtpAddresses(nscnList);

                            usages = usages.Replace(currsourceFileList.FilePath, "");

                            if (!string.IsNullOrEmpty(usages))
                            {
                                NotesView nView = currsourceFileList.notesDatabase.GetView(ctr.FullPath);
                                if (nView != null)
                                {
                                    notesAllCol = nView.AllEntries;
                                    if (notesAllCol != null)
                                        totalrows = notesAllCol.Count;
                                }


                                usages = usages.Replace(StringLookup.kR2cFJps1S(3954), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3970), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3902), "");


                                if (totalrows > 0)
                                {
                                    try
                                    {
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                            }));
                                        }
                                        else
                                        {
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                        }

                                        if (ProgressBar1.InvokeRequired)
                                        {
                                            ProgressBar1.Invoke(new MethodInvoker(delegate ()
                                            {

                                                ProgressBar1.Maximum = totalrows + 2;
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;

                                            }));
                                        }
                                        else
                                        {
                                            ProgressBar1.Maximum = totalrows + 2;
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;
                                        }

                                        string desFileName = "";

                                        if (method == StringLookup.kR2cFJps1S(43110))
                                        {
                                            // CleanFolderName strips further substrings before the
                                            // path becomes a directory name.
                                            desFileName = CombinePaths(tempfolder, CleanFolderName(usages));
                                        }
                                        else
                                        {
                                            desFileName = CombinePaths(destinationPath, CleanFolderName(usages));
                                        }

                                        // CreateDirectory also builds missing parents and does
                                        // nothing when the directory already exists.
                                        System.IO.Directory.CreateDirectory(desFileName);


                                        int i = 1;

                                        while (i <= totalrows && !exportCancelled)
                                        {
                                            if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                                            {
                                                if (i > 29)
                                                {
                                                    break;
                                                }
                                            }

                                            try
                                            {
                                                NotesViewEntry a1NotesViewEntry;
                                                a1NotesViewEntry = notesAllCol.GetNthEntry(i);


                                                MapiMessage Aspose_MapiMessage = lstExport.ConvertToMapiMessage(a1NotesViewEntry);

                                                bool isSkip = false;
                                                if (chkDateVaryEnable.Checked)
                                                {
                                                    if (IsBetweenDates(Aspose_MapiMessage.DeliveryTime, dtpmin.Value, dtpmax.Value) == false)
                                                        isSkip = true;
                                                    else
                                                        isSkip = false;

                                                }

                                                if (isSkip == false)
                                                {
                                                    string destFile = "";

                                                    try
                                                    {
                                                        if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(38804)))
                                                        {
                                                            MapiContact msgSource = (MapiContact)Aspose_MapiMessage.ToMapiMessageItem();
                                                            if (msgSource != null)
                                                            {
                                                                // Contacts are saved for three keys only: 43142 as
                                                                // MSG, and 43152 or 43110 as vCard; under any other
                                                                // key destFile stays empty and no file is written.
                                                                if (method == StringLookup.kR2cFJps1S(43142))
                                                                {
                                                                    destFile = CombinePaths(desFileName,
                                                                     i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                                    msgSource.Save(destFile, ContactSaveFormat.Msg);
                                                                }
                                                                else if (method == StringLookup.kR2cFJps1S(43152) ||
                                                                    method == StringLookup.kR2cFJps1S(43110))
                                                                {

                                                                    destFile = CombinePaths(desFileName,
                                                                     i.ToString() + StringLookup.kR2cFJps1S(43162));
                                                                    msgSource.Save(destFile, ContactSaveFormat.VCard);
                                                                }

                                                            }
                                                        }
                                                        else if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(43084)))
                                                        {
                                                            MapiCalendar msgSource = (MapiCalendar)Aspose_MapiMessage.ToMapiMessageItem();
                                                            if (msgSource != null)
                                                            {
                                                                // Calendar items: 43142 gives MSG, and 43174 or
                                                                // 43110 gives ICS; other keys write nothing.
                                                                if (method == StringLookup.kR2cFJps1S(43142))
                                                                {
                                                                    destFile = CombinePaths(desFileName,
                                                                     i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                                    msgSource.Save(destFile, Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
                                                                }
                                                                else if (method == StringLookup.kR2cFJps1S(43174) ||
                                                                    method == StringLookup.kR2cFJps1S(43110))
                                                                {
                                                                    destFile = CombinePaths(desFileName,
                                                                     i.ToString() + StringLookup.kR2cFJps1S(43184));
                                                                    msgSource.Save(destFile, Aspose.Email.Calendar.AppointmentSaveFormat.Ics);

                                                                }
                                                            }
                                                        }
                                                        else if (Aspose_MapiMessage.MessageClass.ToLower().Contains(StringLookup.kR2cFJps1S(38780)))
                                                        {
                                                            MapiTask msgSource = (MapiTask)Aspose_MapiMessage.ToMapiMessageItem();
                                                            if (msgSource != null)
                                                            {
                                                                // Tasks are saved as MSG whatever the key.
                                                                destFile = CombinePaths(desFileName,
                                                                     i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                                msgSource.Save(destFile, TaskSaveFormat.Msg);
                                                            }

                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(43142))
                                                        {
                                                            // From here the item is treated as mail and method
                                                            // alone picks the format; key 43110 shares the EML
                                                            // branch, so the archive holds EML files for mail.
                                                            destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                            Aspose_MapiMessage.Save(destFile);
                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(43196) ||
                                                                    method == StringLookup.kR2cFJps1S(43110))

                                                        {
                                                            destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(21782));

                                                            Aspose_MapiMessage.Save(destFile, Aspose.Email.SaveOptions.DefaultEml);

                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(43206))
                                                        {
                                                            destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(43218));

                                                            Aspose_MapiMessage.Save(destFile,
                                                                Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlxFormat));

                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(10916))
                                                        {
                                                            destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(39534));

                                                            Aspose_MapiMessage.Save(destFile,
                                                                Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.HtmlFormat));

                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(43232))
                                                        {
                                                            destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(43246));

                                                            Aspose_MapiMessage.Save(destFile,
                                                                Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.MHtmlFormat));
                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(43262))
                                                        {
                                                            try
                                                            {

                                                                destFile = CombinePaths(desFileName, i.ToString() + StringLookup.kR2cFJps1S(43272));
                                                                // A PDF that fails to build leaves no file for this
                                                                // entry and the loop goes on.
                                                                pdfCreator.CreatePDFFromHTMLFile(Aspose_MapiMessage, destFile);

                                                            }
                                                            catch { }

                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(17802))
                                                        {
                                                            try
                                                            {
                                                                if (_oHelper != null)
                                                                {
                                                                    try
                                                                    {
                                                                        // The MSG goes to tempPath under the entry index
                                                                        // first; only a file that exists is handed to
                                                                        // _oHelper together with method and the target path.
                                                                        string destMsgFile = Path.Combine(tempPath,
                                                                             i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                                        destFile = CombinePaths(desFileName,
                                                                             i.ToString() + StringLookup.kR2cFJps1S(43284));

                                                                        Aspose_MapiMessage.Save(destMsgFile);

                                                                        if (File.Exists(destMsgFile))
                                                                        {
                                                                            _oHelper.U6NngoMGZc(destMsgFile, method, destFile);
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                        else if (method == StringLookup.kR2cFJps1S(17832))
                                                        {
                                                            try
                                                            {
                                                                if (_oHelper != null)
                                                                {
                                                                    try
                                                                    {
                                                                        string destMsgFile = Path.Combine(tempPath,
                                                                             i.ToString() + StringLookup.kR2cFJps1S(38020));

                                                                        destFile = CombinePaths(desFileName,
                                                                             i.ToString() + StringLookup.kR2cFJps1S(43296));

                                                                        Aspose_MapiMessage.Save(destMsgFile);

                                                                        if (File.Exists(destMsgFile))
                                                                        {
                                                                            _oHelper.U6NngoMGZc(destMsgFile, method, destFile);
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                            catch { }
                                                        }


                                                    }
                                                    catch { }
                                                }

                                                if (lblWait.InvokeRequired)
                                                {
                                                    lblWait.Invoke(new MethodInvoker(delegate ()
                                                    {
                                                        ProgressBar1.Value = i;
                                                        if (Aspose_MapiMessage.Subject != null)
                                                        {
                                                            lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                        }

                                                    }));
                                                }
                                                else
                                                {
                                                    if (Aspose_MapiMessage.Subject != null)
                                                    {
                                                        lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                    }
                                                }
                                            }
                                            catch { }
                                            i++;
                                        }



                                        try
                                        {
                                            // For every key but the archive one, a folder
                                            // directory with no file matching the lookup pattern
                                            // anywhere below it is removed; Directory.Delete
                                            // without recursion succeeds only when it is empty.
                                            if (method != StringLookup.kR2cFJps1S(43110))
                                            {
                                                if (Directory.GetFiles(desFileName, StringLookup.kR2cFJps1S(3986), SearchOption.AllDirectories).Length == 0)

                                                {
                                                    if (Directory.Exists(desFileName) == true)
                                                        Directory.Delete(desFileName);
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }
                    }
                }

            }
            // Archive step for key 43110, run once after all folders of this source.
            if (method == StringLookup.kR2cFJps1S(43110))
            {
                if (lblWait.InvokeRequired)
                {
                    lblWait.Invoke(new MethodInvoker(delegate ()
                    {
                        lblWait.Text = StringLookup.kR2cFJps1S(43308);
                    }));
                }
                else
                {
                    lblWait.Text = StringLookup.kR2cFJps1S(43308);
                }

                // zipOutputPath starts as the scratch folder and zipOutput as a file in
                // destinationPath named from the store name; both go into the argument string for
                // the program at strPath, and the worker waits for it to exit.
                string zipOutputPath = tempfolder;
                string zipOutput = CombinePaths(destinationPath,
                                     DestinationStoreName + StringLookup.kR2cFJps1S(43402));

                string strPath = CombinePaths(Application.StartupPath, StringLookup.kR2cFJps1S(43414));
                try
                {


                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

                    startInfo.FileName = strPath;
                    startInfo.Arguments = StringLookup.kR2cFJps1S(43432) + zipOutput + StringLookup.kR2cFJps1S(40162) + zipOutputPath + StringLookup.kR2cFJps1S(43454);
                    
                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    System.Diagnostics.Process.Start(startInfo).WaitForExit();

                }
                catch { }


                if (lblWait.InvokeRequired)
                {
                    lblWait.Invoke(new MethodInvoker(delegate ()
                    {
                        lblWait.Text = StringLookup.kR2cFJps1S(43472);
                    }));
                }
                else
                {
                    lblWait.Text = StringLookup.kR2cFJps1S(43472);
                }

                try
                {
                    // The first output becomes the input of a second run whose output has another
                    // suffix; the first output is deleted only if it existed and only after the
                    // second run returns.
                    zipOutputPath = zipOutput;
                    if (File.Exists(zipOutputPath))
                    {
                        zipOutput = CombinePaths(destinationPath,
                                     DestinationStoreName + StringLookup.kR2cFJps1S(43566));

                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

                        startInfo.FileName = strPath;
                        startInfo.Arguments = StringLookup.kR2cFJps1S(43432) + zipOutput + StringLookup.kR2cFJps1S(40162) + zipOutputPath + StringLookup.kR2cFJps1S(43454);

                        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        System.Diagnostics.Process.Start(startInfo).WaitForExit();

                        File.Delete(zipOutputPath);

                    }


                }
                catch { }



                if (lblWait.InvokeRequired)
                {
                    lblWait.Invoke(new MethodInvoker(delegate ()
                    {
                        lblWait.Text = StringLookup.kR2cFJps1S(43578);
                    }));
                }
                else
                {
                    lblWait.Text = StringLookup.kR2cFJps1S(43578);
                }

                try
                {
                    // The scratch folder is removed last; a failure here is swallowed and leaves
                    // its files in place.
                    RecursiveDelete(new DirectoryInfo(tempfolder));
                }
                catch { }


            }
        }

        /// <summary>
        /// Writes checked folders as mbox files with MboxrdStorageWriter. With chkIsmboxrd checked,
        /// one writer on a single file in destinationPath named from the store name receives every
        /// folder and is disposed at the end. Otherwise each checked folder gets a directory under
        /// destinationPath holding its own file named after the directory, disposed after the
        /// folder and deleted if it stayed empty. Each message passes through a temporary EML file
        /// so it can be reloaded as a MailMessage.
        /// </summary>
        void exportIBMdatatoMBOX()
        {
            string destFile = CombinePaths(destinationPath,
                                     DestinationStoreName + StringLookup.kR2cFJps1S(43634));


            MboxStorageWriter writer = null;
            // Both modes use the same writer type; the checkbox only chooses one shared file or
            // one file per folder.
            if (chkIsmboxrd.Checked)
                writer = new MboxrdStorageWriter(destFile, false);


            NotesViewEntryCollection notesAllCol = null;
            foreach (clsFolderList ctr in folderList)
            {
                if (ctr.TreeNode != null)
                {
                    string usages = ctr.TreeNode.FullPath;
                    int totalrows = 0;

                    if (CheckNodeValue(usages) == true)
                    {
                        try
                        {
                            totalrows = 0;

                            lstExport = new NotesItemConverter();
                            lstExport.SetDatabase(currsourceFileList.notesDatabase);
                            lstExport.SetDxlExporter(currsourceFileList.exporter);
                            lstExport.SetUseDxlExport(currsourceFileList.extactBodyByDXL);
                            lstExport.SetBasePath(tempPath);
                            lstExport.SetMailServer(ctr.FullPath);
                            lstExport.SetNormalizeAddresses(bnscnList);
                            lstExport.SetSmtpAddresses(nscnList);

                            usages = usages.Replace(currsourceFileList.FilePath, "");

                            if (!string.IsNullOrEmpty(usages))
                            {
                                NotesView nView = currsourceFileList.notesDatabase.GetView(ctr.FullPath);
                                if (nView != null)
                                {
                                    notesAllCol = nView.AllEntries;
                                    if (notesAllCol != null)
                                        totalrows = notesAllCol.Count;
                                }


                                usages = usages.Replace(StringLookup.kR2cFJps1S(3954), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3970), "");
                                usages = usages.Replace(StringLookup.kR2cFJps1S(3902), "");

                                // In per-folder mode a new writer replaces the variable for each
                                // checked folder; the previous one was disposed at the end of its
                                // own iteration.
                                string destDir = CombinePaths(destinationPath, usages);
                                if (chkIsmboxrd.Checked == false)
                                {

                                    System.IO.Directory.CreateDirectory(destDir);

                                    string strFoldername = new DirectoryInfo(destDir).Name;

                                    destFile = CombinePaths(destDir,
                                    strFoldername + StringLookup.kR2cFJps1S(43682));


                                    writer = new MboxrdStorageWriter(destFile, false);

                                }




                                if (totalrows > 0)
                                {
                                    try
                                    {
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                            }));
                                        }
                                        else
                                        {
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21794);
                                        }

                                        if (ProgressBar1.InvokeRequired)
                                        {
                                            ProgressBar1.Invoke(new MethodInvoker(delegate ()
                                            {

                                                ProgressBar1.Maximum = totalrows + 2;
                                                lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;

                                            }));
                                        }
                                        else
                                        {
                                            ProgressBar1.Maximum = totalrows + 2;
                                            lblStatus.Text = StringLookup.kR2cFJps1S(21846) + usages;
                                        }

                                        int i = 1;
                                        while (i <= totalrows && !exportCancelled)
                                        {
                                            if (SoftwareAs != StringLookup.kR2cFJps1S(21878))
                                            {
                                                if (i > 29)
                                                {
                                                    break;
                                                }
                                            }

                                            try
                                            {
                                                NotesViewEntry a1NotesViewEntry;
                                                a1NotesViewEntry = notesAllCol.GetNthEntry(i);

                                                MapiMessage Aspose_MapiMessage = lstExport.ConvertToMapiMessage(a1NotesViewEntry);

                                                bool isSkip = false;
                                                if (chkDateVaryEnable.Checked)
                                                {
                                                    if (IsBetweenDates(Aspose_MapiMessage.DeliveryTime, dtpmin.Value, dtpmax.Value) == false)
                                                        isSkip = true;
                                                    else
                                                        isSkip = false;

                                                }

                                                if (isSkip == false)
                                                {
                                                    // Temporary EML named by the entry index is saved,
                                                    // reloaded as a MailMessage for the writer, then
                                                    // deleted; a failure at any step skips the entry and
                                                    // can leave the temporary file behind.
                                                    string destFileTemp = CombinePaths(tempPath,
                                                                         i.ToString() + StringLookup.kR2cFJps1S(21782));

                                                    Aspose_MapiMessage.Save(destFileTemp, Aspose.Email.SaveOptions.DefaultEml);
                                                    writer.WriteMessage(Aspose.Email.MailMessage.Load(destFileTemp));
                                                    File.Delete(destFileTemp);
                                                }

                                                if (lblWait.InvokeRequired)
                                                {
                                                    lblWait.Invoke(new MethodInvoker(delegate ()
                                                    {
                                                        ProgressBar1.Value = i;
                                                        if (Aspose_MapiMessage.Subject != null)
                                                        {
                                                            lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                        }

                                                    }));
                                                }
                                                else
                                                {
                                                    if (Aspose_MapiMessage.Subject != null)
                                                    {
                                                        lblWait.Text = StringLookup.kR2cFJps1S(21890) + i.ToString() + StringLookup.kR2cFJps1S(4066) + totalrows.ToString() + StringLookup.kR2cFJps1S(21924) + Aspose_MapiMessage.Subject.ToString() + StringLookup.kR2cFJps1S(21936);
                                                    }
                                                }
                                            }
                                            catch { }
                                            i++;
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }
                    }
                }
                // In per-folder mode the current writer is disposed at the end of each iteration
                // and its file deleted when it is zero bytes long.
                if (chkIsmboxrd.Checked == false)
                {

                    if (writer != null)
                    {
                        try
                        {

                            writer.Dispose();

                            FileInfo fInfo = new FileInfo(destFile);
                            if (fInfo.Length == 0)
                            {
                                File.Delete(destFile);
                            }
                        }
                        catch { }
                    }

                }

            }

            // In single-file mode the one writer is disposed only here, after all folders.
            if (chkIsmboxrd.Checked == true)
            {
                if (writer != null)
                {
                    writer.Dispose();
                }
            }


        }





        /// <summary>
        /// DoWork handler that runs the whole export on the worker thread. It disables the option
        /// controls and shows the spinner through Invoke while copying the split size text, then
        /// for each source file sets SourceFilePath, DestinationStoreName, folderList and
        /// currsourceFileList, the shared state the export methods read, and calls the method
        /// chosen by the method key. Afterwards it restores the controls, shows a completion
        /// message and opens destinationPath; an exception restores the controls and shows its
        /// message instead.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (sourceFileListData != null)
            {
                try
                {
                    // From the worker InvokeRequired is true, so the else branch only runs if
                    // LoadData is called on the UI thread.
                    if (btnOK.InvokeRequired)
                    {
                        btnOK.Invoke(new MethodInvoker(delegate ()
                        {
                            btnOK.Enabled = false;
                            treeView1.Enabled = false;
                            gpbx46_1.Enabled = false;
                            gpbx46_2.Enabled = false;
                            objListFolderType.Enabled = false;
                            // Read here on the UI thread because exportEmailList reads it later
                            // from the worker.
                            dspfileSize = CombableMainFilterValue.Text;
                            panelProgress.Visible = true;
                            LoadingCircle46.Active = true;

                        }));
                    }
                    else
                    {
                        btnOK.Enabled = false;
                        gpbx46_1.Enabled = false;
                        gpbx46_2.Enabled = false;
                        treeView1.Enabled = false;
                        objListFolderType.Enabled = false;
                        dspfileSize = CombableMainFilterValue.Text;

                        panelProgress.Visible = true;
                        LoadingCircle46.Active = true;

                    }

                    foreach (sourceFileList ctr in sourceFileListData)
                    {


                        SourceFilePath = ctr.FilePath;
                        DestinationStoreName = ctr.FileName;
                        folderList = ctr.FolderList;
                        currsourceFileList = ctr;

                        // A source with no folder list, or any source once the dialog closes, is
                        // skipped silently and produces no output.
                        if (folderList != null && !exportCancelled)
                        {
                            // Keys are matched exactly; a method value that matches none of them
                            // exports nothing for this source, and the loop goes on.
                            if (method == StringLookup.kR2cFJps1S(34448))
                            {
                                exportEmailList();
                            }
                            else if (method == StringLookup.kR2cFJps1S(43696))
                            {
                                exportIBMdata();
                            }
                            else if (method == StringLookup.kR2cFJps1S(43706))
                            {
                                exportIBMdatatoCSV();
                            }
                            else if (method == StringLookup.kR2cFJps1S(43142) ||
                                method == StringLookup.kR2cFJps1S(43152) ||
                                method == StringLookup.kR2cFJps1S(43174) ||
                                method == StringLookup.kR2cFJps1S(43196) ||
                                method == StringLookup.kR2cFJps1S(43206) ||
                                method == StringLookup.kR2cFJps1S(10916) ||
                                method == StringLookup.kR2cFJps1S(43262) ||
                                method == StringLookup.kR2cFJps1S(17802) ||
                                method == StringLookup.kR2cFJps1S(17832) ||
                                method == StringLookup.kR2cFJps1S(43110) ||
                                method == StringLookup.kR2cFJps1S(43232)
                                )
                            {
                                // Eleven keys share the per-item export, which picks each file's
                                // format from method itself.
                                exportIBMdatatoPDF();
                            }
                            else if (method == StringLookup.kR2cFJps1S(43716))
                            {
                                exportIBMdatatoMBOX();
                            }
                           


                        }
                    }


                    // The controls are re-enabled and the completion message is shown only after
                    // every source file is done, unless the dialog closed. An exception thrown
                    // before this point is shown by the outer catch, which re-enables them.
                    if (exportCancelled) return;
                    if (btnOK.InvokeRequired)
                    {
                        btnOK.Invoke(new MethodInvoker(delegate ()
                        {
                            btnOK.Enabled = true;
                            treeView1.Enabled = true;
                            gpbx46_1.Enabled = true;
                            gpbx46_2.Enabled = true;
                            objListFolderType.Enabled = true;
                            ProgressBar1.Value = 0;
                            lblStatus.Text = "";

                            panelProgress.Visible = false;
                            LoadingCircle46.Active = false;

                            lblWait.Text = StringLookup.kR2cFJps1S(21944);

                            MessageBox.Show(StringLookup.kR2cFJps1S(21944), ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Process.Start with a folder path opens that folder in the shell.
                            System.Diagnostics.Process.Start(destinationPath);
                        }));
                    }
                    else
                    {
                        btnOK.Enabled = true;
                        treeView1.Enabled = true;
                        gpbx46_1.Enabled = true;
                        gpbx46_2.Enabled = true;
                        objListFolderType.Enabled = true;

                        ProgressBar1.Value = 0;
                        lblStatus.Text = "";

                        panelProgress.Visible = false;
                        LoadingCircle46.Active = false;
                        lblWait.Text = StringLookup.kR2cFJps1S(21944);
                        MessageBox.Show(StringLookup.kR2cFJps1S(21944), ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        System.Diagnostics.Process.Start(destinationPath);
                    }
                }

                catch (Exception ex)
                {
                    btnOK.Invoke(new MethodInvoker(delegate ()
                    {
                        // After the completion message (opening the folder failed) the controls
                        // are back already and nothing is shown.
                        if (btnOK.Enabled) return;
                        btnOK.Enabled = true;
                        treeView1.Enabled = true;
                        gpbx46_1.Enabled = true;
                        gpbx46_2.Enabled = true;
                        objListFolderType.Enabled = true;
                        panelProgress.Visible = false;
                        LoadingCircle46.Active = false;
                        MessageBox.Show(ex.Message, ProductInfo.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }));
                }
            }
        }

        

        /// <summary>
        /// Deletes every file, then every subfolder by recursion, then baseDir itself; only the
        /// directory's own attributes are reset to Normal, not its files'. Any failure propagates
        /// to the caller.
        /// </summary>
        public static void RecursiveDelete(DirectoryInfo baseDir)
        {
            baseDir.Attributes = FileAttributes.Normal;
            foreach (var childDir in baseDir.GetFiles())
            {
                childDir.Delete();
            }

            foreach (var childDir in baseDir.GetDirectories())
            {
                RecursiveDelete(childDir);
            }

            baseDir.Delete(true);
        }

        /// <summary>
        /// Removes each of the listed lookup substrings from str wherever it occurs, in the order
        /// shown, and returns the result; used on folder paths before they become directory names.
        /// </summary>
        private string CleanFolderName(string str)
        {
            str = str.Replace(StringLookup.kR2cFJps1S(4242), "");
            str = str.Replace(StringLookup.kR2cFJps1S(1506), "");
            str = str.Replace(StringLookup.kR2cFJps1S(1524), "");
            str = str.Replace(StringLookup.kR2cFJps1S(4242), "");
            str = str.Replace(StringLookup.kR2cFJps1S(1446), "");
            str = str.Replace(StringLookup.kR2cFJps1S(4066), "");
            str = str.Replace(StringLookup.kR2cFJps1S(5274), "");
            str = str.Replace(StringLookup.kR2cFJps1S(4304), "");
            str = str.Replace(StringLookup.kR2cFJps1S(3986), "");
            return str.Replace(StringLookup.kR2cFJps1S(3844), string.Empty);
        }

        /// <summary>
        /// Splits on the two lookup separators, drops empty pieces and returns the last one, or
        /// null when nothing remains, for example for an empty path.
        /// </summary>
        public string GetLastPathSegment(string path)
        {
            return path.Split(new string[] { StringLookup.kR2cFJps1S(18906), StringLookup.kR2cFJps1S(4066) }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        /// <summary>
        /// Creates or truncates _FileName and writes the whole array. Any failure is written to the
        /// console and gives false; with a null array the file has already been created empty when
        /// the write throws.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                using (FileStream _FileStream = new FileStream(_FileName, FileMode.Create, FileAccess.Write))
                {
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                }
                return true;
            }
            catch (Exception _Exception)
            {
                Console.WriteLine(StringLookup.kR2cFJps1S(17946), _Exception.ToString());
            }
            return false;
        }

        /// <summary>
        /// Walks folderPath one backslash-separated name at a time from the PST root, taking a
        /// subfolder whose display name matches exactly or adding one without a container class.
        /// When two subfolders share a name the last one enumerated wins. The result is also stored
        /// in pstFolder; on an outer exception the earlier pstFolder is returned.
        /// </summary>
        private FolderInfo GetStandardfolder(string folderPath)
        {
            try
            {
                string[] folderNames = folderPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // A null store throws here, and the outer catch then returns the earlier
                // pstFolder.
                FolderInfo folder = _pstOutLookFile.RootFolder;
                foreach (string folderName in folderNames)
                {
                    if (_pstOutLookFile != null)
                    {
                        try
                        {
                            IEnumerable<FolderInfo> subFolders = folder.EnumerateFolders();
                            bool isFound = false;
                            foreach (FolderInfo subFolder in subFolders)
                            {
                                if (subFolder.DisplayName == folderName)
                                {
                                    isFound = true;
                                    folder = subFolder;
                                }
                            }
                            if (!isFound)
                            {
                                folder = folder.AddSubFolder(folderName);
                            }
                        }
                        catch { }
                    }
                }
                pstFolder = folder;
            }
            catch { }
            return pstFolder;
        }

        /// <summary>
        /// Opens the PST at Path, creating a Unicode-format file when none exists, and stores it in
        /// _pstOutLookFile. Both branches below replace PSTStoreName with itempstName, so the
        /// argument is ignored and getPSTPath must have run first. A non-empty name renames the
        /// store and creates seven predefined folders; they share one try, so the first failure
        /// skips the ones after it.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            if (chkAutomatictSplit.Checked)
            {
                PSTStoreName = itempstName;
            }
            else
            {
                PSTStoreName = itempstName;
            }

            if (!File.Exists(Path))
            {
                _pstOutLookFile = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                _pstOutLookFile = PersonalStorage.FromFile(Path, true);
            }

            if (PSTStoreName != "")
            {
                _pstOutLookFile.Store.ChangeDisplayName(PSTStoreName);
                try
                {
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20490), StandardIpmFolder.Appointments);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20418), StandardIpmFolder.Contacts);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20642), StandardIpmFolder.Notes);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20212), StandardIpmFolder.Inbox);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(43728), StandardIpmFolder.Outbox);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20292), StandardIpmFolder.SentItems);
                    _pstOutLookFile.CreatePredefinedFolder(StringLookup.kR2cFJps1S(20402), StandardIpmFolder.Tasks);
                }
                catch { }
            }
        }

        /// <summary>
        /// Disposes the open store; the field still refers to the disposed store until CreatePST
        /// replaces it.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                if (_pstOutLookFile != null)
                {
                    _pstOutLookFile.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates any missing folders along folderPath in the PST and returns the root's full
        /// path, which callers here ignore. A FolderType equal to an alias key is first mapped to a
        /// class key. When FolderType is empty, the first folder that must be created picks it from
        /// its own name, defaulting to key 21728, and every later missing folder on the path reuses
        /// that choice since FolderType is no longer empty. Existing folders match by exact display
        /// name, the last match winning.
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] folderNames = folderPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

            // Example: a FolderType equal to key 43084 becomes 20510, the class also given to a
            // new folder named 20490, the name CreatePST gives its appointments folder.
            if (FolderType == StringLookup.kR2cFJps1S(17526) || FolderType == StringLookup.kR2cFJps1S(38600) || FolderType == StringLookup.kR2cFJps1S(43084))
            {
                FolderType = StringLookup.kR2cFJps1S(20510);
            }
            else if (FolderType == StringLookup.kR2cFJps1S(38714) || FolderType == StringLookup.kR2cFJps1S(38734))
            {
                FolderType = StringLookup.kR2cFJps1S(38752);
            }
            else if (FolderType == StringLookup.kR2cFJps1S(20746) || FolderType == StringLookup.kR2cFJps1S(38780))
            {
                FolderType = StringLookup.kR2cFJps1S(20758);
            }
            else if (FolderType == StringLookup.kR2cFJps1S(16030) || FolderType == StringLookup.kR2cFJps1S(38792))
            {
                FolderType = StringLookup.kR2cFJps1S(20578);
            }
            else if (FolderType == StringLookup.kR2cFJps1S(10492) || FolderType == StringLookup.kR2cFJps1S(38804))
            {
                FolderType = StringLookup.kR2cFJps1S(20438);
            }

            FolderInfo folder = _pstOutLookFile.RootFolder;
            foreach (string folderName in folderNames)
            {
                if (_pstOutLookFile != null)
                {
                    try
                    {
                        IEnumerable<FolderInfo> subFolders = folder.EnumerateFolders();
                        bool isFound = false;
                        foreach (FolderInfo subFolder in subFolders)
                        {
                            if (subFolder.DisplayName == folderName)
                            {
                                isFound = true;
                                folder = subFolder;
                            }
                        }
                        if (!isFound)
                        {
                            if (FolderType == "")
                            {
                                if (folderName == StringLookup.kR2cFJps1S(20212))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(21728);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(20418))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(20438);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(43744))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(20438);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(20490))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(20510);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(20642))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(38752);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(16030))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(20578);
                                }
                                else if (folderName == StringLookup.kR2cFJps1S(38822))
                                {
                                    FolderType = StringLookup.kR2cFJps1S(20758);
                                }
                                else
                                {
                                    FolderType = StringLookup.kR2cFJps1S(21728);
                                }
                            }
                            // Adds the folder with a class key; GetStandardfolder, by contrast,
                            // adds folders without one.
                            folder = folder.AddSubFolder(folderName, FolderType);
                        }
                    }
                    catch { }
                }
            }
            return _pstOutLookFile.RootFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Rewrites source with a few literal replacements and then a chain of regular expressions,
        /// each applied to the output of the one before, so their order matters: a later pattern
        /// sees text that earlier ones already changed. Most use IgnoreCase. A null source throws
        /// at the first Replace.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            string result = source.Replace(StringLookup.kR2cFJps1S(27716), StringLookup.kR2cFJps1S(3844));
            result = result.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
            result = result.Replace(StringLookup.kR2cFJps1S(11238), string.Empty);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27722), StringLookup.kR2cFJps1S(3844));
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27734), StringLookup.kR2cFJps1S(27772), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27788), StringLookup.kR2cFJps1S(27838), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27856), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27898), StringLookup.kR2cFJps1S(27940), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(27960), StringLookup.kR2cFJps1S(28014), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28036), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28086), StringLookup.kR2cFJps1S(28126), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28144), StringLookup.kR2cFJps1S(28196), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28216), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28262), StringLookup.kR2cFJps1S(11238), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28296), StringLookup.kR2cFJps1S(9258), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28324), StringLookup.kR2cFJps1S(9258), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28352), StringLookup.kR2cFJps1S(28388), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28400), StringLookup.kR2cFJps1S(28388), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28434), StringLookup.kR2cFJps1S(28466), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28474), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(1530), StringLookup.kR2cFJps1S(3844), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28492), StringLookup.kR2cFJps1S(28508), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28518), StringLookup.kR2cFJps1S(1506), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28538), StringLookup.kR2cFJps1S(1524), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28558), StringLookup.kR2cFJps1S(28576), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28588), StringLookup.kR2cFJps1S(4066), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(1506), StringLookup.kR2cFJps1S(1506), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(1524), StringLookup.kR2cFJps1S(1524), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(1730), StringLookup.kR2cFJps1S(28606), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(1838), StringLookup.kR2cFJps1S(28616), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28626), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28650), StringLookup.kR2cFJps1S(28466), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28674), StringLookup.kR2cFJps1S(28698), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28706), StringLookup.kR2cFJps1S(28730), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28738), StringLookup.kR2cFJps1S(28762), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28770), StringLookup.kR2cFJps1S(28466), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringLookup.kR2cFJps1S(28794), StringLookup.kR2cFJps1S(28762), RegexOptions.IgnoreCase);

            // The loop bound reads result.Length on every pass, so it shrinks as replacements
            // shorten the text. Each pass replaces the current breaks and tabs strings and then
            // lengthens each by one more unit, so pass k targets the starting string followed by k
            // units.
            string breaks = StringLookup.kR2cFJps1S(28812);
            string tabs = StringLookup.kR2cFJps1S(28822);
            for (int index = 0; index < result.Length; index++)
            {
                result = result.Replace(breaks, StringLookup.kR2cFJps1S(28466));
                result = result.Replace(tabs, StringLookup.kR2cFJps1S(28836));
                breaks += StringLookup.kR2cFJps1S(27716);
                tabs += StringLookup.kR2cFJps1S(11238);
            }
            return result;
        }

        /// <summary>
        /// Static Regex.Replace caches recently used patterns, so the compiled form is reused while
        /// it stays in the cache.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, StringLookup.kR2cFJps1S(43772), StringLookup.kR2cFJps1S(3844), RegexOptions.Compiled);
        }

        #region export Single object
        /// <summary>
        /// get the treenode from path
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode NodeValue = null;
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == path)
                {
                    return node;
                }
                // Depth-first and pre-order: a node is tested before its children and the first
                // match wins; null when nothing matches. Example with the default backslash
                // separator: for root R holding A and B, path R\B tests R, A, then B.
                if (node.Nodes.Count > 0)
                {
                    NodeValue = GetNodeFromPath(node.Nodes, path);
                }
                if (NodeValue != null)
                {
                    return NodeValue;
                }
            }
            return null;
        }



        /// <summary>
        /// Sets destinationPath to a new subfolder of the chosen folder, built from a lookup
        /// prefix, the current time with some characters removed or replaced, and a trailing lookup
        /// suffix, and creates it at once. DateTime.Now.ToString follows the current culture, so
        /// the name follows the local date format. Each confirmed browse creates another folder;
        /// cancelling leaves destinationPath as it was.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog objFolder;
            objFolder = new FolderBrowserDialog();


            if (objFolder.ShowDialog() == DialogResult.OK)
            {
                destinationPath = objFolder.SelectedPath;

                string SRunningTime = System.DateTime.Now.ToString();
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4242), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4018), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(18906), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4066), StringLookup.kR2cFJps1S(4034));
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4050), StringLookup.kR2cFJps1S(4034));

                destinationPath = destinationPath + StringLookup.kR2cFJps1S(43806) + SRunningTime + StringLookup.kR2cFJps1S(18906);
                

                System.IO.Directory.CreateDirectory(destinationPath);

                txtDestinationpath.Text = destinationPath;
            }
        }

        /// <summary>
        /// Chooses the PST file path and records it in itempstName and pstpath. With split on, two
        /// lookup substrings are removed from the store name, the counter is wrapped in two others
        /// and appended, and psti increments: the first call uses 0, the next 1. If the file
        /// already exists, a cleaned timestamp is added before the extension.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            if (chkAutomatictSplit.Checked)
            {
                itempstName = DestinationStoreName;
                itempstName = itempstName.Replace(StringLookup.kR2cFJps1S(43826), "");
                itempstName = itempstName.Replace(StringLookup.kR2cFJps1S(43838), "");
                itempstName = itempstName + StringLookup.kR2cFJps1S(3954) + psti.ToString() + StringLookup.kR2cFJps1S(3970);
                psti++;
            }
            else
            {
                itempstName = DestinationStoreName;
            }

            string sPath = destinationPath + StringLookup.kR2cFJps1S(18906) + itempstName + StringLookup.kR2cFJps1S(43850);
            if (File.Exists(sPath))
            {
                string SRunningTime = System.DateTime.Now.ToString();
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4242), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(18906), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4066), "");
                SRunningTime = SRunningTime.Replace(StringLookup.kR2cFJps1S(4304), "");
                sPath = destinationPath + StringLookup.kR2cFJps1S(18906) + itempstName + SRunningTime + StringLookup.kR2cFJps1S(43850);
            }
            pstpath = sPath;
            return sPath;
        }

        /// <summary>
        /// Asks for confirmation and closes the form on Yes; closing raises FormClosing, which sets
        /// exportCancelled so the worker stops at its next check.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringLookup.kR2cFJps1S(43862), ProductInfo.pd_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    if (exportThread != null)
                    {
                        if (exportThread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString() && exportThread != null)
                        {
                            exportThread.Suspend();
                            exportThreadStart = null;
                        }
                    }
                }
                catch { }
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every close, whether from the OK button's close path, Cancel or the window's
        /// close box, and never cancels the close.
        /// </summary>
        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The running export checks this and stops at its next message.
            exportCancelled = true;
            try
            {
                if (exportThread != null)
                {
                    if (exportThread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString() && exportThread != null)
                    {
                        exportThread.Suspend();
                        exportThreadStart = null;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Cheknode type
        /// </summary>
        /// <returns></returns>
        static int getItemtypeNo(string SValue, string sDescription)
        {
            // Maps a node's text to an index in imageList1, from 0 to 9. Tests run in order and
            // the first match wins; unmatched text gets 0. Names that CreatePST gives predefined
            // folders map as: 20212 to 5, 20402 to 4, 20418 to 2, 20490 to 1, 20642 to 6.
            if (sDescription == null) sDescription = "";
            int imageIndex = 0;
            if (SValue == StringLookup.kR2cFJps1S(20236) || SValue == StringLookup.kR2cFJps1S(20250))
            {
                imageIndex = 3;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20360))
            {
                imageIndex = 7;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20212))
            {
                imageIndex = 5;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20402))
            {
                imageIndex = 4;
            }
            else if (SValue == StringLookup.kR2cFJps1S(38822) || SValue.Contains(StringLookup.kR2cFJps1S(38822)))
            {
                imageIndex = 9;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20418) || SValue == StringLookup.kR2cFJps1S(43744) || sDescription.Contains(StringLookup.kR2cFJps1S(20438)) || sDescription.Contains(StringLookup.kR2cFJps1S(20464)))
            {
                imageIndex = 2;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20490) || sDescription.Contains(StringLookup.kR2cFJps1S(20510)) || sDescription.Contains(StringLookup.kR2cFJps1S(20544)))
            {
                imageIndex = 1;
            }
            else if (SValue == StringLookup.kR2cFJps1S(16030) || sDescription.Contains(StringLookup.kR2cFJps1S(20578)) || sDescription.Contains(StringLookup.kR2cFJps1S(20610)))
            {
                imageIndex = 8;
            }
            else if (SValue == StringLookup.kR2cFJps1S(20642) || sDescription.Contains(StringLookup.kR2cFJps1S(20660)) || sDescription.Contains(StringLookup.kR2cFJps1S(20686)))
            {
                imageIndex = 6;
            }
            else
            {
                imageIndex = 0;
            }
            return imageIndex;
        }

        /// <summary>
        /// Copies every child of r under t, recursively, using the text as both key and label and
        /// getItemtypeNo for the image. Each copy is added to TreeviewNodeAfterCheckList before its
        /// children. A failure on one child skips that child's subtree and moves on to its
        /// siblings.
        /// </summary>
        void AppendNodes(TreeNode r, TreeNode t)
        {
            try
            {
                if (r != null)
                {
                    int intv = r.Nodes.Count;
                    int ii = 0;
                    TreeNode SNode = null;
                    if (intv > 0)
                    {
                        foreach (TreeNode ctr in r.Nodes)
                        {
                            try
                            {
                                if (ctr != null)
                                {
                                    ii = getItemtypeNo(ctr.Text, ctr.Text);
                                    SNode = t.Nodes.Add(ctr.Text, ctr.Text, ii, ii);
                                    TreeviewNodeAfterCheckList.Add(SNode);
                                    AppendNodes(ctr, SNode);
                                }
                            }
                            catch { }
                        }
                    }

                }
            }

            catch { }
        }

        /// <summary>
        /// Copies each root of the caller's tree into treeView1 with its whole subtree, then checks
        /// the root; checking last lets AfterCheck cascade to children that already exist, so every
        /// copied node starts checked.
        /// </summary>
        void CreateNameTree(string sText)
        {
            try
            {

                int intv = treeView.Nodes.Count;

                int ii = 0;
                TreeNode SNode = null;
                if (intv > 0)
                {
                    foreach (TreeNode ctr in treeView.Nodes)
                    {
                        try
                        {
                            if (ctr != null)
                            {
                                ii = getItemtypeNo(ctr.Text, ctr.Text);
                                SNode = treeView1.Nodes.Add(ctr.Text, ctr.Text, ii, ii);
                                TreeviewNodeAfterCheckList.Add(SNode);

                                AppendNodes(ctr, SNode);

                                SNode.Checked = true;
                            }
                        }
                        catch { }
                    }
                }
            }

            catch { }
        }

        /// <summary>
        /// Resets method, selects a default split size, fills objListFolderType with fourteen
        /// options, copies the source tree and expands it. Everything after the option rows shares
        /// one try, so a failure such as a null sourceFileListData or an empty copied tree silently
        /// skips the remaining steps.
        /// </summary>
        private void SaveData_Load(object sender, EventArgs e)
        {
            // method starts at the default key, the same one rdbbackus sets.
            method = StringLookup.kR2cFJps1S(34448);
            chkIsmboxrd.Enabled = false;


            // FindString returns -1 when no item starts with the lookup text; SelectedIndex -1
            // clears the selection, and exportEmailList then falls back to 200 MB.
            int indexSelected = CombableMainFilterValue.FindString(StringLookup.kR2cFJps1S(4098));
            CombableMainFilterValue.SelectedIndex = indexSelected;

            ExportDataOption objListobj = new ExportDataOption();
            // Only the first option starts checked.
            objListobj.exportcheck = true;
            objListobj.ExportOption = StringLookup.kR2cFJps1S(43910);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(43920);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(43966);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(43976);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44040);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44052);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44108);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44118);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44172);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44184);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44232);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44244);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44290);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44300);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44346);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44356);
            lsExportDataOption.Add(objListobj);


            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44412);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44422);
            lsExportDataOption.Add(objListobj);


            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44452);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44462);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44512);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44522);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44570);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44580);
            lsExportDataOption.Add(objListobj);


            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44626);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44636);
            lsExportDataOption.Add(objListobj);

            objListobj = new ExportDataOption();
            objListobj.ExportOption = StringLookup.kR2cFJps1S(44682);
            objListobj.ExportDesc = StringLookup.kR2cFJps1S(44692);
            lsExportDataOption.Add(objListobj);
            try
            {
                objListFolderType.AddObjects(lsExportDataOption);
                // Selecting the first row can raise the selection handler, which sets method from
                // that row; the next line restores the default key either way.
                objListFolderType.SelectedIndex = 0;

                method = StringLookup.kR2cFJps1S(34448);

                // The tree already holds every source file's root, so it is copied into treeView1
                // once.
                CreateNameTree(StringLookup.kR2cFJps1S(20226));
                foreach (sourceFileList ctr in sourceFileListData)
                {
                    // folderList ends as the last source's list; LoadData sets it again for each
                    // source before exporting.
                    folderList = ctr.FolderList;

                    ctr.ExportMessageFolderList = folderList;

                }

                treeView1.ExpandAll();
                // Nodes[0] throws when the copied tree is empty, and the catch swallows it.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
            catch { }
        }


        /// <summary>
        /// Sets the default key and enables the split group. Like most radio handlers here it runs
        /// on both check and uncheck without testing Checked, so whichever handler runs last
        /// decides method.
        /// </summary>
        private void rdbbackus_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(34448);
            gpbx46_2.Enabled = true;
        }

        /// <summary>
        /// Key 43196, under which exportIBMdatatoPDF saves mail as EML; the split group is disabled
        /// because only exportEmailList splits.
        /// </summary>
        private void rdb46_pdf_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43196);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Key 43206, under which exportIBMdatatoPDF saves mail with the EMLX option.
        /// </summary>
        private void rdb46_msg_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43206);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Key 43142, the same one rdb46_mail sets; exportIBMdatatoPDF writes contacts, calendar
        /// items and tasks as MSG under it and mail with the plain Save call.
        /// </summary>
        private void rdbDXL_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43142);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Key 10916, under which exportIBMdatatoPDF saves mail with the HTML option.
        /// </summary>
        private void rdb46_emlx_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(10916);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Key 43716 routes to exportIBMdatatoMBOX; only this handler tests Checked, enabling
        /// chkIsmboxrd while its button is checked.
        /// </summary>
        private void rdbeml46_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43716);
            gpbx46_2.Enabled = false;
            if (rdbeml46.Checked)
            {
                chkIsmboxrd.Enabled = true;
            }
            else
            {
                chkIsmboxrd.Enabled = false;
            }
        }

        private void gpbx46_1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Key 43152, which exportIBMdatatoPDF uses only to save contacts as vCard.
        /// </summary>
        private void rdb46_mhtml_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43152);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Key 43174, which exportIBMdatatoPDF uses only to save calendar items as ICS.
        /// </summary>
        private void rdb46_csv_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43174);
            gpbx46_2.Enabled = false;
        }

        private void lblWait_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same key as rdbDXL, so both buttons produce the same export.
        /// </summary>
        private void rdb46_mail_CheckedChanged(object sender, EventArgs e)
        {
            method = StringLookup.kR2cFJps1S(43142);
            gpbx46_2.Enabled = false;
        }

        /// <summary>
        /// Keeps at most one row checked: checking a row selects it and unchecks every other row
        /// object.
        /// </summary>
        private void ObjListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            OLVListItem rowItem = e.Item as OLVListItem;

            if (rowItem != null && e.Item.Checked)
            {
                // If they check one row, we want to select that row and uncheck all others
                objListFolderType.SelectedItem = rowItem;
                // The true argument makes a fresh list, so removing the checked row leaves the
                // view's objects untouched.
                System.Collections.ArrayList others = ObjectListView.EnumerableToArray(objListFolderType.Objects, true);
                others.Remove(rowItem.RowObject);
                objListFolderType.UncheckObjects(others);
            }
        }

        /// <summary>
        /// Selecting a row checks it, unchecks the others and takes method from the row's
        /// ExportOption in lower case; the default key enables the split group, key 43716 enables
        /// chkIsmboxrd, and any other key disables both.
        /// </summary>
        private void ObjListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // We can only check one row at a time, so changing the selection changes the single check

            OLVListItem rowItem = objListFolderType.SelectedItem;
            if (rowItem != null)
            {
                rowItem.Checked = true;

                System.Collections.ArrayList others = ObjectListView.EnumerableToArray(objListFolderType.Objects, true);
                others.Remove(rowItem.RowObject);

                objListFolderType.UncheckObjects(others);


            }

            object seletedRow = objListFolderType.SelectedObject;
            // With nothing selected, for example while the selection is moving, method stays as it
            // was.
            if (seletedRow == null) { return; }
            ExportDataOption eplOption = (ExportDataOption)seletedRow;

            method = eplOption.ExportOption.ToLower();
            if (method == StringLookup.kR2cFJps1S(34448))
            {
                gpbx46_2.Enabled = true;
                chkIsmboxrd.Enabled = false;
            }
            else if (method == StringLookup.kR2cFJps1S(43716))
            {
                chkIsmboxrd.Enabled = true;
                gpbx46_2.Enabled = false;
            }
            else
            {
                chkIsmboxrd.Enabled = false;
                gpbx46_2.Enabled = false;
            }
        }

        #endregion

        #endregion
    }
}
