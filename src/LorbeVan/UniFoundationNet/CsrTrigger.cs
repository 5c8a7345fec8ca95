/*
 * Decodes and edits the trigger fields packed into the register value inherited from CsrBase.
 * Param, Mode and TriggerSource are multi-bit fields with only a getter. TriggerValue, Polarity,
 * OnOff, AbsCtrl and Present are single bits that can be set or cleared one at a time. Each setter
 * changes only its own bit, so no write in this class alters the multi-bit fields. Bits 12..15 and
 * 26..29 have no property here.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	//************************************************************
	//* Register	  - CSR_TRIGG (F_HEX 000C_HEX )
	//* Comments	  - Trigger mode setting register
	//************************************************************
	public class CsrTrigger : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrTrigger( uint value ): base(value)
		{
		}
		public CsrTrigger( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrTrigger(enUniCsr type) : base(type)
		{
		}
		public CsrTrigger() : base()
		{
		}
		#region Properties


		/// <summary>
		/// Reads the 12-bit field at bits 0..11. For example, m_Value 0x00001003 gives 3.
		/// </summary>
		public UInt32 Param
		{
			get
			{
				uint val = m_Value & 0xFFF;
				return val;
			}
		}

		/// <summary>
		/// Reads the 4-bit field at bits 16..19, so the result is always 0..15.
		/// </summary>
		public UInt32 Mode
		{
			get
			{
				// For example, m_Value 0x000E0000 gives Mode 14.
				uint val = (m_Value >> 16) & 0xF;
				return val;
			}
		}

		public Boolean TriggerValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				// TriggerValue at bit 20 sits between Mode (bits 16..19) and TriggerSource (bits
				// 21..23), so its setter touches only bit 20 and neither neighbouring field
				// changes.
				bool val = ( (1 == ((m_Value >> 20) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{				
				const UInt32 bits = (1 << 20);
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
				// Clearing uses ~bits, which is 0xFDFFFFFF, so every bit except bit 25 survives.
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


		/// <summary>
		/// Reads the 3-bit field at bits 21..23, range 0..7.
		/// </summary>
		public UInt32 TriggerSource
		{
			get
			{
				// For example, m_Value 0x00E00000 gives TriggerSource 7, the largest value that
				// three bits can hold.
				uint val = (m_Value >> 21) & 0x7;
				return val;
			}
		}


		/// <summary>
		/// Bit 24: 0 = ActiveLow, 1 = ActiveHigh.
		/// </summary>
		public Boolean Polarity
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 24) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 24);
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
				// The 1u literal is required for bit 31, because a signed 1 << 31 is negative and
				// cannot be assigned to UInt32.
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
