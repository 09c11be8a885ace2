/*
 * Takes an e-mail address and licence key, sends both trimmed to
 * LicenseServer.ActivationServer.Activate, and writes any non-empty licence it returns to a
 * current-user registry value before setting license_revalidate and closing. An empty licence
 * leaves the dialog open. The server's answer text is shown in either case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using StringTable;

namespace RenmeLia
{
	/// <summary>
	/// Activation: sends the e-mail address and licence key to the licence server and, when it
	/// issues a licence, stores it where the activation check at start reads it.
	/// </summary>
	public class Registration : Form
	{
		public Product pd;

		public Lisense lc;

		/// <summary>
		/// True only once this dialog has stored a licence.
		/// </summary>
		public bool license_revalidate;

		private TextBox txtEmail;

		private TextBox txtKey;

		private Button btnActivate;

		private Button btnClose;

		public Registration()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Label lblEmail = new Label { Text = "E-mail:", Location = new Point(12, 18), AutoSize = true };
			Label lblKey = new Label { Text = "Licence key:", Location = new Point(12, 52), AutoSize = true };
			txtEmail = new TextBox { Name = "txtEmail", Location = new Point(100, 15), Width = 260 };
			txtKey = new TextBox { Name = "txtKey", Location = new Point(100, 49), Width = 260 };
			btnActivate = new Button { Name = "btnActivate", Text = "Activate", Location = new Point(204, 88) };
			btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(285, 88), DialogResult = DialogResult.Cancel };
			btnActivate.Click += new EventHandler(btnActivate_Click);
			Controls.AddRange(new Control[] { lblEmail, txtEmail, lblKey, txtKey, btnActivate, btnClose });
			AcceptButton = btnActivate;
			CancelButton = btnClose;
			ClientSize = new Size(375, 125);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Registration";
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			string title = pd != null ? pd.pd_title : "";
			if (string.IsNullOrEmpty(txtEmail.Text.Trim()) || string.IsNullOrEmpty(txtKey.Text.Trim()))
			{
				MessageBox.Show("Please enter your e-mail address and licence key.", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string answer;
			string license = LicenseServer.ActivationServer.Activate(StringLookup.kR2cFJps1S(40504), txtEmail.Text.Trim(), txtKey.Text.Trim(), out answer);
			if (string.IsNullOrEmpty(license))
			{
				MessageBox.Show(answer, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// CreateSubKey also opens a key that already exists, so a new licence overwrites one
			// stored earlier.
			Registry.CurrentUser.CreateSubKey(StringLookup.kR2cFJps1S(40548)).SetValue(StringLookup.kR2cFJps1S(40610), license, RegistryValueKind.String);
			license_revalidate = true;
			MessageBox.Show(answer, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}
	}
}
