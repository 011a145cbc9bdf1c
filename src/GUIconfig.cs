/// <summary>
/// Holds two GUI settings, a developer-mode byte and the WDwindowDisabled flag, behind plain
/// getters and setters. A new instance starts with the flag false and the mode 0, and
/// DEVELOPER_MODE_ON is the value 1.
/// </summary>
internal class GUIconfig
{
    public const byte DEVELOPER_MODE_ON = 1;
    //Enabled elements
    private byte developperMode;
    private bool WDwindowDisabled;

    public GUIconfig()
    {       
        WDwindowDisabled = false;
        developperMode = 0x00;
    }
   
    public bool GetWDwindowDisabled()
    {
        return this.WDwindowDisabled;
    }

    public byte GetDevelopperMode()
    {
        return this.developperMode;
    }

    public void SetWDwindowDisabled(bool WDwinDisabled)
    {
        this.WDwindowDisabled = WDwinDisabled;
    }

    public void SetDevelopperMode(byte devMode)
    {
        this.developperMode = devMode;
    }

}//End GUIconfig
