/*
 * Reads two read-only 16-bit fields from the register value inherited from CsrBase:
 * RecBytePerPacket from the low half and BytePerPackt from the high half.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
	public class CsrPacketmParam : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrPacketmParam( uint value ): base(value)
		{
		}
		public CsrPacketmParam( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrPacketmParam(enUniCsr type) : base(type)
		{
		}
		public CsrPacketmParam() : base()
		{
		}
		#region Properties


		public UInt32 RecBytePerPacket
		{
			get
			{
				// Reads the 16-bit field at bits 0..15.
				uint val = m_Value & 0xFFFF;
				return val;
			}
		}

		public UInt32 BytePerPackt
		{
			get
			{
				// For example, m_Value 0x01000080 gives BytePerPackt 256 and RecBytePerPacket 128.
				uint val = (m_Value >> 16) & 0xFFFF;
				return val;
			}
		}
		#endregion Properties

	}
}
