/*
 * Treats four bits of the register value inherited from CsrBase as read-write flags: Error2 at bit
 * 22, Error1 at bit 23, Setting1 at bit 30 and Present at bit 31. Getters shift the chosen bit to
 * position 0 and compare it with 1. Setters OR in or AND out a one-bit mask, so each flag changes
 * alone and every other bit of m_Value is kept.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	public class CsrValueSetting : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrValueSetting( uint value ): base(value)
		{
		}
		public CsrValueSetting( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrValueSetting(enUniCsr type) : base(type)
		{
		}
		public CsrValueSetting() : base()
		{
		}
		#region Properties


		public Boolean Error2
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				// For example, m_Value 0x00C00000 has bits 22 and 23 set, so Error2 and Error1
				// both read true while Setting1 and Present read false.
				bool val = ((1 == ((m_Value >> 22) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 22);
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


		public Boolean Error1
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 23) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 23);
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


		public Boolean Setting1
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 30) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				const UInt32 bits = (1 << 30);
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


		public Boolean Present
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 31) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				// This mask is built from 1u because a signed 1 << 31 is negative and would not
				// convert to UInt32.
				UInt32 bits = (1u << 31);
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
		#endregion Properties

	}
}
