/*
 * Shows the trial notice: Buy Now opens the product's purchase address, Register opens the
 * registration dialog over this one, and Continue or Esc ends it with DialogResult.Cancel. pd must
 * be set before Buy Now or Register is clicked, since both read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenmeLia
{
	/// <summary>
	/// The trial notice shown at start: buy, register, or go on with the trial edition.
	/// license_revalidate is true only when a registration succeeded.
	/// </summary>
	public class EvaluationsDlg : Form
	{
		public Product pd;

		public bool license_revalidate;

		private Button btnBuy;

		private Button btnRegister;

		private Button btnContinue;

		public EvaluationsDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Label lblNotice = new Label
			{
				Name = "lblNotice",
				Text = "You are using the trial edition. It exports and migrates a limited number of items per folder. Buy a licence, or register the licence key you have, to use the full edition.",
				Location = new Point(12, 12),
				Size = new Size(360, 60)
			};
			btnBuy = new Button { Name = "btnBuy", Text = "Buy Now", Location = new Point(135, 84) };
			btnRegister = new Button { Name = "btnRegister", Text = "Register", Location = new Point(216, 84) };
			btnContinue = new Button { Name = "btnContinue", Text = "Continue", Location = new Point(297, 84), DialogResult = DialogResult.Cancel };
			btnBuy.Click += new EventHandler(btnBuy_Click);
			btnRegister.Click += new EventHandler(btnRegister_Click);
			Controls.AddRange(new Control[] { lblNotice, btnBuy, btnRegister, btnContinue });
			CancelButton = btnContinue;
			ClientSize = new Size(384, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Trial Edition";
		}

		private void btnBuy_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(pd.pd_buyurl);
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			Registration registration = new Registration();
			registration.pd = pd;
			registration.StartPosition = FormStartPosition.CenterParent;
			registration.ShowDialog(this);
			// The notice closes here only after a successful registration; otherwise it stays open
			// so the user can still buy or continue.
			if (registration.license_revalidate)
			{
				license_revalidate = true;
				Close();
			}
		}
	}
}
