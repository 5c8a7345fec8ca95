using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Single-flag register. Only bit 31 is decoded as the save flag.
    /// </summary>
    public class CsrMemSave : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrMemSave object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrMemSave(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSave object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrMemSave(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSave object
        /// </summary>
        /// <param name="type">type of memory save object</param>
        public CsrMemSave(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSave object
        /// </summary>
        public CsrMemSave() :
            base()
        {
        }

        /// <summary>
        /// The top bit. Setting it ORs in 0x80000000, and clearing it ANDs with 0x7FFFFFFF, so the
        /// low 31 bits stay as they were.
        /// </summary>
        public bool Save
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
