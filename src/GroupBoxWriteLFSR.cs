/*
 * Shows one byte in decimal, hexadecimal and binary text boxes and keeps the three in step. Each
 * value the user confirms with Enter goes to index register 0x12, and its bitwise complement to
 * 0x13, through the shared PwSBCregistersWrite object. GroupBoxWrite2 is that three-base editor,
 * with an optional button that sends a read request over the COM object and a refresh that copies
 * index register 0x1D of the read registers into the boxes. GroupBoxWrite3 holds two
 * GroupBoxWrite2 instances, one for the read-back byte and one for manual entry, plus eight bit
 * labels, and two radio buttons choose between them. Its refresh derives a value from the chosen
 * byte, stores it, colours the bit labels and then refreshes both inner boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

internal class GroupBoxWrite2 : GroupBox
{

	/// <summary>
	/// Controls both whether the button is set up and added and whether RefreshGroupBox changes
	/// anything.
	/// </summary>
	public Boolean buttEnabled;
    public Label labelDEC;
    public Label labelHEX;
    public Label labelBIN;
    public TextBox textBoxDEC;
    public TextBox textBoxHEX;
    public TextBox textBoxBIN;
    public Button buttonLFSR;

    /// <summary>
    /// The constructor does not assign this; the owner must set it before any text box receives
    /// Enter, because every Enter handler writes through it.
    /// </summary>
    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;
    /// <summary>
    /// Only ButtonLFSR_Click uses this, and that handler is attached only when buttEnabled is true.
    /// </summary>
    public COM comInterface;

	/// <summary>
	/// textBoxesEnabled sets the starting Enabled state of all three text boxes; GroupBoxWrite3
	/// later toggles them with its radio buttons.
	/// </summary>
	public GroupBoxWrite2(Boolean textBoxesEnabled, Boolean buttEnabled)
    {
        this.buttEnabled = buttEnabled;

        labelDEC = new Label();
        labelDEC.Location = new System.Drawing.Point(30, 30);
        labelDEC.Size = new System.Drawing.Size(29, 13);
        labelDEC.Text = "DEC";

        labelHEX = new Label();
        labelHEX.Location = new System.Drawing.Point(30, 55);
        labelHEX.Size = new System.Drawing.Size(29, 13);
        labelHEX.Text = "HEX";

        labelBIN = new Label();
        labelBIN.Location = new System.Drawing.Point(30, 80);
        labelBIN.Size = new System.Drawing.Size(29, 13);
        labelBIN.Text = "BIN";

        textBoxDEC = new TextBox();
        textBoxDEC.Enabled = textBoxesEnabled;
        textBoxDEC.Location = new System.Drawing.Point(110, 26);
        // The three MaxLength values of 3, 2 and 8 match the widest decimal, hex and binary forms
        // of a byte, but they only limit typing; text set from code is not cut.
        textBoxDEC.MaxLength = 3;
        textBoxDEC.Size = new System.Drawing.Size(70, 20);
        // The three start values agree: 178 = 0xB2 = 10110010.
        textBoxDEC.Text = "178";
        textBoxDEC.TextAlign = HorizontalAlignment.Center;
        textBoxDEC.KeyPress += new KeyPressEventHandler(TextBoxDEC_KeyPress);

        textBoxHEX = new TextBox();
        textBoxHEX.Enabled = textBoxesEnabled;
        textBoxHEX.Location = new System.Drawing.Point(110, 51);
        textBoxHEX.MaxLength = 2;
        textBoxHEX.Size = new System.Drawing.Size(70, 20);
        textBoxHEX.Text = "B2";
        textBoxHEX.TextAlign = HorizontalAlignment.Center;
        textBoxHEX.KeyPress += new KeyPressEventHandler(TextBoxHEX_KeyPress);

        textBoxBIN = new TextBox();
        textBoxBIN.Enabled = textBoxesEnabled;
        textBoxBIN.Location = new System.Drawing.Point(110, 76);
        textBoxBIN.MaxLength = 8;
        textBoxBIN.Size = new System.Drawing.Size(70, 20);
        textBoxBIN.Text = "10110010";
        textBoxBIN.TextAlign = HorizontalAlignment.Center;
        textBoxBIN.KeyPress += new KeyPressEventHandler(TextBoxBIN_KeyPress);

        // The button object is always created, even when it is not shown, so GroupBoxWrite3's
        // radio handlers can set its Enabled property; only with buttEnabled true does it get a
        // position, caption, click handler and a place in Controls.
        buttonLFSR = new Button();
		if (buttEnabled == true)
		{
			buttonLFSR.Location = new System.Drawing.Point(6, 113);
			buttonLFSR.Size = new System.Drawing.Size(188, 23);
			buttonLFSR.Text="GET current LFSR";
        	buttonLFSR.Click += new EventHandler(ButtonLFSR_Click);
		}
		
        this.Controls.Add(this.labelDEC);
        this.Controls.Add(this.labelHEX);
        this.Controls.Add(this.labelBIN);
        this.Controls.Add(this.textBoxDEC);
        this.Controls.Add(this.textBoxHEX);
        this.Controls.Add(this.textBoxBIN);
        if (buttEnabled == true)
        {
            this.Controls.Add(this.buttonLFSR);
       }
        this.Size = new System.Drawing.Size(200, 150);
	  }
	
    /// <summary>
    /// Acts only on Enter (carriage return 0x0D). It accepts one to three characters that
    /// Char.IsNumber treats as digits, and a three-digit value must also be at most 255; it then
    /// rewrites the other two boxes and writes the registers.
    /// </summary>
    public void TextBoxDEC_KeyPress(object sender, KeyPressEventArgs e)
    {
        int lfsr = 0;
        Boolean decValid = false;
        
        // If press Enter key
        if (e.KeyChar == 0x0D)
        {
            // Marking the key handled stops the text box from processing Enter itself.
            e.Handled = true;
            
            int textBoxLen = textBoxDEC.Text.Length;
            
            // Length picks the check: one or two digits always fit in a byte, three digits are
            // compared with 255, and zero or more than three characters fail, so an empty box also
            // reaches the error branch.
            switch (textBoxLen)
            {
             case 1:
                if (Char.IsNumber(textBoxDEC.Text[0]) == true)
                {
                    decValid = true;
                };
                break;
             case 2:
                  if ((Char.IsNumber(textBoxDEC.Text[0]) == true) && (Char.IsNumber(textBoxDEC.Text[1]) == true))
                  {
                    decValid = true;
                  };
                 break;
             case 3:
                  if ((Char.IsNumber(textBoxDEC.Text[0]) == true) && (Char.IsNumber(textBoxDEC.Text[1]) == true) && (Char.IsNumber(textBoxDEC.Text[2]) == true))
                  {
                      if (Convert.ToInt32(textBoxDEC.Text) <= 255)
                      {
                          decValid = true;
                      }
                      else
                      {
                          decValid = false;
                      }
                  };
                 break;             
               default:
                  decValid = false;
                 break;
            }

            if ((textBoxDEC.Text != "") && (decValid == true))
            {
                // After these lines the hex box holds uppercase digits with no zero padding, and
                // the binary box has no leading zeros; for example, 10 shows as A and 1010.
                lfsr = Convert.ToInt32(textBoxDEC.Text);
                textBoxHEX.Text = String.Format("{0:x2}", lfsr);
                textBoxHEX.Text = Convert.ToString(lfsr, 16);
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                textBoxBIN.Text = Convert.ToString(lfsr, 2);                

                // For 178 this writes 0xB2 to 0x12 and 0x4D to 0x13; the byte cast keeps the low
                // eight bits of the negative int that ~ produces.
                PwSBCregsWrite.SetIndexRegister(0x12, (byte)lfsr);
                PwSBCregsWrite.SetIndexRegister(0x13, (byte)~lfsr);
            }
            else
            {
                // On rejected input no register is written; the hex and binary boxes are reset to
                // zero while the decimal box keeps the rejected text.
                MessageBox.Show("Please insert a valid decimal number!");
                textBoxHEX.Text = String.Format("{0:00}", lfsr);
                textBoxBIN.Text = "00000000";
            }
        }
    }
    
		/// <summary>
		/// Parses the hex box by hand on Enter. For two characters the low digit at index 1 is
		/// matched first, then the high digit adds sixteen times its value, so B2 gives 2 + 11*16 =
		/// 178. A single character gives 0 to 15, and upper- and lower-case letters both count.
		/// </summary>
		public void TextBoxHEX_KeyPress(object sender, KeyPressEventArgs e)
    {
        int lfsr = 0;

        // If press Enter key
        if (e.KeyChar == 0x0D)
        {
            e.Handled = true;

            if (textBoxHEX.Text != "")
            {
                if (textBoxHEX.Text.Length == 2)
                {
                    switch (textBoxHEX.Text[1])
                    {
                        case '0':
                            lfsr = 0;
                            break;
                        case '1':
                            lfsr = 1;
                            break;
                        case '2':
                            lfsr = 2;
                            break;
                        case '3':
                            lfsr = 3;
                            break;
                        case '4':
                            lfsr = 4;
                            break;
                        case '5':
                            lfsr = 5;
                            break;
                        case '6':
                            lfsr = 6;
                            break;
                        case '7':
                            lfsr = 7;
                            break;
                        case '8':
                            lfsr = 8;
                            break;
                        case '9':
                            lfsr = 9;
                            break;
                        case 'A':
                            lfsr = 10;
                            break;
                        case 'B':
                            lfsr = 11;
                            break;
                        case 'C':
                            lfsr = 12;
                            break;
                        case 'D':
                            lfsr = 13;
                            break;
                        case 'E':
                            lfsr = 14;
                            break;
                        case 'F':
                            lfsr = 15;
                            break;
                        case 'a':
                            lfsr = 10;
                            break;
                        case 'b':
                            lfsr = 11;
                            break;
                        case 'c':
                            lfsr = 12;
                            break;
                        case 'd':
                            lfsr = 13;
                            break;
                        case 'e':
                            lfsr = 14;
                            break;
                        case 'f':
                            lfsr = 15;
                            break;
                        // A bad low digit skips the high-digit match, but the jump lands on the
                        // display update and register writes, so 0 goes to 0x12 and 0xFF to 0x13.
                        default:
                            lfsr = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            lfsr = lfsr + 0 * 16;
                            break;
                        case '1':
                            lfsr = lfsr + 1 * 16;
                            break;
                        case '2':
                            lfsr = lfsr + 2 * 16;
                            break;
                        case '3':
                            lfsr = lfsr + 3 * 16;
                            break;
                        case '4':
                            lfsr = lfsr + 4 * 16;
                            break;
                        case '5':
                            lfsr = lfsr + 5 * 16;
                            break;
                        case '6':
                            lfsr = lfsr + 6 * 16;
                            break;
                        case '7':
                            lfsr = lfsr + 7 * 16;
                            break;
                        case '8':
                            lfsr = lfsr + 8 * 16;
                            break;
                        case '9':
                            lfsr = lfsr + 9 * 16;
                            break;
                        case 'A':
                            lfsr = lfsr + 10 * 16;
                            break;
                        case 'B':
                            lfsr = lfsr + 11 * 16;
                            break;
                        case 'C':
                            lfsr = lfsr + 12 * 16;
                            break;
                        case 'D':
                            lfsr = lfsr + 13 * 16;
                            break;
                        case 'E':
                            lfsr = lfsr + 14 * 16;
                            break;
                        case 'F':
                            lfsr = lfsr + 15 * 16;
                            break;
                        case 'a':
                            lfsr = lfsr + 10 * 16;
                            break;
                        case 'b':
                            lfsr = lfsr + 11 * 16;
                            break;
                        case 'c':
                            lfsr = lfsr + 12 * 16;
                            break;
                        case 'd':
                            lfsr = lfsr + 13 * 16;
                            break;
                        case 'e':
                            lfsr = lfsr + 14 * 16;
                            break;
                        case 'f':
                            lfsr = lfsr + 15 * 16;
                            break;
                        // A bad high digit also leaves 0, and execution continues to the same
                        // writes.
                        default:
                            lfsr = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }
                
                if (textBoxHEX.Text.Length == 1)
                {
                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            lfsr = 0;
                            break;
                        case '1':
                            lfsr = 1;
                            break;
                        case '2':
                            lfsr = 2;
                            break;
                        case '3':
                            lfsr = 3;
                            break;
                        case '4':
                            lfsr = 4;
                            break;
                        case '5':
                            lfsr = 5;
                            break;
                        case '6':
                            lfsr = 6;
                            break;
                        case '7':
                            lfsr = 7;
                            break;
                        case '8':
                            lfsr = 8;
                            break;
                        case '9':
                            lfsr = 9;
                            break;
                        case 'A':
                            lfsr = 10;
                            break;
                        case 'B':
                            lfsr = 11;
                            break;
                        case 'C':
                            lfsr = 12;
                            break;
                        case 'D':
                            lfsr = 13;
                            break;
                        case 'E':
                            lfsr = 14;
                            break;
                        case 'F':
                            lfsr = 15;
                            break;
                        case 'a':
                            lfsr = 10;
                            break;
                        case 'b':
                            lfsr = 11;
                            break;
                        case 'c':
                            lfsr = 12;
                            break;
                        case 'd':
                            lfsr = 13;
                            break;
                        case 'e':
                            lfsr = 14;
                            break;
                        case 'f':
                            lfsr = 15;
                            break;
                        default:
                            lfsr = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }

                // Every non-empty input reaches this point, valid or not. The hex text is only
                // uppercased, not replaced, so rejected text stays visible while the decimal and
                // binary boxes show the parsed value.
                hexConverted:
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                textBoxDEC.Text = String.Format("{0:0}", lfsr);
                textBoxBIN.Text = Convert.ToString(lfsr, 2);

                PwSBCregsWrite.SetIndexRegister(0x12, (byte)lfsr);
                PwSBCregsWrite.SetIndexRegister(0x13, (byte)~lfsr);
            }
            else
            {
                // An empty hex box writes nothing and sets the other two boxes to zero.
                MessageBox.Show("Please insert a valid hexadecimal number!");
                textBoxDEC.Text = String.Format("{0:0}", lfsr);
                textBoxBIN.Text = "00000000";
            }
        }
    }
    
    /// <summary>
    /// Parses the binary box on Enter, most significant character first: each '1' at index i adds 1
    /// &lt;&lt; (Length - 1 - i), so 101 gives 4 + 0 + 1 = 5. Any character other than 0 or 1
    /// resets the value to 0, shows a message and stops the scan, yet the lines below still write 0
    /// to 0x12 and 0xFF to 0x13.
    /// </summary>
    public void TextBoxBIN_KeyPress(object sender, KeyPressEventArgs e)
    {
        int lfsr = 0;

        // If press Enter key
        if (e.KeyChar == 0x0D)
        {
            e.Handled = true;
            
            if (textBoxBIN.Text != "")
            {
                for (int i=0; i < textBoxBIN.Text.Length; i++)
                {
                    if (textBoxBIN.Text[i] == '1')
                    {
                        lfsr += 1 << (textBoxBIN.Text.Length - 1 - i);
                    }
                    else if (textBoxBIN.Text[i] != '0')
                    {
                        lfsr = 0;
                        MessageBox.Show("Please insert a valid binary number!");
                        break;
                    }
                }
                textBoxHEX.Text = Convert.ToString(lfsr, 16);
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                textBoxDEC.Text = Convert.ToString(lfsr);

                PwSBCregsWrite.SetIndexRegister(0x12, (byte)lfsr);
                PwSBCregsWrite.SetIndexRegister(0x13, (byte)~lfsr);
            }
            else
            {
                // An empty binary box shows no message and writes nothing; the hex box becomes 00
                // and the decimal box 0.
                textBoxHEX.Text = String.Format("{0:00}", lfsr);
                textBoxDEC.Text = "0";
            }
        }
    }
    
    /// <summary>
    /// With interfaceType 1 this sends the fixed command 0x4E00. Otherwise it builds a read command
    /// for 0x27 with CreateCmdRead, sends it and also passes it to SendCmdID with 0xB1. The boxes
    /// are not updated here; RefreshGroupBox shows whatever the read registers hold at 0x1D.
    /// </summary>
    public void ButtonLFSR_Click(object sender, EventArgs e)
    {
        if (comInterface.interfaceType == 1)
        {
            comInterface.SendCmd(0x4E00);
        }
        else
        {
            UInt32 cmd = 0;
            
            cmd = PwSBCregsWrite.CreateCmdRead(0x27); 
            comInterface.SendCmd(cmd);
            comInterface.SendCmdID((Int32)cmd, 0xB1);
        }
    }
    
    /// <summary>
    /// Copies read register 0x1D into the three boxes, so a box without the button keeps what the
    /// user typed. Unlike the Enter handlers, this leaves the hex text lowercase (178 shows as b2).
    /// </summary>
    public void RefreshGroupBox()
    {
        byte lfsr = 0;

        if (buttEnabled == true) // Refresh only when buttEnabled == true
        {
            lfsr = PwSBCregsRead.GetIndexRegister(0x1D);
            textBoxDEC.Text =  Convert.ToString(lfsr);
            textBoxHEX.Text = Convert.ToString(lfsr, 16); 
			textBoxBIN.Text = Convert.ToString(lfsr, 2);
		 }

	 }	

}

/// <summary>
/// LFSR view with two GroupBoxWrite2 children: the left one shows the read-back byte and owns the
/// button, and the right one takes manual entry. The owner must assign the register fields here,
/// and on the children, before RefreshGroupBox or any child handler runs.
/// </summary>
internal class GroupBoxWrite3 : GroupBox
{

	public RadioButton radioButtonCurrLFSR;
	public RadioButton radioButtonManLFSR;
    public Label[] labelBits;
    public GroupBoxWrite2 groupBoxCurrLFSR;
    public GroupBoxWrite2 groupBoxManLFSR;
    /// <summary>
    /// RefreshGroupBox uses nbTabPage + 1 as the index of the register it writes and displays.
    /// </summary>
    public byte nbTabPage;

    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;

    public GroupBoxWrite3(byte nbTabPage)
    {
        this.nbTabPage = nbTabPage;

		radioButtonCurrLFSR = new RadioButton();
		radioButtonCurrLFSR.Location = new System.Drawing.Point(18, 33);
		radioButtonCurrLFSR.Size = new System.Drawing.Size(149, 17);
		radioButtonCurrLFSR.Text = "Use current LFSR content";
        // Checked is set before the handler is attached, so no handler runs here. The starting
        // state comes from the children's constructors instead: button enabled and manual text
        // boxes disabled, which matches this selection.
        radioButtonCurrLFSR.Checked = true;
		radioButtonCurrLFSR.CheckedChanged += new EventHandler(RadioButtonCurrLFSR_CheckedChanged);

		radioButtonManLFSR = new RadioButton();
		radioButtonManLFSR.Location = new System.Drawing.Point(256, 33);
		radioButtonManLFSR.Size = new System.Drawing.Size(160, 17);
		radioButtonManLFSR.Text = "Give LFSR content manually";
        radioButtonManLFSR.CheckedChanged +=new EventHandler(RadioButtonManLFSR_CheckedChanged);

        labelBits = new Label[8];
            for (int i=0; i < 8; i++)
		    {
				int labelLocation;
				// Bit 7 sits leftmost: i = 7 gives x = 15 and i = 0 gives x = 365, with 50 pixels
				// per label.
				labelLocation = (7-i)*50 + 15;				
				labelBits[i] = new Label();
				labelBits[i].BorderStyle = BorderStyle.FixedSingle;
				labelBits[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
				labelBits[i].Location = new System.Drawing.Point(labelLocation, 249);
				labelBits[i].Size = new System.Drawing.Size(50, 40);
                labelBits[i].Text = "WD_LFSR_"+Convert.ToString(i);
				labelBits[i].TextAlign = ContentAlignment.MiddleCenter;				
			}


        // The read-back box has disabled text boxes and a visible button. The manual box has no
        // button, so its RefreshGroupBox never changes its text.
        groupBoxCurrLFSR = new GroupBoxWrite2(false, true);
        groupBoxCurrLFSR.Location = new System.Drawing.Point(18, 71);
        groupBoxCurrLFSR.Text = "Current LFSR";

        groupBoxManLFSR = new GroupBoxWrite2(false, false);
        groupBoxManLFSR.Location = new System.Drawing.Point(256, 71);
        groupBoxManLFSR.Text = "Manual LFSR";
	  
		this.Controls.Add(this.radioButtonCurrLFSR);
		this.Controls.Add(this.radioButtonManLFSR);
		for (int i=0; i < 8; i++)
		{
			this.Controls.Add(this.labelBits[i]);
		}
        this.Location = new System.Drawing.Point(8, 5);
        this.Size = new System.Drawing.Size(473, 318);
        this.Text = "LFSR content";
        this.Controls.Add(this.groupBoxCurrLFSR);
        this.Controls.Add(this.groupBoxManLFSR);	  
    }

    /// <summary>
    /// CheckedChanged fires both when a button becomes checked and when it becomes unchecked, and
    /// each handler sets the same controls whichever way its own button changed.
    /// </summary>
    public void RadioButtonCurrLFSR_CheckedChanged(object sender, System.EventArgs e)
    {
        groupBoxCurrLFSR.buttonLFSR.Enabled = true;
        groupBoxManLFSR.textBoxHEX.Enabled = false;
        groupBoxManLFSR.textBoxDEC.Enabled = false;
        groupBoxManLFSR.textBoxBIN.Enabled = false;
    }

    public void RadioButtonManLFSR_CheckedChanged(object sender, System.EventArgs e)
    {
        groupBoxCurrLFSR.buttonLFSR.Enabled = false;
        groupBoxManLFSR.textBoxHEX.Enabled = true;
        groupBoxManLFSR.textBoxDEC.Enabled = true;
        groupBoxManLFSR.textBoxBIN.Enabled = true;
    }

    /// <summary>
    /// Chooses the source byte: read register 0x1D when the current-LFSR button is checked,
    /// otherwise write register 0x12. It derives a value for tab registers 19 and 20, stores it at
    /// nbTabPage + 1, colours the bit labels and refreshes both children.
    /// </summary>
    public void RefreshGroupBox()
    {
        Boolean valid = true;
        int i;
        int tabreg = this.nbTabPage + 1;

        byte value;

        byte lfsr = 0;
        value = 0;

        if (radioButtonCurrLFSR.Checked == valid)
        {
            lfsr = PwSBCregsRead.GetIndexRegister(0x1D);
        }
        else
        {
            lfsr = PwSBCregsWrite.GetIndexRegister(0x12);
        }

        // Register 19 gets the complement of the byte, so 0xB2 becomes 0x4D; register 20 gets the
        // complement of SwapBits applied to it. For any other tab number the value stays 0, and 0
        // is what gets written.
        if (tabreg == 19)
        {
            value = (byte)~lfsr;
        }
        if (tabreg == 20)
        {
            value = PwSBCregsWrite.SwapBits(lfsr);
            value = (byte)~value;
        }

        PwSBCregsWrite.SetIndexRegister((byte)tabreg, value);

        for (i=0; i < 8; i++)
		{
            // For registers 19 and 20 in current mode, the labels show the raw byte at read
            // register 0x1D rather than the value just stored; in every other case they show the
            // stored register's bits. A set bit turns its label ForestGreen and a clear bit makes
            // it transparent.
            if (((tabreg == 19) || (tabreg == 20)) && (radioButtonCurrLFSR.Checked == valid))
            {
                if (PwSBCregsRead.GetIndexBit(0x1D, (byte)i) == 1)
                {
                    labelBits[i].BackColor = Color.ForestGreen;
                }
                else
                {
                    labelBits[i].BackColor = Color.Transparent;
                }
            }
            else
			{	
				if (PwSBCregsWrite.GetIndexBit((byte)tabreg, (byte)i)  == 1)
				{
					labelBits[i].BackColor = Color.ForestGreen;
				}
				else
				{
					labelBits[i].BackColor = Color.Transparent;
				}
			}
		}

        groupBoxCurrLFSR.RefreshGroupBox();
        groupBoxManLFSR.RefreshGroupBox();
    }

}
