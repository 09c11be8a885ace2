// Stand-in for the MRG LoadingCircle control (namespace MRG.Controls.UI): a ring of spokes that
// turns while Active, driven by a Windows Forms timer. Only the members the program sets are here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
	public class LoadingCircle : Control
	{
		public enum StylePresets
		{
			MacOSX
		}

		private readonly Timer timer = new Timer();
		private int position;
		private int numberSpoke = 12;
		private int rotationSpeed = 80;

		public LoadingCircle()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			timer.Interval = rotationSpeed;
			timer.Tick += delegate
			{
				position = (position + 1) % numberSpoke;
				Invalidate();
			};
		}

		public bool Active
		{
			get { return timer.Enabled; }
			set { timer.Enabled = value; Invalidate(); }
		}

		public Color Color { get; set; } = Color.DarkGray;

		public int InnerCircleRadius { get; set; } = 5;

		public int OuterCircleRadius { get; set; } = 11;

		public int SpokeThickness { get; set; } = 2;

		public StylePresets StylePreset { get; set; }

		public int NumberSpoke
		{
			get { return numberSpoke; }
			set { numberSpoke = Math.Max(1, value); position %= numberSpoke; Invalidate(); }
		}

		public int RotationSpeed
		{
			get { return rotationSpeed; }
			set { rotationSpeed = Math.Max(1, value); timer.Interval = rotationSpeed; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			float cx = ClientSize.Width / 2f;
			float cy = ClientSize.Height / 2f;
			for (int i = 0; i < numberSpoke; i++)
			{
				// The spoke at the current position is the darkest; the ones behind it fade.
				int behind = (position - i + numberSpoke) % numberSpoke;
				int alpha = Active ? 255 - behind * 200 / numberSpoke : 80;
				double angle = 2 * Math.PI * i / numberSpoke;
				float cos = (float)Math.Cos(angle);
				float sin = (float)Math.Sin(angle);
				using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
				{
					pen.StartCap = LineCap.Round;
					pen.EndCap = LineCap.Round;
					e.Graphics.DrawLine(pen, cx + InnerCircleRadius * cos, cy + InnerCircleRadius * sin,
						cx + OuterCircleRadius * cos, cy + OuterCircleRadius * sin);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
