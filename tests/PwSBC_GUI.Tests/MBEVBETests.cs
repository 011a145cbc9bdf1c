/*
 * Drives the GUI on the KIT3390xxMBEVBE. COM writes 6-byte frames to the FTDI class, which runs
 * them on an SPIgen chip model and queues reply frames. COM's BackgroundWorker reads those
 * replies, but they reach the register banks and EEVBconf only when Gui.Pump runs the posted
 * progress callbacks. For that reason each check of device state polls through Pump. The tests
 * cover the GUI-detected handshake, one-off and periodic register dumps, register writes, watchdog
 * window switching and the board's request for the init registers.
 */
using System;
using Xunit;

// Jobs on the KIT3390xxMBEVBE (FTDI stand-in)
public class MBEVBETests
{
	private static FormMain StartMBEVBE()
	{
		FormMain form = Gui.StartKit("KIT3390xxMBEVBE");
		// FTDI answers frame ID 178 by setting its GUIdetected flag and sending state frame 153
		// that carries it.
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetGUIdetected() == 1));
		return form;
	}

	// "Refresh Registers Once" on its tab, then pumps until the board's dump has arrived
	private static void RefreshOnce(FormMain form)
	{
		// Clearing voltage 0 first means the wait below succeeds only on a new dump; every dump
		// from FTDI sends 2.5 as frame 161.
		form.comInterface.EEVBconf.SetVoltage(0, 0);
		form.tabControlWrite.SelectedTab = form.tabControlWrite.tabPageWriteInit;
		form.tabControlWrite.tabPageWriteInit.groupBoxEEVB.sendFramesOnceButton.PerformClick();
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetVoltage(0) == 2.5f));
	}

	[Fact]
	public void ChoosingTheMBEVBEAnswersTheGreetingAndDisablesTheSpiOnlyParts()
	{
		FormMain form = Gui.StartKit("KIT3390xxMBEVBE");
		Assert.True(form.tabControlRead.tabPageDebug.Enabled);
		// On this kit the SPI-only controls are disabled: the read check boxes, the read buttons,
		// the log panel and Save Log.
		Assert.False(form.tabControlRead.tabPagesRead[0].panelsRead[0].checkBoxRead.Enabled);
		Assert.False(form.tabControlRead.tabPagesRead[4].panelReadButton.Enabled);
		Assert.False(form.panelEdit.Enabled);
		Assert.False(form.menuStripMain.saveLogToolStripMenuItem.Enabled);
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetGUIdetected() == 1));
		Gui.Stop(form);
	}

	[Fact]
	public void RefreshOnceShowsRegistersVoltagesAndDebugValues()
	{
		FormMain form = Gui.Start();
		// This is set before the kit is chosen, so the value is already in the write bank when the
		// board asks for the configuration with frame 160.
		form.tabControlWrite.tabPagesWrite[0].groupBoxesWrite[0].radioButtons[1].Checked = true;		//INIT_Vreg1 0x20, uploaded
		Gui.Click(form.panelIntro, "KIT3390xxMBEVBE");
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetGUIdetected() == 1));
		RefreshOnce(form);
		PanelRead vreg1 = form.tabControlRead.tabPagesRead[0].panelsRead[0];
		// The 0x20 bit 5 arrives through the dump, and voltage 1 is the 12 that FTDI reports at
		// rest.
		Assert.True(Gui.Pump(() => Gui.Green(vreg1.labelBits[5]) && form.tabControlRead.tabPageVoltages.labelParameters[1].Text == "12"));
		Assert.False(Gui.Green(vreg1.labelBits[4]));
		Assert.Equal("2.5", form.tabControlRead.tabPageVoltages.labelParameters[0].Text);
		Assert.Equal("25", form.tabControlRead.tabPageVoltages.labelParameters[7].Text);

		form.menuStripMain.developToolStripMenuItem.PerformClick();
		TabPageDebug debug = form.tabControlRead.tabPageDebug;
		// The Develop menu item enables the debug tab; its labels come from frames 152 and 153 of
		// the dump.
		Assert.True(Gui.Pump(() => debug.Enabled && debug.labelParameters[4].Text == "1"));		//GUI detected
		Assert.Equal("1", debug.labelParameters[3].Text);		//PwSBC config loaded
		// FTDI reports the window as disabled when WD_window bits 7..4 read 0, which is the reset
		// state of the chip model.
		Assert.Equal("1", debug.labelParameters[1].Text);		//WD window disabled: WD_window is 0
		Gui.Stop(form);
	}

	[Fact]
	public void PeriodicRefreshStartsAndStopsContinuousSending()
	{
		FormMain form = StartMBEVBE();
		form.tabControlWrite.tabPageWriteInit.groupBoxEEVB.sendFramesButton.PerformClick();
		// A sendFrames byte of 1 makes FTDI dump every 200 ms, so voltage 7 (25) soon arrives
		// without another request.
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetSendFrames() == 1 && form.comInterface.EEVBconf.GetVoltage(7) == 25f));

		form.tabControlWrite.tabPageWriteInit.groupBoxEEVB.sendFramesButton.PerformClick();
		// The second click sends 0, and FTDI then disposes its timer.
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetSendFrames() == 0));
		Gui.Stop(form);
	}

	[Fact]
	public void WritesReachTheChipAndTheWatchdogTabsDisableTheWindow()
	{
		FormMain form = StartMBEVBE();
		PwSBCregistersRead read = form.tabControlRead.PwSBCregsRead;
		GroupBoxWriteSpecial2 refresh = form.tabControlWrite.tabPageWriteInit.groupBoxEEVB;
		refresh.sendFramesButton.PerformClick();		//watch the chip
		TabPageWrite vreg1 = form.tabControlWrite.tabPagesWrite[0];
		form.tabControlWrite.SelectedTab = vreg1;
		vreg1.groupBoxesWrite[0].radioButtons[1].Checked = true;
		vreg1.panelWrite.buttonSend.PerformClick();
		TabPageWrite window = form.tabControlWrite.tabPagesWrite[16];
		form.tabControlWrite.SelectedTab = window;
		// The fifth option writes 0x40 to write index 17. Bits 7..4 then read 4, and
		// windowPeriods[4] is 4, hence 4 ms.
		window.groupBoxesWrite[0].radioButtons[4].Checked = true;		//4 ms
		window.panelWrite.buttonSend.PerformClick();
		Assert.True(Gui.Pump(() => read.GetIndexRegister(1) == 0x20 && read.GetIndexRegister(28) == 0x40));

		form.tabControlWrite.SelectedTab = form.tabControlWrite.tabPageWriteWDanswer;
		// Selecting the WD_answer tab sets GUIconf to a disabled window at once; the chip follows
		// only through frames, so that check polls.
		Assert.True(form.GUIconf.GetWDwindowDisabled());
		// 0x0C has 0 in bits 7..4, so FTDI reports the window disabled.
		Assert.True(Gui.Pump(() => read.GetIndexRegister(28) == 0x0C && form.comInterface.EEVBconf.GetWDwinDisabled() == 1));

		form.tabControlWrite.SelectedTab = window;
		Assert.False(form.GUIconf.GetWDwindowDisabled());
		// Going back to the window tab restores 0x40, and the period is reported as 4 again.
		Assert.True(Gui.Pump(() => read.GetIndexRegister(28) == 0x40 && form.comInterface.EEVBconf.GetWDwinPeriod() == 4f));
		form.tabControlWrite.SelectedTab = form.tabControlWrite.tabPageWriteInit;
		// A second click turns periodic sending off again before the form closes.
		refresh.sendFramesButton.PerformClick();
		Gui.Stop(form);
	}

	[Fact]
	public void BoardRequestUploadsTheInitRegisters()
	{
		FormMain form = Gui.Start();
		PwSBCregistersWrite write = form.tabControlWrite.PwSBCregsWrite;
		form.tabControlWrite.tabPagesWrite[5].groupBoxesWrite[0].radioButtons[1].Checked = true;		//INIT_INT, index 6
		form.tabControlWrite.tabPagesWrite[6].groupBoxesWrite[0].radioButtons[1].Checked = true;		//MODE, index 7: not uploaded
		GroupBoxWrite2 seed = form.tabControlWrite.tabPageWriteWDLFSR.groupBoxWrite2;		//WD_LFSR, index 18
		seed.textBoxHEX.Text = "5A";
		seed.TextBoxHEX_KeyPress(seed.textBoxHEX, new System.Windows.Forms.KeyPressEventArgs('\r'));
		Assert.NotEqual(0, write.GetIndexRegister(6));
		Assert.NotEqual(0, write.GetIndexRegister(7));

		Gui.Click(form.panelIntro, "KIT3390xxMBEVBE");
		Assert.True(Gui.Pump(() => form.comInterface.EEVBconf.GetGUIdetected() == 1));
		RefreshOnce(form);
		PwSBCregistersRead read = form.tabControlRead.PwSBCregsRead;
		// FTDI sets this flag only when it receives a frame with ID 191.
		Assert.Equal(1, form.comInterface.EEVBconf.GetPwSBCconfigLoaded());
		Assert.Equal(write.GetIndexRegister(6), read.GetIndexRegister(6));
		// The WD_LFSR seed typed before the kit was chosen reaches the chip with the other
		// uploaded registers.
		Assert.Equal(0x5A, read.GetIndexRegister(29));
		Assert.Equal(0, read.GetIndexRegister(18));
		Gui.Stop(form);
	}
}
