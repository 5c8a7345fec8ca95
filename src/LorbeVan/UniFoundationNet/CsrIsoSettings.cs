using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// iso setting property of current camera.
    /// </summary>
    public class CsrIsoSettings : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrIsoSettings object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrIsoSettings(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoSettings object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrIsoSettings(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoSettings object
        /// </summary>
        /// <param name="type">The type of IsoSettings object
        /// - Iso Area Bandwidth Alloc 
        /// - Iso Channel A            
        /// - Iso Speed A              
        /// - Operation mode           
        /// - Iso Channel B            
        /// - Iso Speed B              </param>
        public CsrIsoSettings(enUniCsr type) : 
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrIsoSettings object
        /// </summary>
        public CsrIsoSettings() :
            base()
        {
        }

        /// <summary>
        /// The top 4 bits (28 to 31). A right shift by 28 on an unsigned value leaves 0 to 15, so
        /// no mask is needed.
        /// </summary>
        public UInt32 IsoChannelA
        {
            get { return m_Value >> 28; }
        }

        /// <summary>
        /// Bits 24 and 25, giving 0 to 3. For example, raw 0x02000000 gives 2.
        /// </summary>
        public UInt32 IsoSpeedA
        {
            get { return (m_Value >> 24) & 0x3; }
        }

        /// <summary>
        /// Bit 15. This is the only writable field of the register.
        /// </summary>
        public bool OpMode
        {
            get
            {
                return ((((m_Value >> 15) & 1) == 1) ? true : false);
            }
            set
            {
                // Only bit 15 is changed. The channel and speed fields on either side keep their
                // values.
                UInt32 mask = (UInt32)1 << 15;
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

        public UInt32 IsoChannelB
        {
            // Bits 8 to 13, a 6-bit field giving 0 to 63. For example, raw 0x00002A00 gives 42.
            get { return (m_Value >> 8) & 0x3f; }
        }

        public UInt32 IsoSpeedB
        {
            // The low 3 bits, giving 0 to 7. The B fields sit in the low half and the A fields in
            // the high half.
            get { return m_Value & 0x7; }
        }

        #region Public Functions

        /// <summary>
        /// Lists the B fields first and the A fields last, which is the reverse of how they are
        /// declared.
        /// </summary>
        override public String ToString()
        {
            String Result;

            Result = base.ToString() + "\n";
            Result += "IsoSpeedB:" + IsoSpeedB.ToString() +"\n";
            Result += "IsoChannelB: " + IsoChannelB.ToString() + "\n";
            Result += "OpMode: " + OpMode.ToString() + "\n";
            Result += "IsoSpeedA: " + IsoSpeedA.ToString() + "\n";
            Result += "IsoChannelA: " + IsoChannelA.ToString();

            return Result;
        }

        #endregion
    }
}
