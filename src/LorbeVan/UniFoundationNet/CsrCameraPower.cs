using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Single-flag register. Only bit 31 is decoded, and the lower 31 bits pass through the setter
    /// unchanged.
    /// </summary>
    public class CsrCameraPower : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrCameraPower object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCameraPower(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCameraPower object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCameraPower(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCameraPower object
        /// </summary>
        /// <param name="type">type of camera power object</param>
        public CsrCameraPower(enUniCsr type) : 
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCameraPower object
        /// </summary>
        public CsrCameraPower() :
            base()
        {
        }

        /// <summary>
        /// The top bit. A raw value of 0x80000000 reads as true, and 0x7FFFFFFF reads as false.
        /// </summary>
        public bool OnOff
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // The unsigned shift makes the mask 0x80000000. Its complement 0x7FFFFFFF clears
                // only this bit.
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
