using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Single-flag register for the mode error status. Only bit 31 is decoded.
    /// </summary>
    public class VModeErrorStat : CsrBase
    {
        /// <summary>
        /// Create and initialize a new VModeErrorStat object
        /// </summary>
        /// <param name="value">raw register value</param>
        public VModeErrorStat(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new VModeErrorStat object
        /// </summary>
        /// <param name="value">raw register value</param>
        public VModeErrorStat(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new VModeErrorStat object
        /// </summary>
        /// <param name="type">type of video format mode error object</param>
        public VModeErrorStat(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new VModeErrorStat object
        /// </summary>
        public VModeErrorStat() :
            base()
        {
        }

        /// <summary>
        /// The top bit. A raw value of 0x80000000 reads as true, and any value below it reads as
        /// false.
        /// </summary>
        public bool Error
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // 0x80000000. The setter changes only this bit and keeps the lower 31 bits.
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
