/*
 * Builds one row of a register readout. Each row is a panel that shows one register's eight bit
 * names as bordered labels, plus the register's name and a selection checkbox, and later colours
 * each label from a register store. A row is identified by its position nbPanel inside tab page
 * nbTabPage. The bit names and the register name are looked up from the index nbTabPage * 7 +
 * nbPanel, while the refresh and the read button use that index plus one. Rows whose index has no
 * entries in the name tables get no bit labels and no checkbox. PwSBCregsRead must be set before
 * RefreshPanelRead runs.
 */
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// A Panel 492 by 71 pixels placed at y = nbPanel * 71, so seven rows stack from 0 to 497 in their
/// tab page.
/// </summary>
internal class PanelRead : Panel
{
    /// <summary>
    /// Row within the tab page, 0 to 6. It sets the vertical position and the second term of the
    /// register index.
    /// </summary>
    public byte nbPanel;
    /// <summary>
    /// Tab page number. Each page covers seven registers, so it adds nbTabPage * 7 to the register
    /// index.
    /// </summary>
    public byte nbTabPage;

    /// <summary>
    /// Eight slots, where slot i holds the label drawn at x = (7 - i) * 50 + 15, so slot 0 is the
    /// rightmost. The slots stay null on a row whose register has no bit names.
    /// </summary>
    public Label[] labelBits;
    public Label labelRegisterName;

    /// <summary>
    /// Column heading that only row 0 creates, placed just above the checkbox column at x = 445.
    /// </summary>
    public Label labelRead;
    /// <summary>
    /// Created only when the row has at least one bit name, so it is null on rows without a
    /// register.
    /// </summary>
    public CheckBox checkBoxRead;
     
    /// <summary>
    /// Source of bit values for RefreshPanelRead. The constructor leaves it null, so the owner must
    /// assign it before any refresh.
    /// </summary>
    public PwSBCregistersRead PwSBCregsRead;


    public PanelRead(byte nbPanel, byte nbTabPage)
    {
        int panelX = 0; 
        // Counts the labels actually created, which decides below whether the row gets a checkbox.
        int nbBitsUsed = 0;

        this.nbPanel = nbPanel;
        this.nbTabPage = nbTabPage;
            
        if (nbPanel == 0)
        {                  
            this.labelRead = new System.Windows.Forms.Label();         
            this.labelRead.AutoSize = true;
            this.labelRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);       
            this.labelRead.Location = new System.Drawing.Point(433, 20);
            this.labelRead.Size = new System.Drawing.Size(33, 13);
            this.labelRead.Text = "Read";         
        }

        // Always eight slots, even on a row that ends up showing none.
        this.labelBits = new Label[8];

        // Both the x position and the bit name use 7 - nbLabel, so the first name of a register's
        // group of eight lands in the leftmost label.
        for (int nbLabel = 0; nbLabel < 8; nbLabel++)
        {
            // Example: nbLabel 0 gives x = 365 and nbLabel 7 gives x = 15. The labels are 50 wide,
            // so they tile from 15 to 415 with no gap.
            panelX = (7 - nbLabel) * 50 + 15;

            int nbBit;                                
            // Each register owns eight consecutive entries in ConvertNbToName. Example: tab 1, row
            // 2, nbLabel 0 gives 56 + 16 + 7 = 79, the last entry of register group 9.
            nbBit = this.nbTabPage * 7 * 8 + this.nbPanel * 8 + (7 - nbLabel);
            string bitName = ConvertNbToName(nbBit);
            
            // Indexes past 263 return "end". Every one of the 33 groups is complete, so a row
            // either gets all eight labels or stops at nbLabel 0 with none. On tab 4, rows 5 and 6
            // give indexes 264 to 279 and stay empty.
            if (bitName == "end") break;

            nbBitsUsed++;
                        
            this.labelBits[nbLabel] = new System.Windows.Forms.Label();
            this.labelBits[nbLabel].BorderStyle = BorderStyle.FixedSingle;
            this.labelBits[nbLabel].Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBits[nbLabel].Location = new System.Drawing.Point(panelX, 25);
            this.labelBits[nbLabel].Size = new System.Drawing.Size(50, 40);
            this.labelBits[nbLabel].TabIndex = 94;
            this.labelBits[nbLabel].Text = bitName;
            this.labelBits[nbLabel].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
           
        this.labelRegisterName = new System.Windows.Forms.Label();
        this.labelRegisterName.AutoSize = true;          
        this.labelRegisterName.Location = new System.Drawing.Point(15, 10);
        // Uses the same register index as the bit names, without the +1 used for reading. It
        // returns null for rows 5 and 6 of tab 4, which are indexes 33 and 34.
        this.labelRegisterName.Text = ConvertNbRegToName(nbPanel + nbTabPage * 7);
                     
        // A checkbox is offered only on rows that show bits. This is why the callers on tab 4 stop
        // after row 4 before touching checkBoxRead.
        if (nbBitsUsed > 0)
        {
            this.checkBoxRead = new System.Windows.Forms.CheckBox();
            this.checkBoxRead.AutoSize = true;          
            this.checkBoxRead.Location = new System.Drawing.Point(445, 44);
            this.checkBoxRead.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRead.UseVisualStyleBackColor = true;
        }

        //Panel
        this.BackColor = System.Drawing.Color.Transparent;

        this.Controls.Add(this.checkBoxRead);
        this.Controls.Add(this.labelRegisterName);

        for (int nbLabel = 0; nbLabel < 8; nbLabel++)
            this.Controls.Add(this.labelBits[nbLabel]); 

        if(nbPanel == 0)
            this.Controls.Add(this.labelRead);
                  
        // Rows are 71 pixels tall, so row 6 starts at 426 and ends at 497, which is where
        // PanelReadButton is placed.
        this.Location = new System.Drawing.Point(0, nbPanel * 71);
        this.Size = new System.Drawing.Size(492, 71);
    }


    /// <summary>
    /// Maps a bit index (register index * 8 + position 0 to 7) to the text shown on that bit's
    /// label. The table covers indexes 0 to 263, which are register groups 0 to 32. Any other
    /// value, negative ones included, returns "end", and the constructor uses that as its stop
    /// marker. Entries "0" and "Reserved" are displayed like any other name. Several names repeat
    /// across groups, so a name does not identify a single index.
    /// </summary>
    public string ConvertNbToName(int nbLabel)
    {
        string nbToName;

        switch (nbLabel)
        {
            //register 0
            case 0: nbToName = "0"; break;
            case 1: nbToName = "Reserved"; break;
            case 2: nbToName = "IpFF_DIS"; break;
            case 3: nbToName = "Vpre_DIS"; break;
            case 4: nbToName = "0"; break;
            case 5: nbToName = "0"; break;
            case 6: nbToName = "Reserved"; break;
            case 7: nbToName = "0"; break;
            //register 1
            case 8: nbToName = "0"; break;
            case 9: nbToName = "Tcca_lim_off"; break;
            case 10: nbToName = "Icca_lim"; break;
            case 11: nbToName = "0"; break;
            case 12: nbToName = "Reserved"; break;
            case 13: nbToName = "Taux_lim_off"; break;
            case 14: nbToName = "Vaux_trk_EN"; break;
            case 15: nbToName = "Reserved"; break;
             //register 2
            case 16: nbToName = "0"; break;
            case 17: nbToName = "CAN_WU_conf"; break;
            case 18: nbToName = "0"; break;
            case 19: nbToName = "CAN_TOY"; break;
            case 20: nbToName = "CAN_WU_TO"; break;
            case 21: nbToName = "Reserved"; break;
            case 22: nbToName = "Reserved"; break;
            case 23: nbToName = "Reserved"; break;
            //register 3
            case 24: nbToName = "WU_0_1"; break;
            case 25: nbToName = "WU_0_0"; break;
            case 26: nbToName = "WU_1_1"; break;
            case 27: nbToName = "WU_1_0"; break;
            case 28: nbToName = "WU_2_1"; break;
            case 29: nbToName = "WU_2_0"; break;
            case 30: nbToName = "INT_inh_IO_1"; break;
            case 31: nbToName = "INT_inh_IO_0"; break; 
            //register 4
            case 32: nbToName = "WU_3_1"; break;
            case 33: nbToName = "WU_3_0"; break;
            case 34: nbToName = "WU_4_1"; break;
            case 35: nbToName = "WU_4_0"; break;
            case 36: nbToName = "WU_5_1"; break;
            case 37: nbToName = "WU_5_0"; break;
            case 38: nbToName = "INT_inh_IO_23"; break;
            case 39: nbToName = "INT_inh_IO_45"; break;
               
            //register 5
            case 40: nbToName = "INT_duration"; break;
            case 41: nbToName = "0"; break;
            case 42: nbToName = "INT_inh_all"; break;
            case 43: nbToName = "INT_inh_Vsns"; break;
            case 44: nbToName = "INT_inh_Vpre"; break;
            case 45: nbToName = "INT_inh_Vcore"; break;
            case 46: nbToName = "INT_inh_Vothers"; break;
            case 47: nbToName = "0"; break;

            //register 6
            case 48: nbToName = "LS_detect"; break;
            case 49: nbToName = "Vaux_not_used"; break;
            case 50: nbToName = "Vcca_PNP_detect"; break;
            case 51: nbToName = "Vcca_HW"; break;
            case 52: nbToName = "Vaux_HW"; break;
            case 53: nbToName = "Reserved"; break;
            case 54: nbToName = "0"; break;
            case 55: nbToName = "DBG"; break;
          
            //register7
            case 56: nbToName = "IO_5_WU"; break;
            case 57: nbToName = "IO_4_WU"; break;
            case 58: nbToName = "IO_3_WU"; break;
            case 59: nbToName = "IO_2_WU"; break;
            case 60: nbToName = "IO_1_WU"; break;
            case 61: nbToName = "IO_0_WU"; break;
            case 62: nbToName = "Vreg_WU"; break;
            case 63: nbToName = "Phy_WU"; break;
                
            //register8
            case 64: nbToName = "IO_5"; break;
            case 65: nbToName = "IO_4"; break;
            case 66: nbToName = "0"; break;
            case 67: nbToName = "IO_3"; break;
            case 68: nbToName = "IO_2"; break;
            case 69: nbToName = "0"; break;
            case 70: nbToName = "IO_1"; break;
            case 71: nbToName = "IO_0"; break;
            
                
            //register9
            case 72: nbToName = "IpFF"; break;
            case 73: nbToName = "Ilim_pre"; break;
            case 74: nbToName = "Twarn_pre"; break;
            case 75: nbToName = "BoB"; break;
            case 76: nbToName = "Vpre_state"; break;
            case 77: nbToName = "0"; break;
            case 78: nbToName = "0"; break;
            case 79: nbToName = "0"; break;
            //register10
            case 80: nbToName = "Ilim_core"; break;
            case 81: nbToName = "Twarn_core"; break;
            case 82: nbToName = "Vcore_state"; break;
            case 83: nbToName = "Twarn_cca"; break;
            case 84: nbToName = "Ilim_cca"; break;
            case 85: nbToName = "Ilim_aux"; break;
            case 86: nbToName = "Ilim_can"; break;
            case 87: nbToName = "0"; break;
                
            //register11
            case 88: nbToName = "Vsns_uv"; break;
            case 89: nbToName = "Vsup_uv_7"; break;
            case 90: nbToName = "Tsd_pre"; break;
            case 91: nbToName = "Vpre_OV"; break;
            case 92: nbToName = "Vpre_UV"; break;
            case 93: nbToName = "Tsd_core"; break;
            case 94: nbToName = "Vcore_OV"; break;
            case 95: nbToName = "Vcore_UV"; break;
                
            //register12
            case 96: nbToName = "Tsd_can"; break;
            case 97: nbToName = "Vcan_OV"; break;
            case 98: nbToName = "Vcan_UV"; break;
            case 99: nbToName = "0"; break;
            case 100: nbToName = "Tsd_aux"; break;
            case 101: nbToName = "Ilim_aux_off"; break;
            case 102: nbToName = "Vaux_OV"; break;
            case 103: nbToName = "Vaux_UV"; break;
                
            //register13
            case 104: nbToName = "Tsd_cca"; break;
            case 105: nbToName = "0"; break;
            case 106: nbToName = "Ilim_cca_off"; break;
            case 107: nbToName = "0"; break;
            case 108: nbToName = "Vcca_OV"; break;
            case 109: nbToName = "0"; break;
            case 110: nbToName = "Vcca_UV"; break;
            case 111: nbToName = "0"; break;


            //register14
            case 112: nbToName = "CANH_batt"; break;
            case 113: nbToName = "CANH_gnd"; break;
            case 114: nbToName = "CANL_batt"; break;
            case 115: nbToName = "CANL_gnd"; break;
            case 116: nbToName = "CAN_dominant"; break;
            case 117: nbToName = "0"; break;
            case 118: nbToName = "RXD_recessive"; break;
            case 119: nbToName = "TXD_dominant"; break;
                
            //register15
            case 120: nbToName = "Reserved"; break;
            case 121: nbToName = "Reserved"; break;
            case 122: nbToName = "0"; break;
            case 123: nbToName = "Reserved"; break;
            case 124: nbToName = "Reserved"; break;
            case 125: nbToName = "0"; break;
            case 126: nbToName = "CAN_OT"; break;
            case 127: nbToName = "CAN_OC"; break;
              
            //register16
            case 128: nbToName = "SPI_err"; break;
            case 129: nbToName = "0"; break;
            case 130: nbToName = "SPI_CLK"; break;
            case 131: nbToName = "0"; break;
            case 132: nbToName = "SPI_Req"; break;
            case 133: nbToName = "0"; break;
            case 134: nbToName = "SPI_Parity"; break;
            case 135: nbToName = "0"; break;
                
            //register 17
            case 136: nbToName = "Reserved"; break;
            case 137: nbToName = "Reserved"; break;
            case 138: nbToName = "Reserved"; break;
            case 139: nbToName = "Reserved"; break;
            case 140: nbToName = "Reserved"; break;
            case 141: nbToName = "Normal"; break;
            case 142: nbToName = "Reserved"; break;
            case 143: nbToName = "LPOFF"; break;

            //register 18
            case 144: nbToName = "Reserved"; break;
            case 145: nbToName = "Reserved"; break;
            case 146: nbToName = "Reserved"; break;
            case 147: nbToName = "Reserved"; break;
            case 148: nbToName = "Vcore_EN"; break;
            case 149: nbToName = "Vcca_EN"; break;
            case 150: nbToName = "Vaux_EN"; break;
            case 151: nbToName = "Vcan_EN"; break;
                
            //register19
            case 152: nbToName = "IO_out_4_EN"; break;
            case 153: nbToName = "IO_out_4"; break;
            case 154: nbToName = "IO_out_5_EN"; break;
            case 155: nbToName = "IO_out_5"; break;
            case 156: nbToName = "Reserved"; break;
            case 157: nbToName = "Amux_2"; break;
            case 158: nbToName = "Amux_1"; break;
            case 159: nbToName = "Amux_0"; break;

            //register20
            case 160: nbToName = "CAN_mode_1"; break;
            case 161: nbToName = "CAN_mode_0"; break;
            case 162: nbToName = "CAN_auto_dis"; break;
            case 163: nbToName = "Reserved"; break;
            case 164: nbToName = "Reserved"; break;
            case 165: nbToName = "Reserved"; break;
            case 166: nbToName = "CAN_wu"; break;
            case 167: nbToName = "Reserved"; break;
            
            //register 21
            case 168: nbToName = "Reserved"; break;
            case 169: nbToName = "Reserved"; break;
            case 170: nbToName = "Reserved"; break;
            case 171: nbToName = "Reserved"; break;
            case 172: nbToName = "Vcan_OV_Mon"; break;
            case 173: nbToName = "Reserved"; break;
            case 174: nbToName = "Reserved"; break;
            case 175: nbToName = "Reserved"; break;
              
            //register 22
            case 176: nbToName = "SPI_FS_err"; break;
            case 177: nbToName = "SPI_FS_CLK"; break;
            case 178: nbToName = "SPI_FS_Req"; break;
            case 179: nbToName = "SPI_FS_Parity"; break;
            case 180: nbToName = "Vcore_FS1"; break;
            case 181: nbToName = "Vcore_FS_0"; break;
            case 182: nbToName = "Vcca_FS_1"; break;
            case 183: nbToName = "Vcca_FS_0"; break;
              
            //register 23
            case 184: nbToName = "SPI_FS_err"; break;
            case 185: nbToName = "SPI_FS_CLK"; break;
            case 186: nbToName = "SPI_FS_Req"; break;
            case 187: nbToName = "SPI_FS_Parity"; break;            
            case 188: nbToName = "0"; break;
            case 189: nbToName = "DIS_8s"; break;
            case 190: nbToName = "Vaux_FS_1"; break;
            case 191: nbToName = "Vaux_FS_0"; break;
               
            //register 24
            case 192: nbToName = "SPI_FS_err"; break;
            case 193: nbToName = "SPI_FS_CLK"; break;
            case 194: nbToName = "SPI_FS_Req"; break;
            case 195: nbToName = "SPI_FS_Parity"; break;  
            case 196: nbToName = "0"; break;
            case 197: nbToName = "Vcore_5D"; break;
            case 198: nbToName = "Vcca_5D"; break;
            case 199: nbToName = "Vaux_5D"; break;
  
            //register 25
            case 200: nbToName = "SPI_FS_err"; break;
            case 201: nbToName = "SPI_FS_CLK"; break;
            case 202: nbToName = "SPI_FS_Req"; break;
            case 203: nbToName = "SPI_FS_Parity"; break;  
            case 204: nbToName = "IO_01_FS"; break;
            case 205: nbToName = "0"; break;
            case 206: nbToName = "IO_45_FS"; break;
            case 207: nbToName = "RSTb_low"; break;

            //register 26
            case 208: nbToName = "SPI_FS_err"; break;
            case 209: nbToName = "SPI_FS_CLK"; break;
            case 210: nbToName = "SPI_FS_Req"; break;
            case 211: nbToName = "SPI_FS_Parity"; break;  
            case 212: nbToName = "RSTb_err_FS"; break;
            case 213: nbToName = "IO_23_FS"; break;
            case 214: nbToName = "PS"; break;
            case 215: nbToName = "0"; break;

            //register 27
            case 216: nbToName = "SPI_FS_err"; break;
            case 217: nbToName = "SPI_FS_CLK"; break;
            case 218: nbToName = "SPI_FS_Req"; break;
            case 219: nbToName = "SPI_FS_Parity"; break;
            case 220: nbToName = "WD_window_3"; break;
            case 221: nbToName = "WD_window_2"; break;
            case 222: nbToName = "WD_window_1"; break;
            case 223: nbToName = "WD_window_0"; break;

            //register 28
            case 224: nbToName = "WD_LFSR_7"; break;
            case 225: nbToName = "WD_LFSR_6"; break;
            case 226: nbToName = "WD_LFSR_5"; break;
            case 227: nbToName = "WD_LFSR_4"; break;
            case 228: nbToName = "WD_LFSR_3"; break;
            case 229: nbToName = "WD_LFSR_2"; break;
            case 230: nbToName = "WD_LFSR_1"; break;
            case 231: nbToName = "WD_LFSR_0"; break;

            //register 29
            case 232: nbToName = "RSTb"; break;
            case 233: nbToName = "FSx"; break;
            case 234: nbToName = "WD"; break; 
            case 235: nbToName = "FSO_G"; break;
            case 236: nbToName = "IO_FS_G"; break;
            case 237: nbToName = "0"; break;
            case 238: nbToName = "FS_ECC"; break;
            case 239: nbToName = "FS_reg_ECC"; break;

            //register 30
            case 240: nbToName = "RSTb_ext"; break;
            case 241: nbToName = "RSTb_diag"; break;
            case 242: nbToName = "0"; break;
            case 243: nbToName = "FS0b_diag_1"; break;
            case 244: nbToName = "FS0b_diag_0"; break;
            case 245: nbToName = "0"; break;
            case 246: nbToName = "0"; break;  
            case 247: nbToName = "0"; break; 

            //register 31
            case 248: nbToName = "WD_err_2"; break;
            case 249: nbToName = "WD_err_1"; break;
            case 250: nbToName = "WD_err_0"; break;
            case 251: nbToName = "0"; break;
            case 252: nbToName = "WD_refresh_2"; break;
            case 253: nbToName = "WD_refresh_1"; break;
            case 254: nbToName = "WD_refresh_0"; break;
            case 255: nbToName = "0"; break;

            //register 32
            case 256: nbToName = "RSTb_err_2"; break;
            case 257: nbToName = "RSTb_err_1"; break;
            case 258: nbToName = "RSTb_err_0"; break;
            case 259: nbToName = "0"; break;
            case 260: nbToName = "IO_45_fail"; break;
            case 261: nbToName = "IO_23_fail"; break;
            case 262: nbToName = "0"; break;  
            case 263: nbToName = "IO_01_fail"; break;

            // This value is never shown as a label text, because the constructor breaks before
            // creating a label for it.
            default:
                nbToName = "end";
                break;
        }

        return nbToName;
    }


    /// <summary>
    /// Static, so it needs no panel instance. It takes the zero-based register index nbTabPage * 7
    /// + nbPanel, which is the same numbering as the group comments in ConvertNbToName. Indexes 0
    /// to 32 have names and anything else returns null.
    /// </summary>
    public static string ConvertNbRegToName(int nbRegister)
    {

        string nbToName;

        switch (nbRegister)
        {
            //registers
            case 0: nbToName = "INIT_Vreg1"; break; 
            case 1: nbToName = "INIT_Vreg2"; break;
            case 2: nbToName = "INIT_CAN_LIN"; break;
            case 3: nbToName = "INIT_IO_WU1"; break;
            case 4: nbToName = "INIT_IO_WU2"; break;
            case 5: nbToName = "INIT_INT"; break;
            case 6: nbToName = "HW_Config"; break;
            case 7: nbToName = "WU_source"; break;
            case 8: nbToName = "IO_input_state"; break;
            case 9: nbToName = "Status_Vreg1"; break;
            case 10: nbToName = "Status_Vreg2"; break;
            case 11: nbToName = "Diag_Vreg1"; break;
            case 12: nbToName = "Diag_Vreg2"; break;
            case 13: nbToName = "Diag_Vreg3"; break;
            case 14: nbToName = "Diag_CAN"; break;
            case 15: nbToName = "Diag_CAN_LIN"; break;
            case 16: nbToName = "Diag_SPI"; break;
            case 17: nbToName = "MODE"; break;
            case 18: nbToName = "Vreg_mode"; break;
            case 19: nbToName = "IO_OUT_AMUX"; break;
            case 20: nbToName = "CAN_MODE"; break;
            case 21: nbToName = "CAN_MODE_2"; break;
            case 22: nbToName = "INIT_Supervisor1"; break;
            case 23: nbToName = "INIT_Supervisor2"; break;
            case 24: nbToName = "INIT_Supervisor3"; break;
            case 25: nbToName = "INIT_FSSM1"; break;
            case 26: nbToName = "INIT_FSSM2"; break;
            case 27: nbToName = "WD_window"; break;
            case 28: nbToName = "WD_LFSR"; break;
            case 29: nbToName = "WD_answer"; break;
            case 30: nbToName = "Diag_FS1"; break;
            case 31: nbToName = "WD_counter"; break;
            case 32: nbToName = "Diag_FS2"; break;
            // Returns null rather than a marker string, and the constructor assigns the result
            // straight to the label text.
            default:
                nbToName = null;
                break;
        }

        return nbToName;
    }


    /// <summary>
    /// Colours each of the eight labels from the bit values in PwSBCregsRead. A value of 1 gives
    /// ForestGreen, and anything else gives Transparent so the panel background shows through.
    /// </summary>
    public void RefreshPanelRead()
    {
        int actualBit; 
        byte nbReg = 0;
        // The register number here is one higher than the index used for names, which matches
        // ConvertNbReadRegisterToAddress subtracting 1. Example: tab 1, row 2 asks for register
        // 10, whose name came from index 9.
        nbReg = (byte)((this.nbTabPage * 7)+this.nbPanel + 1);

        // The loop index i is passed as the bit number and also picks labelBits[i], so bit 0
        // colours the rightmost label (x = 365) and bit 7 the leftmost. Every slot must exist, so
        // this runs only on rows that have bits. TabPageRead.RefreshTabPage skips rows 5 and 6 on
        // tabs 4 and up.
        for (int i = 0; i < 8; i++)
        {
            actualBit = PwSBCregsRead.GetIndexBit(nbReg, (byte)i);

            // Only an exact 1 counts as set.
            if (actualBit == 1)
            {
                Color labelBitColor = Color.ForestGreen;
                this.labelBits[i].BackColor = labelBitColor;             
            }
            else
            {
                Color labelBitColor = Color.Transparent;
                this.labelBits[i].BackColor = labelBitColor;               
            }
        }              
    }
   

    /// <summary>
    /// Hides and disables the row's checkbox, and also the heading on row 0, the only row where
    /// labelRead exists. checkBoxRead is used directly, so the row must have bits.
    /// TabPageRead.DisableCheckBoxes stops before the empty rows.
    /// </summary>
    public void DisableCheckBox()
    {
        checkBoxRead.Visible = false;
        checkBoxRead.Enabled = false;

        if (labelRead != null)
        {
            labelRead.Visible = false;
            labelRead.Enabled = false;
        }
    }

}//Fin PanelRead
