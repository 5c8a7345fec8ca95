using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Read-only view of the current mode field.
    /// </summary>
    public class CsrCurVMode : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrCurVMode object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurVMode(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVMode object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurVMode(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVMode object
        /// </summary>
        /// <param name="type">type of current video format mode object</param>
        public CsrCurVMode(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVMode object
        /// </summary>
        public CsrCurVMode() :
            base()
        {
        }

        public UInt32 Mode
        {
            // The top three bits (29 to 31), giving 0 to 7. For example, raw 0xE0000000 gives 7.
            // All lower bits are ignored.
            get { return (m_Value >> 29) & 0x7; }
        }
    }
}
