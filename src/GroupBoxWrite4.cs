/*
 * Shows one 16-bit value in three linked text boxes (decimal, hexadecimal and binary) inside a
 * Windows Forms group box, and can send that value through a COM object. Pressing Enter in any box
 * parses that box's text, validates it, and rewrites the other two boxes with the same number. The
 * text of the three boxes is the only state the handlers share. The send path reads only the
 * hexadecimal box, through GetHexTextInDec, so a value typed into the decimal or binary box
 * reaches the send only after Enter has copied it into the hexadecimal box. The owner must assign
 * comInterface before the Send button is clicked, and the button appears only when the constructor
 * is asked for it.
 */
using System;
using System.Windows.Forms;

/**
 * \class   Write 4 Registers for the transmition.
 * \file    GroupBoxWrite4.cs
 */
class GroupBoxWrite4 : GroupBox
{
    /// <summary>
    /// Copy of the constructor argument. It decides whether the Send button is configured, wired
    /// and added, and is not read again after construction.
    /// </summary>
    public Boolean buttEnabled;
    public Label labelDEC, labelHEX, labelBIN;
    /// <summary>
    /// Public so the owning form can read or preset the value. Each box accepts up to the width of
    /// a 16-bit value in its own base.
    /// </summary>
    public TextBox textBoxDEC, textBoxHEX, textBoxBIN;
    /// <summary>
    /// Always created, but when buttEnabled is false it keeps its default properties and is never
    /// added to the group box, so it cannot raise Click.
    /// </summary>
    public Button buttonSend;

    public PwSBCregistersWrite PwSBCregsWrite;
    public PwSBCregistersRead PwSBCregsRead;

    /// <summary>
    /// Assigned from outside after construction. ButtonSend_Click uses it without a check, so it
    /// has to be set before the button can be clicked.
    /// </summary>
    public COM comInterface;
    /**
    * \brief    Constructs all the components needed by write4 groupbox.
    */
    public GroupBoxWrite4(Boolean textBoxesEnabled, Boolean buttEnabled)
    {
        this.buttEnabled = buttEnabled;
        //
        // labelDEC
        //
        labelDEC = new Label();
        labelDEC.AutoSize = true;
        // Labels sit in a column at x=30, 25 pixels apart (y = 30, 55, 80), one row per text box.
        labelDEC.Location = new System.Drawing.Point(30, 30);
        labelDEC.Size = new System.Drawing.Size(29, 13);
        labelDEC.Text = "DEC";
        //
        // labelHEX
        //
        labelHEX = new Label();
        labelHEX.AutoSize = true;
        labelHEX.Location = new System.Drawing.Point(30, 55);
        labelHEX.Size = new System.Drawing.Size(29, 13);
        labelHEX.Text = "HEX";
        //
        // labelBIN
        //
        labelBIN = new Label();
        labelBIN.AutoSize = true;
        labelBIN.Location = new System.Drawing.Point(30, 80);
        labelBIN.Size = new System.Drawing.Size(29, 13);
        labelBIN.Text = "BIN";
        //
        // textBoxDEC
        //
        textBoxDEC = new TextBox();
        // All three boxes share the enabled state given by textBoxesEnabled. When it is false,
        // they only display values written by code.
        textBoxDEC.Enabled = textBoxesEnabled;
        textBoxDEC.Location = new System.Drawing.Point(70, 26);
        // Five characters cover the largest 16-bit value, 65535. The Enter handler still checks
        // the numeric range, because 99999 also fits in five characters.
        textBoxDEC.MaxLength = 5;
        textBoxDEC.Size = new System.Drawing.Size(120, 20);
        // Every box starts at zero in its own base, so the three agree before any input.
        textBoxDEC.Text = "0";
        textBoxDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // A box's conversion runs only from its KeyPress handler when Enter is pressed, not on
        // every change of text.
        textBoxDEC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxDEC_KeyPress);
        //
        // textBoxHEX
        //
        textBoxHEX = new TextBox();
        textBoxHEX.Enabled = textBoxesEnabled;
        textBoxHEX.Location = new System.Drawing.Point(70, 51);
        // Four hex digits give at most FFFF = 65535, the same range as the decimal box.
        textBoxHEX.MaxLength = 4;
        textBoxHEX.Size = new System.Drawing.Size(120, 20);
        textBoxHEX.Text = "0000";
        textBoxHEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        textBoxHEX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxHEX_KeyPress);
        //
        // textBoxBIN
        //
        textBoxBIN = new TextBox();
        textBoxBIN.Enabled = textBoxesEnabled;
        textBoxBIN.Location = new System.Drawing.Point(70, 76);
        // Sixteen binary digits give at most 65535, so typed binary text cannot leave the 16-bit
        // range.
        textBoxBIN.MaxLength = 16;
        textBoxBIN.Size = new System.Drawing.Size(120, 20);
        textBoxBIN.Text = "0000000000000000";
        textBoxBIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        textBoxBIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxBIN_KeyPress);
        //
        // buttonSend
        //
        buttonSend = new Button();
        // When false, the button gets no position, text or Click handler, and the later
        // Controls.Add is skipped as well.
        if(buttEnabled)
        {
            // Placed below the third row at y=113 and 188 pixels wide, so it fits inside the
            // 200-pixel-wide group box sized at the end of the constructor.
            buttonSend.Location = new System.Drawing.Point(6, 113);
            buttonSend.Size = new System.Drawing.Size(188, 23);
            buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.ButtonSend_Click);
        }
        //
        // GroupBoxWrite4
        //
        this.Controls.Add(this.labelDEC);
        this.Controls.Add(this.labelHEX);
        this.Controls.Add(this.labelBIN);
        this.Controls.Add(this.textBoxDEC);
        this.Controls.Add(this.textBoxHEX);
        this.Controls.Add(this.textBoxBIN);
        // Same flag as the configuration step above, so the button is added only when it was
        // configured and wired.
        if(buttEnabled)
        {
            this.Controls.Add(this.buttonSend);
        }
        //
        this.Size = new System.Drawing.Size(200, 150);
    }

    /**
    * \brief    Convert hex values introduced into the hexadecimal text box
    into decimal values used for registers send.
    */
    public uint GetHexTextInDec()
    {
        // Returns 0 both for an empty box and for any non-hex character, so a caller cannot tell
        // either case from a real zero.
        uint result = 0;

        if (textBoxHEX.Text != "")
        {
            // Left-padding to four characters puts the least significant digit at index 3. Short
            // input such as "1A" becomes "001A", and the loop can treat every string as four
            // nibbles.
            string hexText = textBoxHEX.Text.PadLeft(4, '0');
            // i is the nibble position counted from the right. The weight 1u << (i * 4) is 1, 16,
            // 256 and 4096 for i = 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                // Reads from the right end. For "001A": i=0 'A' adds 10*1, i=1 '1' adds 1*16, and
                // i=2 and i=3 add nothing, giving 26.
                switch (hexText[3 - i])
                {
                    case '0':
                        // A zero digit adds nothing. The case exists so that '0' does not fall
                        // into the default error branch.
                        result = result + (1u << (i * 4)) * 0;
                        break;
                    case '1':
                        result = result + (1u << (i * 4)) * 1;
                        break;
                    case '2':
                        result = result + (1u << (i * 4)) * 2;
                        break;
                    case '3':
                        result = result + (1u << (i * 4)) * 3;
                        break;
                    case '4':
                        result = result + (1u << (i * 4)) * 4;
                        break;
                    case '5':
                        result = result + (1u << (i * 4)) * 5;
                        break;
                    case '6':
                        result = result + (1u << (i * 4)) * 6;
                        break;
                    case '7':
                        result = result + (1u << (i * 4)) * 7;
                        break;
                    case '8':
                        result = result + (1u << (i * 4)) * 8;
                        break;
                    case '9':
                        result = result + (1u << (i * 4)) * 9;
                        break;
                    // Lower-case and upper-case letters map to the same value, so the case of the
                    // box's text does not matter here.
                    case 'a':
                    case 'A':
                        result = result + (1u << (i * 4)) * 10;
                        break;
                    case 'b':
                    case 'B':
                        result = result + (1u << (i * 4)) * 11;
                        break;
                    case 'c':
                    case 'C':
                        result = result + (1u << (i * 4)) * 12;
                        break;
                    case 'd':
                    case 'D':
                        result = result + (1u << (i * 4)) * 13;
                        break;
                    case 'e':
                    case 'E':
                        result = result + (1u << (i * 4)) * 14;
                        break;
                    case 'f':
                    case 'F':
                        result = result + (1u << (i * 4)) * 15;
                        break;
                    // Any character outside 0-9, a-f and A-F discards the partial sum, warns the
                    // user and returns 0 at once, without reading the remaining digits.
                    default:
                        result = 0;
                        MessageBox.Show("Please use hexadecimal numbers only!");
                        return result;
                }
            }
        }
        // The largest reachable result is 0xFFFF = 65535, from "FFFF".
        return result;
    }

    /**
    * \brief    Handling textBoxDEC input ("ENTER" key pressed)
    */
    public void TextBoxDEC_KeyPress(object sender, KeyPressEventArgs e)
    {
        int len;
        int inInt = 0;
        Boolean right;

        // Starts false, so any length not matched below and any failed digit test end in the error
        // branch.
        right = false;
        // Character 13 is carriage return, produced by the Enter key. Every other key press passes
        // through untouched and is typed normally.
        if (e.KeyChar == Convert.ToChar(13))
        {
            // Marking the key handled stops the text box from processing Enter itself, so the
            // conversion is the only effect of pressing it.
            e.Handled = true;

            // Together with the decrement, len becomes the index of the last character: 0 for one
            // digit up to 4 for five digits, and -1 for an empty box.
            len = textBoxDEC.Text.Length;
            len--;
            switch (len)
            {
                // Each case tests every character for its length with char.IsNumber. One
                // non-numeric character leaves right false.
                case 0:
                    if (char.IsNumber(textBoxDEC.Text[0])) right = true;
                    break;

                case 1:
                    if ((char.IsNumber(textBoxDEC.Text[0]) && char.IsNumber(textBoxDEC.Text[1]))) right = true;
                    break;

                case 2:
                    if ((char.IsNumber(textBoxDEC.Text[0]) && char.IsNumber(textBoxDEC.Text[1]) && char.IsNumber(textBoxDEC.Text[2]))) right = true;
                    break;

                case 3:
                    if ((char.IsNumber(textBoxDEC.Text[0]) && char.IsNumber(textBoxDEC.Text[1]) && char.IsNumber(textBoxDEC.Text[2]) && char.IsNumber(textBoxDEC.Text[3]))) right = true;
                    break;

                // Five digits can exceed the 16-bit range, so after the digit test the text is
                // parsed and accepted only up to 65535. For example, "65535" passes and "65536" is
                // refused.
                case 4:
                    if ((char.IsNumber(textBoxDEC.Text[0]) && char.IsNumber(textBoxDEC.Text[1]) && char.IsNumber(textBoxDEC.Text[2]) && char.IsNumber(textBoxDEC.Text[3]) && char.IsNumber(textBoxDEC.Text[4])))
                    {
                        if (Convert.ToInt32(textBoxDEC.Text) <= 65535) right = true;
                        else right = false;
                    }
                    break;

                // Catches the empty box (len -1) and anything longer than five characters. Both
                // are treated as invalid.
                default:
                    right = false;
                    break;
            }
            // An empty box has already failed through the default case. The emptiness test here is
            // an additional guard before parsing.
            if (textBoxDEC.Text != "" && right == true)
            {
                // Parsing happens only after validation, so Convert.ToInt32 sees plain digits in
                // the range 0 to 65535.
                inInt = Convert.ToInt32(textBoxDEC.Text);
                textBoxHEX.Text = inInt.ToString("x4");
                // The hex box ends up with the unpadded base-16 form from Convert.ToString, which
                // the next line upper-cases. For example, 300 becomes "12c" and then "12C".
                textBoxHEX.Text = Convert.ToString(inInt, 16);
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                // The binary text is also unpadded. For example, 300 gives "100101100", nine
                // characters rather than sixteen.
                textBoxBIN.Text = Convert.ToString(inInt, 2);
            }
            else
            {
                // On bad input, the decimal box keeps whatever was typed, while the other two
                // boxes are reset to zero.
                MessageBox.Show("Please insert a valid decimal number!");
                // inInt is still 0 on this path, so the format "0000" yields "0000".
                textBoxHEX.Text = inInt.ToString("0000");
                textBoxBIN.Text = "0000000000000000";
            }
        }
    }

    /**
    * \brief    Handling textBoxHEX input ("ENTER" key pressed)
    */
    public void TextBoxHEX_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Stays 0 unless one of the length branches below completes. The decimal and binary boxes
        // are filled from this value after the label.
        int outInt = 0;

        // The conversion runs only on Enter (character 13), as in the decimal handler.
        if (e.KeyChar == Convert.ToChar(13))
        {
            // Suppresses the text box's own handling of Enter.
            e.Handled = true;

            //*
            //* conversion 4 HEX digits
            //*
            if (textBoxHEX.Text != "")
            {
                // The four length branches are separate if statements, and only the one matching
                // the current length does any work. Each gives the rightmost character weight 1
                // and every character to its left sixteen times the weight of its right neighbour.
                // Any other length, such as longer text set by code, leaves outInt at 0.
                if (textBoxHEX.Text.Length == 4)
                {
                    // Starts from the least significant digit. That digit replaces outInt instead
                    // of adding to it.
                    switch (textBoxHEX.Text[3])
                    {
                        case '0':
                            outInt = 0;
                            break;
                        case '1':
                            outInt = 1;
                            break;
                        case '2':
                            outInt = 2;
                            break;
                        case '3':
                            outInt = 3;
                            break;
                        case '4':
                            outInt = 4;
                            break;
                        case '5':
                            outInt = 5;
                            break;
                        case '6':
                            outInt = 6;
                            break;
                        case '7':
                            outInt = 7;
                            break;
                        case '8':
                            outInt = 8;
                            break;
                        case '9':
                            outInt = 9;
                            break;
                        case 'a':
                        case 'A':
                            outInt = 10;
                            break;
                        case 'b':
                        case 'B':
                            outInt = 11;
                            break;
                        case 'c':
                        case 'C':
                            outInt = 12;
                            break;
                        case 'd':
                        case 'D':
                            outInt = 13;
                            break;
                        case 'e':
                        case 'E':
                            outInt = 14;
                            break;
                        case 'f':
                        case 'F':
                            outInt = 15;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            // An invalid digit in any position except the leftmost jumps straight
                            // to the shared label. This skips the remaining digits and the other
                            // length checks, with outInt already reset to 0.
                            goto hexConverted;
                    }

                    // The second digit from the right carries weight 16; for example, 'A' adds
                    // 160.
                    switch (textBoxHEX.Text[2])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 16;
                            break;
                        case '2':
                            outInt = outInt + 32;
                            break;
                        case '3':
                            outInt = outInt + 48;
                            break;
                        case '4':
                            outInt = outInt + 64;
                            break;
                        case '5':
                            outInt = outInt + 80;
                            break;
                        case '6':
                            outInt = outInt + 96;
                            break;
                        case '7':
                            outInt = outInt + 112;
                            break;
                        case '8':
                            outInt = outInt + 128;
                            break;
                        case '9':
                            outInt = outInt + 144;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 160;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 176;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 192;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 208;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 224;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 240;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    // Weight 256 for this position; for example, '3' adds 768.
                    switch (textBoxHEX.Text[1])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 256;
                            break;
                        case '2':
                            outInt = outInt + 512;
                            break;
                        case '3':
                            outInt = outInt + 768;
                            break;
                        case '4':
                            outInt = outInt + 1024;
                            break;
                        case '5':
                            outInt = outInt + 1280;
                            break;
                        case '6':
                            outInt = outInt + 1536;
                            break;
                        case '7':
                            outInt = outInt + 1792;
                            break;
                        case '8':
                            outInt = outInt + 2048;
                            break;
                        case '9':
                            outInt = outInt + 2304;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 2560;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 2816;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 3072;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 3328;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 3584;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 3840;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    // Leftmost of four digits, weight 4096. For "1a3F": F gives 15, 3 adds 48
                    // (63), a adds 2560 (2623), and 1 adds 4096, ending at 6719.
                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 4096;
                            break;
                        case '2':
                            outInt = outInt + 8192;
                            break;
                        case '3':
                            outInt = outInt + 12288;
                            break;
                        case '4':
                            outInt = outInt + 16384;
                            break;
                        case '5':
                            outInt = outInt + 20480;
                            break;
                        case '6':
                            outInt = outInt + 24576;
                            break;
                        case '7':
                            outInt = outInt + 28672;
                            break;
                        case '8':
                            outInt = outInt + 32768;
                            break;
                        case '9':
                            outInt = outInt + 36864;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 40960;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 45056;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 49152;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 53248;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 57344;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 61440;
                            break;
                        // The leftmost digit's error uses break rather than goto. The outcome is
                        // the same: outInt is reset here, the later length checks do not match,
                        // and control reaches the label with 0.
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }
                //*
                //* conversion 3 HEX digits
                //*
                if (textBoxHEX.Text.Length == 3)
                {
                    // For three digits the weights shift down one place: rightmost 1, middle 16,
                    // leftmost 256. For example, "FFF" gives 15 + 240 + 3840 = 4095.
                    switch (textBoxHEX.Text[2])
                    {
                        case '0':
                            outInt = 0;
                            break;
                        case '1':
                            outInt = 1;
                            break;
                        case '2':
                            outInt = 2;
                            break;
                        case '3':
                            outInt = 3;
                            break;
                        case '4':
                            outInt = 4;
                            break;
                        case '5':
                            outInt = 5;
                            break;
                        case '6':
                            outInt = 6;
                            break;
                        case '7':
                            outInt = 7;
                            break;
                        case '8':
                            outInt = 8;
                            break;
                        case '9':
                            outInt = 9;
                            break;
                        case 'a':
                        case 'A':
                            outInt = 10;
                            break;
                        case 'b':
                        case 'B':
                            outInt = 11;
                            break;
                        case 'c':
                        case 'C':
                            outInt = 12;
                            break;
                        case 'd':
                        case 'D':
                            outInt = 13;
                            break;
                        case 'e':
                        case 'E':
                            outInt = 14;
                            break;
                        case 'f':
                        case 'F':
                            outInt = 15;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    // Middle of three digits, weight 16, using the same table as the second digit
                    // of the four-digit case.
                    switch (textBoxHEX.Text[1])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 16;
                            break;
                        case '2':
                            outInt = outInt + 32;
                            break;
                        case '3':
                            outInt = outInt + 48;
                            break;
                        case '4':
                            outInt = outInt + 64;
                            break;
                        case '5':
                            outInt = outInt + 80;
                            break;
                        case '6':
                            outInt = outInt + 96;
                            break;
                        case '7':
                            outInt = outInt + 112;
                            break;
                        case '8':
                            outInt = outInt + 128;
                            break;
                        case '9':
                            outInt = outInt + 144;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 160;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 176;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 192;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 208;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 224;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 240;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    // Leftmost of three digits, using the weight-256 table that the four-digit
                    // case uses one position further left.
                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 256;
                            break;
                        case '2':
                            outInt = outInt + 512;
                            break;
                        case '3':
                            outInt = outInt + 768;
                            break;
                        case '4':
                            outInt = outInt + 1024;
                            break;
                        case '5':
                            outInt = outInt + 1280;
                            break;
                        case '6':
                            outInt = outInt + 1536;
                            break;
                        case '7':
                            outInt = outInt + 1792;
                            break;
                        case '8':
                            outInt = outInt + 2048;
                            break;
                        case '9':
                            outInt = outInt + 2304;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 2560;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 2816;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 3072;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 3328;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 3584;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 3840;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }
                //*
                //* conversion 2 HEX digits
                //*
                if (textBoxHEX.Text.Length == 2)
                {
                    // Two digits: rightmost weight 1, left weight 16. For example, "7F" gives 15 +
                    // 112 = 127.
                    switch (textBoxHEX.Text[1])
                    {
                        case '0':
                            outInt = 0;
                            break;
                        case '1':
                            outInt = 1;
                            break;
                        case '2':
                            outInt = 2;
                            break;
                        case '3':
                            outInt = 3;
                            break;
                        case '4':
                            outInt = 4;
                            break;
                        case '5':
                            outInt = 5;
                            break;
                        case '6':
                            outInt = 6;
                            break;
                        case '7':
                            outInt = 7;
                            break;
                        case '8':
                            outInt = 8;
                            break;
                        case '9':
                            outInt = 9;
                            break;
                        case 'a':
                        case 'A':
                            outInt = 10;
                            break;
                        case 'b':
                        case 'B':
                            outInt = 11;
                            break;
                        case 'c':
                        case 'C':
                            outInt = 12;
                            break;
                        case 'd':
                        case 'D':
                            outInt = 13;
                            break;
                        case 'e':
                        case 'E':
                            outInt = 14;
                            break;
                        case 'f':
                        case 'F':
                            outInt = 15;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            goto hexConverted;
                    }

                    // Left of two digits, weight 16. Its error branch breaks and falls through to
                    // the label with outInt reset to 0.
                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            outInt = outInt + 0;
                            break;
                        case '1':
                            outInt = outInt + 16;
                            break;
                        case '2':
                            outInt = outInt + 32;
                            break;
                        case '3':
                            outInt = outInt + 48;
                            break;
                        case '4':
                            outInt = outInt + 64;
                            break;
                        case '5':
                            outInt = outInt + 80;
                            break;
                        case '6':
                            outInt = outInt + 96;
                            break;
                        case '7':
                            outInt = outInt + 112;
                            break;
                        case '8':
                            outInt = outInt + 128;
                            break;
                        case '9':
                            outInt = outInt + 144;
                            break;
                        case 'a':
                        case 'A':
                            outInt = outInt + 160;
                            break;
                        case 'b':
                        case 'B':
                            outInt = outInt + 176;
                            break;
                        case 'c':
                        case 'C':
                            outInt = outInt + 192;
                            break;
                        case 'd':
                        case 'D':
                            outInt = outInt + 208;
                            break;
                        case 'e':
                        case 'E':
                            outInt = outInt + 224;
                            break;
                        case 'f':
                        case 'F':
                            outInt = outInt + 240;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }
                //*
                //* conversion 1 HEX digit
                //*
                if (textBoxHEX.Text.Length == 1)
                {
                    // A single digit is its own value, 0 to 15.
                    switch (textBoxHEX.Text[0])
                    {
                        case '0':
                            outInt = 0;
                            break;
                        case '1':
                            outInt = 1;
                            break;
                        case '2':
                            outInt = 2;
                            break;
                        case '3':
                            outInt = 3;
                            break;
                        case '4':
                            outInt = 4;
                            break;
                        case '5':
                            outInt = 5;
                            break;
                        case '6':
                            outInt = 6;
                            break;
                        case '7':
                            outInt = 7;
                            break;
                        case '8':
                            outInt = 8;
                            break;
                        case '9':
                            outInt = 9;
                            break;
                        case 'a':
                        case 'A':
                            outInt = 10;
                            break;
                        case 'b':
                        case 'B':
                            outInt = 11;
                            break;
                        case 'c':
                        case 'C':
                            outInt = 12;
                            break;
                        case 'd':
                        case 'D':
                            outInt = 13;
                            break;
                        case 'e':
                        case 'E':
                            outInt = 14;
                            break;
                        case 'f':
                        case 'F':
                            outInt = 15;
                            break;
                        default:
                            outInt = 0;
                            MessageBox.Show("Please use hexadecimal numbers only!");
                            break;
                    }
                }
                // Every path that passed the empty check ends here, both successful conversions
                // and the error exits.
                hexConverted:
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                // The decimal and binary boxes are always rewritten. After an invalid hex digit
                // both show zero, while the hex box keeps the bad text, only upper-cased.
                textBoxDEC.Text = outInt.ToString();
                // The binary output is unpadded; for example, 6719 gives "1101000111111".
                textBoxBIN.Text = Convert.ToString(outInt, 2);
            }
            else
            {
                // An empty hex box is reported. The decimal box then shows "0" and the binary box
                // sixteen zeros.
                MessageBox.Show("Please insert a valid hexadecimal number!");
                textBoxDEC.Text = outInt.ToString("0");
                textBoxBIN.Text = "0000000000000000";
            }
        }
    }

    /**
    * \brief    Handling textBoxBIN input ("ENTER" key pressed)
    */
    public void TextBoxBIN_KeyPress(object sender, KeyPressEventArgs e)
    {
        int i;
        // Accumulates the value, and is reset to 0 if an invalid character appears.
        int outInt = 0;
        int inInt;

        // The conversion runs only on Enter (character 13), and the key is marked handled, as in
        // the other two boxes.
        if (e.KeyChar == Convert.ToChar(13))
        {
            e.Handled = true;

            if (textBoxBIN.Text != "")
            {
                // Reads left to right and gives the character at index i the weight
                // 2^(length-1-i), so the leftmost character is the most significant bit.
                for (i = 0; i < textBoxBIN.Text.Length; i++)
                {
                    if (textBoxBIN.Text[i] == '1')
                    {
                        // For "1011": index 0 adds 8, index 2 adds 2 and index 3 adds 1, for a
                        // total of 11, shown as "B" and "11". With at most sixteen typed
                        // characters, the shift stays below 16 and the value within 65535.
                        outInt = outInt + (1 << (textBoxBIN.Text.Length - 1 - i));
                    }
                    else if (textBoxBIN.Text[i] != '0')
                    {
                        // Any character other than '0' or '1' resets the value, warns and stops
                        // the scan. The hex and decimal boxes below are still updated, both to
                        // "0".
                        outInt = 0;
                        MessageBox.Show("Please insert a valid binary number!");
                        break;
                    }
                }

                // The hex output is unpadded and upper-cased; for example, 11 gives "B".
                textBoxHEX.Text = Convert.ToString(outInt, 16);
                textBoxHEX.Text = textBoxHEX.Text.ToUpper();
                // The binary box itself is never rewritten, so leading zeros or an invalid entry
                // stay as typed.
                textBoxDEC.Text = Convert.ToString(outInt);
            }
            else
            {
                // An empty binary box is not reported as an error. The other boxes are reset to
                // zero, the hex one through the "0000" format.
                inInt = outInt;
                textBoxHEX.Text = inInt.ToString("0000");
                textBoxDEC.Text = "0";
            }
        }
    }
    
    /**
    * \brief    Send button pressed to transmit registers via COM UART.
    */
    public void ButtonSend_Click(object sender, EventArgs e)
    {
        // A send happens only when comInterface.interfaceType equals 1. Any other value just shows
        // a message and writes nothing to the interface.
        if (comInterface.interfaceType == 1)
        {
            // The value comes from the hex box alone. If that box holds a non-hex character,
            // GetHexTextInDec warns and returns 0, and SendCmd then receives 0.
            comInterface.SendCmd(GetHexTextInDec());
            // A fixed message box follows the SendCmd call. It appears once SendCmd returns and
            // does not report the outcome of the send.
            MessageBox.Show("Ahooooooooooooooooooooooooj");
        }
        else 
        {
            MessageBox.Show("Function dedicated for use the KIT3390xxEEVB only!");
        }
    }
}
