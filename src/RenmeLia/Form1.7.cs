/*
 * Handles the main window's menu and toolbar events: opening web pages from ProductInfo URLs,
 * showing the message selected in MessageListView, and launching the save, Office 365, Gmail,
 * login and registration dialogs. Each dialog launcher copies the form's shared state (temp path,
 * folder tree, folder list, database, SMTP accounts, source file data and destination store) into
 * the new form and then shows it modally, so the dialog works on the data already loaded here.
 * Dialog closings go either to HandlerCache.Instance or to small handler objects that keep a
 * reference back to this form. Closing the window asks for confirmation first.
 */
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using BrightIdeasSoftware;
using SevenZip;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;


namespace RenmeLia
{
    public partial class Form1 : Form
    {
        #region Form Event
        private void ShowSelectedMessage(object sender, System.EventArgs e)
        {
            // Returning early when there is no selection keeps the cast below from receiving null.
            if (this.MessageListView.SelectedObject == null)
                return;

            // The list is expected to hold clsMessageHeader rows, and any other object type would
            // throw InvalidCastException here.
            clsMessageHeader header = (clsMessageHeader)this.MessageListView.SelectedObject;

            ShowMessage(header);
        }

        private void OpenAboutPage(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(ProductInfo.pd_about_url);
        }


        private void OpenSaveDialog(object sender, System.EventArgs e)
        {
            // Every property is assigned before ShowDialog, which blocks this handler until the
            // dialog closes.
            SaveData save_data = new SaveData();
            save_data.Owner = this;
            save_data.tempPath = TempPath;
            save_data.treeView = folderTree;
            save_data.SoftwareAs = SoftwareName;
            save_data.folderList = FolderList;
            save_data.ProductInfo = ProductInfo;
            save_data.olmfolderInfo = this.olmfolderInfo;
            save_data.sqldata = this.Database;
            save_data.nscnList = SmtpAccounts;
            save_data.sourceFileListData = this.sourceFileListData;
            save_data.DestinationStoreName = DestinationStore; //Destination store name
            save_data.StartPosition = FormStartPosition.CenterParent;
            // Each dialog type gets its own callback on the shared HandlerCache instance:
            // OnClosedOne here, OnClosedTwo for Office 365 and OnClosedThree for Gmail.
            save_data.FormClosed += HandlerCache.Instance.OnClosedOne;
            save_data.ShowDialog();
        }

        private void OpenBuyPage(object sender, System.EventArgs e)
        {

            System.Diagnostics.Process.Start(ProductInfo.pd_buyurl);
        }
        private void OpenSupportPage(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(ProductInfo.pd_support_url);

        }


        private void OnConnectClicked(object sender, System.EventArgs e)
        {
            // This reuses the browse handler with a null sender and null arguments, so
            // OnBrowseClick must not depend on them.
            OnBrowseClick(null, null);
        }

        private void OnSaveClicked(object sender, System.EventArgs e)
        {
            OpenSaveDialog(null, null);
        }

        private void OnExitClicked(object sender, System.EventArgs e)
        {
            Close();
        }

        private void OnAboutMenuClicked(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(ProductInfo.pd_about_url);
        }


        private void OnBuyMenuClicked(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(ProductInfo.pd_buyurl);
        }

        private void OpenHelpPage(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(ProductInfo.pd_helpurl);
        }

        #endregion

        private void ShowOffice365Login()
        {
            // The handler keeps Owner so that its login-closed callback can reach this form.
            LoginClosedHandler handler = new LoginClosedHandler();
            handler.Owner = this;
            handler.Login = null;
            if (handler.Login == null)
            {
                handler.Login = new LoginOffice365();
                handler.Login.Owner = this;
                handler.Login.SERVER = StringTable.StringLookup.kR2cFJps1S(24188);
                handler.Login.StartPosition = FormStartPosition.CenterScreen;
                handler.Login.FormClosed += handler.OnLoginClosed;
                // ShowDialog blocks, so StartOffice365Migration checks connecting_thread only
                // after the login window has closed.
                handler.Login.ShowDialog();
            }
        }

        private void StartOffice365Migration(object sender, System.EventArgs e)
        {
            // If no folders are loaded, there is nothing to migrate and no dialog opens.
            if (folderTree.Nodes.Count == 0)
                return;

            // If connecting_thread is already true, the login is skipped. If it is false, the
            // login is shown, and if it is still false afterwards, the check below returns without
            // opening the migration form.
            if (!connecting_thread)
                ShowOffice365Login();

            if (!connecting_thread)
                return;

            Office365 office365 = new Office365();
            office365.Owner = this;
            office365.tempPath = TempPath;
            office365.treeView = folderTree;
            office365.SoftwareAs = SoftwareName;
            office365.SourceOLMPath = SourceOlmPath;
            office365.FolderList = FolderList;
            // The existing exchange_client and MailBoxes are passed in, so the migration form uses
            // the connection made during login.
            office365.exservices = exchange_client;
            office365.connecting_thread = connecting_thread;
            office365.MailBoxList = MailBoxes;
            office365.username = defaultusername;
            office365.usertype = usertype;
            office365.pd = ProductInfo;
            office365.Plan = License.Plan;
            office365.sqldata = this.Database;
            office365.nscnList = SmtpAccounts;
            office365.sourceFileListData = this.sourceFileListData;
            office365.DestinationStoreName = DestinationStore;
            office365.StartPosition = FormStartPosition.CenterParent;
            office365.FormClosed += HandlerCache.Instance.OnClosedTwo;
            office365.ShowDialog();
        }

        private void MarkExitRequested(object sender, System.EventArgs e)
        {
            ExitRequested = true;
        }

        private void ConfirmClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No sets Cancel and keeps the window open, while Yes lets the close go
            // ahead.
            if (MessageBox.Show(StringTable.StringLookup.kR2cFJps1S(60506), ProductInfo.pd_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
        }

        private void StartGmailMigration(object sender, System.EventArgs e)
        {
            if (folderTree.Nodes.Count == 0)
                return;

            // Unlike the Office 365 path, this one has no login step before the Gmail form opens.
            GMailMigration gmail = new GMailMigration();
            gmail.Owner = this;
            gmail.tempPath = TempPath;
            gmail.treeView = folderTree;
            gmail.SoftwareAs = SoftwareName;
            gmail.SourceOLMPath = SourceOlmPath;
            gmail.folderList = FolderList;
            gmail.ProductInfo = ProductInfo;
            gmail.Plan = License.Plan;
            gmail.sqldata = this.Database;
            gmail.nscnList = SmtpAccounts;
            gmail.sourceFileListData = this.sourceFileListData;
            gmail.DestinationStoreName = DestinationStore;
            gmail.StartPosition = FormStartPosition.CenterParent;
            gmail.FormClosed += HandlerCache.Instance.OnClosedThree;
            gmail.ShowDialog();
        }

        private void OnToolStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void ShowRegistration(object sender, System.EventArgs e)
        {
            RegistrationClosedHandler handler = new RegistrationClosedHandler();
            handler.Owner = this;
            // A new Registration form is created on each call and given ProductInfo and License
            // before it is shown.
            handler.Registration = new Registration();
            handler.Registration.StartPosition = FormStartPosition.CenterParent;
            handler.Registration.pd = ProductInfo;
            handler.Registration.lc = License;
            handler.Registration.FormClosed += handler.OnRegistrationClosed;
            handler.Registration.ShowDialog();
        }


        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, which means an explicit Dispose
            // rather than finalization, and base.Dispose always runs after that.
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
