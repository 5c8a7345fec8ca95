/*
 * Wraps a 32-bit register value kept in CsrBase and reads its top byte as a number; the
 * constructors only pass their arguments on to the base class.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	/// <summary>
	/// Read-only view of a register value, set only through the constructors.
	/// </summary>
	public class CsrFormat7ColorId : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrFormat7ColorId( uint value ): base(value)
		{
		}
		public CsrFormat7ColorId( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrFormat7ColorId(enUniCsr type) : base(type)
		{
		}
		public CsrFormat7ColorId() : base()
		{
		}
		#region Properties


		public UInt32 HPosUnit
		{
			get
			{
				// The shift brings bits 24..31 down and the mask keeps eight bits, so 0x12345678
				// gives 0x12, always within 0..255.
				uint val = (m_Value >> 24) & 0xFF;
				return val;
			}
		}
		#endregion Properties

	}
}
