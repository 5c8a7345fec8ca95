/*
 * Exposes a 12-bit read-only Value in bits 0..11 of the register value inherited from CsrBase,
 * plus three single-bit read-write flags: OnOff at bit 25, AbsCtrl at bit 30 and Present at bit
 * 31. Each getter tests one bit after shifting it down. Each setter ORs in or masks out a one-bit
 * mask, so Value and the other flags keep their values.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	public class CsrTriggerDelay : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrTriggerDelay( uint value ): base(value)
		{
		}
		public CsrTriggerDelay( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrTriggerDelay(enUniCsr type) : base(type)
		{
		}
		public CsrTriggerDelay() : base()
		{
		}
		#region Properties


		/// <summary>
		/// Reads the 12-bit field at bits 0..11, range 0..4095.
		/// </summary>
		public UInt32 Value
		{
			get
			{
				// The mask drops every bit above bit 11; for example, m_Value 0x82000064 gives
				// Value 100 even though Present and OnOff are also set.
				uint val = m_Value & 0xFFF;
				return val;
			}
		}

		public Boolean OnOff
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 25) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				const UInt32 bits = (1 << 25);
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

		public Boolean AbsCtrl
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
