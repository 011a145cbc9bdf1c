/*
 * Builds two write tab pages that each show a picture loaded from a file beneath a group box. One
 * page holds the LFSR view from GroupBoxWrite3; the other holds a three-base byte editor whose
 * text boxes start enabled. If the image cannot be loaded the exception is rethrown and no
 * controls are added.
 */
using System.Drawing;
using System.Windows.Forms;

internal class TabPageWriteSpecial : TabPageWrite
{
    public GroupBoxWrite3 groupBoxWrite3;
    public PictureBox pictureBox;

    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;

    /// <summary>
    /// nbTabPage is passed on to GroupBoxWrite3, which writes and shows register nbTabPage + 1.
    /// </summary>
    public TabPageWriteSpecial(byte nbTabPage, byte nbGroupBoxesAll, byte nbRadioButtonsAll, string pictureName) : base(nbTabPage, nbGroupBoxesAll, nbRadioButtonsAll)
    {
        Image image = null;
		try
		{
			image = Image.FromFile(pictureName);
            
            groupBoxWrite3 = new GroupBoxWrite3(nbTabPage);
            groupBoxWrite3.Location = new System.Drawing.Point(8, 5);
			
			pictureBox = new PictureBox();
            pictureBox.BackgroundImage = image;
            pictureBox.Location = new System.Drawing.Point(14, 378);	// Picture Location
            pictureBox.Size = image.Size;

            this.Controls.Add(this.groupBoxWrite3);
            this.Controls.Add(this.pictureBox);
		}
		catch
		{
			throw;
		}
    }

    /// <summary>
    /// Refreshes the inherited panelWrite first, then the LFSR group box.
    /// </summary>
    public void RefreshTabPageSpecial()
    {
        panelWrite.RefreshPanel();
        groupBoxWrite3.RefreshGroupBox();
    }

}


internal class TabPageWriteWDLFSR : TabPageWrite
{
    public GroupBoxWrite2 groupBoxWrite2;
    public PictureBox pictureBox;

    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;

    public TabPageWriteWDLFSR(byte nbTabPage, byte nbGroupBoxesAll, byte nbRadioButtonsAll, string pictureName) : base(nbTabPage, nbGroupBoxesAll, nbRadioButtonsAll)
    {
        Image image = null;
		try
		{
			image = Image.FromFile(pictureName);
            
            // The text boxes start enabled and no button is shown, so Enter in any box writes 0x12
            // and 0x13 once the group box's own PwSBCregsWrite field is assigned.
            groupBoxWrite2 = new GroupBoxWrite2(true, false);
            groupBoxWrite2.Size = new System.Drawing.Size(473, 135);
            groupBoxWrite2.Text = "LFSR Seed value";
            groupBoxWrite2.Location = new System.Drawing.Point(8, 5);
			
			pictureBox = new PictureBox();
            pictureBox.BackgroundImage = image;
            pictureBox.Location = new System.Drawing.Point(14, 378);	// Picture Location
            pictureBox.Size = image.Size;

            this.Controls.Add(this.groupBoxWrite2);
            this.Controls.Add(this.pictureBox);
		}
		catch
		{
			throw;
		}
    }

}
