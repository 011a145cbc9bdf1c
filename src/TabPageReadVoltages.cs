/*
 * Builds a tab with eight rows of name, value and unit labels, placed 25 pixels apart from y = 40,
 * and fills the value column from the shared board configuration on refresh. Row order matches
 * voltage slots 0–7 of that configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal class TabPageReadVoltages : TabPage
{
	public Label labelHeader1;
	public Label[] labelNames;
	public Label[] labelUnits;
	public Label[] labelParameters;
	public EEVBconfig EEVBconf;

	/// <summary>
	/// Index 7 is a temperature, so its unit label reads °C instead of V.
	/// </summary>
	private static readonly string[] VoltageNames = new string[]
	{
		"Vref",
		"Vsns wide range",
		"IO_0 wide range",
		"IO_1 wide range",
		"Vsns tight range",
		"IO_0 tight range",
		"IO_1 tight range",
		"Die Temperature"
	};

	public TabPageReadVoltages()
	{
		int top = 40;
		labelNames = new Label[8];
		labelUnits = new Label[8];
		labelParameters = new Label[8];

		labelHeader1 = new Label();
		labelHeader1.AutoSize = true;
		labelHeader1.Text = "Voltages";
		labelHeader1.Size = new Size(200, 13);
		labelHeader1.Location = new Point(10, 15);

		for (int i = 0; i < 8; i++)
		{
			labelNames[i] = new Label();
			labelNames[i].AutoSize = true;
			labelNames[i].Text = VoltageNames[i];
			labelNames[i].Size = new Size(100, 13);
			labelNames[i].Location = new Point(30, top);

			labelParameters[i] = new Label();
			labelParameters[i].AutoSize = true;
			labelParameters[i].Size = new Size(80, 13);
			labelParameters[i].Location = new Point(200, top);

			labelUnits[i] = new Label();
			labelUnits[i].AutoSize = true;
			labelUnits[i].Text = (i == 7) ? "°C" : "V";
			labelUnits[i].Size = new Size(20, 13);
			labelUnits[i].Location = new Point(300, top);

			top += 25;
		}

		Controls.Add(labelHeader1);
		for (int i = 0; i < 8; i++)
		{
			Controls.Add(labelNames[i]);
			Controls.Add(labelParameters[i]);
			Controls.Add(labelUnits[i]);
		}

		// The path is relative and resolves against the working directory; Image.FromFile throws
		// if the file is absent.
		BackgroundImage = Image.FromFile("IMG/watermarkEVDERIA1.png");
		BackgroundImageLayout = ImageLayout.Stretch;
		Text = "Voltage monitoring";
		UseVisualStyleBackColor = true;
	}

	/// <summary>
	/// Needs EEVBconf, which DetectFTDI assigns. Values are rounded to one decimal, so 3.27 shows
	/// as 3.3.
	/// </summary>
	public void RefreshTabPageReadVoltages()
	{
		for (byte i = 0; i < 8; i++)
		{
			labelParameters[i].Text = Convert.ToString(Math.Round(EEVBconf.GetVoltage(i), 1));
		}
	}
}
