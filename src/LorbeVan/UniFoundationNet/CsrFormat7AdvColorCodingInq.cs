/*
 * Exposes the top three bits of the register value inherited from CsrBase as read-write flags:
 * Y8Blue is bit 29, Y8Green is bit 30 and Y8Red is bit 31. Each getter shifts its bit down to
 * position 0 and compares it with 1. Each setter ORs in or masks out a one-bit mask, so the other
 * bits of m_Value keep their values.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	public class CsrFormat7AdvColorCodingInq : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrFormat7AdvColorCodingInq( uint value ): base(value)
		{
		}
		public CsrFormat7AdvColorCodingInq( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrFormat7AdvColorCodingInq(enUniCsr type) : base(type)
		{
		}
		public CsrFormat7AdvColorCodingInq() : base()
		{
		}
		#region Properties


		public Boolean Y8Blue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 29) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 29);
				if(value)
				{
					m_Value |= bits;
				}
				else
				{
					m_Value &= ~bits;
				}
			}
		}


		public Boolean Y8Green
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 30) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 30);
				if(value)
				{
					m_Value |= bits;
				}
				else
				{
					m_Value &= ~bits;
				}
			}
		}


		public Boolean Y8Red
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 31) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				// Bit 31 needs the unsigned literal 1u, because 1 << 31 as a signed int is
				// negative and would not convert implicitly to UInt32.
				const UInt32 bits = (1u << 31);
				if(value)
				{
					this.m_Value |= bits;
				}
				else
				{
					this.m_Value &= ~bits;
				}
			}
		}
		#endregion Properties

	}
}
