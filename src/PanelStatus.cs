/*
 * Status strip of eight bordered labels, one per status-bit name. RefreshPanelStatus turns each
 * background ForestGreen or transparent from the index bits of 0x00 in PwSBCregsRead.
 * PwSBCregsRead must be assigned before the first refresh.
 */
using System.Windows.Forms;
using System.Drawing;

class PanelStatus : Panel
{
	public Label[] 				labelBits;
	public Label 				labelStatus;
	public PwSBCregistersRead	PwSBCregsRead;
	
	public PanelStatus()
	{
		//			 
		//	Declare status bits
		//
		string sBitName = null;
		int i=0;
		int coordX = 0;
		int nb = 0;
		//
		coordX = 0;
		nb = 0;
		labelBits = new Label [8];	//8		
		for (i=0; i<8; i++)			//8
		{
			// Label i gets the name for nb = 7 - i and sits at x = nb*50 + 15. For example, i = 0
			// gives Vothers_G at x = 365 and i = 7 gives SPI_G at x = 15, so the names run from
			// SPI_G to Vothers_G left to right.
			nb = 7-i;
			coordX = (7-i)*50+15;
			sBitName = ConvertNbToName(nb);
			if (sBitName == "end")	break;
			labelBits[i] = new Label();
			labelBits[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			labelBits[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			labelBits[i].Location = new Point(coordX,35);
			labelBits[i].Size = new Size(50,40);
			labelBits[i].TabIndex = 94;
			labelBits[i].Text = sBitName;
			labelBits[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}
		labelStatus = new Label();
		labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
		labelStatus.Location = new Point(15,5);
		labelStatus.Text = "Generic STATUS";
		
		for (i=0; i<8; i++) 
		{
			this.Controls.Add(labelBits[i]);	
		}
		this.Controls.Add(labelStatus);
		//
		//	Panel
		//
		this.BackColor = Color.White;
		
		this.Location = new Point(0,636);
		this.Size = new Size(500, 90);
		this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	}
//
//	Function that converts the index of a PMIC register to a human readable comment
//
	public string ConvertNbToName (int nbLabel)
	{
		string bitName = null;
		switch (nbLabel)
		{
			case 0: bitName = "SPI_G";
				break;
			case 1: bitName = "WU";
				break;
			case 2: bitName = "CAN_G";
				break;
			case 3: bitName = "LIN_G";
				break;
			case 4: bitName = "IO_G";
				break;
			case 5: bitName = "Vpre_G";
				break;
			case 6: bitName = "Vcore_G";
				break;
			case 7: bitName = "Vothers_G";
				break;
			default: bitName = "end";
				break;
		}
		return bitName;
	}
//
// Function that refreshes panel
//
	public void 		RefreshPanelStatus()
	{
		for (int i=0; i<8; i++)
		{
			// Label i is coloured from bit index i, while its text came from ConvertNbToName(7 -
			// i). For example, labelBits[0], whose text is Vothers_G, follows bit index 0.
			if (PwSBCregsRead.GetIndexBit(0x00,(byte)i) != 0) 
			{
			Color  activatedColor = Color.ForestGreen;
			labelBits[i].BackColor = activatedColor;
			}
			else
			{
			Color  cTransparent = Color.Transparent;
			labelBits[i].BackColor = cTransparent;	
			}
		}
	}
}
