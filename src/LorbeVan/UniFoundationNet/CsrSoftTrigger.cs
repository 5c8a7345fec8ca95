using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Single-flag register. Setting bit 31 is the software trigger flag.
    /// </summary>
    public class CsrSoftTrigger : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrSoftTrigger object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrSoftTrigger(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrSoftTrigger object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrSoftTrigger(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrSoftTrigger object
        /// </summary>
        /// <param name="type">type of software trigger object</param>
        public CsrSoftTrigger(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrSoftTrigger object
        /// </summary>
        public CsrSoftTrigger() :
            base()
        {
        }

        /// <summary>
        /// The top bit. The property only changes the local m_Value; it does not send the value to
        /// a device.
        /// </summary>
        public bool Trigger
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // The mask is 0x80000000, and clearing with its complement keeps the low 31 bits.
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
