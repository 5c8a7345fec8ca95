/*
 * Reads two read-only 16-bit fields from the register value inherited from CsrBase:
 * MaxBytePerPacke from the low half and UnitBytePerPacket from the high half.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrPacketParamInq : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrPacketParamInq( uint value ): base(value)
		{
		}
		public CsrPacketParamInq( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrPacketParamInq(enUniCsr type) : base(type)
		{
		}
		public CsrPacketParamInq() : base()
		{
		}
		#region Properties


		public UInt32 MaxBytePerPacke
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 UnitBytePerPacket
		{
			get
			{
				// The shift drops the low half first, so each result is in 0..65535; for example,
				// m_Value 0x00040400 gives UnitBytePerPacket 4 and MaxBytePerPacke 1024.
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
