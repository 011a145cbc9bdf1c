using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the program as FormMain joins it and drives it as a user does.
static class Gui
{
	public static FormMain Start()
	{
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);	//IMG/ and Help/ beside the program
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		FormMain form = new FormMain();
		form.Show();
		return form;
	}

	public static FormMain StartKit(string kit)
	{
		FormMain form = Start();
		form.panelIntro.Controls.OfType<Button>().First(b => b.Text == kit).PerformClick();
		return form;
	}

	// Pumps the message loop until done() holds, for 5 s at most.
	public static bool Pump(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
		return done();
	}
}
