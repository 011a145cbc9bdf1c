/*
 * Blocking delay helper that casts unsigned milliseconds to int for Thread.Sleep.
 */
using System.Threading;

static class Module1
{
	public static void Sleep(uint ms)
	{
		Thread.Sleep((int)ms);
	}
}
