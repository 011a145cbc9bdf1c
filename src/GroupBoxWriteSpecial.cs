/*
 * Two group boxes for the special-functions tab. The first holds an embedded SPI command sender
 * and a button that sends a fixed ten-word init sequence. The second has buttons that start or
 * stop continuous frame sending, or send frames once. Each click handler checks
 * comInterface.interfaceType first and shows a message box instead of sending when the type does
 * not match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

class GroupBoxWriteSpecial1 : GroupBox
{	
	public GroupBoxWrite4 groupBoxWriteSend;
	public Button buttonInit;
	/// <summary>
	/// Not set by the constructor; it must be assigned before any click, since each handler
	/// dereferences it.
	/// </summary>
	public COM comInterface;

	public GroupBoxWriteSpecial1()
	{			
		groupBoxWriteSend = new GroupBoxWrite4(true,true);
		buttonInit = new Button();
		buttonInit.Location = new Point(17,190);
		buttonInit.Size = new Size(200,30);
		buttonInit.Text = "Send Init Sequence to the Kit";
		// 
		// GroupBoxWriteSpecial1
		//
		this.Text = "KIT3390xxAEEVB";
		this.Controls.Add(buttonInit);
		this.Controls.Add(groupBoxWriteSend);
		groupBoxWriteSend.Location = new Point(17,20);
		groupBoxWriteSend.Text = "Send SPI Command";
		//
		//	Define event 
		//
		buttonInit.Click += new System.EventHandler(this.ButtonInit_Click);	
	}
	
	public void ButtonInit_Click(System.Object sender, System.EventArgs e)
	{
		// Only interface type 1 sends. The ten commands go out in the order written, one SendCmd
		// call each, with no result checked between them.
		if (comInterface.interfaceType == 1)
		{
			comInterface.SendCmd(0x8c00);
			comInterface.SendCmd(0xcb0c);
			comInterface.SendCmd(0xd04d);
			comInterface.SendCmd(0xd19b);
			comInterface.SendCmd(0xd137);
			comInterface.SendCmd(0xd16e);
			comInterface.SendCmd(0xd1dc);
			comInterface.SendCmd(0xd1b9);
			comInterface.SendCmd(0xd072);
			comInterface.SendCmd(0xd327);
		} 
		else 
		{
			MessageBox.Show("Function dedicated for use with EVB only!");
		}
	}
}

class GroupBoxWriteSpecial2 : GroupBox
{	
	public COM comInterface;
	public EEVBconfig EEVBconf;
	public Button sendFramesButton;
	public Button sendFramesOnceButton;
	
	public GroupBoxWriteSpecial2()
	{
		sendFramesButton = new Button();
		sendFramesButton.Location = new Point(17,20);
		sendFramesButton.Size = new Size(200,30);
		sendFramesButton.Text = "Refresh Registers Periodically";
		sendFramesOnceButton = new Button();
		sendFramesOnceButton.Location = new Point(17,60);
		sendFramesOnceButton.Size = new Size(200,30);
		sendFramesOnceButton.Text = "Refresh Registers Once";
		sendFramesButton.Click += new System.EventHandler(this.SendFramesButton_Click);	
		sendFramesOnceButton.Click += new System.EventHandler(this.SendFramesOnceButton_Click);	
		// 
		// GroupBoxWriteSpecial2
		//
		this.Text = "KIT3390xxMBEVBE";
		this.Controls.Add(sendFramesButton);
		this.Controls.Add(sendFramesOnceButton);
	}
	
	public void SendFramesButton_Click(System.Object sender, System.EventArgs e)
	{
		if (comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK)	//only for eEVB
		{
		// Acts as a toggle. It reads the current send-frames state from EEVBconf, which PanelIntro
		// hands over when the eEVB is detected, and sends ID 0xc0 with 0x01 when that state is 0,
		// otherwise with 0x00. Nothing in this handler changes that state itself.
		if (EEVBconf.GetSendFrames() == 0)
		{
		comInterface.SendCmdID(0x01, 0xc0);	//Continuously send frames
		}
		else
		{
		comInterface.SendCmdID(0x00, 0xc0);	//Stop continuous sending
		}
		}
		else
		{
		MessageBox.Show("Function dedicated for use with eEVB only!");
		}
	}
	
	public void SendFramesOnceButton_Click(System.Object sender, System.EventArgs e)
	{
		if (comInterface.interfaceType == COM.INTERFACE_TYPE_ETIS_RK)	//only for eEVB
		{
		comInterface.SendCmdID(0x01, 0xc1);	//Send only once
		}
		else
		{
		MessageBox.Show("Function dedicated for use with eEVB only!");
		}
	}
}
