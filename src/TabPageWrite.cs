/*
 * Builds one tab page of group boxes plus a panel, with every layout choice read from fixed tables
 * keyed by the tab number. The constructor sizes its array from GetNbOfGroupBoxes and walks the
 * tab's eight slots. For each slot, GetTypesOfGroupBoxes decides whether a GroupBoxWrite exists
 * and of which type, and GetVisibilityOfGroupBoxes decides whether that box is placed on the page
 * or only kept in the array. Shown boxes are stacked top to bottom with a height chosen by type. A
 * PanelWrite for the same tab is added last, and the title comes from ConvertNbToRegName. Two
 * counters passed in are advanced by every created box, shown or hidden, and RefreshTabPage later
 * forwards to the panel.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A TabPage whose whole content is fixed by the tab number given to the constructor. The type and
/// visibility lookups share one key, nbTabPage * 8 + slot, so each tab owns eight consecutive table
/// entries: tab 0 has keys 0 to 7 and tab 20 has keys 160 to 167.
/// </summary>
class TabPageWrite : TabPage
{
    /// <summary>
    /// Indexed by slot number x (0 to 7), not by creation order, so the array must be longer than
    /// the highest slot holding a nonzero type. It also holds hidden boxes; only the shown ones are
    /// children of the page as well.
    /// </summary>
    public GroupBoxWrite[] groupBoxesWrite;
    /// <summary>
    /// Created after every group box and added to Controls last; RefreshTabPage relies on it having
    /// been set.
    /// </summary>
    public PanelWrite panelWrite;

    /// <summary>
    /// Starts at the value passed in and rises by one for each group box created on this page, so
    /// after construction it equals that start plus nbGroupBoxes. As a byte it wraps after 255.
    /// </summary>
    public byte nbGroupBoxesAll;
    /// <summary>
    /// Starts at the value passed in and grows by each created box's type value. Tab 0 has five
    /// boxes of type 2, so a start of 0 ends at 10. Byte arithmetic wraps after 255.
    /// </summary>
    public byte nbRadioButtonsAll;
    /// <summary>
    /// Number of group boxes actually created on this page, whether shown or hidden. For tab 0 this
    /// is 5, although only two of them are placed on the page.
    /// </summary>
    public byte nbGroupBoxes;
    /// <summary>
    /// The tab number that keys every lookup table here; only 0 to 20 have real entries.
    /// </summary>
    public byte nbTabPage;

    /// <summary>
    /// Passed to the constructor of each GroupBoxWrite that this page creates.
    /// </summary>
    public PwSBCregistersWrite PwSBCregsWrite;
    public COM comInterface;

    /// <summary>
    /// Builds the page in a fixed order: read the box count, allocate the array, set the
    /// background, create and lay out boxes slot by slot, then add the panel and set the page
    /// properties. For tab numbers 21 to 31 the count is 255 and every type lookup returns 255, so
    /// no box is created and the title becomes "end".
    /// </summary>
    public TabPageWrite (byte nbTabPage, byte nbGroupBoxesAll, byte nbRadioButtonsAll)
    {
        // Height of the box being laid out. The first switch sets it and the second reuses it; for
        // a type the switch does not list, it keeps the previous box's height.
        int positionY;
        // Top edge for the next shown box. It starts 6 pixels below the page top and advances only
        // when a box is placed.
        int y;
        byte nbGB;
        byte type;
        // Slot index 0 to 7 inside the tab; it is passed as a byte because both table lookups take
        // a byte.
        byte x;

        Image img = null;
        // The finally block is empty, so any exception, such as Image.FromFile failing on the
        // image path, leaves the constructor and no page is produced.
        try
        {
            nbGB = 0;
            y = 6;
            positionY = 0;

            // The fields take the starting counter values here and are advanced inside the loop.
            // The counter parameters themselves are not read again after this point.
            this.nbGroupBoxesAll = nbGroupBoxesAll;
            this.nbRadioButtonsAll = nbRadioButtonsAll;
            this.nbTabPage = nbTabPage;

            nbGroupBoxes = 0;

            // The count must cover every slot index the loop writes, because groupBoxesWrite[x]
            // uses the slot directly. In the tables, tabs 0 to 20 each keep their nonzero types in
            // their first nb slots: tab 9 has types 4, 2, 4, 2 in slots 0 to 3 and nb = 4.
            nbGB = GetNbOfGroupBoxes(nbTabPage);
            groupBoxesWrite = new GroupBoxWrite[nbGB]; //All groupboxes in the tabpage

            // The path is relative to the process's current directory. A missing or unreadable
            // file makes Image.FromFile throw, which stops construction before any box exists.
            img = Image.FromFile("IMG/watermarkEVDERIA2.png");
            this.BackgroundImage = img;
            // Stretch scales the image over the whole page, whose size is set further down.
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Always eight slots, matching the eight table entries each tab owns; empty slots are
            // skipped, not compacted.
            for(x = 0; x < 8; x++)
            {
                // 0 marks an empty slot and 255 a key outside the table.
                type = GetTypesOfGroupBoxes(nbTabPage, x);

                // Both 0 and 255 mean no box. Any other value creates a box, whether or not it
                // will be shown.
                if((type != 0) && (type != 255))
                {
                    nbGroupBoxes++;
                    // The box receives the counters before this box is counted. The first box of a
                    // page therefore gets the same start values that were passed to the page
                    // constructor.
                    groupBoxesWrite[x] = new GroupBoxWrite(this.nbGroupBoxesAll, this.nbRadioButtonsAll, type, PwSBCregsWrite);
                    // Only a visibility of exactly 0 places and adds the box. A value of 1, or
                    // 255, leaves it in the array with no location, size or parent. Example: tab 0
                    // shows slots 0 and 1 and keeps slots 2 to 4 hidden.
                    if (GetVisibilityOfGroupBoxes(nbTabPage, x) == 0)
                    {
                        // Every shown box starts at x = 8; y is the running top edge, which is 6
                        // for the first box.
                        groupBoxesWrite[x].Location = new Point(8, y);
                        // Picks the height from the type: type 2 gives 67, 3 gives 88, 4 gives
                        // 111, 8 gives 215 and 16 gives 390. Any other type leaves positionY at
                        // the previous box's height, or at 0 for the first box. The tables only
                        // hold types 0, 2, 3, 4, 8 and 16.
                        switch (type - 2)
                        {
                            case 0:
                                {
                                    positionY = 67;
                                    break;
                                }
                            case 1:
                                {
                                    positionY = 88;
                                    break;
                                }
                            case 2:
                                {
                                    positionY = 111;
                                    break;
                                }
                            case 3:
                                {
                                    break;
                                }
                            case 4:
                                {
                                    break;
                                }
                            case 5:
                                {
                                    break;
                                }
                            // Type 8 occurs once in the table, at tab 8 slot 4, the last and
                            // tallest box on that page.
                            case 6:
                                {
                                    positionY = 215;
                                    break;
                                }
                            case 7:
                                {
                                    break;
                                }
                            case 8:
                                {
                                    break;
                                }
                            case 9:
                                {
                                    break;
                                }
                            case 10:
                                {
                                    break;
                                }
                            case 11:
                                {
                                    break;
                                }
                            case 12:
                                {
                                    break;
                                }
                            case 13:
                                {
                                    break;
                                }
                            // Type 16 occurs once in the table, at tab 16 slot 0, the single box
                            // on that page.
                            case 14:
                                {
                                    positionY = 390;
                                    break;
                                }
                            default: break;
                        }

                        // Width is fixed at 473, inside the page width of 492; height comes from
                        // the switch above.
                        groupBoxesWrite[x].Size = new Size(473, positionY);
                        // Advances y by the box height plus a 6-pixel gap, for the same five types
                        // that set a height; any other type leaves y unchanged. Example for tab 0:
                        // slot 0 sits at y = 6 and y becomes 6 + 67 + 6 = 79; slot 1 sits at 79
                        // and y becomes 152.
                        switch (type - 2)
                        {
                            case 0:
                                {
                                    y += positionY + 6;
                                    break;
                                }
                            case 1:
                                {
                                    y += positionY + 6;
                                    break;
                                }
                            case 2:
                                {
                                    y += positionY + 6;
                                    break;
                                }
                            case 3:
                                {
                                    break;
                                }
                            case 4:
                                {
                                    break;
                                }
                            case 5:
                                {
                                    break;
                                }
                            case 6:
                                {
                                    y += positionY + 6;
                                    break;
                                }
                            case 7:
                                {
                                    break;
                                }
                            case 8:
                                {
                                    break;
                                }
                            case 9:
                                {
                                    break;
                                }
                            case 10:
                                {
                                    break;
                                }
                            case 11:
                                {
                                    break;
                                }
                            case 12:
                                {
                                    break;
                                }
                            case 13:
                                {
                                    break;
                                }
                            case 14:
                                {
                                    y += positionY + 6;
                                    break;
                                }
                            default: break;
                        }

                        // Only shown boxes become children of the page; hidden ones exist only in
                        // groupBoxesWrite.
                        this.Controls.Add(groupBoxesWrite[x]);
                    }
                    // These two updates sit outside the visibility check, so hidden boxes advance
                    // the counters just as shown ones do.
                    this.nbGroupBoxesAll++; //This variable keeps track of the n° for the groupbox
                    // Grows by the type value, not by 1. Tab 3's boxes of types 4, 4, 4, 2 and 2
                    // add 16.
                    this.nbRadioButtonsAll += type;
                }
            }

            // Built after all group boxes, so it follows every shown box in Controls.
            panelWrite = new PanelWrite(nbTabPage);

            //Tabpage properties
            this.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The loop's y positions are relative to this page, so moving the page does not change
            // the stacking.
            this.Location = new Point(4, 22);
            // The page height of 574 bounds the stack. In tab 8, four type-2 boxes bring y to 6 +
            // 4 * 73 = 298, and the type-8 box then ends at 298 + 215 = 513.
            this.Size = new Size(492, 574);
            // Uses the same tab number as the tables, so title and layout stay in step; tab
            // numbers past 20 get the title "end".
            this.Text = ConvertNbToRegName(nbTabPage);
            this.UseVisualStyleBackColor = true;

            this.Controls.Add(panelWrite);
        }
        finally
        {
            
        }
    }

    /// <summary>
    /// Returns the array length the constructor allocates for a tab. For tabs 0 to 20 it equals the
    /// number of nonzero types among that tab's eight type entries. Adding or removing a box
    /// therefore means changing this count, the type entry and the visibility entry together.
    /// </summary>
    public byte GetNbOfGroupBoxes(byte nbTabPage)
    {
        byte nb;

        switch (nbTabPage)
        {
            case 0: //"INIT_Vreg1"
                {
                    nb = 5;
                    break;
                }
            case 1: //"INIT_Vreg2"
                {
                    nb = 6;
                    break;
                }
            case 2: //"INIT_CAN_LIN"
                {
                    nb = 6;
                    break;
                }
            case 3: //"INIT_IO_WU1"
                {
                    nb = 5;
                    break;
                }
            case 4: //"INIT_IO_WU2"
                {
                    nb = 5;
                    break;
                }
            case 5: //"INIT_INT"
                {
                    nb = 6;
                    break;
                }
            case 6: //"MODE"
                {
                    nb = 4;
                    break;
                }
            case 7: //"Vreg_mode"
                {
                    nb = 4;
                    break;
                }
            case 8: //"IO_OUT_AMUX"
                {
                    nb = 5;
                    break;
                }
            case 9: //"CAN_MODE"
                {
                    nb = 4;
                    break;
                }
            case 10: //"CAN_MODE_2"
                {
                    nb = 3;
                    break;
                }
            case 11: //"INIT_Supervisor1"
                {
                    nb = 2;
                    break;
                }
            case 12: //"INIT_Supervisor2"
                {
                    nb = 2;
                    break;
                }
            case 13: //"INIT_Supervisor3"
                {
                    nb = 3;
                    break;
                }
            case 14: //"INIT_FSSM1"
                {
                    nb = 4;
                    break;
                }
            case 15: //"INIT_FSSM2"
                {
                    nb = 4;
                    break;
                }
            case 16: //"WD_window"
                {
                    nb = 1;
                    break;
                }
            case 17: //"WD_LFSR"
                {
                    // Tabs 17 to 19 return 0, so the array is empty and the page holds only the
                    // panel; all their type entries are 0.
                    nb = 0;
                    break;
                }
            case 18: //"WD_answer"
                {
                    nb = 0;
                    break;
                }
            case 19: //"Fail Safe OUT"
                {
                    nb = 0;
                    break;
                }
            case 20: //"RSTb_request"
                {
                    nb = 1;
                    break;
                }
                
            default:
                {
                    // Uses the same 255 marker as the type table for numbers past 20; the
                    // constructor still allocates an array of this length.
                    nb = 255;
                    break;
                }

        }

        return nb;
    }

    /// <summary>
    /// Static, so it needs no page instance. It maps the tab numbers 0 to 20, which the tables also
    /// use, to the page title and returns "end" for any other value.
    /// </summary>
    public static string ConvertNbToRegName(byte nbTabPage)
    {

        string name;

        if (nbTabPage == 0) name = "INIT_Vreg1";
        else if (nbTabPage == 1) name = "INIT_Vreg2";
        else if (nbTabPage == 2) name = "INIT_CAN_LIN";
        else if (nbTabPage == 3) name = "INIT_IO_WU1";
        else if (nbTabPage == 4) name = "INIT_IO_WU2";
        else if (nbTabPage == 5) name = "INIT_INT";
        else if (nbTabPage == 6) name = "MODE";
        else if (nbTabPage == 7) name = "Vreg_mode";
        else if (nbTabPage == 8) name = "IO_OUT_AMUX";
        else if (nbTabPage == 9) name = "CAN_MODE";
        else if (nbTabPage == 10) name = "CAN_MODE_2";
        else if (nbTabPage == 11) name = "INIT_Supervisor1";
        else if (nbTabPage == 12) name = "INIT_Supervisor2";
        else if (nbTabPage == 13) name = "INIT_Supervisor3";
        else if (nbTabPage == 14) name = "INIT_FSSM1";
        else if (nbTabPage == 15) name = "INIT_FSSM2";
        else if (nbTabPage == 16) name = "WD_window";
        else if (nbTabPage == 17) name = "WD_LFSR";
        else if (nbTabPage == 18) name = "WD_answer";
        else if (nbTabPage == 19) name = "Fail Safe OUT";
        else if (nbTabPage == 20) name = "RSTb_request";
        else name = "end";

        return name;
    }

    /// <summary>
    /// Returns the type of one slot of a tab, read from a single flat table with eight entries per
    /// tab. Example: tab 2 slot 5 gives key 2 * 8 + 5 = 21, which returns type 3.
    /// </summary>
    public byte GetTypesOfGroupBoxes(byte nbTabPage, byte index)
    {
        byte type;

        // Computed as int and truncated to byte. Keys 168 to 255 fall to the default of 255, and
        // tab numbers of 32 or more wrap: (byte)(32 * 8 + 0) is 0, which reads tab 0's slot 0.
        byte nb = (byte)((nbTabPage * 8) + index);

        switch (nb)
        {
            // Tab 0: slots 0 to 4 hold type 2 and slots 5 to 7 are empty.
            case 0:
                {
                    type = 2;
                    break;
                }
            case 1:
                {
                    type = 2;
                    break;
                }
            case 2:
                {
                    type = 2;
                    break;
                }
            case 3:
                {
                    type = 2;
                    break;
                }
            case 4:
                {
                    type = 2;
                    break;
                }
            case 5:
                {
                    type = 0;
                    break;
                }
            case 6:
                {
                    type = 0;
                    break;
                }
            case 7:
                {
                    type = 0;
                    break;
                }
            // Tab 1: six type-2 boxes in slots 0 to 5.
            case 8:
                {
                    type = 2;
                    break;
                }
            case 9:
                {
                    type = 2;
                    break;
                }
            case 10:
                {
                    type = 2;
                    break;
                }
            case 11:
                {
                    type = 2;
                    break;
                }
            case 12:
                {
                    type = 2;
                    break;
                }
            case 13:
                {
                    type = 2;
                    break;
                }
            case 14:
                {
                    type = 0;
                    break;
                }
            case 15:
                {
                    type = 0;
                    break;
                }
            // Tab 2: five type-2 boxes, then the only type-3 box, in slot 5.
            case 16:
                {
                    type = 2;
                    break;
                }
            case 17:
                {
                    type = 2;
                    break;
                }
            case 18:
                {
                    type = 2;
                    break;
                }
            case 19:
                {
                    type = 2;
                    break;
                }
            case 20:
                {
                    type = 2;
                    break;
                }
            case 21:
                {
                    type = 3;
                    break;
                }
            case 22:
                {
                    type = 0;
                    break;
                }
            case 23:
                {
                    type = 0;
                    break;
                }
            // Tab 3: three type-4 boxes followed by two type-2 boxes; tab 4, at keys 32 to 36,
            // repeats this pattern.
            case 24:
                {
                    type = 4;
                    break;
                }
            case 25:
                {
                    type = 4;
                    break;
                }
            case 26:
                {
                    type = 4;
                    break;
                }
            case 27:
                {
                    type = 2;
                    break;
                }
            case 28:
                {
                    type = 2;
                    break;
                }
            case 29:
                {
                    type = 0;
                    break;
                }
            case 30:
                {
                    type = 0;
                    break;
                }
            case 31:
                {
                    type = 0;
                    break;
                }
            case 32:
                {
                    type = 4;
                    break;
                }
            case 33:
                {
                    type = 4;
                    break;
                }
            case 34:
                {
                    type = 4;
                    break;
                }
            case 35:
                {
                    type = 2;
                    break;
                }
            case 36:
                {
                    type = 2;
                    break;
                }
            case 37:
                {
                    type = 0;
                    break;
                }
            case 38:
                {
                    type = 0;
                    break;
                }
            case 39:
                {
                    type = 0;
                    break;
                }
            // Tab 5: six type-2 boxes in slots 0 to 5.
            case 40:
                {
                    type = 2;
                    break;
                }
            case 41:
                {
                    type = 2;
                    break;
                }
            case 42:
                {
                    type = 2;
                    break;
                }
            case 43:
                {
                    type = 2;
                    break;
                }
            case 44:
                {
                    type = 2;
                    break;
                }
            case 45:
                {
                    type = 2;
                    break;
                }
            case 46:
                {
                    type = 0;
                    break;
                }
            case 47:
                {
                    type = 0;
                    break;
                }
            // Tab 6: four type-2 boxes in slots 0 to 3.
            case 48:
                {
                    type = 2;
                    break;
                }
            case 49:
                {
                    type = 2;
                    break;
                }
            case 50:
                {
                    type = 2;
                    break;
                }
            case 51:
                {
                    type = 2;
                    break;
                }
            case 52:
                {
                    type = 0;
                    break;
                }
            case 53:
                {
                    type = 0;
                    break;
                }
            case 54:
                {
                    type = 0;
                    break;
                }
            case 55:
                {
                    type = 0;
                    break;
                }
            // Tab 7: four type-2 boxes in slots 0 to 3.
            case 56:
                {
                    type = 2;
                    break;
                }
            case 57:
                {
                    type = 2;
                    break;
                }
            case 58:
                {
                    type = 2;
                    break;
                }
            case 59:
                {
                    type = 2;
                    break;
                }
            case 60:
                {
                    type = 0;
                    break;
                }
            case 61:
                {
                    type = 0;
                    break;
                }
            case 62:
                {
                    type = 0;
                    break;
                }
            case 63:
                {
                    type = 0;
                    break;
                }
            // Tab 8: four type-2 boxes, then a type-8 box at key 68.
            case 64:
                {
                    type = 2;
                    break;
                }
            case 65:
                {
                    type = 2;
                    break;
                }
            case 66:
                {
                    type = 2;
                    break;
                }
            case 67:
                {
                    type = 2;
                    break;
                }
            case 68:
                {
                    type = 8;
                    break;
                }
            case 69:
                {
                    type = 0;
                    break;
                }
            case 70:
                {
                    type = 0;
                    break;
                }
            case 71:
                {
                    type = 0;
                    break;
                }
            // Tab 9: types 4, 2, 4, 2 in slots 0 to 3. Types are not sorted within a tab; only the
            // empty slots come last.
            case 72:
                {
                    type = 4;
                    break;
                }
            case 73:
                {
                    type = 2;
                    break;
                }
            case 74:
                {
                    type = 4;
                    break;
                }
            case 75:
                {
                    type = 2;
                    break;
                }
            case 76:
                {
                    type = 0;
                    break;
                }
            case 77:
                {
                    type = 0;
                    break;
                }
            case 78:
                {
                    type = 0;                
                    break;
                }
            case 79:
                {
                    type = 0;
                    break;
                }
            // Tab 10: three type-2 boxes in slots 0 to 2.
            case 80:
                {
                    type = 2;
                    break;
                }
            case 81:
                {
                    type = 2;
                    break;
                }
            case 82:
                {
                    type = 2;
                    break;
                }
            case 83:
                {
                    type = 0;
                    break;
                }
            case 84:
                {
                    type = 0;
                    break;
                }
            case 85:
                {
                    type = 0;
                    break;
                }
            case 86:
                {
                    type = 0;
                    break;
                }
            case 87:
                {
                    type = 0;
                    break;
                }
            // Tab 11: two type-4 boxes in slots 0 and 1.
            case 88:
                {
                    type = 4;
                    break;
                }
            case 89:
                {
                    type = 4;
                    break;
                }
            case 90:
                {
                    type = 0;
                    break;
                }
            case 91:
                {
                    type = 0;
                    break;
                }
            case 92:
                {
                    type = 0;
                    break;
                }
            case 93:
                {
                    type = 0;
                    break;
                }
            case 94:
                {
                    type = 0;
                    break;
                }
            case 95:
                {
                    type = 0;
                    break;
                }
            // Tab 12: a type-4 box in slot 0 and a type-2 box in slot 1.
            case 96:
                {
                    type = 4;
                    break;
                }
            case 97:
                {
                    type = 2;
                    break;
                }
            case 98:
                {
                    type = 0;
                    break;
                }
            case 99:
                {
                    type = 0;
                    break;
                }
            case 100:
                {
                    type = 0;
                    break;
                }
            case 101:
                {
                    type = 0;
                    break;
                }
            case 102:
                {
                    type = 0;
                    break;
                }
            case 103:
                {
                    type = 0;
                    break;
                }
            // Tab 13: three type-2 boxes in slots 0 to 2.
            case 104:
                {
                    type = 2;
                    break;
                }
            case 105:
                {
                    type = 2;
                    break;
                }
            case 106:
                {
                    type = 2;
                    break;
                }
            case 107:
                {
                    type = 0;
                    break;
                }
            case 108:
                {
                    type = 0;
                    break;
                }
            case 109:
                {
                    type = 0;
                    break;
                }
            case 110:
                {
                    type = 0;
                    break;
                }
            case 111:
                {
                    type = 0;
                    break;
                }
            // Tab 14: four type-2 boxes in slots 0 to 3.
            case 112:
                {
                    type = 2;
                    break;
                }
            case 113:
                {
                    type = 2;
                    break;
                }
            case 114:
                {
                    type = 2;
                    break;
                }
            case 115:
                {
                    type = 2;
                    break;
                }
            case 116:
                {
                    type = 0;
                    break;
                }
            case 117:
                {
                    type = 0;
                    break;
                }
            case 118:
                {
                    type = 0;
                    break;
                }
            case 119:
                {
                    type = 0;
                    break;
                }
            // Tab 15: four type-2 boxes in slots 0 to 3.
            case 120:
                {
                    type = 2;
                    break;
                }
            case 121:
                {
                    type = 2;
                    break;
                }
            case 122:
                {
                    type = 2;
                    break;
                }
            case 123:
                {
                    type = 2;
                    break;
                }
            case 124:
                {
                    type = 0;
                    break;
                }
            case 125:
                {
                    type = 0;
                    break;
                }
            case 126:
                {
                    type = 0;
                    break;
                }
            case 127:
                {
                    type = 0;
                    break;
                }
            // Tab 16: a single type-16 box, which gets the largest height in the layout switch.
            case 128:
                {
                    type = 16;
                    break;
                }
            case 129:
                {
                    type = 0;
                    break;
                }
            case 130:
                {
                    type = 0;
                    break;
                }
            case 131:
                {
                    type = 0;
                    break;
                }
            case 132:
                {
                    type = 0;
                    break;
                }
            case 133:
                {
                    type = 0;
                    break;
                }
            case 134:
                {
                    type = 0;
                    break;
                }
            case 135:
                {
                    type = 0;
                    break;
                }
            // Keys 136 to 159 belong to tabs 17 to 19 and are all 0, matching their count of 0.
            case 136:
                {
                    type = 0;
                    break;
                }
            case 137:
                {
                    type = 0;
                    break;
                }
            case 138:
                {
                    type = 0;
                    break;
                }
            case 139:
                {
                    type = 0;
                    break;
                }
            case 140:
                {
                    type = 0;
                    break;
                }
            case 141:
                {
                    type = 0;
                    break;
                }
            case 142:
                {
                    type = 0;
                    break;
                }
            case 143:
                {
                    type = 0;
                    break;
                }
            case 144:
                {
                    type = 0;
                    break;
                }
            case 145:
                {
                    type = 0;
                    break;
                }
            case 146:
                {
                    type = 0;
                    break;
                }
            case 147:
                {
                    type = 0;
                    break;
                }
            case 148:
                {
                    type = 0;
                    break;
                }
            case 149:
                {
                    type = 0;
                    break;
                }
            case 150:
                {
                    type = 0;
                    break;
                }
            case 151:
                {
                    type = 0;
                    break;
                }
            case 152:
                {
                    type = 0;
                    break;
                }
            case 153:
                {
                    type = 0;
                    break;
                }
            case 154:
                {
                    type = 0;
                    break;
                }
            case 155:
                {
                    type = 0;
                    break;
                }
            case 156:
                {
                    type = 0;
                    break;
                }
            case 157:
                {
                    type = 0;
                    break;
                }
            case 158:
                {
                    type = 0;
                    break;
                }
            case 159:
                {
                    type = 0;
                    break;
                }
            // Tab 20: one type-2 box in slot 0; keys 161 to 167 are empty.
            case 160:
                {
                    type = 2;
                    break;
                }
            case 161:
                {
                    type = 0;
                    break;
                }
            case 162:
                {
                    type = 0;
                    break;
                }
            case 163:
                {
                    type = 0;
                    break;
                }
            case 164:
                {
                    type = 0;
                    break;
                }
            case 165:
                {
                    type = 0;
                    break;
                }
            case 166:
                {
                    type = 0;
                    break;
                }
            case 167:
                {
                    type = 0;
                    break;
                }
            // Returns 255 for keys 168 to 255; the constructor treats this like 0 and creates
            // nothing.
            default:
                {
                    type = 255;
                    break;
                }
        }
        return type;
    }

    /// <summary>
    /// Returns whether a slot's box is placed on the page. An entry matters only where the type
    /// entry at the same key is nonzero. A value of 0 makes the constructor place and add the box,
    /// 1 keeps it off the page, and 255 for keys past 167 acts like 1.
    /// </summary>
    public byte GetVisibilityOfGroupBoxes(byte nbTabPage, byte index)
    {
        byte visibility;

        // Uses the same truncating key as GetTypesOfGroupBoxes, so a slot's type and visibility
        // entries sit at the same key number and must be changed together.
        byte nb = (byte)((nbTabPage * 8) + index);

        switch (nb)
        {
            // Tab 0: slots 0 and 1 are shown and slots 2 to 4 are hidden. The 1s on empty slots 5
            // to 7 have no effect.
            case 0:
                {
                    visibility = 0;
                    break;
                }
            case 1:
                {
                    visibility = 0;
                    break;
                }
            case 2:
                {
                    visibility = 1;
                    break;
                }
            case 3:
                {
                    visibility = 1;
                    break;
                }
            case 4:
                {
                    visibility = 1;
                    break;
                }
            case 5:
                {
                    visibility = 1;
                    break;
                }
            case 6:
                {
                    visibility = 1;
                    break;
                }
            case 7:
                {
                    visibility = 1;
                    break;
                }
            // Tab 1: slots 0 to 3 are shown, and slots 4 and 5 are hidden.
            case 8:
                {
                    visibility = 0;
                    break;
                }
            case 9:
                {
                    visibility = 0;
                    break;
                }
            case 10:
                {
                    visibility = 0;
                    break;
                }
            case 11:
                {
                    visibility = 0;
                    break;
                }
            case 12:
                {
                    visibility = 1;
                    break;
                }
            case 13:
                {
                    visibility = 1;
                    break;
                }
            case 14:
                {
                    visibility = 1;
                    break;
                }
            case 15:
                {
                    visibility = 1;
                    break;
                }
            // Tab 2: slots 0 to 2 are shown; slots 3 to 5, including the type-3 box, are hidden.
            case 16:
                {
                    visibility = 0;
                    break;
                }
            case 17:
                {
                    visibility = 0;
                    break;
                }
            case 18:
                {
                    visibility = 0;
                    break;
                }
            case 19:
                {
                    visibility = 1;
                    break;
                }
            case 20:
                {
                    visibility = 1;
                    break;
                }
            case 21:
                {
                    visibility = 1;
                    break;
                }
            case 22:
                {
                    visibility = 1;
                    break;
                }
            case 23:
                {
                    visibility = 1;
                    break;
                }
            // Tabs 3 to 5 (keys 24 to 47) show every box they have.
            case 24:
                {
                    visibility = 0;
                    break;
                }
            case 25:
                {
                    visibility = 0;
                    break;
                }
            case 26:
                {
                    visibility = 0;
                    break;
                }
            case 27:
                {
                    visibility = 0;
                    break;
                }
            case 28:
                {
                    visibility = 0;
                    break;
                }
            case 29:
                {
                    visibility = 0;
                    break;
                }
            case 30:
                {
                    visibility = 0;
                    break;
                }
            case 31:
                {
                    visibility = 0;
                    break;
                }
            case 32:
                {
                    visibility = 0;
                    break;
                }
            case 33:
                {
                    visibility = 0;
                    break;
                }
            case 34:
                {
                    visibility = 0;
                    break;
                }
            case 35:
                {
                    visibility = 0;
                    break;
                }
            case 36:
                {
                    visibility = 0;
                    break;
                }
            case 37:
                {
                    visibility = 0;
                    break;
                }
            case 38:
                {
                    visibility = 0;
                    break;
                }
            case 39:
                {
                    visibility = 0;
                    break;
                }
            case 40:
                {
                    visibility = 0;
                    break;
                }
            case 41:
                {
                    visibility = 0;
                    break;
                }
            case 42:
                {
                    visibility = 0;
                    break;
                }
            case 43:
                {
                    visibility = 0;
                    break;
                }
            case 44:
                {
                    visibility = 0;
                    break;
                }
            case 45:
                {
                    visibility = 0;
                    break;
                }
            case 46:
                {
                    visibility = 0;
                    break;
                }
            case 47:
                {
                    visibility = 0;
                    break;
                }
            // Tab 6: slots 0 and 1 are shown, and slots 2 and 3 are hidden.
            case 48:
                {
                    visibility = 0;
                    break;
                }
            case 49:
                {
                    visibility = 0;
                    break;
                }
            case 50:
                {
                    visibility = 1;
                    break;
                }
            case 51:
                {
                    visibility = 1;
                    break;
                }
            case 52:
                {
                    visibility = 1;
                    break;
                }
            case 53:
                {
                    visibility = 1;
                    break;
                }
            case 54:
                {
                    visibility = 1;
                    break;
                }
            case 55:
                {
                    visibility = 1;
                    break;
                }
            // Tabs 7 and 8 show all their boxes, so all five of tab 8's boxes stack on the page.
            case 56:
                {
                    visibility = 0;
                    break;
                }
            case 57:
                {
                    visibility = 0;
                    break;
                }
            case 58:
                {
                    visibility = 0;
                    break;
                }
            case 59:
                {
                    visibility = 0;
                    break;
                }
            case 60:
                {
                    visibility = 0;
                    break;
                }
            case 61:
                {
                    visibility = 0;
                    break;
                }
            case 62:
                {
                    visibility = 0;
                    break;
                }
            case 63:
                {
                    visibility = 0;
                    break;
                }
            case 64:
                {
                    visibility = 0;
                    break;
                }
            case 65:
                {
                    visibility = 0;
                    break;
                }
            case 66:
                {
                    visibility = 0;
                    break;
                }
            case 67:
                {
                    visibility = 0;
                    break;
                }
            case 68:
                {
                    visibility = 0;
                    break;
                }
            case 69:
                {
                    visibility = 0;
                    break;
                }
            case 70:
                {
                    visibility = 0;
                    break;
                }
            case 71:
                {
                    visibility = 0;
                    break;
                }
            // Tab 9: slots 0 and 1, of types 4 and 2, are shown; slots 2 and 3 are hidden.
            case 72:
                {
                    visibility = 0;
                    break;
                }
            case 73:
                {
                    visibility = 0;
                    break;
                }
            case 74:
                {
                    visibility = 1;
                    break;
                }
            case 75:
                {
                    visibility = 1;
                    break;
                }
            case 76:
                {
                    visibility = 1;
                    break;
                }
            case 77:
                {
                    visibility = 1;
                    break;
                }
            case 78:
                {
                    visibility = 1;                
                    break;
                }
            case 79:
                {
                    visibility = 1;
                    break;
                }
            // Tab 10: only slot 0 is shown; slots 1 and 2 are hidden.
            case 80:
                {
                    visibility = 0;
                    break;
                }
            case 81:
                {
                    visibility = 1;
                    break;
                }
            case 82:
                {
                    visibility = 1;
                    break;
                }
            case 83:
                {
                    visibility = 1;
                    break;
                }
            case 84:
                {
                    visibility = 1;
                    break;
                }
            case 85:
                {
                    visibility = 1;
                    break;
                }
            case 86:
                {
                    visibility = 1;
                    break;
                }
            case 87:
                {
                    visibility = 1;
                    break;
                }
            // Tabs 11 to 13 show all their boxes.
            case 88:
                {
                    visibility = 0;
                    break;
                }
            case 89:
                {
                    visibility = 0;
                    break;
                }
            case 90:
                {
                    visibility = 0;
                    break;
                }
            case 91:
                {
                    visibility = 0;
                    break;
                }
            case 92:
                {
                    visibility = 0;
                    break;
                }
            case 93:
                {
                    visibility = 0;
                    break;
                }
            case 94:
                {
                    visibility = 0;
                    break;
                }
            case 95:
                {
                    visibility = 0;
                    break;
                }
            case 96:
                {
                    visibility = 0;
                    break;
                }
            case 97:
                {
                    visibility = 0;
                    break;
                }
            case 98:
                {
                    visibility = 0;
                    break;
                }
            case 99:
                {
                    visibility = 0;
                    break;
                }
            case 100:
                {
                    visibility = 0;
                    break;
                }
            case 101:
                {
                    visibility = 0;
                    break;
                }
            case 102:
                {
                    visibility = 0;
                    break;
                }
            case 103:
                {
                    visibility = 0;
                    break;
                }
            case 104:
                {
                    visibility = 0;
                    break;
                }
            case 105:
                {
                    visibility = 0;
                    break;
                }
            case 106:
                {
                    visibility = 0;
                    break;
                }
            case 107:
                {
                    visibility = 0;
                    break;
                }
            case 108:
                {
                    visibility = 0;
                    break;
                }
            case 109:
                {
                    visibility = 0;
                    break;
                }
            case 110:
                {
                    visibility = 0;
                    break;
                }
            case 111:
                {
                    visibility = 0;
                    break;
                }
            // Tab 14: slots 0 to 2 are shown and slot 3 is hidden.
            case 112:
                {
                    visibility = 0;
                    break;
                }
            case 113:
                {
                    visibility = 0;
                    break;
                }
            case 114:
                {
                    visibility = 0;
                    break;
                }
            case 115:
                {
                    visibility = 1;
                    break;
                }
            case 116:
                {
                    visibility = 1;
                    break;
                }
            case 117:
                {
                    visibility = 1;
                    break;
                }
            case 118:
                {
                    visibility = 1;
                    break;
                }
            case 119:
                {
                    visibility = 1;
                    break;
                }
            // Tab 15: slots 0 to 2 are shown and slot 3 is hidden.
            case 120:
                {
                    visibility = 0;
                    break;
                }
            case 121:
                {
                    visibility = 0;
                    break;
                }
            case 122:
                {
                    visibility = 0;
                    break;
                }
            case 123:
                {
                    visibility = 1;
                    break;
                }
            case 124:
                {
                    visibility = 1;
                    break;
                }
            case 125:
                {
                    visibility = 1;
                    break;
                }
            case 126:
                {
                    visibility = 1;
                    break;
                }
            case 127:
                {
                    visibility = 1;
                    break;
                }
            // Tabs 16 to 20 mark every slot 0. For tabs 17 to 19 this has no effect, because their
            // types are all 0.
            case 128:
                {
                    visibility = 0;
                    break;
                }
            case 129:
                {
                    visibility = 0;
                    break;
                }
            case 130:
                {
                    visibility = 0;
                    break;
                }
            case 131:
                {
                    visibility = 0;
                    break;
                }
            case 132:
                {
                    visibility = 0;
                    break;
                }
            case 133:
                {
                    visibility = 0;
                    break;
                }
            case 134:
                {
                    visibility = 0;
                    break;
                }
            case 135:
                {
                    visibility = 0;
                    break;
                }
            case 136:
                {
                    visibility = 0;
                    break;
                }
            case 137:
                {
                    visibility = 0;
                    break;
                }
            case 138:
                {
                    visibility = 0;
                    break;
                }
            case 139:
                {
                    visibility = 0;
                    break;
                }
            case 140:
                {
                    visibility = 0;
                    break;
                }
            case 141:
                {
                    visibility = 0;
                    break;
                }
            case 142:
                {
                    visibility = 0;
                    break;
                }
            case 143:
                {
                    visibility = 0;
                    break;
                }
            case 144:
                {
                    visibility = 0;
                    break;
                }
            case 145:
                {
                    visibility = 0;
                    break;
                }
            case 146:
                {
                    visibility = 0;
                    break;
                }
            case 147:
                {
                    visibility = 0;
                    break;
                }
            case 148:
                {
                    visibility = 0;
                    break;
                }
            case 149:
                {
                    visibility = 0;
                    break;
                }
            case 150:
                {
                    visibility = 0;
                    break;
                }
            case 151:
                {
                    visibility = 0;
                    break;
                }
            case 152:
                {
                    visibility = 0;
                    break;
                }
            case 153:
                {
                    visibility = 0;
                    break;
                }
            case 154:
                {
                    visibility = 0;
                    break;
                }
            case 155:
                {
                    visibility = 0;
                    break;
                }
            case 156:
                {
                    visibility = 0;
                    break;
                }
            case 157:
                {
                    visibility = 0;
                    break;
                }
            case 158:
                {
                    visibility = 0;
                    break;
                }
            case 159:
                {
                    visibility = 0;
                    break;
                }
            case 160:
                {
                    visibility = 0;
                    break;
                }
            case 161:
                {
                    visibility = 0;
                    break;
                }
            case 162:
                {
                    visibility = 0;
                    break;
                }
            case 163:
                {
                    visibility = 0;
                    break;
                }
            case 164:
                {
                    visibility = 0;
                    break;
                }
            case 165:
                {
                    visibility = 0;
                    break;
                }
            case 166:
                {
                    visibility = 0;
                    break;
                }
            case 167:
                {
                    visibility = 0;
                    break;
                }
            // A key past 167 gets 255, which is not 0 and so would not place a box. The type
            // lookup already returns 255 for those keys, so the constructor skips the slot before
            // asking.
            default:
                {
                    visibility = 255;
                    break;
                }
        }
        return visibility;
    }

    /// <summary>
    /// Forwards only to the panel; the group boxes are not refreshed here. It needs a fully built
    /// page, because panelWrite is set near the end of the constructor.
    /// </summary>
    public void RefreshTabPage()
    {
        panelWrite.RefreshPanel();
    }
}
