// Stand-in for a device: the FTDI USB bridge to the MCU of the KIT3390xxMBEVBE and the MC33907/MC33908 it drives.
// It answers COM's 6-byte frames [ID, 4 bytes, checksum] as the board's MCU does, on the chip model of the SPIgen stand-in.
using System;
using System.Collections.Generic;
using System.Threading;

class FTDI
{
	private static readonly float[] boardAtRest = new float[] {2.5f, 12f, 0f, 0f, 12f, 0f, 0f, 25f};	//frames 161..168
	private static readonly int[] windowPeriods = new int[] {0, 1, 2, 3, 4, 6, 8, 12, 16, 24, 32, 64, 128, 256, 512, 1024};
	private SPIgen chip = new SPIgen();
	private Queue<byte> toPC = new Queue<byte>();
	private List<byte> fromPC = new List<byte>();
	private Timer timerSend;
	private byte GUIdetected, sendFrames, WDwinChangeRequest, configLoaded;

	public bool OpenDeviceByName()
	{
		Send(151, 11, 12, 13, 14);	//greeting
		return true;
	}

	public bool Configure()
	{
		return true;
	}

	public void CloseDevice()
	{
		if (timerSend != null) timerSend.Dispose();
	}

	public bool IsDataReady()
	{
		lock (toPC) return toPC.Count > 0;
	}

	public byte Read()
	{
		lock (toPC) return toPC.Dequeue();
	}

	public bool Write(byte value)
	{
		lock (toPC)
		{
			fromPC.Add(value);
			if (fromPC.Count == 6)
			{
				Receive(fromPC.ToArray());
				fromPC.Clear();
			}
		}
		return true;
	}

	private void Receive(byte[] frame)
	{
		byte ID = frame[0];
		if (ID == 178)
		{
			GUIdetected = 1;
			SendState();
			Send(160, 0, 0, 0, 0);	//request the PwSBC configuration
		}
		else if (ID == 192)
		{
			sendFrames = frame[4];
			SendState();
			if (timerSend != null) timerSend.Dispose();
			timerSend = (sendFrames != 0) ? new Timer(delegate { lock (toPC) SendDump(); }, null, 200, 200) : null;
		}
		else if (ID == 193)
		{
			SendDump();
		}
		else if (ID == 141 || ID == 176 || ID == 177 || (ID >= 179 && ID <= 191))
		{
			if (ID == 176) WDwinChangeRequest = 1;
			if (ID == 191) configLoaded = 1;
			RunSPI((uint)(frame[3] << 8 | frame[4]));
		}
	}

	private void RunSPI(uint spiFrame)
	{
		chip.Write(spiFrame);
		uint answer = chip.Read();
		for (byte i = 1; i <= 33 && (spiFrame & 0x8000) == 0; i++)
		{
			if (PanelReadButton.ConvertNbReadRegisterToAddress(i) == ((spiFrame >> 9) & 0x3F))
			{
				Send((byte)(100 + i), 0, 0, (byte)(answer >> 8), (byte)answer);
			}
		}
	}

	private void SendDump()
	{
		for (byte i = 1; i <= 33; i++)
		{
			RunSPI((uint)PanelReadButton.ConvertNbReadRegisterToAddress(i) << 9);
		}
		byte window = WDwindow();
		Send(152, WDwinChangeRequest, (byte)(window == 0 ? 1 : 0), 0, configLoaded);
		SendState();
		SendFloat(154, windowPeriods[window]);
		for (byte i = 0; i < 8; i++)
		{
			SendFloat((byte)(161 + i), boardAtRest[i]);
		}
	}

	private void SendState()
	{
		Send(153, GUIdetected, sendFrames, WDwindow(), 0);
	}

	private byte WDwindow()
	{
		chip.Write(0x26 << 9);
		return (byte)(chip.Read() >> 4 & 0x0F);	//WD_window bits 7..4
	}

	private void SendFloat(byte ID, float value)
	{
		int bits = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
		Send(ID, (byte)(bits >> 24), (byte)(bits >> 16), (byte)(bits >> 8), (byte)bits);
	}

	private void Send(byte ID, byte b1, byte b2, byte b3, byte b4)
	{
		foreach (byte b in new byte[] {ID, b1, b2, b3, b4, (byte)(ID + b1 + b2 + b3 + b4)})
		{
			toPC.Enqueue(b);
		}
	}
}
