/*
 * Gives named access to fields of one 32-bit value, m_Value, inherited from CsrBase: an 8-bit
 * count in bits 0 to 7 and single-bit flags in bits 23 to 27, 30 and 31. Each getter shifts and
 * masks m_Value to read its field. Each flag setter sets or clears only its own bit, so setters
 * can run in any order without disturbing other fields. The constructors pass their arguments
 * straight to CsrBase and add no state.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
    public class CsrAdvShading : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrAdvShading object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrAdvShading(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrAdvShading object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrAdvShading(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrAdvShading object
        /// </summary>
        /// <param name="type">The type of AdvFeature term object
        /// - AdvBrightness       
        /// - AdvExpsoure         
        /// - AdvZoom             
        /// - AdvFocus            
        /// - AdvAutoExp          
        /// - AdvAutoWB           
        /// - AdvTilt             
        /// - AdvPan              
        /// - AdvOpticalFilter    
        /// - AdvCaptureSize      
        /// - AdvCaptureQuality   
        /// - AdvShutter          
        /// - AdvGain             
        /// - AdvShading         
        /// - AdvPIO
        ///   </param>
        public CsrAdvShading(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrAdvShading object
        /// </summary>
        public CsrAdvShading() :
            base()
        {
        }
               
        /// <summary>
        /// Read-only count from bits 0 to 7, giving 0 to 255. For example, raw 0x82000005 gives 5,
        /// and the same value reads OnOff and Present as true from bits 25 and 31. Bits 8 to 22
        /// have no accessor.
        /// </summary>
        public UInt32 GrabCount
        {
            get { return m_Value & 0xff; }
        }

        public bool TriggerSource0
        {
            get
            {
                // Bit 23. Shifting the unsigned value right brings it to bit 0, and & 1 drops
                // every higher bit, so the comparison sees only 0 or 1.
                return ((((m_Value >> 23) & 1) == 1) ? true : false);
            }
            set
            {
                // The shift builds 0x00800000. The | sets that bit and & ~mask clears it, leaving
                // the other 31 bits as they were.
                UInt32 mask = (UInt32)1 << 23;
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

        /// <summary>
        /// Bit 24, mask 0x01000000.
        /// </summary>
        public bool Busy
        {
            get
            {
                return ((((m_Value >> 24) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 24;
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

        /// <summary>
        /// Bit 25, mask 0x02000000.
        /// </summary>
        public bool OnOff
        {
            get
            {
                return ((((m_Value >> 25) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 25;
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

        /// <summary>
        /// Bit 26, mask 0x04000000.
        /// </summary>
        public bool Buildimage
        {
            get
            {
                return ((((m_Value >> 26) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 26;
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

        /// <summary>
        /// Bit 27, mask 0x08000000. Bits 28 and 29 above it have no accessor.
        /// </summary>
        public bool ShowImage
        {
            get
            {
                return ((((m_Value >> 27) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 27;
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

        /// <summary>
        /// Bit 30, mask 0x40000000.
        /// </summary>
        public bool BuildError
        {
            get
            {
                return ((((m_Value >> 30) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 30;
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

        public bool Present
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // Casting 1 to UInt32 before shifting keeps the top bit unsigned as 0x80000000. An
                // int 1 << 31 would be negative and would not combine with the UInt32 m_Value into
                // a UInt32.
                UInt32 mask = (UInt32)1 << 31;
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
