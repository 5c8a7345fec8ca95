using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Read-only view of a 4-bit channel number in the top of the register.
    /// </summary>
    public class CsrMemSaveChannel : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrMemSaveChannel object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrMemSaveChannel(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSaveChannel object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrMemSaveChannel(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSaveChannel object
        /// </summary>
        /// <param name="type">type of memory save channel object</param>
        public CsrMemSaveChannel(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrMemSaveChannel object
        /// </summary>
        public CsrMemSaveChannel() :
            base()
        {
        }

        public UInt32 Channel
        {
            // Bits 28 to 31, giving 0 to 15. For example, raw 0x30000000 gives 3. After a 28-bit
            // shift the mask changes nothing.
            get { return (m_Value >> 28) & 0xf; }
        }
    }
}
