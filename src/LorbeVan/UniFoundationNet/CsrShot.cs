using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Shot register: a 16-bit count in bits 0 to 15, and two mode flags in bits 30 and 31.
    /// </summary>
    public class CsrShot : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrShot object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrShot(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrShot object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrShot(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrShot object
        /// </summary>
        /// <param name="type">The type of Shot Count object            
        /// - Free Run 
        /// - One Shot set 
        /// - Multi Shot </param>
        public CsrShot(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrShot object
        /// </summary>
        public CsrShot() :
            base()
        {
        }

        public UInt32 ShotCount
        {
            // Bits 0 to 15 give a value from 0 to 65535. For example, raw 0x0000000A gives 10.
            get { return m_Value & 0xffff; }
        }

        /// <summary>
        /// Bit 30. It lies outside ShotCount's bits 0..15, so setting it leaves the count as it was.
        /// </summary>
        public bool MultiShot
        {
            get
            {
                return ((((m_Value >> 30) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 30; // our bit position is constant 
                if (value == true)
                {
                    m_Value = m_Value | mask;
                }
                else
                {
                    m_Value = m_Value & ~mask;
                }
            }
        }

        /// <summary>
        /// Bit 31. OneShot and MultiShot are separate bits, and setting one does not clear the
        /// other.
        /// </summary>
        public bool OneShot
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 31; // our bit position is constant 
                if (value == true)
                {
                    m_Value = m_Value | mask;
                }
                else
                {
                    m_Value = m_Value & ~mask;
                }
            }
        }
    }
}
