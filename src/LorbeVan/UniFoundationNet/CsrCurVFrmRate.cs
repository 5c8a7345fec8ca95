using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Read-only view of the frame rate field.
    /// </summary>
    public class CsrCurVFrmRate : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrCurVFrmRate object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurVFrmRate(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVFrmRate object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurVFrmRate(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVFrmRate object
        /// </summary>
        /// <param name="type">type of current video format rate object</param>
        public CsrCurVFrmRate(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurVFrmRate object
        /// </summary>
        public CsrCurVFrmRate() :
            base()
        {
        }

        public UInt32 FrameRate
        {
            // The top three bits (29 to 31), shifted down to give a value from 0 to 7. For
            // example, raw 0x40000000 gives 2. The mask keeps the result within range.
            get { return (m_Value >> 29) & 0x7; }
        }
    }
}
