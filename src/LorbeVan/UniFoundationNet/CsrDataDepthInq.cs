/*
 * Wraps the register value inherited from CsrBase and exposes only its top byte, read-only, as
 * DataDepth.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrDataDepthInq : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrDataDepthInq( uint value ): base(value)
		{
		}
		public CsrDataDepthInq( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrDataDepthInq(enUniCsr type) : base(type)
		{
		}
		public CsrDataDepthInq() : base()
		{
		}
		#region Properties


		public UInt32 DataDepth
		{
			get
			{
				// Shifting right by 24 and then masking keeps only the top byte, so the result is
				// 0..255; for example, m_Value 0x08000000 gives 8.
				uint val = (m_Value >> 24) & 0xFF;
				return val;
			}
		}
		#endregion Properties

	}
}
