/*
 * Drives the whole GUI on the KIT3390xxEEVB, where each SPI frame goes straight to the SPIgen chip
 * model. Each test starts through Gui and acts as a user would: button clicks, checked boxes and
 * radio buttons, and Enter typed into hex boxes. It then checks the log text, the read and write
 * banks, values read back from the chip, and the colours of bit labels. Label colours change only
 * on refresh ticks, so those checks poll through Gui.Pump. Most tests end with Gui.Stop; the last
 * one stops the timer itself and leaves through the Exit menu item.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Jobs on the KIT3390xxEEVB (SPIgen stand-in)
public class EEVBTests
{
	[Fact]
	public void StartShowsTheIntroOnTopAndTheTitleDismissesItWithoutAKit()
	{
		FormMain form = Gui.Start();
		// Index 0 is the top of the z-order, because the intro panel was added first.
		Assert.Equal(0, form.Controls.GetChildIndex(form.panelIntro));
		Assert.True(form.panelIntro.Visible);

		Gui.Click(form.panelIntro, "Choose Interface");
		Assert.False(form.panelIntro.Visible);
		Assert.False(form.timerRefresh.Enabled);
		// Leaving the intro by its title picks no kit, so the interface type stays 0 and the
		// refresh timer stays off.
		Assert.Equal(0, form.comInterface.interfaceType);
		Gui.Stop(form);
	}

	[Fact]
	public void ChoosingTheEEVBStartsTheRefreshAndDisablesTheMBEVBEGroup()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		Assert.False(form.panelIntro.Visible);
		Assert.True(form.timerRefresh.Enabled);
		Assert.False(form.tabControlWrite.tabPageWriteInit.groupBoxEEVB.Enabled);
		Gui.Stop(form);
	}

	[Fact]
	public void ReadSelectedLogsEachRegisterAndShowsItsBits()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageRead page = form.tabControlRead.tabPagesRead[4];
		form.tabControlRead.SelectedTab = page;
		page.panelsRead[0].checkBoxRead.Checked = true;		//WD_LFSR
		page.panelsRead[1].checkBoxRead.Checked = true;		//WD_answer
		page.panelReadButton.buttonRead.PerformClick();

		string log = form.panelEdit.textBoxEdit.Text;
		// A read command is the address shifted left by 9 with bit 15 clear, so WD_LFSR at 0x27
		// gives 0x4E00, and WD_answer at 0x28 gives 0x5000.
		Assert.Contains("Sent     Read cmd    WD_LFSR 0x4e00", log);
		// The reply holds the status byte in its high byte and the register in its low byte; the
		// chip model starts WD_LFSR at 0xB2.
		Assert.Contains("Rec.                 WD_LFSR 0x00b2", log);
		Assert.Contains("Sent     Read cmd    WD_answer 0x5000", log);
		Assert.Contains("Rec.                 WD_answer 0x0000", log);
		// Index 29 is page (29-1)/7 = 4, panel (29-1)%7 = 0, the WD_LFSR panel ticked above.
		Assert.Equal(0xB2, form.tabControlRead.PwSBCregsRead.GetIndexRegister(29));
		// 0xB2 is 1011 0010, so bits 7 and 1 are set and bit 0 is clear; green marks a set bit,
		// and it appears only after a refresh tick.
		Assert.True(Gui.Pump(() => Gui.Green(page.panelsRead[0].labelBits[7])));
		Assert.True(Gui.Green(page.panelsRead[0].labelBits[1]));
		Assert.False(Gui.Green(page.panelsRead[0].labelBits[0]));

		TabPageRead page1 = form.tabControlRead.tabPagesRead[0];
		form.tabControlRead.SelectedTab = page1;
		page1.panelReadButton.checkBoxRead.Checked = true;		//Select all
		page1.panelReadButton.buttonRead.PerformClick();
		// Two replies come from the first read, and "Select all" on page 0 reads its seven
		// registers.
		Assert.Equal(2 + 7, Gui.Count(form.panelEdit.textBoxEdit.Text, "Rec. "));
		// HW_Config is at address 0x08, and 0x08 << 9 = 0x1000.
		Assert.Contains("Sent     Read cmd    HW_Config 0x1000", form.panelEdit.textBoxEdit.Text);
		Gui.Stop(form);
	}

	[Fact]
	public void WritePageSetsBitsAndSendWritesTheFrameToTheChip()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageWrite page = form.tabControlWrite.tabPagesWrite[0];		//INIT_Vreg1
		form.tabControlWrite.SelectedTab = page;
		page.groupBoxesWrite[0].radioButtons[1].Checked = true;		//IpFF_DIS: DISABLED
		page.groupBoxesWrite[2].radioButtons[1].Checked = true;		//second Vcore resistor string: monitoring enabled, 0x10
		// Choosing the first option of the third group clears the 0x10 bit again, which leaves
		// only IpFF_DIS, 0x20, bit 5.
		page.groupBoxesWrite[2].radioButtons[0].Checked = true;		//no monitoring clears it again
		Assert.True(Gui.Pump(() => Gui.Green(page.panelWrite.labelBits[5])));

		page.panelWrite.buttonSend.PerformClick();
		// Bit 15 marks a write, 0x01 << 9 gives 0x0200 and the data is 0x20. The frame already has
		// three set bits, an odd count, so parity bit 8 stays clear.
		Assert.Contains("Sent     Write cmd   INIT_Vreg1 0x8220", form.panelEdit.textBoxEdit.Text);
		// Reading index 1 back returns what the chip stored, which shows the chip model accepted
		// the odd-parity frame.
		Assert.Equal(0x20, Gui.ReadRegister(form, 1));
		Gui.Stop(form);
	}

	// Types HEX and Enter in "Send SPI Command", then presses its Send (which shows a message box)
	private static GroupBoxWrite4 SendSpiCommand(FormMain form, string hex)
	{
		GroupBoxWrite4 box = form.tabControlWrite.tabPageWriteInit.groupBoxEVB.groupBoxWriteSend;
		box.textBoxHEX.Text = hex;
		box.TextBoxHEX_KeyPress(box.textBoxHEX, new KeyPressEventArgs('\r'));
		// The timer must be armed before the click, because the message box is modal and
		// PerformClick does not return until it closes.
		Gui.CloseNextMessageBox();
		box.buttonSend.PerformClick();
		return box;
	}

	[Fact]
	public void RawSpiCommandFillsDecAndBinAndIsSent()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		GroupBoxWrite4 box = SendSpiCommand(form, "cb0c");
		// 0xCB0C is 0xCB * 256 + 0x0C = 51968 + 12 = 51980.
		Assert.Equal("51980", box.textBoxDEC.Text);
		Assert.Equal("1100101100001100", box.textBoxBIN.Text);
		// (0xCB0C >> 9) & 0x3F gives address 0x25 with data 0x0C. The frame has seven set bits, so
		// the chip model stores it.
		Assert.Contains("Sent     Write cmd   INIT_FSSM2 0xcb0c", form.panelEdit.textBoxEdit.Text);
		Assert.Equal(0x0C, Gui.ReadRegister(form, 27));

		box.textBoxHEX.Text = "CB0G";		//a wrong low digit refuses the whole value
		// GetHexTextInDec shows a message box for the bad digit, so the closing timer is armed
		// first.
		Gui.CloseNextMessageBox();
		Assert.Equal(0u, box.GetHexTextInDec());
		Gui.Stop(form);
	}

	[Fact]
	public void WrongParityIsReportedInTheStatusByte()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		// 0xCA0C has six set bits, an even count. The chip model therefore keeps the register
		// unchanged, sets status bit 7 and sets 0x82 in Diag_SPI.
		SendSpiCommand(form, "CA0C");		//0xcb0c without its parity bit
		// Index 0 of the read bank holds the status byte that comes with each reply.
		Assert.Equal(1, form.tabControlRead.PwSBCregsRead.GetIndexBit(0, 7));		//SPI_G
		Assert.True(Gui.Pump(() => Gui.Green(form.panelStatus.labelBits[7])));
		Assert.False(Gui.Green(form.panelStatus.labelBits[6]));
		// The chip model builds its answer before it clears Diag_SPI, so this read still sees
		// 0x82, and only later reads find it cleared.
		Assert.Equal(0x82, Gui.ReadRegister(form, 17));		//Diag_SPI: SPI_err, SPI_Parity
		// The rejected frame left INIT_FSSM2, read index 27, at its reset value.
		Assert.Equal(0x00, Gui.ReadRegister(form, 27));
		Gui.Stop(form);
	}

	[Fact]
	public void InitSequenceSendsItsTenFrames()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		form.tabControlWrite.tabPageWriteInit.groupBoxEVB.buttonInit.PerformClick();
		string log = form.panelEdit.textBoxEdit.Text;
		Assert.Equal(10, Gui.Count(log, "Sent     Write cmd"));
		// 0x8C00 is a write of 0x00 to address 0x06, and 0xD327 is a write of 0x27 to address
		// 0x29.
		Assert.Contains("INIT_INT 0x8c00", log);
		Assert.Contains("Fail Safe OUT 0xd327", log);
		// Seven of the ten frames address 0x28, whose data are 0x4D, 0x9B, 0x37, 0x6E, 0xDC, 0xB9
		// and 0x72; the chip keeps the last one.
		Assert.Equal(0x72, Gui.ReadRegister(form, 30));		//WD_answer: last of its frames, 0xd072
		Gui.Stop(form);
	}

	[Fact]
	public void WatchdogAnswerAndFsOutComeFromTheCurrentLfsr()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageWriteSpecial answer = form.tabControlWrite.tabPageWriteWDanswer;
		form.tabControlWrite.SelectedTab = answer;
		// The button reads WD_LFSR from the chip and fills both the read bank and the write values
		// derived from it.
		answer.groupBoxWrite3.groupBoxCurrLFSR.buttonLFSR.PerformClick();
		Assert.Equal(0xB2, form.tabControlRead.PwSBCregsRead.GetIndexRegister(29));
		Assert.True(Gui.Pump(() => answer.groupBoxWrite3.groupBoxCurrLFSR.textBoxHEX.Text == "b2"));
		// Write index 19 is WD_answer: the bits of 0xB2 (1011 0010) in reverse order give 0100
		// 1101, which is 0x4D.
		Assert.Equal(0x4D, form.tabControlWrite.PwSBCregsWrite.GetIndexRegister(19));
		Assert.Equal(0xB2, form.tabControlWrite.PwSBCregsWrite.GetIndexRegister(20));		//FS_out = ~swapped LFSR

		answer.panelWrite.buttonSend.PerformClick();
		// 0x8000 | 0x28 << 9 | 0x4D = 0xD04D, which has seven set bits, so parity bit 8 stays
		// clear.
		Assert.Contains("Sent     Write cmd   WD_answer 0xd04d", form.panelEdit.textBoxEdit.Text);
		Gui.Stop(form);
	}

	[Fact]
	public void FsOutComesFromAManualLfsr()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageWriteSpecial fsOut = form.tabControlWrite.tabPageWriteFSout;
		form.tabControlWrite.SelectedTab = fsOut;
		// Switches the LFSR source from the chip value to the typed value.
		fsOut.groupBoxWrite3.radioButtonManLFSR.Checked = true;
		GroupBoxWrite2 manual = fsOut.groupBoxWrite3.groupBoxManLFSR;
		manual.textBoxHEX.Text = "01";
		manual.TextBoxHEX_KeyPress(manual.textBoxHEX, new KeyPressEventArgs('\r'));
		Assert.True(Gui.Pump(() => form.tabControlWrite.PwSBCregsWrite.GetIndexRegister(20) == 0x7F));		//~SwapBits(0x01), at the next refresh

		fsOut.panelWrite.buttonSend.PerformClick();
		// 0x8000 | 0x29 << 9 | 0x7F = 0xD27F, which has eleven set bits, so no parity bit is
		// added.
		Assert.Contains("Sent     Write cmd   Fail Safe OUT 0xd27f", form.panelEdit.textBoxEdit.Text);
		Gui.Stop(form);
	}

	[Fact]
	public void SeedTypedOnTheLfsrTabShowsInItsBitsAndIsSent()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageWriteWDLFSR page = form.tabControlWrite.tabPageWriteWDLFSR;
		form.tabControlWrite.SelectedTab = page;
		page.groupBoxWrite2.textBoxHEX.Text = "5A";
		page.groupBoxWrite2.TextBoxHEX_KeyPress(page.groupBoxWrite2.textBoxHEX, new KeyPressEventArgs('\r'));
		// 0x5A is 90, and 0101 1010 sets bit 1 but not bit 0.
		Assert.Equal("90", page.groupBoxWrite2.textBoxDEC.Text);
		Assert.True(Gui.Pump(() => Gui.Green(page.panelWrite.labelBits[1])));
		Assert.False(Gui.Green(page.panelWrite.labelBits[0]));

		page.panelWrite.buttonSend.PerformClick();
		Assert.Equal(0x5A, Gui.ReadRegister(form, 29));

		page.groupBoxWrite2.textBoxHEX.Text = "5G";		//a wrong low digit keeps nothing of the high one
		Gui.CloseNextMessageBox();
		page.groupBoxWrite2.TextBoxHEX_KeyPress(page.groupBoxWrite2.textBoxHEX, new KeyPressEventArgs('\r'));
		Assert.Equal("0", page.groupBoxWrite2.textBoxDEC.Text);
		// Write index 0x12 (18) is the WD_LFSR value; the refused entry resets it to 0.
		Assert.Equal(0, form.tabControlWrite.PwSBCregsWrite.GetIndexRegister(0x12));
		Gui.Stop(form);
	}

	[Fact]
	public void SaveLogWritesTheLogAndExitCloses()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		// The read puts lines in the log, so the saved file has content to compare.
		Gui.ReadRegister(form, 29);
		string file = Path.Combine(Path.GetTempPath(), "PwSBC_log_test.txt");
		// The existing "old" text must be gone afterwards, which shows that saving replaces the
		// file instead of appending to it.
		File.WriteAllText(file, "old");
		form.menuStripMain.saveFileDialog.FileName = file;
		// Calls the FileOk handler directly, so no dialog is shown.
		form.menuStripMain.SaveFileDialog_FileOk(form.menuStripMain.saveFileDialog, new System.ComponentModel.CancelEventArgs());
		Assert.Equal(form.panelEdit.textBoxEdit.Text, File.ReadAllText(file));
		File.Delete(file);

		form.timerRefresh.Enabled = false;
		form.menuStripMain.exitToolStripMenuItem.PerformClick();
		// Exit closes and disposes the main form.
		Assert.True(form.IsDisposed);
	}
}
