/*
 * Decodes and edits one 32-bit trigger value, m_Value, inherited from CsrBase, through one boolean
 * property per bit: trigger modes in bits 0, 1 and 10 to 15, a soft-trigger bit 16, four trigger
 * sources in bits 20 to 23, and flags in bits 24 to 27, 30 and 31. Every getter shifts its bit
 * down to position 0 and compares it with 1. Every setter builds a one-bit UInt32 mask and either
 * ORs it in or ANDs its complement out, so each property touches only its own bit and writes can
 * come in any order. Bits 2 to 9, 17 to 19, 28 and 29 have no property.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
    public class CsrTriggerInq : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrTriggerInq object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrTriggerInq(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTriggerInq object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrTriggerInq(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTriggerInq object
        /// </summary>
        /// <param name="type">type of Trigger inquire object</param>
        public CsrTriggerInq(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTriggerInq object
        /// </summary>
        public CsrTriggerInq() :
            base()
        {
        }

        /// <summary>
        /// Mode numbers run downward with bit position: TriggerModeN sits at bit 15 − N, so mode 15
        /// is bit 0 and mode 0 is bit 15. For example, raw 0x00008001 reads TriggerMode0 and
        /// TriggerMode15 as true and every other mode as false.
        /// </summary>
        public bool TriggerMode15
        {
            // Bit 0 needs no shift, because & 1 alone isolates it.
            get { return (((m_Value & 1) == 1) ? true : false); }
            // Setting a bit that is already set, or clearing one already clear, leaves m_Value
            // unchanged.
            set
            {
                // The constant 1 is already bit 0 and converts to UInt32, so ~mask is 0xFFFFFFFE
                // and & clears only bit 0.
                UInt32 mask = 1;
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
        /// Bit 1 (15 − 14), mask 0x00000002.
        /// </summary>
        public bool TriggerMode14
        {
            get { return ((((m_Value >> 1) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 1;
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
        /// Bit 10 (15 − 5), mask 0x00000400. Bits 2 to 9, between this and TriggerMode14, have no
        /// property.
        /// </summary>
        public bool TriggerMode5
        {
            get { return ((((m_Value >> 10) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 10;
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
        /// Bit 11, mask 0x00000800.
        /// </summary>
        public bool TriggerMode4
        {
            get { return ((((m_Value >> 11) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 11;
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
        /// Bit 12, mask 0x00001000.
        /// </summary>
        public bool TriggerMode3
        {
            get { return ((((m_Value >> 12) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 12;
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
        /// Bit 13, mask 0x00002000.
        /// </summary>
        public bool TriggerMode2
        {
            get { return ((((m_Value >> 13) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 13;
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
        /// Bit 14, mask 0x00004000.
        /// </summary>
        public bool TriggerMode1
        {
            get { return ((((m_Value >> 14) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 14;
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
        /// Bit 15, the highest mode bit, mask 0x00008000.
        /// </summary>
        public bool TriggerMode0
        {
            get { return ((((m_Value >> 15) & 1) == 1) ? true : false); }
            set
            {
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

        /// <summary>
        /// Bit 16, mask 0x00010000, the only flag between the mode bits and the source bits. Bits
        /// 17 to 19 above it have no property.
        /// </summary>
        public bool SoftTrigger
        {
            get { return ((((m_Value >> 16) & 1) == 1) ? true : false); }
            set
            {
                UInt32 mask = (UInt32)1 << 16;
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
        /// Sources number downward like the modes: TriggerSourceN sits at bit 23 − N, so source 3
        /// is bit 20 and source 0 is bit 23. For example, raw 0x00C00000 reads TriggerSource0 and
        /// TriggerSource1 as true.
        /// </summary>
        public bool TriggerSource3
        {
            get
            {
                return ((((m_Value >> 20) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 20;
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
        /// Bit 21, mask 0x00200000.
        /// </summary>
        public bool TriggerSource2
        {
            get
            {
                return ((((m_Value >> 21) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 21;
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
        /// Bit 22, mask 0x00400000.
        /// </summary>
        public bool TriggerSource1
        {
            get
            {
                return ((((m_Value >> 22) & 1) == 1) ? true : false);
            }
            set
            {
                UInt32 mask = (UInt32)1 << 22;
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
        /// Bit 23, mask 0x00800000. CsrAdvShading.TriggerSource0 reads the same bit position of its
        /// own value.
        /// </summary>
        public bool TriggerSource0
        {
            get
            {
                return ((((m_Value >> 23) & 1) == 1) ? true : false);
            }
            set
            {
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
        public bool ValueRead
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
        public bool Polarity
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
        public bool OnOff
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
        /// Bit 27, mask 0x08000000. Bits 28 and 29 above it have no property.
        /// </summary>
        public bool ReadOut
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
        public bool AbsCtrl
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

        /// <summary>
        /// Bit 31. For example, raw 0x80018000 reads Present, SoftTrigger and TriggerMode0 as true,
        /// since it is 0x80000000 + 0x00010000 + 0x00008000.
        /// </summary>
        public bool Present
        {
            get
            {
                return ((((m_Value >> 31) & 1) == 1) ? true : false);
            }
            set
            {
                // Casting 1 to UInt32 before shifting gives 0x80000000. An int 1 << 31 would be
                // negative and would not combine with the UInt32 m_Value into a UInt32.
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
