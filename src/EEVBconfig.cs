/*
 * Holds the last device state and eight voltages as plain fields behind get and set pairs; setters
 * store values and TabPageDebug reads the state fields back for display. ReconstructFloat rebuilds
 * a float from four bytes received most significant first.
 */
using System;

class EEVBconfig
{
	//State reported by the KIT3390xxMBEVBE
	private byte WDwinChangeRequest;
	private byte WDwinDisabled;
	private byte RSTcounterStartup;
	private byte PwSBCconfigLoaded;
	private byte GUIdetected;
	private byte sendFrames;
	private byte WDwinNb;
	/// <summary>
	/// Displayed with the unit ms by TabPageDebug.
	/// </summary>
	private float WDwinPeriod;
	/// <summary>
	/// Fixed to eight slots, so GetVoltage or SetVoltage with an index from 8 to 255 throws
	/// IndexOutOfRangeException.
	/// </summary>
	private float[] voltages = new float[8];

	public byte GetWDwinChangeRequest()
	{
		return WDwinChangeRequest;
	}

	public void SetWDwinChangeRequest(byte value)
	{
		WDwinChangeRequest = value;
	}

	public byte GetWDwinDisabled()
	{
		return WDwinDisabled;
	}

	public void SetWDwinDisabled(byte value)
	{
		WDwinDisabled = value;
	}

	public byte GetRSTcounterStartup()
	{
		return RSTcounterStartup;
	}

	public void SetRSTcounterStartup(byte value)
	{
		RSTcounterStartup = value;
	}

	public byte GetPwSBCconfigLoaded()
	{
		return PwSBCconfigLoaded;
	}

	public void SetPwSBCconfigLoaded(byte value)
	{
		PwSBCconfigLoaded = value;
	}

	public byte GetGUIdetected()
	{
		return GUIdetected;
	}

	public void SetGUIdetected(byte value)
	{
		GUIdetected = value;
	}

	public byte GetSendFrames()
	{
		return sendFrames;
	}

	public void SetSendFrames(byte value)
	{
		sendFrames = value;
	}

	public byte GetWDwinNb()
	{
		return WDwinNb;
	}

	public void SetWDwinNb(byte value)
	{
		WDwinNb = value;
	}

	public float GetWDwinPeriod()
	{
		return WDwinPeriod;
	}

	public void SetWDwinPeriod(float value)
	{
		WDwinPeriod = value;
	}

	public float GetVoltage(byte index)
	{
		return voltages[index];
	}

	public void SetVoltage(byte index, float value)
	{
		voltages[index] = value;
	}

	//IEEE-754 single sent most significant byte first
	public float ReconstructFloat(byte b1, byte b2, byte b3, byte b4)
	{
		// GetBytes and ToSingle use the same host byte order, so the int's bit pattern becomes the
		// float unchanged on any host. For example, 0x3F, 0x80, 0x00, 0x00 gives 0x3F800000, which
		// is 1.0f. A first byte of 0x80 or more makes the int negative, but the bits are
		// unchanged.
		return BitConverter.ToSingle(BitConverter.GetBytes(b1 << 24 | b2 << 16 | b3 << 8 | b4), 0);
	}
}
