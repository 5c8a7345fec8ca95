using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Read-only view of the top byte of the register.
    /// </summary>
    public class CsrDataDepth : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrDataDepth object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrDataDepth(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrDataDepth object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrDataDepth(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrDataDepth object
        /// </summary>
        /// <param name="type">type of data depth object</param>
        public CsrDataDepth(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrDataDepth object
        /// </summary>
        public CsrDataDepth() :
            base()
        {
        }

        public UInt32 Channel
        {
            // Bits 24 to 31, giving 0 to 255. For example, raw 0x0C000000 gives 12. The mask
            // changes nothing after a 24-bit shift.
            get { return (m_Value >> 24) & 0xff; }
        }
    }
}
