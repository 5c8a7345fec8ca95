/*
 * Splits the register value inherited from CsrBase into two read-only 16-bit halves: Height from
 * bits 0..15 and Width from bits 16..31.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrImageSize : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrImageSize( uint value ): base(value)
		{
		}
		public CsrImageSize( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrImageSize(enUniCsr type) : base(type)
		{
		}
		public CsrImageSize() : base()
		{
		}
		#region Properties


		public UInt32 Height
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 Width
		{
			get
			{
				// For example, m_Value 0x028001E0 gives Width 640 and Height 480.
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
