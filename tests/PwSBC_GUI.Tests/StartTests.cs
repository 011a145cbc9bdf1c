using System;
using Xunit;

public class StartTests
{
	[Fact]
	public void EEVBReadsOneRegisterIntoTheBankAndTheLog()
	{
		FormMain form = Gui.StartKit("KIT3390xxEEVB");
		TabPageRead page = form.tabControlRead.tabPagesRead[4];
		form.tabControlRead.SelectedTab = page;
		page.panelsRead[0].checkBoxRead.Checked = true;		//WD_LFSR
		page.panelReadButton.buttonRead.PerformClick();

		Assert.Equal(0xB2, form.tabControlRead.PwSBCregsRead.GetIndexRegister(29));
		Assert.Contains("Sent     Read cmd    WD_LFSR 0x4e00", form.panelEdit.textBoxEdit.Text);
		Assert.Contains("Rec.                 WD_LFSR 0x00b2", form.panelEdit.textBoxEdit.Text);
		form.Close();
	}
}
