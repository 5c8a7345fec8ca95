/*
 * Treats bits 21..31 of the register value inherited from CsrBase as eleven independent read-write
 * flags, one per property: SRaw16 is bit 21, followed by SRaw8, SRGB16, SMono16, RGB16, Mono16,
 * RGB8, YUV444, YUV422 and YUV411, with Mono8 at bit 31. Every getter shifts its bit to position 0
 * and compares it with 1. Every setter applies a one-bit mask with |= or &= ~, so each flag
 * changes alone without disturbing the others. Bits 0..20 have no property here, and the setters
 * leave them untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	public class CsrFormat7ColorCodingInq : CsrBase
	{
		//////////////////////////////////////////////////////////////////////
		// Constructor
		//////////////////////////////////////////////////////////////////////
		public CsrFormat7ColorCodingInq( uint value ): base(value)
		{
		}
		public CsrFormat7ColorCodingInq( enUniCsr type, uint value ): base(type ,value)
		{
		}
		public CsrFormat7ColorCodingInq(enUniCsr type) : base(type)
		{
		}
		public CsrFormat7ColorCodingInq() : base()
		{
		}
		#region Properties


		public Boolean SRaw16
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				// For example, m_Value 0x00200000 has only bit 21 set, so this returns true and
				// every other flag in this class returns false.
				bool val = ((1 == ((m_Value >> 21) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				// Setting true ORs in 0x00200000; setting false ANDs with its complement
				// 0xFFDFFFFF, which clears only bit 21.
				UInt32 bits = (1 << 21);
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


		public Boolean SRaw8
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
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


		public Boolean SRGB16
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 23) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				// This const mask behaves the same as the local masks in the other setters; 1 <<
				// 23 fits in a positive int, so it converts to UInt32 without the u suffix.
				const UInt32 bits = (1 << 23);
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


		public Boolean SMono16
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ( (1 == ((m_Value >> 24) & 0x1))? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				const UInt32 bits = (1 << 24);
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


		public Boolean RGB16
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 25) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				UInt32 bits = (1 << 25);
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


		public Boolean Mono16
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 26) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				UInt32 bits = (1 << 26);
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

		public Boolean RGB8
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 27) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				UInt32 bits = (1 << 27);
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


		public Boolean YUV444
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 28) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				UInt32 bits = (1 << 28);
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


		public Boolean YUV422
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = ((1 == ((m_Value >> 29) & 0x1)) ? true : false);
				// YUV422 uses bit 29, the same bit position that CsrFormat7AdvColorCodingInq reads
				// as Y8Blue.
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


		public Boolean YUV411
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


		public Boolean Mono8
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				// Mono8 is the most significant bit; m_Value 0x80000000 makes this true and all
				// ten lower flags false.
				bool val = ((1 == ((m_Value >> 31) & 0x1)) ? true : false);
				return val;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set 
			{				
				// Bit 31 is built from 1u because the signed 1 << 31 would be negative and could
				// not be assigned to UInt32.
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
