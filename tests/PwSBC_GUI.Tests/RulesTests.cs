/*
 * Checks without a form the rules that the GUI tests rely on. These are SPI command building with
 * odd parity, the write-bank index-to-address map, read-bank storage and naming by address, bit
 * numbering and bit reversal, COM's recovery from a stray byte, and float assembly from four
 * bytes.
 */
using System;
using System.ComponentModel;
using Xunit;

// The rules that the jobs rest on
public class RulesTests
{
	[Fact]
	public void WriteCommandsCarryOddParityAsTheInitSequenceDoes()
	{
		PwSBCregistersWrite bank = new PwSBCregistersWrite();
		foreach (uint frame in new uint[] {0x8c00, 0xcb0c, 0xd04d, 0xd19b, 0xd137, 0xd16e, 0xd1dc, 0xd1b9, 0xd072, 0xd327})
		{
			// The address is bits 14..9 and the data the low byte; the bank must rebuild each
			// frame, parity bit 8 included. For example, 0xCB0C gives address 0x25 and data 0x0C.
			Assert.Equal(frame, bank.CreateCmdWrite((byte)((frame >> 9) & 0x3F), (byte)frame));
		}
		// A read is the address shifted left by 9 with bit 15 clear: 0x27 << 9 = 0x4E00.
		Assert.Equal(0x4E00u, bank.CreateCmdRead(0x27));
	}

	[Fact]
	public void WriteBankIndexesMapToTheirAddresses()
	{
		PwSBCregistersWrite bank = new PwSBCregistersWrite();
		// The pairs are index and address; the map skips addresses, as index 7 jumps to 0x15 and
		// index 12 to 0x21.
		byte[,] ends = {{1, 0x01}, {6, 0x06}, {7, 0x15}, {11, 0x19}, {12, 0x21}, {17, 0x26}, {21, 0x2A}};
		for (int i = 0; i < ends.GetLength(0); i++)
		{
			Assert.Equal(ends[i, 1], bank.ConvertNbRegisterToAddress(ends[i, 0]));
		}
	}

	[Fact]
	public void ReadBankStoresAndNamesEachAddressOfTheReadPages()
	{
		PwSBCregistersRead bank = new PwSBCregistersRead();
		for (byte n = 1; n <= 33; n++)
		{
			byte address = PanelReadButton.ConvertNbReadRegisterToAddress(n);
			// Only the low byte is stored, so for n = 5 the value 0x8005 reads back as 5.
			bank.SetAddressRegister(address, (uint)(0x8000 | n));
			Assert.Equal(n, bank.GetIndexRegister(n));
			Assert.Equal(PanelRead.ConvertNbRegToName(n - 1), bank.GetCmdName((uint)address << 9));
		}
		// Addresses that have no read index must leave all 33 entries unchanged.
		bank.SetAddressRegister(0x07, 0xFF);		//not a register
		bank.SetAddressRegister(0x29, 0xFF);		//write-only
		for (byte n = 1; n <= 33; n++)
		{
			Assert.Equal(n, bank.GetIndexRegister(n));
		}
		// Names exist for write-only frames too: 0xD327 is address 0x29, and 0xD400 is address
		// 0x2A.
		Assert.Equal("Fail Safe OUT", bank.GetCmdName(0xd327));
		Assert.Equal("RSTb_request", bank.GetCmdName(0xd400));
	}

	[Fact]
	public void BitsAreCountedFromTheLeastSignificant()
	{
		PwSBCregistersRead bank = new PwSBCregistersRead();
		// 0x81 sets bits 0 and 7 only.
		bank.SetIndexRegister(3, 0x81);
		Assert.Equal(1, bank.GetIndexBit(3, 0));
		Assert.Equal(0, bank.GetIndexBit(3, 1));
		Assert.Equal(1, bank.GetIndexBit(3, 7));
		// SwapBits reverses bit order: 1011 0010 becomes 0100 1101, and bit 0 moves to bit 7.
		Assert.Equal(0x4D, new PwSBCregistersWrite().SwapBits(0xB2));
		Assert.Equal(0x80, new PwSBCregistersWrite().SwapBits(0x01));
	}

	[Fact]
	public void ComDropsABadByteAndTakesTheGoodFrameAfterIt()
	{
		COM com = new COM(null);
		com.PwSBCregsRead = new PwSBCregistersRead();
		// The checksum byte is the sum modulo 256: 101 + 0x80 + 0x42 = 295, which wraps to 39. The
		// leading 0x55 must be dropped before the frame is taken.
		foreach (byte b in new byte[] {0x55, 101, 0, 0, 0x80, 0x42, unchecked((byte)(101 + 0x80 + 0x42))})
		{
			com.BackgroundWorkerFTDI_ProgressChanged(null, new ProgressChangedEventArgs(b, null));
		}
		// ID 101 is 100 + read index 1, the same form FTDI uses: byte 3 is the status byte (index
		// 0) and byte 4 is the register value.
		Assert.Equal(0x42, com.PwSBCregsRead.GetIndexRegister(1));
		Assert.Equal(0x80, com.PwSBCregsRead.GetIndexRegister(0));
	}

	[Fact]
	public void FloatsAreRebuiltMostSignificantByteFirst()
	{
		EEVBconfig config = new EEVBconfig();
		// These are IEEE 754 singles: 0x40200000 is 2.5, and 0xC1480000 is -12.5.
		Assert.Equal(2.5f, config.ReconstructFloat(0x40, 0x20, 0, 0));
		Assert.Equal(-12.5f, config.ReconstructFloat(0xC1, 0x48, 0, 0));
	}
}
