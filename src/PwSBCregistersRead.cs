/*
 * Stores register bytes read back, the last six-byte frame, and a table from 6-bit SPI address to
 * register slot. The constructor builds that table once from PanelReadButton's numbering, and
 * SetAddressRegister and GetCmdName both go through it. Slot n therefore lines up with PanelRead
 * name n-1.
 */
using System;

class PwSBCregistersRead
{
	private byte[] registers;		//0 = generic status byte, 1..33 = registers in PanelRead's order
	private byte[] indexOfAddress;	//index in registers of each SPI address, 0 = not a read register
	private byte[] frame;			//last 6 bytes received from the KIT3390xxMBEVBE

	public PwSBCregistersRead()
	{
		registers = new byte[34];
		indexOfAddress = new byte[64];
		frame = new byte[6];
		for (byte i = 1; i <= 33; i++)
		{
			// Each returned address must be below 64; if two numbers share an address, the later
			// one wins.
			indexOfAddress[PanelReadButton.ConvertNbReadRegisterToAddress(i)] = i;
		}
	}

	public byte GetIndexRegister(byte index)
	{
		return registers[index];
	}

	public void SetIndexRegister(byte index, byte value)
	{
		registers[index] = value;
	}

	public byte GetIndexBit(byte index, byte bit)
	{
		return (byte)((registers[index] >> bit) & 1);
	}

	public void SetAddressRegister(byte address, uint value)
	{
		// Masking keeps the lookup within 0..63; addresses with no read slot are silently dropped.
		byte index = indexOfAddress[address & 0x3F];
		if (index != 0)
		{
			registers[index] = (byte)value;
		}
	}

	public string GetCmdName(uint cmd)
	{
		// The address sits in bits 9 to 14, so 0x5200 gives 0x29.
		byte address = (byte)((cmd >> 9) & 0x3F);
		if (indexOfAddress[address] != 0)
		{
			return PanelRead.ConvertNbRegToName(indexOfAddress[address] - 1);
		}
		if (address == 0x29 || address == 0x2A)
		{
			// 0x29 becomes 19 and 0x2A becomes 20 in TabPageWrite's numbering.
			return TabPageWrite.ConvertNbToRegName((byte)(address - 22));	//write-only registers
		}
		return "";
	}

	public byte GetIndexFrame(byte index)
	{
		return frame[index];
	}

	public void SetIndexFrame(byte index, byte value)
	{
		frame[index] = value;
	}

	public bool CheckFrame()
	{
		// The checksum keeps only the low eight bits of the sum, for example 0x80 + 0x90 = 0x110,
		// which is compared as 0x10.
		return frame[5] == (byte)(frame[0] + frame[1] + frame[2] + frame[3] + frame[4]);
	}
}
