/*
 * Adds the bottom strip of a read tab page: a "Select all" checkbox that copies its state to every
 * row checkbox, and a "Read selected" button that sends one command per checked row. Both handlers
 * work on panelsRead, the row array shared with TabPageRead, and the button also needs
 * comInterface. The constructor sets neither, so both must be assigned before the controls are
 * used. Each row's register number is mapped to a device address, and the command sent is that
 * address shifted left by 9.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

internal class PanelReadButton : Panel
{
    public Button buttonRead; 
    public CheckBox checkBoxRead;

    public Label labelSelectAll;
   
    public byte nbTabPage;
    public COM comInterface;
    public PanelRead[] panelsRead;

	/// <summary>
	/// Placed at y = 497, directly under seven 71-pixel rows. The select-all checkbox sits at x =
	/// 445, in line with the row checkboxes.
	/// </summary>
	public PanelReadButton(byte nbTabPage)
	{
        this.nbTabPage = nbTabPage;

        //Label checkbox
        this.labelSelectAll = new System.Windows.Forms.Label();
        this.labelSelectAll.AutoSize = true;
        this.labelSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.labelSelectAll.Location = new System.Drawing.Point(425, 15);
        this.labelSelectAll.Text = "Select all";
        
        //checkbox
        this.checkBoxRead = new System.Windows.Forms.CheckBox();
        this.checkBoxRead.AutoSize = true;
        this.checkBoxRead.Location = new System.Drawing.Point(445, 37);
        this.checkBoxRead.Size = new System.Drawing.Size(15, 14);
        this.checkBoxRead.UseVisualStyleBackColor = true;
        this.checkBoxRead.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);

        //Button Read
        this.buttonRead = new System.Windows.Forms.Button();
        this.buttonRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.buttonRead.Location = new System.Drawing.Point(15, 18);
        this.buttonRead.Size = new System.Drawing.Size(400, 40);
        this.buttonRead.Text = "Read selected";
        this.buttonRead.UseVisualStyleBackColor = true;
        this.buttonRead.Click += new EventHandler(this.ButtonRead_Click);
       
        //Panel
        this.Controls.Add(this.labelSelectAll);
        this.Controls.Add(this.checkBoxRead);
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.buttonRead);
        this.Location = new System.Drawing.Point(0, 497);
        this.Size = new System.Drawing.Size(492, 77);
	}
    
    /// <summary>
    /// Walks the rows in order and sends one command per checked row, so the commands go out top to
    /// bottom. On tab 4 the loop stops after row 4, because rows 5 and 6 have no checkbox.
    /// </summary>
    public void ButtonRead_Click(object sender, EventArgs e)
    {
        bool on = true;
        byte nbReg = 0;
        byte nbAddress = 0;

        byte nbTimes = 7;

        for (int nbPanel = 0; nbPanel < nbTimes; nbPanel++)
        {
            if ((nbTabPage == 4) && (nbPanel > 4)) break;

            if (panelsRead[nbPanel].checkBoxRead.Checked == on)
            {
                // Example: tab 1, row 2 gives register 10, which maps to address 0x0C, so the
                // command sent is 0x0C << 9 = 0x1800.
                nbReg = (byte)(nbTabPage * 7 + nbPanel + 1);
                nbAddress = ConvertNbReadRegisterToAddress(nbReg);
                
                comInterface.SendCmd((uint)nbAddress<<9);   
            }
        }

    }

    //interaction entre les checkboxes
    public void CheckBox_CheckedChanged(object sender, EventArgs e)
    {
        //select all read regs >>
        byte nbTimes = 7;
        bool on = true;

        // Both branches copy this box's state to each row checkbox, skipping rows 5 and 6 on tab
        // 4, which have none.
        if (checkBoxRead.Checked == on)
        {
            for (int i = 0; i < nbTimes; i++)
            {
                if ((nbTabPage == 4) && (i > 4)) break;

                panelsRead[i].checkBoxRead.Checked = true;
            }
        }
        else
        {
            for (int i = 0; i < nbTimes; i++)
            {
                if ((nbTabPage == 4) && (i > 4)) break;

                panelsRead[i].checkBoxRead.Checked = false;
            }
        }
    }

    /// <summary>
    /// Takes the one-based register number used by the button and by RefreshPanelRead, and shifts
    /// it to the zero-based index of ConvertNbRegToName. It then returns that register's address.
    /// The addresses are not contiguous: 0x07, 0x0A, 0x14, 0x1A to 0x20 and 0x29 to 0x2B are
    /// skipped. A register number of 0 or above 33 returns 0xff.
    /// </summary>
    public static byte ConvertNbReadRegisterToAddress(byte nbReg)
    {
        byte address;

        int nbRegInt = nbReg;
        nbRegInt = nbRegInt - 1;
        
        switch (nbRegInt)
        {
            case 0: address = 0x01; break; //INIT_Vreg1
            case 1: address = 0x02; break; //INIT_Vreg2
            case 2: address = 0x03; break; //INIT_CAN_LIN
            case 3: address = 0x04; break; //INIT_IO_WU1
            case 4: address = 0x05; break; //INIT_IO_WU2
            case 5: address = 0x06; break; //INIT_INT

            case 6: address = 0x08; break; //HW_Config
            case 7: address = 0x09; break; //WU_source
            case 8: address = 0x0B; break; //IO_input_state
            case 9: address = 0x0C; break; //Status_Vreg1
            case 10: address = 0x0D; break; //Status_Vreg2

            case 11: address = 0x0E; break; //Diag_Vreg1
            case 12: address = 0x0F; break; //Diag_Vreg2
            case 13: address = 0x10; break; //Diag_Vreg3
            case 14: address = 0x11; break; //Diag_CAN
            case 15: address = 0x12; break; //Diag_CAN_LIN
            case 16: address = 0x13; break; //Diag_SPI

            case 17: address = 0x15; break; //MODE
            case 18: address = 0x16; break; //Vreg_mode
            case 19: address = 0x17; break; //IO_OUT_AMUX
            case 20: address = 0x18; break; //CAN_MODE
            case 21: address = 0x19; break; //CAN_MODE_2

            case 22: address = 0x21; break; //INIT_Supervisor1
            case 23: address = 0x22; break; //INIT_Supervisor2
            case 24: address = 0x23; break; //INIT_Supervisor3
            case 25: address = 0x24; break; //INIT_FSSM1
            case 26: address = 0x25; break; //INIT_FSSM2

            case 27: address = 0x26; break; //WD_window
            case 28: address = 0x27; break; //WD_LFSR
            case 29: address = 0x28; break; //WD_answer
            case 30: address = 0x2C; break; //Diag_FS1
            case 31: address = 0x2D; break; //WD_counter
            case 32: address = 0x2E; break; //Diag_FS2

            default:
                address = 0xff;
                break;
        }

        return address;
    }

}//fin PanelReadButton
