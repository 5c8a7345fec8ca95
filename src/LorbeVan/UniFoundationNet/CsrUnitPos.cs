/*
 * Splits the register value inherited from CsrBase into two read-only 16-bit halves: VPosUnit from
 * bits 0..15 and HPosUnit from bits 16..31.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrUnitPos : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrUnitPos( uint value ): base(value)
		{
		}
		public CsrUnitPos( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrUnitPos(enUniCsr type) : base(type)
		{
		}
		public CsrUnitPos() : base()
		{
		}
		#region Properties


		public UInt32 VPosUnit
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 HPosUnit
		{
			get
			{
				// For example, m_Value 0x00080002 gives HPosUnit 8 and VPosUnit 2.
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
