/*
 * Splits the register value inherited from CsrBase into two read-only 16-bit halves: VUnit from
 * bits 0..15 and HUnit from bits 16..31.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrUnitSize : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrUnitSize( uint value ): base(value)
		{
		}
		public CsrUnitSize( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrUnitSize(enUniCsr type) : base(type)
		{
		}
		public CsrUnitSize() : base()
		{
		}
		#region Properties


		public UInt32 VUnit
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 HUnit
		{
			get
			{
				// For example, m_Value 0x00040001 gives HUnit 4 and VUnit 1.
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
