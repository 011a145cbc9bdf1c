using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the program as FormMain joins it and drives it as a user does.
static class Gui
{
	// Runs on the test thread, when Pump runs, what COM's BackgroundWorker posts. (Mono's
	// WindowsFormsSynchronizationContext posts to the first thread that used it, and xunit
	// runs tests on several threads.)
	class PumpedContext : SynchronizationContext
	{
		private Queue<Action> posted = new Queue<Action>();

		public override void Post(SendOrPostCallback callback, object state)
		{
			lock (posted) posted.Enqueue(() => callback(state));
		}

		public void RunPosted()
		{
			while (true)
			{
				Action action;
				lock (posted)
				{
					// The lock is released before an action runs, so an action may post again;
					// anything it posts runs in the same call.
					if (posted.Count == 0) return;
					action = posted.Dequeue();
				}
				action();
			}
		}
	}

	private static PumpedContext context;

	public static FormMain Start()
	{
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);	//IMG/ and Help/ beside the program
		FormMain form = new FormMain();
		form.Show();
		context = new PumpedContext();
		// A BackgroundWorker posts to the context that is current when it starts, so this must be
		// in place before StartKit clicks a kit.
		SynchronizationContext.SetSynchronizationContext(context);		//after Mono installed its own
		return form;
	}

	public static FormMain StartKit(string kit)
	{
		FormMain form = Start();
		Click(form.panelIntro, kit);
		return form;
	}

	public static void Click(Control parent, string text)
	{
		// First throws if no direct child button carries that text.
		parent.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
	}

	public static void Stop(FormMain form)
	{
		form.timerRefresh.Enabled = false;
		form.Close();
	}

	// Pumps the message loop until done() holds, for 5 s at most.
	public static bool Pump(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end)
		{
			context.RunPosted();
			Application.DoEvents();
			Thread.Sleep(5);
		}
		// done() is checked once more, so a condition met during the last sleep still counts.
		return done();
	}

	// Closes the next message box from a WinForms timer, as its user would.
	public static void CloseNextMessageBox()
	{
		// A WinForms timer ticks on this thread, inside the message box's modal loop. It polls
		// every 50 ms until a box appears, then stops.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			// Any open form other than FormMain is taken to be the box.
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormMain));
			if (box != null)
			{
				timer.Stop();
				box.Close();
			}
		};
		timer.Start();
	}

	// Ticks the read check box of register nbReg (1..33) on its page and presses "Read selected".
	public static byte ReadRegister(FormMain form, int nbReg)
	{
		// Seven registers per page: register 29 is on page 4, slot 0.
		TabPageRead page = form.tabControlRead.tabPagesRead[(nbReg - 1) / 7];
		form.tabControlRead.SelectedTab = page;
		page.panelsRead[(nbReg - 1) % 7].checkBoxRead.Checked = true;
		page.panelReadButton.buttonRead.PerformClick();
		// Unticking keeps this register out of later reads of the same page.
		page.panelsRead[(nbReg - 1) % 7].checkBoxRead.Checked = false;
		return form.tabControlRead.PwSBCregsRead.GetIndexRegister((byte)nbReg);
	}

	public static bool Green(Label label)
	{
		return label.BackColor == System.Drawing.Color.ForestGreen;
	}

	public static int Count(string text, string part)
	{
		// Split yields one more piece than there are matches, counting without overlap.
		return text.Split(new string[] {part}, StringSplitOptions.None).Length - 1;
	}
}
