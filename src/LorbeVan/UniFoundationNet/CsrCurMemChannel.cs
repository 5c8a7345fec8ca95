using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Read-only view of the current memory channel. It uses the same bit layout as
    /// CsrMemSaveChannel.
    /// </summary>
    public class CsrCurMemChannel : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrCurMemChannel object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurMemChannel(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurMemChannel object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrCurMemChannel(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurMemChannel object
        /// </summary>
        /// <param name="type">The type of current memory channel object
        /// Current Memory Channel must be set [0..3] to select the channel setting.</param>
        public CsrCurMemChannel(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrCurMemChannel object
        /// </summary>
        public CsrCurMemChannel() :
            base()
        {
        }

        public UInt32 Channel
        {
            // Bits 28 to 31, giving 0 to 15. The field allows values above 3, so reading a value
            // from this property alone does not limit it to 0 to 3.
            get { return (m_Value >> 28) & 0xf; }
        }
    }
}
