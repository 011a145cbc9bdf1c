using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Write side: an init tab followed by 21 register pages, of which pages 17, 18 and 19 are shown
/// through special pages. Every page, panel and group box shares the one PwSBCregsWrite bank
/// created here.
/// </summary>
class TabControlWrite 				: TabControl
{
	public TabPageWrite [] 			tabPagesWrite;
	public TabPageWriteWDLFSR		tabPageWriteWDLFSR;
	public TabPageWriteSpecial		tabPageWriteWDanswer;
	public TabPageWriteSpecial		tabPageWriteFSout;
	public TabPageWriteInit			tabPageWriteInit;
	public GUIconfig				GUIconf;
	public byte						actualNbGroupBoxes;
	public byte						actualNbRadioButtons;

	public PwSBCregistersWrite		PwSBCregsWrite;		//write bank
    public PwSBCregistersRead		PwSBCregsRead;		//read bank
    public COM 						comInterface;   
	
	public TabControlWrite() :base()
	{
		actualNbGroupBoxes = 0;
		actualNbRadioButtons = 0;
		
		PwSBCregsWrite = new PwSBCregistersWrite();
		
		tabPagesWrite = new TabPageWrite [21];
		byte i = 0;
		for (i=0; i<21; i++)
		{
			// Special pages are built before the generic page of the same index so they receive
			// the running counts from the pages before it, e.g. 69 group boxes and 181 radio
			// buttons after page 16.
			if (i == 17) tabPageWriteWDLFSR = new TabPageWriteWDLFSR(i, actualNbGroupBoxes, actualNbRadioButtons,@"IMG/WD_LFSR.jpg");
			if (i == 18) tabPageWriteWDanswer = new TabPageWriteSpecial(i, actualNbGroupBoxes, actualNbRadioButtons,@"IMG/WD_ANSWER.jpg");
			if (i == 19) tabPageWriteFSout = new TabPageWriteSpecial(i, actualNbGroupBoxes, actualNbRadioButtons,@"IMG/FS_OUT.jpg");
			
			// A generic page is still built for 17 to 19. This keeps tabPagesWrite free of nulls
			// for the loops below, and with no group boxes it leaves the counts unchanged.
			tabPagesWrite[i] = new TabPageWrite(i, actualNbGroupBoxes, actualNbRadioButtons);
			
			// Each page returns the counts it started from plus its own boxes, so the next page
			// numbers its boxes after them. The totals end at 70 boxes and 183 radio buttons,
			// within the byte range.
			actualNbGroupBoxes = tabPagesWrite[i].nbGroupBoxesAll;
			actualNbRadioButtons = tabPagesWrite[i].nbRadioButtonsAll;
		}
		// Added to Controls ahead of the register pages, so SelectedIndex 0 shows the init tab.
		tabPageWriteInit = new TabPageWriteInit();
		//
		//	Declare TabControl
		//
		this.Controls.Add(tabPageWriteInit);
		for (i=0; i<21; i++)
		{
			// Slots 17 to 19 show the special pages; their generic pages are built but never
			// added.
			if (i == 17) this.Controls.Add(tabPageWriteWDLFSR);
			else if (i == 18) this.Controls.Add(tabPageWriteWDanswer);	
			else if (i == 19) this.Controls.Add(tabPageWriteFSout);
			else this.Controls.Add(tabPagesWrite[i]);
		}
		this.Location = new Point(510,30);
		this.SelectedIndex = 0;
		this.Size = new System.Drawing.Size(500,600);

		//Reference to objects:
		//
		for (i=0; i<21; i++)
		{			
			// Done after construction because each TabPageWrite hands its PwSBCregsWrite, still
			// null at that point, to the GroupBoxWrite objects it creates.
			tabPagesWrite[i].PwSBCregsWrite = PwSBCregsWrite;
			tabPagesWrite[i].panelWrite.PwSBCregsWrite = PwSBCregsWrite;
			
			// nbGroupBoxes counts hidden boxes too, so hidden boxes also get the bank.
			for (int j=0; j<tabPagesWrite[i].nbGroupBoxes; j++)
			{
				tabPagesWrite[i].groupBoxesWrite[j].PwSBCregsWrite = PwSBCregsWrite;
			}
		}
		
		tabPageWriteWDLFSR.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteWDanswer.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteFSout.PwSBCregsWrite = PwSBCregsWrite;
		//
		tabPageWriteWDLFSR.groupBoxWrite2.PwSBCregsWrite =PwSBCregsWrite;
		tabPageWriteWDLFSR.groupBoxWrite2.PwSBCregsWrite =PwSBCregsWrite;
		tabPageWriteWDLFSR.panelWrite.PwSBCregsWrite = PwSBCregsWrite;
		//
		tabPageWriteWDanswer.groupBoxWrite3.groupBoxCurrLFSR.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteWDanswer.groupBoxWrite3.groupBoxManLFSR.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteWDanswer.panelWrite.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteWDanswer.groupBoxWrite3.PwSBCregsWrite = PwSBCregsWrite;
		//
		tabPageWriteFSout.groupBoxWrite3.groupBoxCurrLFSR.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteFSout.groupBoxWrite3.groupBoxManLFSR.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteFSout.panelWrite.PwSBCregsWrite = PwSBCregsWrite;
		tabPageWriteFSout.groupBoxWrite3.PwSBCregsWrite = PwSBCregsWrite;
		//
		this.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlWrite_Selected);	
	}
	
	public void RefreshTabControl()
	{
		byte i = 0;
		for (i=0; i<21; i++) 
		{
		tabPagesWrite[i].RefreshTabPage();
		}
		tabPageWriteWDLFSR.RefreshTabPage();
		tabPageWriteWDanswer.RefreshTabPageSpecial();
		tabPageWriteFSout.RefreshTabPageSpecial();
	}
	
	public void TabControlWrite_Selected(System.Object sender, System.Windows.Forms.TabControlEventArgs e)
	{
		bool value = true;
		// Selecting a WD answer or FS out tab on the ETIS_RK interface hands the watchdog window
		// over to these tabs. The flag is set and register 0x26 is written with 0x0C every time
		// such a tab is selected.
		if((this.SelectedTab == tabPageWriteWDanswer || this.SelectedTab == tabPageWriteFSout) && comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK)
		{
		//	Disable functions of WD config GUI	==> from now on WD answer check, greyed channel and adaptative WD is only done through special PwSBC dedicated tabs, not from the PwSBC config GUI
		GUIconf.SetWDwindowDisabled(true);	//all functions now handled through these tabs dedicated to special functions
		uint wdWindow = 0;
		uint command = 0;
		//	Send SPI command to PwSBC
		wdWindow = 0x0C;	//ADDR_0X0C
		command = PwSBCregsWrite.CreateCmdWrite(0x26,(byte)wdWindow);	//command to mount
		comInterface.SendCmdID((int)command,COM.READ_REGISTER_CMDID);
		}
		else
		{
		//	Enable functions of WD config GUI	==> from now on WD answer check, greyed channel and adaptative WD is only done through SERDAT config (PwSBC config GUI)
		if (GUIconf.GetWDwindowDisabled() == value)
		{
		// Reached only while the flag is still set, so only the first selection after leaving
		// those tabs clears it and restores register 0x26. Later selections send nothing.
		GUIconf.SetWDwindowDisabled(false);
		uint wdWindow = 0;
		uint command = 0;
		//	Send SPI command to PwSBC
		wdWindow = PwSBCregsWrite.GetIndexRegister(0x11);	//ADDR_0X11
		//
		command = PwSBCregsWrite.CreateCmdWrite(0x26,(byte)wdWindow);
		comInterface.SendCmdID((int)command,COM.READ_REGISTER_CMDID);
		}
		}
	}
}
