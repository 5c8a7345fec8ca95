/*
 * Decodes the register value inherited from CsrBase as three read-only 8-bit colour fields in the
 * low 24 bits (blue lowest, then green, then red), followed by five read-write flags at bits 24,
 * 25, 26, 30 and 31. The colour fields have no setters. Each flag setter changes only its own bit
 * through a one-bit mask, so writing a flag never alters the colour bytes. Bits 27..29 have no
 * property here.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	public class CsrWhiteShading : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrWhiteShading( uint value ): base(value)
		{
		}
		public CsrWhiteShading( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrWhiteShading(enUniCsr type) : base(type)
		{
		}
		public CsrWhiteShading() : base()
		{
		}
		#region Properties


		/// <summary>
		/// Reads bits 0..7. For example, m_Value 0x000000FF gives 0xFF.
		/// </summary>
		public UInt32 BlueValue
		{
			get
			{
				uint val = m_Value & 0xFF;
				return val;
			}
		}

		/// <summary>
		/// Reads bits 8..15, range 0..255.
		/// </summary>
		public UInt32 GreenValue
		{
			get
			{
				// Shifting by 8 before masking isolates the second byte; for example, m_Value
				// 0x00123456 gives GreenValue 0x34, RedValue 0x12 and BlueValue 0x56.
				uint val = (m_Value >> 8) & 0xFF;
				return val;
			}
		}


		/// <summary>
		/// Reads bits 16..23, range 0..255.
		/// </summary>
		public UInt32 RedValue
		{
			get
			{
				uint val = (m_Value >> 16) & 0xFF;
				return val;
			}
		}


		//bit 24
		public Boolean AMMode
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
				// Setting true ORs in 0x01000000; setting false ANDs with 0xFEFFFFFF, which leaves
				// the colour bytes and the other flags unchanged.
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


		//bit 25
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

		//bit 26
		public Boolean OnePush
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 26) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				// The flags at bits 24..26 are adjacent; for example, m_Value 0x07000000 makes
				// AMMode, OnOff and OnePush all true.
				const UInt32 bits = (1 << 26);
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


		//bit 30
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


		//bit 31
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
				// The unsigned literal 1u is needed here because 1 << 31 as an int is negative and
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
