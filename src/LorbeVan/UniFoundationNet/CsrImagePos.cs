/*
 * Splits the register value inherited from CsrBase into two read-only 16-bit halves: Top comes
 * from the low half and Left from the high half, and nothing here writes the value.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrImagePos : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrImagePos( uint value ): base(value)
		{
		}
		public CsrImagePos( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrImagePos(enUniCsr type) : base(type)
		{
		}
		public CsrImagePos() : base()
		{
		}
		#region Properties


		public UInt32 Top
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 Left
		{
			get
			{
				// For example, m_Value 0x00400020 gives Left 0x40 (64) and Top 0x20 (32).
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
