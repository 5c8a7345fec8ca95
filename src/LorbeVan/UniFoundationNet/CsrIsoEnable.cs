using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Single-flag register that enables transmission. Only bit 31 is decoded.
    /// </summary>
    public class CsrIsoEnable : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrIsoEnable object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrIsoEnable(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoEnable object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrIsoEnable(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoEnable object
        /// </summary>
        /// <param name="type">The type of isochronous data transmission enabling object.
        /// ISO "1" is High Bandwidth on 1394b (usefull for Stingray on 1394b)
        /// ISO "0" is Low Bandwidth on 1394a/b</param>
        public CsrIsoEnable(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoEnable object
        /// </summary>
        public CsrIsoEnable() :
            base()
        {
        }

        /// <summary>
        /// The top bit. Other bits are kept when this is set or cleared, so a raw value read from
        /// the device can be edited and written back with its other bits as they were.
        /// </summary>
        public bool OnOff
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // 0x80000000. Shifting an unsigned value avoids overflow into the sign bit.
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
