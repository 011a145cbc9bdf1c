/*
 * Holds values to write, indexed by write-tab number, and builds 16-bit SPI command words.
 * ConvertToCmd maps an index to its address and hands the stored byte to CreateCmdWrite.
 */
using System;

class PwSBCregistersWrite
{
	private byte[] registers;		//index n = write tab n-1: 1 INIT_Vreg1 .. 21 RSTb_request

	public PwSBCregistersWrite()
	{
		registers = new byte[22];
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

	public byte ConvertNbRegisterToAddress(byte index)
	{
		if (index <= 6) return index;					//INIT_Vreg1 .. INIT_INT: 0x01..0x06
		if (index <= 11) return (byte)(index + 14);		//MODE .. CAN_MODE_2: 0x15..0x19
		return (byte)(index + 21);						//INIT_Supervisor1 .. RSTb_request: 0x21..0x2A
	}

	public uint CreateCmdWrite(byte address, byte data)
	{
		// Bit 15 marks a write, bits 9 to 14 hold the address, bits 0 to 7 hold the data, and bit
		// 8 is left for parity. For example, address 0x01 with data 0x00 gives 0x8200, whose two
		// set bits make bit 8 set, giving 0x8300.
		uint cmd = 0x8000u | ((uint)(address & 0x3F) << 9) | data;
		uint ones = 0;
		for (uint bits = cmd; bits != 0; bits >>= 1)
		{
			ones += bits & 1;
		}
		if (ones % 2 == 0)
		{
			cmd |= 0x100u;	//parity bit: odd count of 1 bits
		}
		return cmd;
	}

	public uint CreateCmdRead(byte address)
	{
		// A read has bit 15 clear and no data or parity bit.
		return (uint)address << 9;
	}

	public uint ConvertToCmd(byte index)
	{
		return CreateCmdWrite(ConvertNbRegisterToAddress(index), registers[index]);
	}

	public byte SwapBits(byte value)
	{
		// Reverses bit order, so 0x01 becomes 0x80 and 0x06 becomes 0x60.
		byte swapped = 0;
		for (int i = 0; i < 8; i++)
		{
			if (((value >> i) & 1) != 0)
			{
				swapped |= (byte)(0x80 >> i);
			}
		}
		return swapped;
	}
}
