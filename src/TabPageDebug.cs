/*
 * Reuses the voltage tab's eight label rows to show device state. The constructor relabels the
 * rows, and RefreshTabPageDebug writes the current EEVBconf values into them as text.
 */
using System;

internal class TabPageDebug : TabPageReadVoltages
{
	private static readonly string[] DebugNames = new string[]
	{
		"WD window change request",
		"WD window disabled",
		"RST counter at start-up",
		"PwSBC config loaded",
		"GUI detected",
		"Send frames",
		"WD window number",
		"WD window period"
	};

	public TabPageDebug()
	{
		labelHeader1.Text = "KIT3390xxMBEVBE state";
		for (int i = 0; i < 8; i++)
		{
			labelNames[i].Text = DebugNames[i];
			labelUnits[i].Text = "";
		}
		// Only the period row has a unit.
		labelUnits[7].Text = "ms";
		Text = "Debug";
	}

	public void RefreshTabPageDebug()
	{
		// Byte getters widen to float so that one array holds all eight values; the order must
		// match DebugNames.
		float[] values = new float[]
		{
			EEVBconf.GetWDwinChangeRequest(),
			EEVBconf.GetWDwinDisabled(),
			EEVBconf.GetRSTcounterStartup(),
			EEVBconf.GetPwSBCconfigLoaded(),
			EEVBconf.GetGUIdetected(),
			EEVBconf.GetSendFrames(),
			EEVBconf.GetWDwinNb(),
			EEVBconf.GetWDwinPeriod()
		};
		for (int i = 0; i < 8; i++)
		{
			labelParameters[i].Text = Convert.ToString(values[i]);
		}
	}
}
