using System;

namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// Typed view of one temperature register: read-only fields decoded from the raw 32-bit value
    /// held by CsrBase.
    /// </summary>
    public class CsrTemperature : CsrBase
    {
        /// <summary>
        /// Create and initialize a new CsrTemperature object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrTemperature(UInt32 value) :
            base(value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTemperature object
        /// </summary>
        /// <param name="value">raw register value</param>
        public CsrTemperature(enUniCsr type, UInt32 value) :
            base(type, value)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTemperature object
        /// </summary>
        /// <param name="type">The type of temperature object
        /// - Camera
        /// - FPGA
        /// - Sensor0
        /// - Sensor1
        /// </param>
        public CsrTemperature(enUniCsr type) :
            base(type)
        {
        }

        /// <summary>
        /// Create and initialize a new CsrTemperature object
        /// </summary>
        public CsrTemperature() :
            base()
        {
        }


        public UInt32 Value
        {
            // The reading is the low 12 bits, so it ranges 0 to 4095. For example, a raw value of
            // 0x82000123 gives 0x123, which is 291.
            get { return m_Value & 0xfff; }
        }

        /// <summary>
        /// Bit 24 of the raw value. The flags here are read-only, so this class never changes
        /// m_Value.
        /// </summary>
        public bool AMMode 
        {
            get { return ((((m_Value >> 24) & 1) == 1) ? true : false); }
        }

        public bool OnOff
        {
            get { return ((((m_Value >> 25) & 1) == 1) ? true : false); }
        }

        public bool OnePush
        {
            get { return ((((m_Value >> 26) & 1) == 1) ? true : false); }
        }

        public bool AbsControl
        {
            get { return ((((m_Value >> 30) & 1) == 1) ? true : false); }
        }

        /// <summary>
        /// Bit 31 is the top bit. The unsigned shift leaves only that bit, so the result is 0 or 1
        /// with no sign extension.
        /// </summary>
        public bool Present
        {
            get { return ((((m_Value >> 31) & 1) == 1) ? true : false); }
        }

        #region Public Functions

        /// <summary>
        /// Multi-line dump that starts with the base text. AbsControl is read by no line here, so
        /// it does not appear in the output.
        /// </summary>
        override public String ToString()
        {
            String Result;

            Result =  base.ToString() + "\n";
            Result += "Value :  " + Value.ToString() +"\n";
            Result += "\nAmMode:  " + AMMode.ToString() +"\n";
            Result += "OnOff:   " + OnOff.ToString() + "\n";
            Result += "OnePush: " + OnePush.ToString() + "\n";
            Result += "Present: " + Present.ToString();

            return Result;
        }

        #endregion
    }
}
