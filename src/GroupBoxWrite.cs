/*
 * Builds a WinForms group box holding a column of radio buttons, where each button is one choice
 * for a bit field in a byte register kept by a PwSBCregistersWrite object. Every button carries a
 * global index in its Tag, and five switch tables turn that index into a label, a starting checked
 * state, a register number, a bit mask and the bits to write. When the user checks a button, the
 * handler reads the register's current byte, replaces only the masked bits with that button's
 * value, stores the byte back and asks the register object to build a command for that register.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


/// <summary>
/// Shows one contiguous slice of the global button index table: the caller picks the title index
/// and the first button index, and the box creates nbLines buttons from there. A choice only
/// behaves fully if its index has entries in all five tables (name, config, value, mask, register).
/// An index missing from a table falls to that table's default. Since every button in the box has
/// the box as its container, WinForms radio-button handling unchecks the others when the user
/// checks one.
/// </summary>
class GroupBoxWrite : GroupBox
{
    /// <summary>
    /// Buttons in display order, top to bottom. Element k has Tag nbRadioButtonsAll + k. The length
    /// is fixed to nbLines in the constructor.
    /// </summary>
    public RadioButton[] radioButtons;
    /// <summary>
    /// Index passed to ConvertNbGroupBoxToName for the title. Within this class it is read only for
    /// that purpose.
    /// </summary>
    public byte nbGroupBox;
    /// <summary>
    /// Number of buttons in this box, which is also the length of radioButtons.
    /// </summary>
    public byte nbLines;
    /// <summary>
    /// First global button index of this box. Button k's Tag and table lookups use this value plus
    /// k.
    /// </summary>
    public byte nbRadioButtonsAll;
    /// <summary>
    /// Register image shared with the caller, which supplies it; it is not created here. The
    /// handler reads and writes register bytes through it and then triggers command building on it.
    /// </summary>
    public PwSBCregistersWrite PwSBCregsWrite;

    // Invoked when any radio button checked state changes.
    public void radioButtonX_CheckedChanged(Object sender, EventArgs e)
    {
        // WinForms raises CheckedChanged for both the button that became checked and the one that
        // became unchecked. The Checked test below lets only the newly checked button write, so
        // one click gives one register update rather than two conflicting ones.
        int checkedRadioButton;
        byte nbRegister,shifted_value;
        byte mask;
        byte valueRegister;
        byte valueMasked;
        RadioButton radioButtonBuf = null;

        checkedRadioButton = 0;
        shifted_value = 0;
        valueRegister = 0;
        // The cast relies on the handler being attached only to RadioButton instances, as the
        // constructor does.
        radioButtonBuf = (RadioButton)sender;
        // The unchecked side of a switch does nothing. Its field is overwritten by the newly
        // checked button's value, because both buttons share the same register and mask.
        if (radioButtonBuf.Checked == true)
        {
            // Tag holds a boxed int, since nbRadioButtonAll + k is promoted to int in the
            // constructor. Unboxing to int therefore matches the stored type; unboxing straight to
            // byte would throw InvalidCastException.
            checkedRadioButton = (int)radioButtonBuf.Tag;

            //We set the value of the register/mask
            nbRegister = ConvertNbRadioButtonToRegister((byte)checkedRadioButton);
            // Reading the current byte first means bits outside this button's field keep whatever
            // earlier writes or other boxes sharing the same register image left there.
            valueRegister = PwSBCregsWrite.GetIndexRegister(nbRegister);
            // Each lookup casts the index to byte, so an index of 256 or more would wrap around,
            // for example 256 to 0. Listed indices stop at 182; anything past that reaches the
            // defaults of 255 or 0xFF.
            mask = ConvertNbRadioButtonToMask((byte)checkedRadioButton);
            shifted_value = ConvertNbRadioButtonToValue((byte)checkedRadioButton);

            // Clears the field, then sets the choice. Example: button 37 has register 0x04, mask
            // 0xC0 and value 0x80, and the current byte is 0x5A. ~0xC0 keeps 0x3F in the low byte,
            // 0x5A & 0x3F = 0x1A, and 0x1A | 0x80 = 0x9A, so only bits 7 and 6 change. The ~
            // result is an int with high bits set; the byte cast drops them.
            valueMasked = (byte)((valueRegister & ~mask) | shifted_value);
            // The merged byte is stored before ConvertToCmd runs. ConvertToCmd is handed only the
            // register number, not the new byte.
            PwSBCregsWrite.SetIndexRegister(nbRegister, valueMasked);
            // Runs on every checked event, even when the merged byte equals the old one. That
            // happens when the user re-selects an equivalent choice or picks an entry whose mask
            // and value are both 0x00.
            PwSBCregsWrite.ConvertToCmd(nbRegister);
        }
    }

    /// <summary>
    /// Creates and places all buttons first, then sets the title, then adds the buttons to
    /// Controls. nbGroupBox selects the title, nbRadioButtonAll the first global button index, and
    /// nbLines how many consecutive indices to show.
    /// </summary>
    public GroupBoxWrite(Byte nbGroupBox, Byte nbRadioButtonAll, Byte nbLines, PwSBCregistersWrite PwSBCregsWrite)
    {
        int k, j;
        // Vertical pixel position of the first button. Each later button sits 23 pixels lower, so
        // button k is at y = 19 + 23k: 0 gives 19, 1 gives 42, 2 gives 65. The x position is
        // always 6.
        int nextPosYRadio = 19;

        //Copy the data
        this.nbGroupBox = nbGroupBox;
        this.nbLines = nbLines;
        nbRadioButtonsAll = nbRadioButtonAll;
        this.PwSBCregsWrite = PwSBCregsWrite;


        // With nbLines of zero the array is empty and the box shows only its title.
        radioButtons = new RadioButton[nbLines];

        // CREATE NBLINES RADIO BUTTONS 
        for (k = 0; k < nbLines; k++)
        {
            //Create a RadioButton
            radioButtons[k] = new RadioButton();
            radioButtons[k].AutoSize = true;
            // The starting state is set before the CheckedChanged handler is attached below, so
            // building the box writes nothing to the register image. The shown state reflects the
            // config table, not the register contents. The button has no parent yet here, and
            // WinForms unchecks siblings only through a parent's controls, so no sibling is
            // cleared at this point.
            radioButtons[k].Checked = ConvertNbRadioButtonToConfig(nbRadioButtonAll + k);

            radioButtons[k].Location = new Point(6, nextPosYRadio);
            // The label comes from the same global index as every other lookup, so the text always
            // describes the entry that will be written.
            radioButtons[k].Text = ConvertNbRadioButtonToName(nbRadioButtonAll + k);
            radioButtons[k].UseVisualStyleBackColor = true;
            // Example: nbRadioButtonAll = 35 and nbLines = 4 give tags 35, 36, 37 and 38. All four
            // map to register 0x04 and mask 0xC0, with values 0x00, 0x40, 0x80 and 0xC0, so the
            // four buttons cover every state of one two-bit field.
            radioButtons[k].Tag = nbRadioButtonAll + k;

            // One shared handler serves every button. It tells them apart only by the sender's
            // Tag.
            radioButtons[k].CheckedChanged += new System.EventHandler(radioButtonX_CheckedChanged);

            //Prepare for the next Y position
            nextPosYRadio += 23;
        }

        // The title numbering is separate from the button numbering. Nothing in the code ties a
        // title index to a button range; the caller must pass a matching pair.
        this.Text = ConvertNbGroupBoxToName(nbGroupBox);

        // ADD THE CONTROLS TO THE GROUPBOX
        for (j = 0; j < nbLines; j++)
        {
            // Adding each button to this box's Controls makes the box their container. From then
            // on, user clicks check one button and uncheck the rest of this box.
            Controls.Add(radioButtons[j]);
        }




    }


    /// <summary>
    /// Maps a global button index to its display text. The same texts, such as ENABLED/DISABLED or
    /// the four wake-up edge choices, repeat in several blocks, because each block belongs to a
    /// different register field. The index, not the text, decides what gets written. Indices with
    /// no case return "end".
    /// </summary>
    public string ConvertNbRadioButtonToName(int nbRadioButton)
    {
        string sNameRadioButton = null;

        // Blocks here line up with the register table, for example 35 to 46 with register 0x04 and
        // 51 to 62 with register 0x05. Moving or inserting an index means shifting the other four
        // tables in step.
        switch (nbRadioButton)
        {
            case 0:
                sNameRadioButton = "ENABLED"; break;
            case 1:
                sNameRadioButton = "DISABLED"; break;
            case 2:
                sNameRadioButton = "ENABLED"; break;
            case 3:
                sNameRadioButton = "DISABLED"; break;
            case 4:
                sNameRadioButton = "No monotoring (IO_1 is used as analog & digital input)"; break;
            case 5:
                sNameRadioButton = "Monitoring enabled (IO_1 can NOT be used for Analog/digital input neither for WU from LPxx)"; break;
            case 6:
                sNameRadioButton = ""; break;
            case 7:
                sNameRadioButton = ""; break;
            case 8:
                sNameRadioButton = ""; break;
            case 9:
                sNameRadioButton = ""; break;
            case 10:
                sNameRadioButton = "10 ms"; break;
            case 11:
                sNameRadioButton = "50 ms"; break;
            case 12:
                sNameRadioButton = "Icca_lim_in"; break;
            case 13:
                sNameRadioButton = "Icca_lim_out"; break;

            case 14:
                sNameRadioButton = "10 ms"; break;
            case 15:
                sNameRadioButton = "50 ms"; break;
            case 16:
                sNameRadioButton = "No tracking. HW configuration is used"; break;
            case 17:
                sNameRadioButton = "Tracking enabled"; break;
            case 18:
                sNameRadioButton = ""; break;
            case 19:
                sNameRadioButton = ""; break;
            case 20:
                sNameRadioButton = ""; break;
            case 21:
                sNameRadioButton = ""; break;


            case 22:
                sNameRadioButton = "3 dominant pulses"; break;
            case 23:
                sNameRadioButton = "Single dominant pulse"; break;
            case 24:
                sNameRadioButton = "Standard CAN"; break;
            case 25:
                sNameRadioButton = "Toyota compliance"; break;
            case 26:
                sNameRadioButton = "120µs"; break;
            case 27:
                sNameRadioButton = "360µs"; break;
            case 28:
                sNameRadioButton = ""; break;
            case 29:
                sNameRadioButton = ""; break;
            case 30:
                sNameRadioButton = ""; break;
            case 31:
                sNameRadioButton = ""; break;
            case 32:
                sNameRadioButton = ""; break;
            case 33:
                sNameRadioButton = ""; break;
            case 34:
                sNameRadioButton = ""; break;


            // Three four-choice fields follow: 35 to 38, 39 to 42 and 43 to 46. Their values step
            // through a two-bit field in the order listed, starting at 0x00.
            case 35:
                sNameRadioButton = "NO wake-up capability"; break;
            case 36:
                sNameRadioButton = "WU on rising edge only"; break;
            case 37:
                sNameRadioButton = "WU on falling edge only"; break;
            case 38:
                sNameRadioButton = "Wake-up on any edge"; break;
            case 39:
                sNameRadioButton = "NO wake-up capability"; break;
            case 40:
                sNameRadioButton = "WU on rising edge only"; break;
            case 41:
                sNameRadioButton = "WU on falling edge only"; break;
            case 42:
                sNameRadioButton = "Wake-up on any edge"; break;
            case 43:
                sNameRadioButton = "NO wake-up capability"; break;
            case 44:
                sNameRadioButton = "WU on rising edge only"; break;
            case 45:
                sNameRadioButton = "WU on falling edge only"; break;
            case 46:
                sNameRadioButton = "Wake-up on any edge"; break;


            case 47:
                sNameRadioButton = "INT NOT masked"; break;
            case 48:
                sNameRadioButton = "INT masked"; break;
            case 49:
                sNameRadioButton = "INT NOT masked"; break;
            case 50:
                sNameRadioButton = "INT masked"; break;

            case 51:
                sNameRadioButton = "NO wake-up capability"; break;
            case 52:
                sNameRadioButton = "WU on rising edge only"; break;
            case 53:
                sNameRadioButton = "WU on falling edge only"; break;
            case 54:
                sNameRadioButton = "Wake-up on any edge"; break;

            case 55:
                sNameRadioButton = "NO wake-up capability"; break;
            case 56:
                sNameRadioButton = "WU on rising edge only"; break;
            case 57:
                sNameRadioButton = "WU on falling edge only"; break;
            case 58:
                sNameRadioButton = "Wake-up on any edge"; break;

            case 59:
                sNameRadioButton = "NO wake-up capability"; break;
            case 60:
                sNameRadioButton = "WU on rising edge only"; break;
            case 61:
                sNameRadioButton = "WU on falling edge only"; break;
            case 62:
                sNameRadioButton = "Wake-up on any edge"; break;


            case 63:
                sNameRadioButton = "INT NOT masked"; break;
            case 64:
                sNameRadioButton = "INT masked"; break;
            case 65:
                sNameRadioButton = "INT NOT masked"; break;
            case 66:
                sNameRadioButton = "INT masked"; break;

            case 67:
                sNameRadioButton = "100 µs"; break;
            case 68:
                sNameRadioButton = "25 µs"; break;

            case 69:
                sNameRadioButton = "All INT sources"; break;
            case 70:
                sNameRadioButton = "Inhibit  ALL INT"; break;
            case 71:
                sNameRadioButton = "All INT sources"; break;
            case 72:
                sNameRadioButton = "Inhibit Vsns_uv"; break;
            case 73:
                sNameRadioButton = "All INT sources"; break;
            case 74:
                sNameRadioButton = "Vpre status changed INHIBITED"; break;
            case 75:
                sNameRadioButton = "All INT sources"; break;
            case 76:
                sNameRadioButton = "Vcore status changed INHIBITED"; break;
            case 77:
                sNameRadioButton = "All INT sources"; break;
            case 78:
                sNameRadioButton = "Vcca / Vaux / Vcan status changed INHIBITED"; break;

            case 79:
                sNameRadioButton = "No action"; break;
            case 80:
                sNameRadioButton = "LPOFF mode"; break;

            case 81:
                sNameRadioButton = "No Request"; break;
            case 82:
                sNameRadioButton = "Request for an INT pulse"; break;

            case 83:
                sNameRadioButton = ""; break;
            case 84:
                sNameRadioButton = ""; break;
            case 85:
                sNameRadioButton = ""; break;
            case 86:
                sNameRadioButton = ""; break;


            case 87:
                sNameRadioButton = "DISABLED"; break;
            case 88:
                sNameRadioButton = "ENABLED"; break;
            case 89:
                sNameRadioButton = "DISABLED"; break;
            case 90:
                sNameRadioButton = "ENABLED"; break;

            case 91:
                sNameRadioButton = "DISABLED"; break;
            case 92:
                sNameRadioButton = "ENABLED"; break;

            case 93:
                sNameRadioButton = "DISABLED"; break;
            case 94:
                sNameRadioButton = "ENABLED"; break;

            case 95:
                sNameRadioButton = "High Impedance"; break;
            case 96:
                sNameRadioButton = "ENABLED"; break;
            case 97: 
                sNameRadioButton = "LOW"; break;
            case 98:
                sNameRadioButton = "HIGH"; break;

            case 99:
                sNameRadioButton = "High Impedance"; break;
            case 100:
                sNameRadioButton = "ENABLED"; break;
            case 101:
                sNameRadioButton = "LOW"; break;
            case 102:
                sNameRadioButton = "HIGH"; break;


            // These eight labels cover one three-bit field (mask 0x07). The first label, at 103,
            // writes 0x00, and the last, at 110, writes 0x07.
            case 103:
                sNameRadioButton = "Vref"; break;
            case 104:
                sNameRadioButton = "Vsns wide range"; break;
            case 105:
                sNameRadioButton = "IO_0 wide range"; break;
            case 106:
                sNameRadioButton = "IO_1 wide range"; break;
            case 107:
                sNameRadioButton = "Vns tight range"; break;
            case 108:
                sNameRadioButton = "IO_0 tight range"; break;
            case 109: 
                sNameRadioButton = "IO_1 tight range"; break;
            case 110:
                sNameRadioButton = "Die Temp sense"; break;


            case 111:
                sNameRadioButton = "Sleep / NO wake-up capability"; break;
            case 112:
                sNameRadioButton = "LISTEN ONLY"; break; 
            case 113:
                sNameRadioButton = "Sleep / Wake-up capability"; break; 
            case 114:
                sNameRadioButton = "Normal operation mode"; break;


            case 115:
                sNameRadioButton = "No auto disable"; break;
            case 116:
                sNameRadioButton = "Reset CAN_mode from 11 to 01 on CAN over temp or TXD dominant or RXD recessive event"; break;
        


            case 117:
                sNameRadioButton = ""; break;
            case 118:
                sNameRadioButton = ""; break;
            case 119:
                sNameRadioButton = ""; break;
            case 120:
                sNameRadioButton = ""; break;
            case 121:
                sNameRadioButton = ""; break;
            case 122:
                sNameRadioButton = ""; break;

            case 123:
                sNameRadioButton = "OFF. Vcan OV is not monitored. Flag is ignored"; break;
            case 124:
                sNameRadioButton = "ON. Vcan OV flag is under monitoring. In case of OV the Vcan regulator is switched OFF"; break;


            case 125:
                sNameRadioButton = ""; break;
            case 126:
                sNameRadioButton = ""; break;
            case 127:
                sNameRadioButton = ""; break;
            case 128:
                sNameRadioButton = ""; break;


            case 129:
                sNameRadioButton = "No effect of Vcore_OV and Vcore_UV on RSTb and FSxx"; break;
            case 130:
                sNameRadioButton = "Vcore_OV DOES HAVE an impact on RSTb and FSxx. Vcore_UV DOES HAVE an impact on RSTb only"; break;
            case 131:
                sNameRadioButton = "Vcore_OV DOES HAVE an impact on RSTb and FSxx. No effect of Vcore_UV on RSTb and Fsxx"; break;
            case 132:
                sNameRadioButton = "Both Vcore_OV and Vcore_UV DO HAVE an impact on RSTb and FSxx"; break;


            case 133:
                sNameRadioButton = "No effect of Vcca_OV and Vcca_UV on RSTb and FSxx"; break;
            case 134:
                sNameRadioButton = "Vcca_OV DOES HAVE an impact on RSTb and FSxx. Vcca_UV DOES HAVE an impact on RSTb only"; break;
            case 135:
                sNameRadioButton = "Vcca_OV DOES HAVE an impact on RSTb and FSxx. No effect of Vcca_UV on RSTb and Fsxx"; break;
            case 136:
                sNameRadioButton = "Both Vcca_OV and Vcca_UV DO HAVE an impact on RSTb and FSxx"; break;


            case 137:
                sNameRadioButton = "No effect of Vaux_OV and Vaux_UV on RSTb and FSxx"; break;
            case 138:
                sNameRadioButton = "Vaux_OV DOES HAVE an impact on RSTb and FSxx. Vaux_UV DOES HAVE an impact on RSTb only"; break;
            case 139:
                sNameRadioButton = "Vaux_OV DOES HAVE an impact on RSTb and FSxx. No effect of Vaux_UV on RSTb and Fsxx"; break;
            case 140:
                sNameRadioButton = "Both Vaux_OV and Vaux_UV DO HAVE an impact on RSTb and FSxx"; break;


            case 141:
                sNameRadioButton = "Enabled"; break;
            case 142:
                sNameRadioButton = "Disabled"; break;


            case 143:
                sNameRadioButton = "Normal 5V under_voltage detection"; break;
            case 144:
                sNameRadioButton = "Degraded mode"; break;
            case 145:
                sNameRadioButton = "Normal 5V under_voltage detection"; break;
            case 146:
                sNameRadioButton = "Degraded mode"; break;
            case 147:
                sNameRadioButton = "Normal 5V under_voltage detection"; break;
            case 148:
                sNameRadioButton = "Degraded mode"; break;


            case 149:
                sNameRadioButton = "NOT SAFETY"; break;
            case 150:
                sNameRadioButton = "SAFETY CRITICAL"; break;
            case 151:
                sNameRadioButton = "NOT SAFETY"; break;
            case 152:
                sNameRadioButton = "SAFETY CRITICAL"; break;

            case 153:
                sNameRadioButton = "10 ms"; break;
            case 154:
                sNameRadioButton = "1 ms"; break;
            case 155:
                sNameRadioButton = ""; break;
            case 156:
                sNameRadioButton = ""; break;


            case 157:
                sNameRadioButton = "NOT SAFETY"; break;
            case 158:
                sNameRadioButton = "SAFETY CRITICAL"; break;

            case 159:
                sNameRadioButton = "Intermediate =3; final = 6"; break;
            case 160:
                sNameRadioButton = "Intermediate =1; final = 3"; break;
            case 161:
                sNameRadioButton = "fccu_eaout_1:0 active HIGH"; break;
            case 162:
                sNameRadioButton = "fccu_eaout_1:0 active LOW"; break;
            case 163:
                sNameRadioButton = ""; break;
            case 164:
                sNameRadioButton = ""; break;


            // These sixteen labels cover the upper-nibble field in register 0x11. Each label's
            // position from 165 gives the nibble written, so "DISABLE" writes 0x00 and "1024 ms"
            // writes 0xF0.
            case 165:
                sNameRadioButton = "DISABLE"; break;
            case 166:
                sNameRadioButton = "1 ms"; break;
            case 167:
                sNameRadioButton = "2 ms"; break;
            case 168:
                sNameRadioButton = "3 ms"; break;
            case 169:
                sNameRadioButton = "4 ms"; break;
            case 170:
                sNameRadioButton = "6 ms"; break;
            case 171:
                sNameRadioButton = "8 ms"; break;
            case 172:
                sNameRadioButton = "12 ms"; break;
            case 173:
                sNameRadioButton = "16 ms"; break;
            case 174:
                sNameRadioButton = "24 ms"; break;
            case 175:
                sNameRadioButton = "32 ms"; break;
            case 176:
                sNameRadioButton = "64 ms"; break;
            case 177:
                sNameRadioButton = "128 ms"; break;
            case 178:
                sNameRadioButton = "256 ms"; break;
            case 179:
                sNameRadioButton = "512 ms"; break;
            case 180:
                sNameRadioButton = "1024 ms"; break;


            case 181:
                sNameRadioButton = "No request"; break;
            case 182:
                sNameRadioButton = "Request a RSTb low pulse"; break;


            // Any index above 182, or negative, gets the text "end".
            default:
                sNameRadioButton = "end";break;

        }
        return sNameRadioButton;

    }

    /// <summary>
    /// Maps a box index (0 to 69) to the group box title. It uses a numbering of its own, apart
    /// from the button indices. Any other value returns "end".
    /// </summary>
    public string ConvertNbGroupBoxToName(int nbGroupBox)
    {
        string sNameGroupBox = null;

        switch (nbGroupBox)
        {
	        case 0:
                sNameGroupBox = "DISABLE the Input Power FeedForward (IpFF) function of Vpre"; break;

	        case 1:
                sNameGroupBox = "DISABLE Vpre SMPS (in all modes). Internal linear regulator for the LPON is still ENABLED"; break;

	        case 2:
                sNameGroupBox = "Configure the monitoring of the second Vcore resistor string"; break;
            case 3:
                sNameGroupBox = ""; break;
            case 4:
                sNameGroupBox = ""; break;

            case 5:
                sNameGroupBox = "Configure the current limitation duration before regulator is switched OFF. Only used for external PNP"; break;

            case 6:
                sNameGroupBox = "Configure the current limitation threshold. Only available for external PNP"; break;

	        case 7:
                sNameGroupBox = "Configure the current limitation duration before regulator is switched OFF. Only used for external PNP"; break;

	        case 8:
                sNameGroupBox = "Configure Vaux regulator as a tracker"; break;
            case 9:
                sNameGroupBox = ""; break;
            case 10:
                sNameGroupBox = ""; break;

            case 11:
                sNameGroupBox = "Define the CAN wake-up mechanism"; break;

	        case 12:
                sNameGroupBox = "Configure the CAN block to be compliant with TOYOTA specification"; break;

	        case 13:
                sNameGroupBox = "Define the CAN wake-up timeout (in case of CAN_WU_conf =0)"; break;
            case 14:
                sNameGroupBox = ""; break;
            case 15:
                sNameGroupBox = ""; break;
            case 16:
                sNameGroupBox = ""; break;

            case 17:
                sNameGroupBox = "Wake up configuration for IO_0"; break;

            case 18:
                sNameGroupBox = "Wake up configuration for IO_1"; break;

            case 19:
                sNameGroupBox = "Wake up configuration for IO_2"; break;

	        case 20:
                sNameGroupBox = "Inhibit the INT pulse for IO_1. IO_1 masked in IO_G. Avoid INT when used in FS"; break;

	        case 21:
                sNameGroupBox = "Inhibit the INT pulse for IO_0. IO_0 masked in IO_G. Avoid INT when used in FS"; break;

	        case 22:
                sNameGroupBox = "Wake up configuration for IO_3"; break;

	        case 23:
                sNameGroupBox = "Wake up configuration for IO_4"; break;

	        case 24:
                sNameGroupBox = "Wake up configuration for IO_5"; break;

	        case 25:
                sNameGroupBox = "Inhibit the INT pulse for IO_2 & IO_3. IO_2 & IO_3 masked in IO_G. Avoid INT when used in FS"; break;

	        case 26:
                sNameGroupBox = "Inhibit the INT pulse for IO_4 & IO_5. IO_4 & IO_5 masked in IO_G. Avoid INT when used in FS"; break;

	        case 27:
                sNameGroupBox = "Define the duration of the INTerrupt pulse"; break;

	        case 28:
                sNameGroupBox = "Inhibit ALL the INT"; break;

	        case 29:
                sNameGroupBox = "Inhibit the INT for Vsns_uv"; break;

	        case 30:
                sNameGroupBox = "Inhibit the INT for Vpre status event (cf. register Status Vreg1)"; break;

	        case 31:
                sNameGroupBox = "Inhibit the INT for Vcore status event (cf. register Status Vreg2)"; break;

	        case 32:
                sNameGroupBox = "Inhibit the INT for Vcca / Vaux and Vcan status event (cf. register Status Vreg2)"; break;

	        case 33:
                sNameGroupBox = "Configure the device in Low Power mode Vreg OFF (LPOFF)"; break;

	        case 34:
                sNameGroupBox = "Request for an INT pulse"; break;
            case 35:
                sNameGroupBox = ""; break;
            case 36:
                sNameGroupBox = ""; break;

            case 37:
                sNameGroupBox = "Vcore control (switch OFF NOT possible if Vcore is SAFETY critical)"; break;
            case 38:
                sNameGroupBox = "Vcca control (switch OFF NOT possible if Vcca is SAFETY critical)"; break;
            case 39:
                sNameGroupBox = "Vaux control (switch OFF NOT possible if Vaux is SAFETY critical)"; break;
            case 40:
                sNameGroupBox = "Vcan control "; break;
	        case 41:
                sNameGroupBox = "Enable the output gate driver capability for IO_4"; break;

	        case 42:
                sNameGroupBox = "Configure IO_4 output gate driver state"; break;

	        case 43:
                sNameGroupBox = "Enable the output gate driver capability for IO_5"; break;

	        case 44:
                sNameGroupBox = "Configure IO_5 output gate driver state"; break;

	        case 45:
                sNameGroupBox = "Select AMUX output"; break;

	        case 46:
                sNameGroupBox = "Configure the CAN mode"; break;

	        case 47:
                sNameGroupBox = "Automatic CAN Tx Disable"; break;
            case 48:
                sNameGroupBox = ""; break;
            case 49:
                sNameGroupBox = ""; break;

            case 50:
                sNameGroupBox = "VCAN OV Monitoring"; break;
            case 51:
                sNameGroupBox = ""; break;
            case 52:
                sNameGroupBox = ""; break;

            case 53:
                sNameGroupBox = "Vcore safety input. Rk: if Vcore is switched off in LPON, RSTb can be activated based on the config";break;
            case 54:
                sNameGroupBox = "Vcca safety input. Rk: if Vcca is switched off in LPON, RSTb can be activated based on the config"; break;
            case 55:
                sNameGroupBox = "Vaux safety input. Rk: if Vaux is switched off in LPON, RSTb can be activated based on the config"; break;

	        case 56:
                sNameGroupBox = "Disable the 8s timer used to enter Deep FailSafe mode"; break;

	        case 57:
                sNameGroupBox = "Configure the Vcore under-voltage detection in degraded mode. Only valid for 5V"; break;

	        case 58:
                sNameGroupBox = "Configure the Vcca under-voltage detection in degraded mode. Only valid for 5V"; break;

	        case 59:
                sNameGroupBox = "Configure the Vaux under-voltage detection in degraded mode. Only valid for 5V"; break;

	        case 60:
                sNameGroupBox = "Configure the couple of IO_1:0 as safety inputs"; break;

	        case 61:
                sNameGroupBox = "Configure the couple of IO_5:4 as safety inputs"; break;

	        case 62:
                sNameGroupBox = "Configure the RSTb LOW duration timeConfigure the couple of IO_5:4 as safety inputs"; break;
            case 63:
                sNameGroupBox = ""; break;
	        case 64:
                sNameGroupBox = "Configure the couple of IO_3:2 as safety inputs for Fccu monitoring"; break;

	        case 65:
                sNameGroupBox = "Configure the values of the RSTb error counter"; break;

	        case 66:
                sNameGroupBox = "Configure the Fccu polarity "; break;
            case 67:
                sNameGroupBox = ""; break;
	        case 68:
                sNameGroupBox = "Configure the watchdog window duration. Duty cycle if set to 50 %"; break;

	        case 69:
                sNameGroupBox = "Request a RSTb low pulse"; break;

            
	        // Unlisted box indices get the title "end".
	        default:
                sNameGroupBox = "end";break;



        }

        return sNameGroupBox;
    }


    /// <summary>
    /// The MarshalAs attribute only sets how the bool is marshaled (as one byte) when called
    /// through interop. Managed callers such as the constructor see an ordinary bool. Returns
    /// whether a button starts checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean ConvertNbRadioButtonToConfig(int nbRadioButton)
    {
        bool confRadioButton = false;
        // There is no default branch, so any unlisted index, including negatives and values above
        // 182, leaves the result false and the button starts unchecked. In most two-choice pairs
        // the first index is true, which makes the value 0x00 the shown default.
        switch (nbRadioButton)
        {
	    case 0:
		confRadioButton = true; break;
	    case 1:
		confRadioButton = false; break;
	    case 2:
		confRadioButton = true; break;
	    case 3:
		confRadioButton = false; break;
	    case 4:
		confRadioButton = true; break;
	    case 5:
		confRadioButton = false; break;
	    case 6:
		confRadioButton = false; break;
	    case 7:
		confRadioButton = true; break;
	    case 8:
		confRadioButton = true; break;
	    case 9:
		confRadioButton = false; break;
	    case 10:
		confRadioButton = false; break;
	    case 11:
		confRadioButton = true; break;
	    case 12:
		confRadioButton = true; break;
	    case 13:
		confRadioButton = false; break;
	    case 14:
		confRadioButton = false; break;
	    case 15:
		confRadioButton = true; break;
	    case 16:
		confRadioButton = true; break;
	    case 17:
		confRadioButton = false; break;

	    case 18:
		confRadioButton = true; break;
	    case 19:
		confRadioButton = false; break;

	    case 20:
		confRadioButton = true; break;
	    case 21:
		confRadioButton = false; break;

	    case 22:
		confRadioButton = true; break;
	    case 23:
		confRadioButton = false; break;
	    case 24:
		confRadioButton = true; break;
	    case 25:
		confRadioButton = false; break;
	    case 26:
		confRadioButton = true; break;
	    case 27:
		confRadioButton = false; break;

	    case 28:
		confRadioButton = true; break;
	    case 29:
		confRadioButton = false; break;
	    case 30:
		confRadioButton = true; break;
	    case 31:
		confRadioButton = false; break;
	    case 32:
		confRadioButton = true; break;
	    case 33:
		confRadioButton = false; break;
	    case 34:
		confRadioButton = false; break;

	    case 35:
		confRadioButton = true; break;
	    case 36:
		confRadioButton = false; break;
	    case 37:
		confRadioButton = false; break;
	    case 38:
		confRadioButton = false; break;

	    case 39:
		confRadioButton = true; break;
	    case 40:
		confRadioButton = false; break;
	    case 41:
		confRadioButton = false; break;
	    case 42:
		confRadioButton = false; break;

	    case 43:
		confRadioButton = true; break;
	    case 44:
		confRadioButton = false; break;
	    case 45:
		confRadioButton = false; break;
	    case 46:
		confRadioButton = false; break;

	    case 47:
		confRadioButton = true; break;
	    case 48:
		confRadioButton = false; break;
	    case 49:
		confRadioButton = true; break;
	    case 50:
		confRadioButton = false; break;

	    case 51:
		confRadioButton = true; break;
	    case 52:
		confRadioButton = false; break;
	    case 53:
		confRadioButton = false; break;
	    case 54:
		confRadioButton = false; break;
	    case 55:
		confRadioButton = true; break;
	    case 56:
		confRadioButton = false; break;
	    case 57:
		confRadioButton = false; break;
	    case 58:
		confRadioButton = false; break;
	    case 59:
		confRadioButton = true; break;
	    case 60:
		confRadioButton = false; break;
	    case 61:
		confRadioButton = false; break;
	    case 62:
		confRadioButton = false; break;
	    case 63:
		confRadioButton = false; break;
	    case 64:
		confRadioButton = true; break;
	    case 65:
		confRadioButton = true; break;
	    case 66:
		confRadioButton = false; break;
	    case 67:
		confRadioButton = true; break;
	    case 68:
		confRadioButton = false; break;
	    case 69:
		confRadioButton = true; break;
	    case 70:
		confRadioButton = false; break;
	    case 71:
		confRadioButton = true; break;
	    case 72:
		confRadioButton = false; break;
	    case 73:
		confRadioButton = true; break;
	    case 74:
		confRadioButton = false; break;
	    case 75:
		confRadioButton = true; break;
	    case 76:
		confRadioButton = false; break;
	    case 77:
		confRadioButton = true; break;
	    case 78:
		confRadioButton = false; break;
	    case 79:
		confRadioButton = true; break;
	    case 80:
		confRadioButton = false; break;
	    case 81:
		confRadioButton = true; break;
	    case 82:
		confRadioButton = false; break;
	    case 83:
		confRadioButton = true; break;
	    case 84:
		confRadioButton = false; break;
	    case 85:
		confRadioButton = true; break;
	    case 86:
		confRadioButton = false; break;
	    case 87:
		confRadioButton = false; break;
	    case 88:
		confRadioButton = true; break;
	    case 89:
		confRadioButton = false; break;
	    case 90:
		confRadioButton = true; break;
	    case 91:
		confRadioButton = false; break;
	    case 92:
		confRadioButton = true; break;
	    case 93:
		confRadioButton = false; break;
	    case 94:
		confRadioButton = true; break;
	    case 95:
		confRadioButton = true; break;
	    case 96:
		confRadioButton = false; break;
	    case 97:
		confRadioButton = true; break;
	    case 98:
		confRadioButton = false; break;
	    case 99:
		confRadioButton = true; break;
	    case 100:
		confRadioButton = false; break;
	    case 101:
		confRadioButton = true; break;
	    case 102:
		confRadioButton = false; break;
	    case 103:
		confRadioButton = true; break;
	    case 104:
		confRadioButton = false; break;
	    case 105:
		confRadioButton = false; break;
	    case 106:
		confRadioButton = false; break;
	    case 107:
		confRadioButton = false; break;
	    case 108:
		confRadioButton = false; break;
	    case 109:
		confRadioButton = false; break;
	    case 110:
		confRadioButton = false; break;
	    case 111:
		confRadioButton = false; break;
	    case 112:
		confRadioButton = false; break;
	    case 113:
		confRadioButton = true; break;
	    case 114:
		confRadioButton = false; break;
	    case 115:
		confRadioButton = false; break;
	    case 116:
		confRadioButton = true; break;
	    case 117:
		confRadioButton = false; break;
	    case 118:
		confRadioButton = false; break;
	    case 119:
		confRadioButton = true; break;
	    case 120:
		confRadioButton = false; break;
	    case 121:
		confRadioButton = false; break;
	    case 122:
		confRadioButton = true; break;
	    case 123:
		confRadioButton = true; break;
	    case 124:
		confRadioButton = false; break;
	    case 125:
		confRadioButton = false; break;
	    case 126:
		confRadioButton = true; break;
	    case 127:
		confRadioButton = false; break;
	    case 128:
		confRadioButton = true; break;
	    case 129:
		confRadioButton = false; break;
	    case 130:
		confRadioButton = false; break;
	    case 131:
		confRadioButton = false; break;
	    case 132:
		confRadioButton = true; break;
	    case 133:
		confRadioButton = false; break;
	    case 134:
		confRadioButton = false; break;
	    case 135:
		confRadioButton = false; break;
	    case 136:
		confRadioButton = true; break;
	    case 137:
		confRadioButton = false; break;
	    case 138:
		confRadioButton = false; break;
	    case 139:
		confRadioButton = false; break;
	    case 140:
		confRadioButton = true; break;
	    case 141:
		confRadioButton = true; break;
	    case 142:
		confRadioButton = false; break;
	    case 143:
		confRadioButton = true; break;
	    case 144:
		confRadioButton = false; break;
	    case 145:
		confRadioButton = true; break;
	    case 146:
		confRadioButton = false; break;
	    case 147:
		confRadioButton = true; break;
	    case 148:
		confRadioButton = false; break;
	    case 149:
		confRadioButton = true; break;
	    case 150:
		confRadioButton = false; break;
	    case 151:
		confRadioButton = true; break;
	    case 152:
		confRadioButton = false; break;
	    case 153:
		confRadioButton = true; break;
	    case 154:
		confRadioButton = false; break;
	    case 155:
		confRadioButton = true; break;
	    case 156:
		confRadioButton = false; break;
	    case 157:
		confRadioButton = false; break;
	    case 158:
		confRadioButton = true; break;
	    case 159:
		confRadioButton = true; break;
	    case 160:
		confRadioButton = false; break;
	    case 161:
		confRadioButton = true; break;
	    case 162:
		confRadioButton = false; break;
	    case 163:
		confRadioButton = true; break;
	    case 164:
		confRadioButton = false; break;

	    // In the 165 to 180 block only 168 starts checked, so that field's box opens showing the
	    // entry whose value is 0x30.
	    case 165:
		confRadioButton = false; break;
	    case 166:
		confRadioButton = false; break;
	    case 167:
		confRadioButton = false; break;
	    case 168:
		confRadioButton = true; break;
	    case 169:
		confRadioButton = false; break;
	    case 170:
		confRadioButton = false; break;
	    case 171:
		confRadioButton = false; break;
	    case 172:
		confRadioButton = false; break;
	    case 173:
		confRadioButton = false; break;
	    case 174:
		confRadioButton = false; break;
	    case 175:
		confRadioButton = false; break;
	    case 176:
		confRadioButton = false; break;
	    case 177:
		confRadioButton = false; break;
	    case 178:
		confRadioButton = false; break;
	    case 179:
		confRadioButton = false; break;
	    case 180:
		confRadioButton = false; break;

	    case 181:
		confRadioButton = true; break;
	    case 182:
		confRadioButton = false; break;

        }
        return confRadioButton;

    }

	/// <summary>
	/// Returns the bits a choice writes, already shifted into place within the register byte. For
	/// every listed index and for the default, the value lies inside the mask returned by
	/// ConvertNbRadioButtonToMask for the same index, so the handler's OR never sets bits outside
	/// the field. Two-choice fields use 0x00 and the mask itself, for example 0 gives 0x00 and 1
	/// gives 0x20 under mask 0x20.
	/// </summary>
	public byte ConvertNbRadioButtonToValue (byte nbRadioButton)
    {
        byte value = 0;
        
        // The byte parameter is compared against int case labels. Every case fits in a byte, so
        // each listed case can match.
        switch (nbRadioButton)
        {
	    case 0:
	    	value = 0x00; break;
	    case 1:
		value = 0x20; break;
	    case 2:
		value = 0x00; break;
	    case 3:
		value = 0x10; break;
	    case 4:
		value = 0x00; break;
	    case 5:
		value = 0x10; break;
	    case 6:
		value = 0x00; break;
	    case 7:
		value = 0x02; break;
	    case 8:
		value = 0x00; break;
	    case 9:
		value = 0x01; break;
	    case 10:
		value = 0x00; break;
	    case 11:
		value = 0x40; break;
	    case 12:
		value = 0x00; break;
	    case 13:
		value = 0x20; break;
	    case 14:
		value = 0x00; break;
	    case 15:
		value = 0x04; break;
	    case 16:
		value = 0x00; break;
	    case 17:
		value = 0x02; break;
	    case 18:
		value = 0x00; break;
	    case 19:
		value = 0x00; break;
	    case 20:
		value = 0x00; break;
	    case 21:
		value = 0x00; break;
	    case 22:
		value = 0x00; break;
	    case 23:
		value = 0x40; break;
	    case 24:
		value = 0x00; break;
	    case 25:
		value = 0x10; break;
	    case 26:
		value = 0x00; break;
	    case 27:
		value = 0x08; break;
	    case 28:
		value = 0x00; break;
	    case 29:
		value = 0x00; break;
	    case 30:
		value = 0x00; break;
	    case 31:
		value = 0x00; break;
	    case 32:
		value = 0x00; break;
	    case 33:
		value = 0x00; break;
	    case 34:
		value = 0x00; break;
	    // Four-choice fields step by the lowest bit of their mask. Under 0xC0 the values are 0x00,
	    // 0x40, 0x80 and 0xC0; under 0x30 they are 0x00 to 0x30 in steps of 0x10; under 0x0C they
	    // are 0x00 to 0x0C in steps of 0x04.
	    case 35:
		value = 0x00; break;
	    case 36:
		value = 0x40; break;
	    case 37:
		value = 0x80; break;
	    case 38:
		value = 0xC0; break;
	    case 39:
		value = 0x00; break;
	    case 40:
		value = 0x10; break;
	    case 41:
		value = 0x20; break;
	    case 42:
		value = 0x30; break;
	    case 43:
		value = 0x00; break;
	    case 44:
		value = 0x04; break;
	    case 45:
		value = 0x08; break;
	    case 46:
		value = 0x0C; break;
	    case 47:
		value = 0x00; break;
	    case 48:
		value = 0x02; break;
	    case 49:
		value = 0x00; break;
	    case 50:
		value = 0x01; break;
	    case 51:
		value = 0x00; break;
	    case 52:
		value = 0x40; break;
	    case 53:
		value = 0x80; break;
	    case 54:
		value = 0xC0; break;
	    case 55:
		value = 0x00; break;
	    case 56:
		value = 0x10; break;
	    case 57:
		value = 0x20; break;
	    case 58:
		value = 0x30; break;
	    case 59:
		value = 0x00; break;
	    case 60:
		value = 0x04; break;
	    case 61:
		value = 0x08; break;
	    case 62:
		value = 0x0C; break;
	    case 63:
		value = 0x00; break;
	    case 64:
		value = 0x02; break;
	    case 65:
		value = 0x00; break;
	    case 66:
		value = 0x01; break;
	    case 67:
		value = 0x00; break;
	    case 68:
		value = 0x80; break;
	    case 69:
		value = 0x00; break;
	    case 70:
		value = 0x20; break;
	    case 71:
		value = 0x00; break;
	    case 72:
		value = 0x10; break;
	    case 73:
		value = 0x00; break;
	    case 74:
		value = 0x08; break;
	    case 75:
		value = 0x00; break;
	    case 76:
		value = 0x04; break;
	    case 77:
		value = 0x00; break;
	    case 78:
		value = 0x02; break;
	    case 79:
		value = 0x00; break;
	    case 80:
		value = 0x20; break;
	    case 81:
		value = 0x00; break;
	    case 82:
		value = 0x10; break;
	    case 83:
		value = 0x00; break;
	    case 84:
		value = 0x00; break;
	    case 85:
		value = 0x00; break;
	    case 86:
		value = 0x00; break;
	    case 87:
		value = 0x00; break;
	    case 88:
		value = 0x80; break;
	    case 89:
		value = 0x00; break;
	    case 90:
		value = 0x40; break;
	    case 91:
		value = 0x00; break;
	    case 92:
		value = 0x20; break;
	    case 93:
		value = 0x00; break;
	    case 94:
		value = 0x10; break;
	    case 95:
		value = 0x00; break;
	    case 96:
		value = 0x80; break;
	    case 97:
		value = 0x00; break;
	    case 98:
		value = 0x40; break;
	    case 99:
		value = 0x00; break;
	    case 100:
		value = 0x20; break;
	    case 101:
		value = 0x00; break;
	    case 102:
		value = 0x10; break;
	    // Indices 103 to 110 form one three-bit field. The value is the index minus 103, so 103
	    // gives 0x00, 106 gives 0x03 and 110 gives 0x07.
	    case 103:
		value = 0x00; break;
	    case 104:
		value = 0x01; break;
	    case 105:
		value = 0x02; break;
	    case 106:
		value = 0x03; break;
	    case 107:
		value = 0x04; break;
	    case 108:
		value = 0x05; break;
	    case 109:
		value = 0x06; break;
	    case 110:
		value = 0x07; break;
	    case 111:
		value = 0x00; break;
	    case 112:
		value = 0x40; break;
	    case 113:
		value = 0x80; break;
	    case 114:
		value = 0xC0; break;
	    case 115:
		value = 0x00; break;
	    case 116:
		value = 0x20; break;
	    case 117:
		value = 0x00; break;
	    case 118:
		value = 0x00; break;
	    case 119:
		value = 0x00; break;
	    case 120:
		value = 0x00; break;
	    case 121:
		value = 0x00; break;
	    case 122:
		value = 0x00; break;
	    case 123:
		value = 0x00; break;
	    case 124:
		value = 0x10; break;
	    case 125:
		value = 0x00; break;
	    case 126:
		value = 0x00; break;
	    case 127:
		value = 0x00; break;
	    case 128:
		value = 0x00; break;
	    case 129:
		value = 0x00; break;
	    case 130:
		value = 0x40; break;
	    case 131:
		value = 0x80; break;
	    case 132:
		value = 0xC0; break;
	    case 133:
		value = 0x00; break;
	    case 134:
		value = 0x10; break;
	    case 135:
		value = 0x20; break;
	    case 136:
		value = 0x30; break;
	    case 137:
		value = 0x00; break;
	    case 138:
		value = 0x40; break;
	    case 139:
		value = 0x80; break;
	    case 140:
		value = 0xC0; break;
	    case 141:
		value = 0x00; break;
	    case 142:
		value = 0x10; break;
	    case 143:
		value = 0x00; break;
	    case 144:
		value = 0x80; break;
	    case 145:
		value = 0x00; break;
	    case 146:
		value = 0x40; break;
	    case 147:
		value = 0x00; break;
	    case 148:
		value = 0x20; break;
	    case 149:
		value = 0x00; break;
	    case 150:
		value = 0x80; break;
	    case 151:
		value = 0x00; break;
	    case 152:
		value = 0x20; break;
	    case 153:
		value = 0x00; break;
	    case 154:
		value = 0x10; break;
	    case 155:
		value = 0x00; break;
	    case 156:
		value = 0x00; break;
	    case 157:
		value = 0x00; break;
	    case 158:
		value = 0x80; break;
	    case 159:
		value = 0x00; break;
	    case 160:
		value = 0x40; break;
	    case 161:
		value = 0x00; break;
	    case 162:
		value = 0x20; break;
	    case 163:
		value = 0x00; break;
	    case 164:
		value = 0x00; break;
	    // Indices 165 to 180 fill the upper nibble. The value is (index − 165) × 16, so 165 gives
	    // 0x00, 168 gives 3 × 16 = 0x30, and 180 gives 15 × 16 = 0xF0.
	    case 165:
		value = 0x00; break;
	    case 166:
		value = 0x10; break;
	    case 167:
		value = 0x20; break;
	    case 168:
		value = 0x30; break;
	    case 169:
		value = 0x40; break;
	    case 170:
		value = 0x50; break;
	    case 171:
		value = 0x60; break;
	    case 172:
		value = 0x70; break;
	    case 173:
		value = 0x80; break;
	    case 174:
		value = 0x90; break;
	    case 175:
		value = 0xA0; break;
	    case 176:
		value = 0xB0; break;
	    case 177:
		value = 0xC0; break;
	    case 178:
		value = 0xD0; break;
	    case 179:
		value = 0xE0; break;
	    case 180:
		value = 0xF0; break;
	    case 181:
		value = 0x00; break;
	    case 182:
		value = 0x20; break;

            // An unlisted index returns 0xFF. Combined with the mask default 0xFF and the register
            // default 255, the handler would compute (current & 0x00) | 0xFF = 0xFF and ask to
            // store it in register 255.
            default:
                   value = 0xFF;
                   break;

	}

    return value;
    }

    /// <summary>
    /// Returns which bits of the register byte belong to a button's field. Every button of one
    /// field shares the same mask, so switching choices replaces exactly those bits. A mask of 0x00
    /// (indices 18–21, 28–34, 83–86, 117–122, 125–128, 155–156, 163–164) clears nothing, and with
    /// their value of 0x00 the byte stays as it was.
    /// </summary>
    public byte ConvertNbRadioButtonToMask(byte nbRadioButton)
    {
        byte mask = 0;

        switch (nbRadioButton)
        {
	    // Single-bit fields give both buttons of a pair the same one-bit mask. Here 0 and 1 share
	    // 0x20, and the value alone decides whether the bit ends up 0 or 1.
	    case 0:
		mask = 0x20; break;
	    case 1:
		mask = 0x20; break;
	    case 2:
		mask = 0x10; break;
	    case 3:
		mask = 0x10; break;
	    case 4:
		mask = 0x10; break;
	    case 5:
		mask = 0x10; break;
	    case 6:
		mask = 0x02; break;
	    case 7:
		mask = 0x02; break;
	    case 8:
		mask = 0x01; break;
	    case 9:
		mask = 0x01; break;
	    case 10:
		mask = 0x40; break;
	    case 11:
		mask = 0x40; break;
	    case 12:
		mask = 0x20; break;
	    case 13:
		mask = 0x20; break;
	    case 14:
		mask = 0x04; break;
	    case 15:
		mask = 0x04; break;
	    case 16:
		mask = 0x02; break;
	    case 17:
		mask = 0x02; break;
	    case 18:
		mask = 0x00; break;
	    case 19:
		mask = 0x00; break;
	    case 20:
		mask = 0x00; break;
	    case 21:
		mask = 0x00; break;
	    case 22:
		mask = 0x40; break;
	    case 23:
		mask = 0x40; break;
	    case 24:
		mask = 0x10; break;
	    case 25:
		mask = 0x10; break;
	    case 26:
		mask = 0x08; break;
	    case 27:
		mask = 0x08; break;
	    case 28:
		mask = 0x00; break;
	    case 29:
		mask = 0x00; break;
	    case 30:
		mask = 0x00; break;
	    case 31:
		mask = 0x00; break;
	    case 32:
		mask = 0x00; break;
	    case 33:
		mask = 0x00; break;
	    case 34:
		mask = 0x00; break;
	    // Indices 35 to 46 split register 0x04 into two-bit fields: 0xC0 for bits 7–6 (35–38),
	    // 0x30 for bits 5–4 (39–42) and 0x0C for bits 3–2 (43–46). Indices 47 to 50 then use the
	    // single bits 0x02 and 0x01.
	    case 35:
		mask = 0xC0; break;
	    case 36:
		mask = 0xC0; break;
	    case 37:
		mask = 0xC0; break;
	    case 38:
		mask = 0xC0; break;
	    case 39:
		mask = 0x30; break;
	    case 40:
		mask = 0x30; break;
	    case 41:
		mask = 0x30; break;
	    case 42:
		mask = 0x30; break;
	    case 43:
		mask = 0x0C; break;
	    case 44:
		mask = 0x0C; break;
	    case 45:
		mask = 0x0C; break;
	    case 46:
		mask = 0x0C; break;
	    case 47:
		mask = 0x02; break;
	    case 48:
		mask = 0x02; break;
	    case 49:
		mask = 0x01; break;
	    case 50:
		mask = 0x01; break;
	    // Indices 51 to 66 repeat the 35 to 50 mask layout for register 0x05: 0xC0, 0x30 and 0x0C
	    // for the four-choice fields, then 0x02 and 0x01.
	    case 51:
		mask = 0xC0; break;
	    case 52:
		mask = 0xC0; break;
	    case 53:
		mask = 0xC0; break;
	    case 54:
		mask = 0xC0; break;
	    case 55:
		mask = 0x30; break;
	    case 56:
		mask = 0x30; break;
	    case 57:
		mask = 0x30; break;
	    case 58:
		mask = 0x30; break;
	    case 59:
		mask = 0x0C; break;
	    case 60:
		mask = 0x0C; break;
	    case 61:
		mask = 0x0C; break;
	    case 62:
		mask = 0x0C; break;
	    case 63:
		mask = 0x02; break;
	    case 64:
		mask = 0x02; break;
	    case 65:
		mask = 0x01; break;
	    case 66:
		mask = 0x01; break;
	    case 67:
		mask = 0x80; break;
	    case 68:
		mask = 0x80; break;
	    case 69:
		mask = 0x20; break;
	    case 70:
		mask = 0x20; break;
	    case 71:
		mask = 0x10; break;
	    case 72:
		mask = 0x10; break;
	    case 73:
		mask = 0x08; break;
	    case 74:
		mask = 0x08; break;
	    case 75:
		mask = 0x04; break;
	    case 76:
		mask = 0x04; break;
	    case 77:
		mask = 0x02; break;
	    case 78:
		mask = 0x02; break;
	    case 79:
		mask = 0x20; break;
	    case 80:
		mask = 0x20; break;
	    case 81:
		mask = 0x10; break;
	    case 82:
		mask = 0x10; break;
	    case 83:
		mask = 0x00; break;
	    case 84:
		mask = 0x00; break;
	    case 85:
		mask = 0x00; break;
	    case 86:
		mask = 0x00; break;
	    case 87:
		mask = 0x80; break;
	    case 88:
		mask = 0x80; break;
	    case 89:
		mask = 0x40; break;
	    case 90:
		mask = 0x40; break;
	    case 91:
		mask = 0x20; break;
	    case 92:
		mask = 0x20; break;
	    case 93:
		mask = 0x10; break;
	    case 94:
		mask = 0x10; break;
	    case 95:
		mask = 0x80; break;
	    case 96:
		mask = 0x80; break;
	    case 97:
		mask = 0x40; break;
	    case 98:
		mask = 0x40; break;
	    case 99:
		mask = 0x20; break;
	    case 100:
		mask = 0x20; break;
	    case 101:
		mask = 0x10; break;
	    case 102:
		mask = 0x10; break;
	    // One mask, 0x07, is shared by all eight choices from 103 to 110, so any of them rewrites
	    // bits 2–0 together and leaves the upper bits of register 0x09 alone.
	    case 103:
		mask = 0x07; break;
	    case 104:
		mask = 0x07; break;
	    case 105:
		mask = 0x07; break;
	    case 106:
		mask = 0x07; break;
	    case 107:
		mask = 0x07; break;
	    case 108:
		mask = 0x07; break;
	    case 109:
		mask = 0x07; break;
	    case 110:
		mask = 0x07; break;
	    case 111:
		mask = 0xC0; break;
	    case 112:
		mask = 0xC0; break;
	    case 113:
		mask = 0xC0; break;
	    case 114:
		mask = 0xC0; break;
	    case 115:
		mask = 0x20; break;
	    case 116:
		mask = 0x20; break;
	    case 117:
		mask = 0x00; break;
	    case 118:
		mask = 0x00; break;
	    case 119:
		mask = 0x00; break;
	    case 120:
		mask = 0x00; break;
	    case 121:
		mask = 0x00; break;
	    case 122:
		mask = 0x00; break;
	    case 123:
		mask = 0x10; break;
	    case 124:
		mask = 0x10; break;
	    case 125:
		mask = 0x00; break;
	    case 126:
		mask = 0x00; break;
	    case 127:
		mask = 0x00; break;
	    case 128:
		mask = 0x00; break;
	    case 129:
		mask = 0xC0; break;
	    case 130:
		mask = 0xC0; break;
	    case 131:
		mask = 0xC0; break;
	    case 132:
		mask = 0xC0; break;
	    case 133:
		mask = 0x30; break;
	    case 134:
		mask = 0x30; break;
	    case 135:
		mask = 0x30; break;
	    case 136:
		mask = 0x30; break;
	    // In register 0x0D, indices 137 to 140 use bits 7–6 (0xC0) and indices 141 and 142 use bit
	    // 4 (0x10).
	    case 137:
		mask = 0xC0; break;
	    case 138:
		mask = 0xC0; break;
	    case 139:
		mask = 0xC0; break;
	    case 140:
		mask = 0xC0; break;
	    case 141:
		mask = 0x10; break;
	    case 142:
		mask = 0x10; break;
	    case 143:
		mask = 0x80; break;
	    case 144:
		mask = 0x80; break;
	    case 145:
		mask = 0x40; break;
	    case 146:
		mask = 0x40; break;
	    case 147:
		mask = 0x20; break;
	    case 148:
		mask = 0x20; break;
	    case 149:
		mask = 0x80; break;
	    case 150:
		mask = 0x80; break;
	    case 151:
		mask = 0x20; break;
	    case 152:
		mask = 0x20; break;
	    case 153:
		mask = 0x10; break;
	    case 154:
		mask = 0x10; break;
	    case 155:
		mask = 0x00; break;
	    case 156:
		mask = 0x00; break;
	    case 157:
		mask = 0x80; break;
	    case 158:
		mask = 0x80; break;
	    case 159:
		mask = 0x40; break;
	    case 160:
		mask = 0x40; break;
	    case 161:
		mask = 0x20; break;
	    case 162:
		mask = 0x20; break;
	    case 163:
		mask = 0x00; break;
	    case 164:
		mask = 0x00; break;
	    // All sixteen choices from 165 to 180 share mask 0xF0, so a write replaces the whole upper
	    // nibble of register 0x11 and keeps the lower nibble.
	    case 165:
		mask = 0xF0; break;
	    case 166:
		mask = 0xF0; break;
	    case 167:
		mask = 0xF0; break;
	    case 168:
		mask = 0xF0; break;
	    case 169:
		mask = 0xF0; break;
	    case 170:
		mask = 0xF0; break;
	    case 171:
		mask = 0xF0; break;
	    case 172:
		mask = 0xF0; break;
	    case 173:
		mask = 0xF0; break;
	    case 174:
		mask = 0xF0; break;
	    case 175:
		mask = 0xF0; break;
	    case 176:
		mask = 0xF0; break;
	    case 177:
		mask = 0xF0; break;
	    case 178:
		mask = 0xF0; break;
	    case 179:
		mask = 0xF0; break;
	    case 180:
		mask = 0xF0; break;
	    case 181:
		mask = 0x20; break;
	    case 182:
		mask = 0x20; break;

            // Unlisted indices get 0xFF. With that mask the handler clears every bit of the
            // register byte before ORing the value.
            default:
                   mask = 0xFF;
                    break;
	}
    return mask;
}

    /// <summary>
    /// Returns the register number a button writes. Indices come in contiguous runs per register:
    /// 0–9 → 0x01, 10–21 → 0x02, 22–34 → 0x03, 35–50 → 0x04, 51–66 → 0x05, 67–78 → 0x06, 79–86 →
    /// 0x07, 87–94 → 0x08, 95–110 → 0x09, 111–122 → 0x0A, 123–128 → 0x0B, 129–136 → 0x0C, 137–142 →
    /// 0x0D, 143–148 → 0x0E, 149–156 → 0x0F, 157–164 → 0x10, 165–180 → 0x11, 181–182 → 0x15.
    /// </summary>
    public byte ConvertNbRadioButtonToRegister(byte nbRadioButton)
    {
        byte registerValue = 0;
        // The result is passed as-is to GetIndexRegister, SetIndexRegister and ConvertToCmd, so
        // these numbers must match the indexing used by PwSBCregistersWrite.
        switch (nbRadioButton)
        {
	    case 0:
		registerValue = 0x01; break;
	    case 1:
	    	registerValue = 0x01; break;
	    case 2:
		registerValue = 0x01; break;
	    case 3:
		registerValue = 0x01; break;
	    case 4:
		registerValue = 0x01; break;
	    case 5:
		registerValue = 0x01; break;
	    case 6:
		registerValue = 0x01; break;
	    case 7:
		registerValue = 0x01; break;
	    case 8:
		registerValue = 0x01; break;
	    case 9:
		registerValue = 0x01; break;

	    case 10:
		registerValue = 0x02; break;
	    case 11:
		registerValue = 0x02; break;
	    case 12:
		registerValue = 0x02; break;
	    case 13:
		registerValue = 0x02; break;
	    case 14:
		registerValue = 0x02; break;
	    case 15:
		registerValue = 0x02; break;
	    case 16:
		registerValue = 0x02; break;
	    case 17:
		registerValue = 0x02; break;
	    case 18:
		registerValue = 0x02; break;
	    case 19:
		registerValue = 0x02; break;
	    case 20:
		registerValue = 0x02; break;
	    case 21:
		registerValue = 0x02; break;

	    case 22:
		registerValue = 0x03; break;
	    case 23:
		registerValue = 0x03; break;
	    case 24:
		registerValue = 0x03; break;
	    case 25:
		registerValue = 0x03; break;
	    case 26:
		registerValue = 0x03; break;
	    case 27:
		registerValue = 0x03; break;
	    case 28:
		registerValue = 0x03; break;
	    case 29:
		registerValue = 0x03; break;
	    case 30:
		registerValue = 0x03; break;
	    case 31:
		registerValue = 0x03; break;
	    case 32:
		registerValue = 0x03; break;
	    case 33:
		registerValue = 0x03; break;
	    case 34:
		registerValue = 0x03; break;

	    case 35:
		registerValue = 0x04; break;
	    case 36:
		registerValue = 0x04; break;
	    case 37:
		registerValue = 0x04; break;
	    case 38:
		registerValue = 0x04; break;
	    case 39:
		registerValue = 0x04; break;
	    case 40:
		registerValue = 0x04; break;
	    case 41:
		registerValue = 0x04; break;
	    case 42:
		registerValue = 0x04; break;
	    case 43:
		registerValue = 0x04; break;
	    case 44:
		registerValue = 0x04; break;
	    case 45:
		registerValue = 0x04; break;
	    case 46:
		registerValue = 0x04; break;
	    case 47:
		registerValue = 0x04; break;
	    case 48:
		registerValue = 0x04; break;
	    case 49:
		registerValue = 0x04; break;
	    case 50:
		registerValue = 0x04; break;

	    case 51:
		registerValue = 0x05; break;
	    case 52:
		registerValue = 0x05; break;
	    case 53:
		registerValue = 0x05; break;
	    case 54:
		registerValue = 0x05; break;
	    case 55:
		registerValue = 0x05; break;
	    case 56:
		registerValue = 0x05; break;
	    case 57:
		registerValue = 0x05; break;
	    case 58:
		registerValue = 0x05; break;
	    case 59:
		registerValue = 0x05; break;
	    case 60:
		registerValue = 0x05; break;
	    case 61:
		registerValue = 0x05; break;
	    case 62:
		registerValue = 0x05; break;
	    case 63:
		registerValue = 0x05; break;
	    case 64:
		registerValue = 0x05; break;
	    case 65:
		registerValue = 0x05; break;
	    case 66:
		registerValue = 0x05; break;

	    case 67:
		registerValue = 0x06; break;
	    case 68:
		registerValue = 0x06; break;
	    case 69:
		registerValue = 0x06; break;
	    case 70:
		registerValue = 0x06; break;
	    case 71:
		registerValue = 0x06; break;
	    case 72:
		registerValue = 0x06; break;
	    case 73:
		registerValue = 0x06; break;
	    case 74:
		registerValue = 0x06; break;
	    case 75:
		registerValue = 0x06; break;
	    case 76:
		registerValue = 0x06; break;
	    case 77:
		registerValue = 0x06; break;
	    case 78:
		registerValue = 0x06; break;

	    case 79:
		registerValue = 0x07; break;
	    case 80:
		registerValue = 0x07; break;
	    case 81:
		registerValue = 0x07; break;
	    case 82:
		registerValue = 0x07; break;
	    case 83:
		registerValue = 0x07; break;
	    case 84:
		registerValue = 0x07; break;
	    case 85:
		registerValue = 0x07; break;
	    case 86:
		registerValue = 0x07; break;

	    case 87:
		registerValue = 0x08; break;
	    case 88:
		registerValue = 0x08; break;
	    case 89:
		registerValue = 0x08; break;
	    case 90:
		registerValue = 0x08; break;
	    case 91:
		registerValue = 0x08; break;
	    case 92:
		registerValue = 0x08; break;
	    case 93:
		registerValue = 0x08; break;
	    case 94:
		registerValue = 0x08; break;

	    case 95:
		registerValue = 0x09; break;
	    case 96:
		registerValue = 0x09; break;
	    case 97:
		registerValue = 0x09; break;
	    case 98:
		registerValue = 0x09; break;
	    case 99:
		registerValue = 0x09; break;
	    case 100:
		registerValue = 0x09; break;
	    case 101:
		registerValue = 0x09; break;
	    case 102:
		registerValue = 0x09; break;
	    case 103:
		registerValue = 0x09; break;
	    case 104:
		registerValue = 0x09; break;
	    case 105:
		registerValue = 0x09; break;
	    case 106:
		registerValue = 0x09; break;
	    case 107:
		registerValue = 0x09; break;
	    case 108:
		registerValue = 0x09; break;
	    case 109:
		registerValue = 0x09; break;
	    case 110:
		registerValue = 0x09; break;

	    case 111:
		registerValue = 0x0A; break;
	    case 112:
		registerValue = 0x0A; break;
	    case 113:
		registerValue = 0x0A; break;
	    case 114:
		registerValue = 0x0A; break;
	    case 115:
		registerValue = 0x0A; break;
	    case 116:
		registerValue = 0x0A; break;
	    case 117:
		registerValue = 0x0A; break;
	    case 118:
		registerValue = 0x0A; break;
	    case 119:
		registerValue = 0x0A; break;
	    case 120:
		registerValue = 0x0A; break;
	    case 121:
		registerValue = 0x0A; break;
	    case 122:
		registerValue = 0x0A; break;

	    case 123:
		registerValue = 0x0B; break;
	    case 124:
		registerValue = 0x0B; break;
	    case 125:
		registerValue = 0x0B; break;
	    case 126:
		registerValue = 0x0B; break;
	    case 127:
		registerValue = 0x0B; break;
	    case 128:
		registerValue = 0x0B; break;

	    case 129:
		registerValue = 0x0C; break;
	    case 130:
		registerValue = 0x0C; break;
	    case 131:
		registerValue = 0x0C; break;
	    case 132:
		registerValue = 0x0C; break;
	    case 133:
		registerValue = 0x0C; break;
	    case 134:
		registerValue = 0x0C; break;
	    case 135:
		registerValue = 0x0C; break;
	    case 136:
		registerValue = 0x0C; break;

	    case 137:
		registerValue = 0x0D; break;
	    case 138:
		registerValue = 0x0D; break;
	    case 139:
		registerValue = 0x0D; break;
	    case 140:
		registerValue = 0x0D; break;
	    case 141:
		registerValue = 0x0D; break;
	    case 142:
		registerValue = 0x0D; break;

	    case 143:
		registerValue = 0x0E; break;
	    case 144:
		registerValue = 0x0E; break;
	    case 145:
		registerValue = 0x0E; break;
	    case 146:
		registerValue = 0x0E; break;
	    case 147:
		registerValue = 0x0E; break;
	    case 148:
		registerValue = 0x0E; break;

	    case 149:
		registerValue = 0x0F; break;
	    case 150:
		registerValue = 0x0F; break;
	    case 151:
		registerValue = 0x0F; break;
	    case 152:
		registerValue = 0x0F; break;
	    case 153:
		registerValue = 0x0F; break;
	    case 154:
		registerValue = 0x0F; break;
	    case 155:
		registerValue = 0x0F; break;
	    case 156:
		registerValue = 0x0F; break;

	    case 157:
		registerValue = 0x10; break;
	    case 158:
		registerValue = 0x10; break;
	    case 159:
		registerValue = 0x10; break;
	    case 160:
		registerValue = 0x10; break;
	    case 161:
		registerValue = 0x10; break;
	    case 162:
		registerValue = 0x10; break;
	    case 163:
		registerValue = 0x10; break;
	    case 164:
		registerValue = 0x10; break;

	    case 165:
		registerValue = 0x11; break;
	    case 166:
		registerValue = 0x11; break;
	    case 167:
		registerValue = 0x11; break;
	    case 168:
		registerValue = 0x11; break;
	    case 169:
		registerValue = 0x11; break;
	    case 170:
		registerValue = 0x11; break;
	    case 171:
		registerValue = 0x11; break;
	    case 172:
		registerValue = 0x11; break;
	    case 173:
		registerValue = 0x11; break;
	    case 174:
		registerValue = 0x11; break;
	    case 175:
		registerValue = 0x11; break;
	    case 176:
		registerValue = 0x11; break;
	    case 177:
		registerValue = 0x11; break;
	    case 178:
		registerValue = 0x11; break;
	    case 179:
		registerValue = 0x11; break;
	    case 180:
		registerValue = 0x11; break;

	    // No button maps to registers 0x12 to 0x14. The last pair, 181 and 182, jumps straight to
	    // 0x15 with mask 0x20.
	    case 181:
		registerValue = 0x15; break;
	    case 182:
		registerValue = 0x15; break;
	    // Unlisted indices give register 255, which the handler would pass on to the register
	    // object unchanged.
	    default:
		registerValue = 255; break;
    }
    return registerValue;
    }



}
