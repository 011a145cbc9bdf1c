// Stand-in for a device: the SPIgen USB dongle and the MC33907/MC33908 it drives on the KIT3390xxEEVB.
// The chip is modelled plainly as 64 8-bit registers run by 16-bit SPI frames; no USB, no timing.

class SPIgen
{
	private byte[] registers = new byte[64];
	private byte statusByte;
	private uint answer;

	public SPIgen()
	{
		registers[0x27] = 0xB2;		//WD_LFSR at reset
	}

	public bool IsConnected()
	{
		return true;
	}

	public bool Configure()
	{
		return true;
	}

	public void CloseCom()
	{
	}

	public bool Write(uint frame)
	{
		byte address = (byte)((frame >> 9) & 0x3F);
		if ((frame & 0x8000) != 0)
		{
			uint ones = 0;
			for (uint bits = frame & 0xFFFF; bits != 0; bits >>= 1)
			{
				ones += bits & 1;
			}
			if (ones % 2 == 1)
			{
				registers[address] = (byte)frame;
			}
			else
			{
				statusByte |= 0x80;			//SPI_G
				registers[0x13] |= 0x82;	//Diag_SPI: SPI_err, SPI_Parity
			}
		}
		answer = (uint)(statusByte << 8 | registers[address]);
		if ((frame & 0x8000) == 0 && address == 0x13)
		{
			statusByte &= 0x7F;				//Diag_SPI is cleared by its read
			registers[0x13] &= 0x7D;
		}
		return true;
	}

	public uint Read()
	{
		return answer;
	}
}
