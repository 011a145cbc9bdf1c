/*
 * Builds the main window and wires its parts together. It creates the log panel, the COM
 * interface, the menu, the read and write tab controls, the status panel and the intro panel, then
 * gives each the objects it needs. The COM object, the read register bank and GUIconf are shared
 * this way, so every part reads and writes the same state. The intro panel is added first, which
 * puts it at index 0 on top of the others. A 100 ms WinForms timer, handed to the intro panel and
 * stopped until something enables it, redraws both tab controls and the status panel on each tick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

class FormMain : Form
{
	public GUIconfig				GUIconf;
	public PanelEdit				panelEdit;
	public COM 						comInterface;
	public MenuStripMain			menuStripMain;
	public TabControlRead			tabControlRead;
	public TabControlWrite			tabControlWrite;
	public PanelStatus				panelStatus;
	public PanelIntro				panelIntro;
	public Timer 					timerRefresh;

	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new FormMain());
	}

	public FormMain()
	{
		GUIconf = new GUIconfig();
		panelEdit = new PanelEdit();
		// Must come after panelEdit, because the COM constructor takes the log panel.
		comInterface = new COM(panelEdit);
		menuStripMain = new MenuStripMain();
		tabControlRead = new TabControlRead();
		tabControlWrite = new TabControlWrite();
		panelStatus = new PanelStatus();
		panelIntro = new PanelIntro(this);
		timerRefresh = new Timer();
		// 100 ms gives ten refreshes a second once the timer is enabled.
		timerRefresh.Interval = 100;
		timerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
		//
		//	Reference to objects
		//
		PwSBCregistersRead PwSBCregsRead = tabControlRead.PwSBCregsRead;
		comInterface.PwSBCregsRead = PwSBCregsRead;
		comInterface.PwSBCregsWrite = tabControlWrite.PwSBCregsWrite;
		comInterface.tabPageDebug = tabControlRead.tabPageDebug;
		comInterface.tabPageVoltages = tabControlRead.tabPageVoltages;
		tabControlRead.comInterface = comInterface;
		tabControlRead.GUIconf = GUIconf;
		tabControlWrite.comInterface = comInterface;
		tabControlWrite.GUIconf = GUIconf;
		// Five read pages with seven panels each; a page whose panelsRead array holds fewer than
		// seven entries makes this loop throw IndexOutOfRangeException.
		for (int i=0; i<5; i++)
		{
			for (int j=0; j<7; j++)
			{
				tabControlRead.tabPagesRead[i].panelsRead[j].PwSBCregsRead = PwSBCregsRead;
			}
			tabControlRead.tabPagesRead[i].panelReadButton.comInterface = comInterface;
		}
		// Covers the 21 ordinary write pages; the WD_LFSR, WD_answer and FS_out pages are built
		// differently and are wired below.
		for (int i=0; i<21; i++)
		{
			tabControlWrite.tabPagesWrite[i].panelWrite.comInterface = comInterface;
		}
		tabControlWrite.tabPageWriteWDLFSR.panelWrite.comInterface = comInterface;
		// The WD_answer and FS_out pages share one layout, and both need the read bank to fetch
		// the current LFSR.
		foreach (TabPageWriteSpecial tabPage in new TabPageWriteSpecial[] {tabControlWrite.tabPageWriteWDanswer, tabControlWrite.tabPageWriteFSout})
		{
			tabPage.panelWrite.comInterface = comInterface;
			tabPage.groupBoxWrite3.PwSBCregsRead = PwSBCregsRead;
			tabPage.groupBoxWrite3.groupBoxCurrLFSR.PwSBCregsRead = PwSBCregsRead;
			tabPage.groupBoxWrite3.groupBoxCurrLFSR.comInterface = comInterface;
		}
		tabControlWrite.tabPageWriteInit.groupBoxEVB.comInterface = comInterface;
		tabControlWrite.tabPageWriteInit.groupBoxEVB.groupBoxWriteSend.comInterface = comInterface;
		tabControlWrite.tabPageWriteInit.groupBoxEEVB.comInterface = comInterface;
		panelStatus.PwSBCregsRead = PwSBCregsRead;
		menuStripMain.formMain = this;
		menuStripMain.textBoxEdit = panelEdit.textBoxEdit;
		menuStripMain.GUIconf = GUIconf;
		panelIntro.comInterface = comInterface;
		panelIntro.timerRefresh = timerRefresh;
		panelIntro.tabControlRead = tabControlRead;
		panelIntro.tabControlWrite = tabControlWrite;
		panelIntro.panelEdit = panelEdit;
		panelIntro.menuStripMain = menuStripMain;
		//
		//	Declare Form (the intro panel lies on top until a kit is chosen)
		//
		this.Controls.Add(panelIntro);
		this.Controls.Add(menuStripMain);
		this.Controls.Add(tabControlRead);
		this.Controls.Add(tabControlWrite);
		this.Controls.Add(panelStatus);
		this.Controls.Add(panelEdit);
		this.MainMenuStrip = menuStripMain;
		// 1012x730 leaves room for the log panel at (510,636) of size 500x90, which ends at x 1010
		// and y 726.
		this.ClientSize = new Size(1012,730);
		this.Text = "MC33907/MC33908 PwSBC GUI";
	}
//
// Event Handler
//
	private void TimerRefresh_Tick(System.Object sender, System.EventArgs e)
	{
		// A System.Windows.Forms.Timer ticks on the UI thread, so these refresh calls can touch
		// controls directly.
		tabControlRead.RefreshTabControl();
		tabControlWrite.RefreshTabControl();
		panelStatus.RefreshPanelStatus();
	}
}
