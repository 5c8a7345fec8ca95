/*
 * Decodes the register value inherited from CsrBase into six read-only fields of different widths
 * and prints them through ToString. From the top down, BaudRate takes bits 24..31, CharLength bits
 * 16..23, Parity bits 14..15, StopBit bits 12..13, Reserved bits 8..11 and BufferSizeInq bits
 * 0..7.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	#region Non-Image-related CSRs - Mode Setting
	public class CsrSioMode : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrSioMode( uint value ): base(value)
		{
		}
		public CsrSioMode( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrSioMode(enUniCsr type) : base(type)
		{
		}
		public CsrSioMode() : base()
		{
		}
		#region Properties

		public UInt32 BaudRate
		{
			get
			{
				uint val = (m_Value >> 24) & 0xFF;
				return val;
			}
		}

		public UInt32 CharLength
		{
			get
			{
				uint val = (m_Value >> 16) & 0xFF;
				return val;
			}
		}

		public UInt32 Parity
		{
			get
			{
				// Parity and StopBit are each two bits wide, so each yields 0..3; for example,
				// m_Value 0x0000D000 gives Parity 3 and StopBit 1.
				uint val = (m_Value >> 14) & 0x3;
				return val;
			}
		}

		public UInt32 StopBit
		{
			get
			{
				uint val = (m_Value >> 12) & 0x3;
				return val;
			}
		}

		public UInt32 Reserved
		{
			get
			{
				uint val = (m_Value >> 8) & 0xF;
				return val;
			}
		}

		public UInt32 BufferSizeInq
		{
			get
			{
				uint val = (m_Value) & 0xFF;
				return val;
			}
		}
		#endregion

		#region override methods


		//==================================================
		//Override ToString
		//==================================================
		public override string ToString()
		{
			string str;
			UInt32 val;

			// Appends one labelled line per field after the base class text, reading each value
			// fresh from its property, so the output reflects the current m_Value.
			str = base.ToString() + 
				"\nBaudRate:" + (val = this.BaudRate).ToString() +
				"\n" + 
				"CharLength: " + (val = this.CharLength).ToString() +
				"\n" +
				"Parity: " + (val = this.Parity).ToString() + 
				"\n" + 
				"StopBit: " + (val = this.StopBit).ToString() +
				"\n" + 
				"Reserved: " + (val = this.Reserved).ToString() +
				"\n" + 
				"BufferSizeInq: " + (val = this.BufferSizeInq).ToString();
			return str;
		}
		#endregion
	}
	#endregion
}
