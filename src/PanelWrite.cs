/*
 * Builds a strip of eight bordered labels and a Send button for one eight-bit register, chosen by
 * a zero-based page number. The constructor takes each label's caption from a flat name table,
 * where entry page*8+k names the label k places from the left. RefreshPanel colors each label from
 * the write-register model. The Send button builds a write command from that model's current value
 * and hands it to the COM interface. The constructor does not set PwSBCregsWrite or comInterface,
 * so both must be assigned before RefreshPanel runs or the button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

class PanelWrite : Panel
{
    /// <summary>
    /// Zero-based page index. The write model is called with this plus one as the register number,
    /// and the name table is entered at this times eight.
    /// </summary>
    public int nbTabPage;
    /// <summary>
    /// Indexed by bit: index 0 is drawn rightmost and index 7 leftmost, and RefreshPanel colors
    /// labelBits[i] from bit i of the register.
    /// </summary>
    public Label[] labelBits;
    /// <summary>
    /// Register model read both for bit states and for the value the Send button transmits; set
    /// from outside after construction.
    /// </summary>
    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;
    public Button buttonSend;
    /// <summary>
    /// Link the Send button writes through; its interfaceType decides which send call is used.
    /// </summary>
    public COM comInterface;

    public PanelWrite(int nbTabPage)
    {
        int nbLabel;

        string name;
        int nbBit = 0;
        
        this.nbTabPage = nbTabPage;

        // The button sits right of the labels, which end at x = 415; each click runs
        // ButtonSend_Click.
        buttonSend = new Button();
        buttonSend.Location = new System.Drawing.Point(420, 20);
        buttonSend.Size = new System.Drawing.Size(57, 40);
        buttonSend.Text = "Send";
        buttonSend.UseVisualStyleBackColor = true;
        buttonSend.Click += new System.EventHandler(this.ButtonSend_Click);

        labelBits = new Label[8];

        // Label nbLabel is placed at x = (7 - nbLabel) * 50 + 15, so label 0 sits at 365 and label
        // 7 at 15, each 50 wide. Its caption is table entry nbTabPage * 8 + (7 - nbLabel). For
        // page 17, label 0 reads entry 143 "WD_LFSR_0" and label 7 reads entry 136 "WD_LFSR_7", so
        // the leftmost label always takes the first name of its group.
        for (nbLabel = 0; nbLabel < 8; nbLabel ++)
        {
            int coordX = (7 - nbLabel) * 50 + 15;
            nbBit = (nbTabPage * 8) + (7-nbLabel);
            name = ConvertNbToName(nbBit);

            // The table has 168 entries in full groups of eight, so pages 0 to 20 get all eight
            // labels. For any other page, the first lookup (entry page * 8 + 7) already falls
            // outside the table and the loop stops before creating a label.
            if (name == "end")
                break;

            labelBits[nbLabel] = new Label();
            labelBits[nbLabel].BorderStyle = BorderStyle.FixedSingle;
            labelBits[nbLabel].Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelBits[nbLabel].Location = new Point (coordX, 20);
            labelBits[nbLabel].Size = new Size(50, 40);
            labelBits[nbLabel].TabIndex = 94;
            labelBits[nbLabel].Text = name;
            labelBits[nbLabel].TextAlign = ContentAlignment.MiddleCenter;
        }

        Controls.Add(buttonSend);

        // Every one of the eight slots is added after the button, in index order.
        for (int i = 0; i < 8; i++)
        {
            Controls.Add(labelBits[i]);
        }
        

        // The panel sits at (0, 497) in its parent and spans 492 by 71. That holds the labels from
        // x = 15 to 415 and the 57-wide button at x = 420. The transparent background lets the
        // parent show behind labels that are not lit.
        BackColor = Color.Transparent;
        Location = new Point(0, 497);
        Size = new System.Drawing.Size(492, 71);
    }

    /// <summary>
    /// Repaints each label from the write model. If bit i of register nbTabPage + 1 equals 1,
    /// labelBits[i] turns forest green; any other value makes it transparent. Requires
    /// PwSBCregsWrite to be assigned and all eight labels to exist.
    /// </summary>
    public void RefreshPanel()
    {
        int i;
        // The write model numbers registers from 1, one above the page index, so page 0 is
        // register 1.
        int nbTP = nbTabPage+1;

        for (i = 0; i < 8; i++)
        {
            if(PwSBCregsWrite.GetIndexBit((byte)nbTP,(byte)i) == 1)
            {
                Color green = Color.ForestGreen;
                labelBits[i].BackColor = green;
                
            }
            else
            {
                Color trans = Color.Transparent;
                labelBits[i].BackColor = trans;
            }
        }
    }
    /// <summary>
    /// Returns the caption for a flat bit position. Positions 0 to 167 map to names in groups of
    /// eight, one group per page, each listed from leftmost label to rightmost. Any other value,
    /// negatives included, gives the "end" sentinel that the constructor stops on. Names such as
    /// "0", "Reserved" and "Secure_3" to "Secure_0" repeat across many groups, so a name does not
    /// identify a position.
    /// </summary>
    public string ConvertNbToName(int nbLabel)
    {
        string name;
        switch (nbLabel)
        {
            // Positions 0 to 7 form page 0: position 0 is its leftmost label and position 7 its
            // rightmost.
            case 0: name = "0";
                break;
            case 1: name = "Reserved";
                break;
            case 2: name = "IpFF_DIS";
                break;
            case 3: name = "Vpre_DIS";
                break;
            case 4: name = "0";
                break;
            case 5: name = "0";
                break;
            case 6: name = "Reserved";
                break;
            case 7: name = "0";
                break;
            case 8: name = "0";
                break;
            case 9: name = "Tcca_lim_off";
                break;
            case 10: name = "Icca_lim";
                break;
            case 11: name = "0";
                break;
            case 12: name = "Reserved";
                break;
            case 13: name = "Taux_lim_off";
                break;
            case 14: name = "Vaux_trk_EN";
                break;
            case 15: name = "Reserved";
                break;

            case 16: name = "0";
                break;
            case 17: name = "CAN_WU_conf";
                break;
            case 18: name = "Reserved";
                break;
            case 19: name = "CAN_TOY";
                break;
            case 20: name = "CAN_WU_TO";
                break;
            case 21: name = "Reserved";
                break;
            case 22: name = "Reserved";
                break;
            case 23: name = "Reserved";
                break;

            case 24: name = "WU_0_1";
                break;
            case 25: name = "WU_0_0";
                break;
            case 26: name = "WU_1_1";
                break;
            case 27: name = "WU_1_0";
                break;
            case 28: name = "WU_2_1";
                break;
            case 29: name = "WU_2_0";
                break;
            case 30: name = "INT_inh_IO_1";
                break;
            case 31: name = "INT_inh_IO_0";
                break;

            case 32: name = "WU_3_1";
                break;
            case 33: name = "WU_3_0";
                break;
            case 34: name = "WU_4_1";
                break;
            case 35: name = "WU_4_0";
                break;
            case 36: name = "WU_5_1";
                break;
            case 37: name = "WU_5_0";
                break;
            case 38: name = "INT_inh_IO_23";
                break;
            case 39: name = "INT_inh_IO_45";
                break;

            case 40: name = "INT_duration";
                break;
            case 41: name = "0";
                break;
            case 42: name = "INT_inh_all";
                break;
            case 43: name = "INT_inh_Vsns";
                break;
            case 44: name = "INT_inh_Vpre";
                break;
            case 45: name = "INT_inh_Vcore";
                break;
            case 46: name = "INT_inh_Vothers";
                break;
            case 47: name = "0";
                break;

            case 48: name = "Reserved";
                break;
            case 49: name = "Reserved";
                break;
            case 50: name = "Goto_LPOFF";
                break;
            case 51: name = "INT_request";
                break;
            case 52: name = "Secure_3";
                break;
            case 53: name = "Secure_2";
                break;
            case 54: name = "Secure_1";
                break;
            case 55: name = "Secure_0";
                break;

            case 56: name = "Vcore_EN";
                break;
            case 57: name = "Vcca_EN";
                break;
            case 58: name = "Vaux_EN";
                break;
            case 59: name = "Vcan_EN";
                break;
            case 60: name = "Secure_3";
                break;
            case 61: name = "Secure_2";
                break;
            case 62: name = "Secure_1";
                break;
            case 63: name = "Secure_0";
                break;

            case 64: name = "IO_out_4_EN";
                break;
            case 65: name = "IO_out_4";
                break;
            case 66: name = "IO_out_5_EN";
                break;
            case 67: name = "IO_out_5";
                break;
            case 68: name = "Reserved";
                break;
            case 69: name = "Amux_2";
                break;
            case 70: name = "Amux_1";
                break;
            case 71: name = "Amux_0";
                break;

            case 72: name = "CAN_mode_1";
                break;
            case 73: name = "CAN_mode_0";
                break;
            case 74: name = "CAN_auto_dis";
                break;
            case 75: name = "Reserved";
                break;
            case 76: name = "Reserved";
                break;
            case 77: name = "Reserved";
                break;
            case 78: name = "0";
                break;
            case 79: name = "0";
                break;

            case 80: name = "Reserved";
                break;
            case 81: name = "Reserved";
                break;
            case 82: name = "Reserved";
                break;
            case 83: name = "Vcan_OV_Mon";
                break;
            case 84: name = "Secure_3";
                break;
            case 85: name = "Secure_2";
                break;
            case 86: name = "Secure_1";
                break;
            case 87: name = "Secure_0";
                break;

            case 88: name = "Vcore_FS1";
                break;
            case 89: name = "Vcore_FS_0";
                break;
            case 90: name = "Vcca_FS_1";
                break;
            case 91: name = "Vcca_FS_0";
                break;
            case 92: name = "Secure_3";
                break;
            case 93: name = "Secure_2";
                break;
            case 94: name = "Secure_1";
                break;
            case 95: name = "Secure_0";
                break;

            case 96: name = "Vaux_FS_1";
                break;
            case 97: name = "Vaux_FS_0";
                break;
            case 98: name = "0";
                break;
            case 99: name = "DIS_8s";
                break;
            case 100: name = "Secure_3";
                break;
            case 101: name = "Secure_2";
                break;
            case 102: name = "Secure_1";
                break;
            case 103: name = "Secure_0";
                break;

            case 104: name = "Vcore_5D";
                break;
            case 105: name = "Vcca_5D";
                break;
            case 106: name = "Vaux_5D";
                break;
            case 107: name = "0";
                break;
            case 108: name = "Secure_3";
                break;
            case 109: name = "Secure_2";
                break;
            case 110: name = "Secure_1";
                break;
            case 111: name = "Secure_0";
                break;

            case 112: name = "IO_01_FS";
                break;
            case 113: name = "0";
                break;
            case 114: name = "IO_45_FS";
                break;
            case 115: name = "RSTb_low";
                break;
            case 116: name = "Secure_3";
                break;
            case 117: name = "Secure_2";
                break;
            case 118: name = "Secure_1";
                break;
            case 119: name = "Secure_0";
                break;

            case 120: name = "RSTb_err_FS";
                break;
            case 121: name = "IO_23_FS";
                break;
            case 122: name = "PS";
                break;
            case 123: name = "0";
                break;
            case 124: name = "Secure_3";
                break;
            case 125: name = "Secure_2";
                break;
            case 126: name = "Secure_1";
                break;
            case 127: name = "Secure_0";
                break;

            case 128: name = "WD_window_3";
                break;
            case 129: name = "WD_window_2";
                break;
            case 130: name = "WD_window_1";
                break;
            case 131: name = "WD_window_0";
                break;
            case 132: name = "Secure_3";
                break;
            case 133: name = "Secure_2";
                break;
            case 134: name = "Secure_1";
                break;
            case 135: name = "Secure_0";
                break;

            // Positions 136 to 143 form page 17, whose labels read WD_LFSR_7 down to WD_LFSR_0
            // from left to right.
            case 136: name = "WD_LFSR_7";
                break;
            case 137: name = "WD_LFSR_6";
                break;
            case 138: name = "WD_LFSR_5";
                break;
            case 139: name = "WD_LFSR_4";
                break;
            case 140: name = "WD_LFSR_3";
                break;
            case 141: name = "WD_LFSR_2";
                break;
            case 142: name = "WD_LFSR_1";
                break;
            case 143: name = "WD_LFSR_0";
                break;

            case 144: name = "WD_answer_7";
                break;
            case 145: name = "WD_answer_6";
                break;
            case 146: name = "WD_answer_5";
                break;
            case 147: name = "WD_answer_4";
                break;
            case 148: name = "WD_answer_3";
                break;
            case 149: name = "WD_answer_2";
                break;
            case 150: name = "WD_answer_1";
                break;
            case 151: name = "WD_answer_0";
                break;

            case 152: name = "FS_out_7";
                break;
            case 153: name = "FS_out_6";
                break;
            case 154: name = "FS_out_5";
                break;
            case 155: name = "FS_out_4";
                break;
            case 156: name = "FS_out_3";
                break;
            case 157: name = "FS_out_2";
                break;
            case 158: name = "FS_out_1";
                break;
            case 159: name = "FS_out_0";
                break;

            // Positions 160 to 167 are the last group, page 20; position 168 and above fall to the
            // default.
            case 160: name = "0";
                break;
            case 161: name = "0";
                break;
            case 162: name = "RSTb_request";
                break;
            case 163: name = "0";
                break;
            case 164: name = "Secure_3";
                break;
            case 165: name = "Secure_2";
                break;
            case 166: name = "Secure_1";
                break;
            case 167: name = "Secure_0";
                break;
            // Sentinel for positions outside 0 to 167. The constructor compares against this exact
            // string, so no real caption may be "end".
            default: name = "end";
                break;
        }

        return name;
    }

    /// <summary>
    /// Sends the current value of register nbTabPage + 1. The model supplies that register's
    /// address and stored value. The value is cast to byte, keeping only its low eight bits, and
    /// CreateCmdWrite combines address and value into the 32-bit command. For example, page 3 sends
    /// register 4's address and value.
    /// </summary>
    public void ButtonSend_Click(object sender, EventArgs e)
    {
        uint CmdSend = 0;
        byte regAddress = 0;
        regAddress = PwSBCregsWrite.ConvertNbRegisterToAddress((byte)(nbTabPage+1));
        CmdSend = PwSBCregsWrite.GetIndexRegister((byte)(nbTabPage + 1));
        CmdSend = PwSBCregsWrite.CreateCmdWrite(regAddress, (byte)CmdSend);
        
        // On the ETIS_RK interface, register 17 (page 16) goes through SendCmdID with the
        // READ_REGISTER_CMDID identifier; every other case uses plain SendCmd. The command word is
        // built the same way in both branches.
        if (comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK && (nbTabPage + 1) == 17)
        {
            comInterface.SendCmdID((int)CmdSend, COM.READ_REGISTER_CMDID);
        }
        else
        {
            comInterface.SendCmd(CmdSend);
        }
    }
}
