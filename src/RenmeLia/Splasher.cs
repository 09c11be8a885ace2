using System;
using System.Threading;
using System.Windows.Forms;

namespace RenmeLia
{
	/// <summary>
	/// Shows a splash form on its own thread while the main window is built, so it paints while the
	/// main thread is busy. Status and Close do nothing when no splash is shown.
	/// </summary>
	public static class Splasher
	{
		private static frmSplash splash;

		public static void Show(Type splashType)
		{
			// The calling thread's Windows Forms context is made first: under Mono, background
			// work reports back through the thread that made the first one.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			ManualResetEvent shown = new ManualResetEvent(false);
			Thread thread = new Thread(() =>
			{
				splash = (frmSplash)Activator.CreateInstance(splashType);
				splash.Shown += delegate { shown.Set(); };
				Application.Run(splash);
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			shown.WaitOne();
		}

		public static string Status
		{
			set
			{
				if (splash != null)
				{
					splash.Invoke((MethodInvoker)delegate { splash.StatusText = value; });
				}
			}
		}

		public static void Close()
		{
			if (splash != null)
			{
				splash.Invoke((MethodInvoker)splash.Close);
				splash = null;
			}
		}
	}
}
