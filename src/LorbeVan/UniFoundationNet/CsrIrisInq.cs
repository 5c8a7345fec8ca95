/*
 * Exposes the fields packed into a 32-bit inquiry word stored in m_Value, which comes from
 * CsrBase. Two 12-bit numbers, a maximum in the low bits and a minimum above it, are followed by
 * one-bit flags. Each property extracts its field on every access, so the only state is the base
 * field. ToString strings every field together under the base output, and the constructors just
 * call CsrBase.
 */
namespace LorbeVan.UniFoundationNet
{
    public class CsrIrisInq : CsrBase
    {
        /// <summary>
        /// Masks the bottom 12 bits, so 4095 is the largest value possible; 0x90005FFF reaches it
        /// with 0xFFF.
        /// </summary>
        public uint MaxValue
        {
            get {
                uint retVal = this.m_Value & 0xfff;
                return retVal;
            }
        }

        /// <summary>
        /// Bits 12 to 23 moved down by 12; 0x90005FFF gives 5.
        /// </summary>
        public uint MinValue
        {
            get
            {
                uint retVal = (this.m_Value >> 12) & 0xfff;
                return retVal;
            }
        }

        public bool Manual
        {
            get
            {
                if (((this.m_Value >> 24) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        public bool Auto
        {
            get
            {
                if (((this.m_Value >> 25) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        public bool OnOff
        {
            get
            {
                if (((this.m_Value >> 26) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        public bool ReadOut
        {
            get
            {
                if (((this.m_Value >> 27) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Bit 28. The top byte of 0x90005FFF is 0x90, which sets bits 28 and 31, so OnePush and
        /// Present are true and the remaining flags false.
        /// </summary>
        public bool OnePush
        {
            get
            {
                if (((this.m_Value >> 28) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Bit 30. No getter reads bit 29.
        /// </summary>
        public bool AbsControl
        {
            get
            {
                if (((this.m_Value >> 30) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Bit 31, set in the 0x90 example.
        /// </summary>
        public bool Present
        {
            get
            {
                if (((this.m_Value >> 31) & 0x1) == 0x1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Labels are padded to line up, and Min is shown ahead of Max.
        /// </summary>
        public override string ToString()
        {
            bool present = this.Present;
            bool absControl = this.AbsControl;
            bool onePush = this.OnePush;
            bool readOut = this.ReadOut;
            bool onOff = this.OnOff;
            bool auto = this.Auto;
            bool manual = this.Manual;
            uint maxValue = this.MaxValue;
            uint minValue = this.MinValue;

            string retVal = base.ToString() +
            "\nMin:     " + minValue.ToString() +
            "\nMax:     " + maxValue.ToString() +
            "\nManual:  " + manual.ToString() +
            "\nAuto:    " + auto.ToString() +
            "\nOnOff:   " + onOff.ToString() +
            "\nReadOut: " + readOut.ToString() +
            "\nOnePush: " + onePush.ToString() +
            "\nAbsCtrl: " + absControl.ToString() +
            "\nPresent: " + present.ToString();

            return retVal;
        }

        public CsrIrisInq(uint value) : base(value) { }
        public CsrIrisInq(enUniCsr type, uint value) : base(type, value) { }
        public CsrIrisInq(enUniCsr type) : base(type) { }
        public CsrIrisInq() : base() { }
    }
}
