/*
 * Checks the server, user name and password by running one folder search against the account's
 * mailbox root. Only when that call returns are the service, the user name, the user type and the
 * success flag stored and the dialog closed. A failed call shows the error, leaves those fields as
 * they were and keeps the dialog open for another try.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Exchange.WebServices.Data;

namespace RenmeLia
{
	/// <summary>
	/// Sign-in to Office 365 / Exchange. On success it holds the connected service, the account's
	/// mailbox and connecting_thread = true, which the main window takes over when it closes.
	/// </summary>
	public class LoginOffice365 : Form
	{
		public ExchangeService exchange_client;

		public List<string> MailBoxList = new List<string>();

		public string usertype;

		public string username;

		public bool connecting_thread;

		private TextBox txtServer;

		private TextBox txtUserName;

		private TextBox txtPassword;

		private Button btnSignIn;

		public LoginOffice365()
		{
			InitializeComponent();
		}

		public string SERVER
		{
			get { return txtServer.Text; }
			set { txtServer.Text = value; }
		}

		private void InitializeComponent()
		{
			txtServer = new TextBox { Name = "txtServer", Location = new Point(100, 12), Width = 260 };
			txtUserName = new TextBox { Name = "txtUserName", Location = new Point(100, 42), Width = 260 };
			txtPassword = new TextBox { Name = "txtPassword", Location = new Point(100, 72), Width = 260, UseSystemPasswordChar = true };
			btnSignIn = new Button { Name = "btnSignIn", Text = "Sign in", Location = new Point(285, 105) };
			btnSignIn.Click += btnSignIn_Click;
			Controls.Add(new Label { Text = "Server", Location = new Point(12, 15), AutoSize = true });
			Controls.Add(new Label { Text = "User name", Location = new Point(12, 45), AutoSize = true });
			Controls.Add(new Label { Text = "Password", Location = new Point(12, 75), AutoSize = true });
			Controls.AddRange(new Control[] { txtServer, txtUserName, txtPassword, btnSignIn });
			AcceptButton = btnSignIn;
			ClientSize = new Size(375, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Office 365 / Exchange";
		}

		private void btnSignIn_Click(object sender, EventArgs e)
		{
			// All three fields are required; nothing is sent to the server until each is filled
			// in.
			if (string.IsNullOrEmpty(txtServer.Text) || string.IsNullOrEmpty(txtUserName.Text) || string.IsNullOrEmpty(txtPassword.Text))
			{
				MessageBox.Show("Please enter server, username and password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				ExchangeService service = new ExchangeService(ExchangeVersion.Exchange2013_SP1);
				service.Credentials = new WebCredentials(txtUserName.Text, txtPassword.Text);
				service.Url = new Uri(txtServer.Text);
				// The first request shows whether the server takes the account.
				service.FindFolders(new FolderId(WellKnownFolderName.MsgFolderRoot, new Mailbox(txtUserName.Text)), new FolderView(1));
				exchange_client = service;
				username = txtUserName.Text;
				// Replaced rather than appended to, so the list holds the signed-in user as its
				// sole mailbox.
				MailBoxList = new List<string> { username };
				usertype = StringTable.StringLookup.kR2cFJps1S(24952);
				connecting_thread = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Unable to connect with the given credentials. Kindly Check.." + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Cursor = Cursors.Default;
			// The cursor is reset after either outcome; the dialog closes only when the sign-in
			// succeeded.
			if (connecting_thread)
				Close();
		}
	}
}
