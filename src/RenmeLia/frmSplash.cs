/*
 * A borderless, centred form kept out of the taskbar, showing Form1.PdName in large bold type
 * above a one-line status label. StatusText only sets that label, so it has to run on the form's
 * own thread, as Splasher arranges through Invoke.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenmeLia
{
	/// <summary>
	/// The splash form: the product name and a status line.
	/// </summary>
	public class frmSplash : Form
	{
		private Label lblStatus;

		public frmSplash()
		{
			Label lblTitle = new Label { Text = Form1.PdName, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
			lblStatus = new Label { Name = "lblStatus", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
			Controls.Add(lblTitle);
			Controls.Add(lblStatus);
			ClientSize = new Size(420, 160);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
		}

		public string StatusText
		{
			set { lblStatus.Text = value; }
		}
	}
}
