/*
 * Full-window start panel where the user picks the connected board. Each board button runs a
 * detection call on comInterface. On success it records the interface type, hides and disables the
 * panel, switches board-specific controls on the read and write tab controls, and starts
 * timerRefresh. A failed detection sets interfaceType to 0 and leaves the panel showing, so the
 * user can try again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

class PanelIntro : Panel
{
	/// <summary>
	/// Set to 1 after DetectSPIgen succeeds, to COM.INTERFACE_TYPE_ETIS_RK after DetectFTDI
	/// succeeds, and to 0 after either fails.
	/// </summary>
	public byte 					interfaceType;
	/// <summary>
	/// None of these public references are set by the constructor; they must all be assigned before
	/// either board button is clicked.
	/// </summary>
	public COM 						comInterface;
	public Timer 					timerRefresh;
	public TabControlRead			tabControlRead;
	public TabControlWrite			tabControlWrite;
	public PanelEdit				panelEdit;
	public MenuStripMain			menuStripMain;
	//
	private Label					labelIntro;
	private Button					buttonEVB;
	private Button					buttonEEVB;
	private Button					buttonSecret;
	private Form					formRef;
	
	public PanelIntro(Form formReference)
	{
		formRef = formReference;
		//
		//	Declare button
		//
		Image btnImg = Image.FromFile(@"IMG/EVB_scenario400x400.png");
		Image goodImg = Image.FromFile(@"IMG/EVM_Daughter_PlugIn_GUI_400x400.png");
		buttonEVB = new Button();
		buttonEVB.Font = new Font("Microsoft Calibri", 28, FontStyle.Bold);
		buttonEVB.Location = new Point(70,220);
		buttonEVB.Size = new Size(400,400);
		buttonEVB.Text = "KIT3390xxEEVB";
		buttonEVB.UseVisualStyleBackColor = false;
		buttonEVB.Image = btnImg;
		buttonEVB.Click += new System.EventHandler(this.buttonEVB_Click);
		
		buttonEEVB = new Button();
		buttonEEVB.Font = new Font("Microsoft Calibri", 28, FontStyle.Bold);
		buttonEEVB.Location = new Point(540,220);
		buttonEEVB.Size = new Size(400,400);
		buttonEEVB.Text = "KIT3390xxMBEVBE";
		buttonEEVB.UseVisualStyleBackColor = false;
		buttonEEVB.Image = goodImg;
		buttonEEVB.Click += new System.EventHandler(this.buttonEEVB_Click);
		
		buttonSecret = new Button();
		buttonSecret.Font = new Font("Microsoft Calibri", 36, FontStyle.Bold);
		buttonSecret.Location = new Point(300,80);
		buttonSecret.Size = new Size(420,55);
		buttonSecret.Text = "Choose Interface";
		// Being flat, borderless and transparent in every state, this button looks like the page
		// heading. A click on it still hides the panel without any detection, leaving
		// interfaceType and timerRefresh untouched.
		buttonSecret.BackColor = Color.Transparent;
		buttonSecret.FlatStyle = FlatStyle.Flat;
		buttonSecret.FlatAppearance.BorderSize = 0;
		buttonSecret.FlatAppearance.MouseDownBackColor = Color.Transparent;
		buttonSecret.FlatAppearance.MouseOverBackColor = Color.Transparent;
		buttonSecret.Click += new System.EventHandler(this.buttonSecret_Click);
		//
		//	Declare Panel
		//
		this.BackColor = Color.White;
		this.Controls.Add(buttonEEVB);
		this.Controls.Add(buttonEVB);
		this.Controls.Add(buttonSecret);
		this.Location = new Point(0,0);
		this.Name = "panelStart";
		this.Size = new Size(1008,730);
	}
//
// Event Handler
// 
	private void buttonEVB_Click(System.Object sender, System.EventArgs e)
	{
		bool  value = true;
		//Detect interface
		if (comInterface.DetectSPIgen() == value)
			{
			//Define that it is EVB
			this.Visible = false;
			this.Enabled = false;
			interfaceType = 1;
			tabControlRead.tabPageDebug.Enabled = false;
			tabControlWrite.tabPageWriteInit.groupBoxEEVB.Enabled = false;
			
			//	Launch timer
			timerRefresh.Enabled = true;
			}
			else 
			{
			interfaceType = 0;
			}
	}
	private void buttonEEVB_Click(System.Object sender, System.EventArgs e)
	{
		bool  value = true;
		//Detect interface
		if (comInterface.DetectFTDI() == value)
			{
			this.Visible = false;
			this.Enabled = false;
			interfaceType = COM.INTERFACE_TYPE_ETIS_RK;
			tabControlRead.tabPageDebug.Enabled = true;
			tabControlWrite.tabPageWriteInit.groupBoxEVB.Enabled = false;
			// groupBoxEEVB reads this EEVBconfig in SendFramesButton_Click, so it is handed over
			// here on a successful detection.
			tabControlWrite.tabPageWriteInit.groupBoxEEVB.EEVBconf = comInterface.EEVBconf;
			panelEdit.Enabled = false;
			menuStripMain.saveLogToolStripMenuItem.Enabled = false;
			//disable read temperature checkboxes
			for (int i=0; i<5; i++)
			{
			// Only the first five read pages get their checkboxes disabled, so tabPagesRead must
			// hold at least five entries.
			tabControlRead.tabPagesRead[i].DisableCheckBoxes();
			}
			//	Launch timer
			timerRefresh.Enabled = true;
			}
			else 
			{
			interfaceType = 0;
			}
	}
	private void buttonSecret_Click(System.Object sender, System.EventArgs e)
	{
		this.Visible = false;
		this.Enabled = false;
	}
}
