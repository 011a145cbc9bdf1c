/*
 * Builds one "Read reg." tab: seven PanelRead rows for the registers from nbPage * 7 on, plus a
 * PanelReadButton below them. The rows and the button share one array, so the button's handlers
 * act on these rows. Refresh and disable calls are passed on only to rows that have bits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

internal class TabPageRead : TabPage
{

    public PanelRead[] panelsRead;	
	public PanelReadButton panelReadButton;
	
    public byte nbTabPage;

    public TabPageRead(byte nbPage)
	{
        nbTabPage = nbPage;

        panelsRead = new PanelRead[7];
         
        for(int i =0; i < 7; i++)
        { 
            panelsRead[i] = new PanelRead((byte)i, nbPage);
        }

        // Loaded from a path relative to the working directory every time a tab is built.
        // Image.FromFile throws if the file is missing.
        Image backgroundImage = Image.FromFile("IMG/watermarkEVDERIA1.png");
        this.BackgroundImage = backgroundImage;
        this.BackgroundImageLayout = ImageLayout.Stretch;


        panelReadButton = new PanelReadButton(nbPage); 
        panelReadButton.panelsRead = panelsRead;

        //tabPage
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Location = new System.Drawing.Point(4, 22);
        this.Size = new System.Drawing.Size(492, 574);
        // Pages are numbered from one in the title, so page 0 is titled "Read reg.1".
        this.Text = "Read reg." + Convert.ToString(nbPage+1);                  
        this.UseVisualStyleBackColor = true;

        for (int i = 0; i < 7; i++)
        { 
            this.Controls.Add(panelsRead[i]);
        }

        this.Controls.Add(panelReadButton);
	}

    public void RefreshTabPage()
    {
        for (int i = 0; i < 7; i++)
        {
            // From tab 4 on, rows 5 and 6 are skipped. On tab 4 those rows have no bit labels to
            // colour.
            if ((nbTabPage >= 4 ) && (i > 4)) break;         
            panelsRead[i].RefreshPanelRead();
        }
    }

    public void DisableCheckBoxes()
    {
        for (int i = 0; i < 7; i++)
        {
            if ((nbTabPage >= 4) && (i > 4)) break;   
            
            panelsRead[i].DisableCheckBox();
        }

        panelReadButton.Enabled = false;
        panelReadButton.Visible = false;   
    }

}//fin TabPageRead
