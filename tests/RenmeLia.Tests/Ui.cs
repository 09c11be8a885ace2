using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Ui.Answer answers the message boxes of every open form, and Mono's Windows Forms does not take
// two test threads at once, so tests don't run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RenmeLia.Tests
{
	/// <summary>
	/// Drives forms as a user does: runs on one STA thread and answers the message boxes and
	/// dialogs that open while an action runs.
	/// </summary>
	static class Ui
	{
		// One STA thread runs every test's forms: Mono's Windows Forms posts the completion of
		// background work to the first thread that used it.
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() =>
			{
				foreach (Action action in work.GetConsumingEnumerable())
					action();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action test)
		{
			Exception failure = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			work.Add(() =>
			{
				try { test(); }
				catch (Exception ex) { failure = ex; }
				finally { done.Set(); }
			});
			done.Wait();
			if (failure != null)
				throw new Exception(failure.Message, failure);
		}

		/// <summary>
		/// The texts of the message boxes shown so far during the running Answer.
		/// </summary>
		public static List<string> Shown { get; private set; }

		/// <summary>
		/// Runs the action; each message box it opens is read and closed with the given answer.
		/// Returns the texts shown. Other modal forms are handed to onDialog, or closed without it;
		/// what onDialog does that opens another modal form it must begin with BeginInvoke.
		/// </summary>
		public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
		{
			List<string> shown = Shown = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Modal || seen.Contains(form))
						continue;
					seen.Add(form);
					if (form.GetType().Name == "MessageBoxForm")
					{
						shown.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
							.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form))));
						form.DialogResult = answer;
					}
					else if (onDialog != null)
						onDialog(form);
					else
						form.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return shown;
		}

		/// <summary>
		/// Lets the window work (its events, workers' invokes and dialogs) until done() holds.
		/// </summary>
		public static void Pump(Func<bool> done, int seconds = 60)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("The window did not finish in time.");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}
	}
}
