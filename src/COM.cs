/*
 * Talks to the board over one of two links: the SPIgen adapter (interface type 1) or an FTDI
 * device (type 2), picked by whichever Detect method succeeds. SendCmd writes a 16-bit command
 * over the active link. On the SPIgen path it reads the reply at once and logs both words; on the
 * FTDI path replies arrive later. A background worker polls the FTDI device and reports each byte
 * as progress, and the progress handler assembles six-byte frames, checks them, and routes their
 * payloads into the register store, the board configuration, or reply commands. When secretFcn is
 * true, both Detect methods report success without touching hardware.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

internal class COM
{
	/// <summary>
	/// Value stored in interfaceType once the FTDI link is configured; SendCmd sends any value
	/// other than 1 down the FTDI path.
	/// </summary>
	public const byte INTERFACE_TYPE_ETIS_RK = 2;
	public const byte READ_REGISTER_CMDID = 0xB0;
	private SPIgen comSPIgen;
	private FTDI comFTDI;
	public PwSBCregistersRead PwSBCregsRead;
	public PwSBCregistersWrite PwSBCregsWrite;
	public PanelEdit panelEdit;
	public BackgroundWorker backgroundWorkerFTDI;
	public EEVBconfig EEVBconf;
	public TabPageDebug tabPageDebug;
	public TabPageReadVoltages tabPageVoltages;
	/// <summary>
	/// Set to 0 after a failed SPIgen search, 1 for SPIgen and 2 for FTDI; it selects which link
	/// SendCmd uses.
	/// </summary>
	public byte interfaceType;
	/// <summary>
	/// Slot (0–5) for the next byte of the six-byte frame being assembled; DetectFTDI resets it,
	/// and after that only the progress handler changes it.
	/// </summary>
	public byte receivedFTDIcounter;
	public bool secretFcn;

	public COM(PanelEdit panelEdit)
	{
		this.panelEdit = panelEdit;
		secretFcn = false;
	}

	/// <summary>
	/// Returns true when the SPIgen adapter answers and accepts its configuration; otherwise the
	/// port is closed and the user is told. interfaceType is left unchanged when only the
	/// configuration fails.
	/// </summary>
	public bool DetectSPIgen()
	{
		bool detected = false;
		if (!secretFcn)
		{
			comSPIgen = new SPIgen();
			if (comSPIgen.IsConnected())
			{
				if (!comSPIgen.Configure())
				{
					MessageBox.Show("SPIgen configuration failed, reconnect SPIgen and try again!");
					comSPIgen.CloseCom();
				}
				else
				{
					detected = true;
					interfaceType = 1;
				}
			}
			else
			{
				MessageBox.Show("SPIgen interface NOT found, connect SPIgen and try again!");
				interfaceType = 0;
				comSPIgen.CloseCom();
			}
		}
		else
		{
			detected = true;
		}
		return detected;
	}

	public bool DetectFTDI()
	{
		bool detected = false;
		if (!secretFcn)
		{
			comFTDI = new FTDI();
			if (comFTDI.OpenDeviceByName())
			{
				if (comFTDI.Configure())
				{
					interfaceType = INTERFACE_TYPE_ETIS_RK;
					detected = true;
					backgroundWorkerFTDI = new BackgroundWorker();
					backgroundWorkerFTDI.WorkerReportsProgress = true;
					backgroundWorkerFTDI.DoWork += new DoWorkEventHandler(BackgroundWorkerFTDI_DoWork);
					backgroundWorkerFTDI.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerFTDI_ProgressChanged);
					backgroundWorkerFTDI.RunWorkerAsync();
					receivedFTDIcounter = 0;
					// tabPageDebug and tabPageVoltages must be assigned before this runs, because
					// the new configuration object is handed to both of them.
					EEVBconf = new EEVBconfig();
					tabPageDebug.EEVBconf = EEVBconf;
					tabPageVoltages.EEVBconf = EEVBconf;
				}
				else
				{
					MessageBox.Show("KIT3390xxMBEVBE configuration failed, connect the KIT and try again!");
					comFTDI.CloseDevice();
				}
			}
			else
			{
				MessageBox.Show("KIT3390xxMBEVBE interface NOT found, connect the KIT and try again!");
				comFTDI.CloseDevice();
			}
		}
		else
		{
			detected = true;
		}
		return detected;
	}

	public void SendCmd(uint cmd)
	{
		if (interfaceType == 1)
		{
			if (!comSPIgen.Write(cmd))
			{
				MessageBox.Show("SPIgen communication error!");
				return;
			}

			// Bits 9–14 hold the register address, so 0x8A00 masks to 0x0A00 and shifts down to 5.
			// Bit 15 set marks a write.
			byte address = (byte)((cmd & 0x7E00u) >> 9);
			string hex = Convert.ToString((int)cmd, 16).PadLeft(4, '0');
			string binary = Convert.ToString((int)cmd, 2).PadLeft(16, '0');
			if ((cmd & 0x8000u) > 0u)
			{
				panelEdit.DisplayText("Sent     Write cmd   " + PwSBCregsRead.GetCmdName(cmd) + " 0x" + hex + "   0b" + binary + Environment.NewLine);
			}
			else
			{
				panelEdit.DisplayText("Sent     Read cmd    " + PwSBCregsRead.GetCmdName(cmd) + " 0x" + hex + "   0b" + binary + Environment.NewLine);
			}

			// Waits so the adapter has the reply ready; the reply word is then stored under the
			// same address as the command.
			Module1.Sleep(10u);

			int received = (int)comSPIgen.Read();
			PwSBCregsRead.SetAddressRegister(address, (uint)received);
			hex = Convert.ToString(received, 16).PadLeft(4, '0');
			binary = Convert.ToString(received, 2).PadLeft(16, '0');
			panelEdit.DisplayText("Rec.                 " + PwSBCregsRead.GetCmdName(cmd) + " 0x" + hex + "   0b" + binary + Environment.NewLine);

			// The high byte of every reply is kept as register 0, so a reply of 0x5A3C stores
			// 0x5A.
			byte statusByte = (byte)((received & 0xFF00) >> 8);
			PwSBCregsRead.SetIndexRegister(0, statusByte);
		}
		else
		{
			bool success = true;
			// The frame is 141, two zero bytes, the command high byte, the command low byte, then
			// the checksum. The checksum is the 8-bit sum of the other bytes, and the zeros add
			// nothing: for 0x1234 it is 18 + 141 + 52 = 211.
			byte checksum = (byte)((cmd >> 8 & 255u) + 141u + (cmd & 255u));
			if (!comFTDI.Write(141))
			{
				success = false;
			}
			if (!comFTDI.Write(0))
			{
				success = false;
			}
			if (!comFTDI.Write(0))
			{
				success = false;
			}
			if (!comFTDI.Write((byte)(cmd >> 8)))
			{
				success = false;
			}
			if (!comFTDI.Write((byte)cmd))
			{
				success = false;
			}
			if (!comFTDI.Write(checksum))
			{
				success = false;
			}
			if (!success)
			{
				MessageBox.Show("FTDI send command failed!");
			}
		}
	}

	/// <summary>
	/// Sends the ID, the four bytes of cmd from most to least significant, then a checksum.
	/// </summary>
	public void SendCmdID(int cmd, byte ID)
	{
		bool success = true;
		// The top byte counts as 1 in the checksum when it is nonzero, not as its value. For
		// 0x01020304 with ID 178 the checksum is 178 + 1 + 2 + 3 + 4 = 188, and a top byte of 0x05
		// would also add only 1.
		int highFlag = (cmd >> 24 != 0) ? 1 : 0;
		byte checksum = (byte)(ID + highFlag + (cmd >> 16 & 255) + (cmd >> 8 & 255) + (cmd & 255));
		if (!comFTDI.Write(ID))
		{
			success = false;
		}
		if (!comFTDI.Write((byte)(cmd >> 24)))
		{
			success = false;
		}
		if (!comFTDI.Write((byte)(cmd >> 16)))
		{
			success = false;
		}
		if (!comFTDI.Write((byte)(cmd >> 8)))
		{
			success = false;
		}
		if (!comFTDI.Write((byte)cmd))
		{
			success = false;
		}
		if (!comFTDI.Write(checksum))
		{
			success = false;
		}
		if (!success)
		{
			MessageBox.Show("FTDI send command failed!");
		}
	}

	/// <summary>
	/// Loops without end on the worker thread, draining every ready byte and then pausing 5 ms.
	/// Each byte is passed as the progress value, so the handler below receives it on the thread
	/// that started the worker.
	/// </summary>
	public void BackgroundWorkerFTDI_DoWork(object sender, DoWorkEventArgs e)
	{
		while (true)
		{
			while (comFTDI.IsDataReady())
			{
				backgroundWorkerFTDI.ReportProgress(comFTDI.Read());
			}
			Thread.Sleep(5);
		}
	}

	/// <summary>
	/// Bytes fill frame slots 0–5 in order; nothing is decoded until the sixth byte arrives.
	/// </summary>
	public void BackgroundWorkerFTDI_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		PwSBCregsRead.SetIndexFrame(receivedFTDIcounter, (byte)e.ProgressPercentage);
		receivedFTDIcounter = (byte)(receivedFTDIcounter + 1);
		if (receivedFTDIcounter != 6)
		{
			return;
		}

		receivedFTDIcounter = 0;
		// Byte 0 of a valid frame is its ID: 101–150 carry a register value, and 151–200 carry a
		// request numbered from 0.
		if (PwSBCregsRead.CheckFrame())
		{
			int frameId = PwSBCregsRead.GetIndexFrame(0);

			if (frameId >= 101 && frameId <= 150)
			{
				// Frame 101 fills register 1 and frame 150 fills register 50. Byte 3 becomes
				// register 0 and byte 4 the target register.
				int registerIndex = frameId - 101 + 1;
				PwSBCregsRead.SetIndexRegister(0, PwSBCregsRead.GetIndexFrame(3));
				PwSBCregsRead.SetIndexRegister((byte)registerIndex, PwSBCregsRead.GetIndexFrame(4));
			}

			if (frameId >= 151 && frameId <= 200)
			{
				int request = frameId - 151;
				uint value;
				float floatValue;
				switch (request)
				{
				case 0:
					// Only the exact payload 11, 12, 13, 14 gets the fixed reply 0x01020304 under
					// ID 178.
					if (PwSBCregsRead.GetIndexFrame(1) == 11 && PwSBCregsRead.GetIndexFrame(2) == 12 && PwSBCregsRead.GetIndexFrame(3) == 13 && PwSBCregsRead.GetIndexFrame(4) == 14)
					{
						SendCmdID(0x01020304, 178);
					}
					break;
				case 1:
					EEVBconf.SetWDwinChangeRequest(PwSBCregsRead.GetIndexFrame(1));
					EEVBconf.SetWDwinDisabled(PwSBCregsRead.GetIndexFrame(2));
					EEVBconf.SetRSTcounterStartup(PwSBCregsRead.GetIndexFrame(3));
					EEVBconf.SetPwSBCconfigLoaded(PwSBCregsRead.GetIndexFrame(4));
					break;
				case 2:
					EEVBconf.SetGUIdetected(PwSBCregsRead.GetIndexFrame(1));
					EEVBconf.SetSendFrames(PwSBCregsRead.GetIndexFrame(2));
					EEVBconf.SetWDwinNb(PwSBCregsRead.GetIndexFrame(3));
					break;
				case 3:
					floatValue = EEVBconf.ReconstructFloat(PwSBCregsRead.GetIndexFrame(1), PwSBCregsRead.GetIndexFrame(2), PwSBCregsRead.GetIndexFrame(3), PwSBCregsRead.GetIndexFrame(4));
					EEVBconf.SetWDwinPeriod(floatValue);
					break;
				// Registers 1–6 go out as writes to addresses 1–6 with IDs 179–184, then registers
				// 12–18 as writes to addresses 33–39 with IDs 185–191.
				case 9:
					for (byte i = 1; i <= 6; i++)
					{
						value = PwSBCregsWrite.GetIndexRegister(i);
						value = PwSBCregsWrite.CreateCmdWrite(i, (byte)value);
						SendCmdID((int)value, (byte)(178 + i));
					}
					for (byte i = 12; i <= 18; i++)
					{
						value = PwSBCregsWrite.GetIndexRegister(i);
						value = PwSBCregsWrite.CreateCmdWrite((byte)(i + 21), (byte)value);
						SendCmdID((int)value, (byte)(173 + i));
					}
					break;
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
					// Requests 10–17 map to voltage slots 0–7, the same order the voltages tab
					// lists them in.
					floatValue = EEVBconf.ReconstructFloat(PwSBCregsRead.GetIndexFrame(1), PwSBCregsRead.GetIndexFrame(2), PwSBCregsRead.GetIndexFrame(3), PwSBCregsRead.GetIndexFrame(4));
					EEVBconf.SetVoltage((byte)(request - 10), floatValue);
					break;
				}
			}
		}
		else
		{
			// On a failed check the window slides by one byte: bytes 1–5 move to slots 0–4 and the
			// next byte lands in slot 5. A frame that started one byte late is realigned this way.
			receivedFTDIcounter = 5;
			for (byte i = 0; i < 5; i++)
			{
				PwSBCregsRead.SetIndexFrame(i, PwSBCregsRead.GetIndexFrame((byte)(i + 1)));
			}
		}
	}
}
