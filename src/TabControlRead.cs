/*
 * Holds the read-side tabs: five TabPageRead pages built with indices 0 to 4, plus a voltages page
 * and a debug page. It also creates its own PwSBCregistersRead model. RefreshTabControl refreshes
 * the five pages and shows or hides the other two tabs, so comInterface and GUIconf must be
 * assigned before it runs.
 */
using System.Drawing;
using System.Windows.Forms;


class TabControlRead : TabControl
{
    public TabPageRead[] tabPagesRead;
    public PwSBCregistersRead PwSBCregsRead;
    public COM comInterface;
    public TabPageDebug tabPageDebug;
    public TabPageReadVoltages tabPageVoltages;
    public GUIconfig GUIconf;

    public TabControlRead():base()
    {
        tabPagesRead = new TabPageRead[6];
        for (int i = 0; i < 5; i++)
        {
            tabPagesRead[i] = new TabPageRead((byte)(i));
        }

        tabPageDebug = new TabPageDebug();
        tabPageVoltages = new TabPageReadVoltages();

        for(int i = 0; i < 5; i ++)
        {
            Controls.Add(tabPagesRead[i]);
        }

        this.Location = new Point(0, 30);
        SelectedIndex = 0;
        
        //Taille de la fenêtre
        Size = new System.Drawing.Size(500, 600);
        this.TabIndex = 6;

        // Both extra tabs start after the five register tabs; the first refresh removes each one
        // unless its condition holds.
        Controls.Add(tabPageVoltages);
        Controls.Add(tabPageDebug);

        PwSBCregsRead = new PwSBCregistersRead();
    }

    public void RefreshTabControl()
    {
        for (int i = 0; i < 5; i ++ )
        {
            tabPagesRead[i].RefreshTabPage();
        }
        
        // Enabled tracks whether the voltages tab is currently in TabPages. It is cleared on
        // removal and set on re-adding, so the page is added only once, at the end of the tab row.
        if(comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK)
        {
            if (!tabPageVoltages.Enabled) { tabPageVoltages.Enabled = true; TabPages.Add(tabPageVoltages); }
            tabPageVoltages.RefreshTabPageReadVoltages();
        }
        else
        {
            TabPages.Remove(tabPageVoltages);
            tabPageVoltages.Enabled = false;
        }
        
        // The debug tab needs both the ETIS_RK interface and developer mode on, and uses the same
        // Enabled marker.
        if (comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK && GUIconf.GetDevelopperMode() == GUIconfig.DEVELOPER_MODE_ON)
        {
            if (!tabPageDebug.Enabled) {tabPageDebug.Enabled = true; TabPages.Add(tabPageDebug); }
            tabPageDebug.RefreshTabPageDebug();
        }
        else
        {
            TabPages.Remove(tabPageDebug);
            tabPageDebug.Enabled = false;
        }
    }
}
