using System;
using System.Runtime.InteropServices;
using LorbeVan.UniFoundationNet;
#region Declaration for type: CsrSioCtrl
namespace LorbeVan.UniFoundationNet
{
    /// <summary>
    /// SIO control register.
    /// </summary>
    public class CsrSioCtrl:CsrBase
    {
        #region Constructors
        /// <summary>
        /// The raw 32-bit value is handed to CsrBase, and all properties work on the m_Value it
        /// holds.
        /// </summary>
        public CsrSioCtrl(UInt32 value):base(value){}
        public CsrSioCtrl(enUniCsr type, UInt32 value) : base(type, value) { }
        public CsrSioCtrl(enUniCsr type) : base(type) { }
        public CsrSioCtrl() : base() { }
        #endregion

        #region Properties
        /// <summary>
        /// Receive enable.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:Receive disable.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:Receive enable.</td> 
        /// </table>
        /// </summary>
        public Boolean RXEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Bit 31 is the top bit of the 32-bit value, so shifting right by 31 leaves only
                // that bit, and the mask of 1 has no effect. The same shift-and-test pattern is
                // used by every flag getter in this class.
                Boolean ret = ((1 == ((m_Value >> 31) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The mask is 1 << 31 and matches the bit the getter reads. Each setter changes
                // only its own bit of m_Value and leaves all other fields as they were.
                UInt32 mask = (uint)0x80000000;
                // This setter only changes the value held in this object. Writing it to the
                // register is left to whoever uses the object.
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// Transmit enable.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:Transmit disable.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:Transmit enable.</td> 
        /// </table>
        /// </summary>
        public Boolean TXEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean ret = ((1 == ((m_Value >> 30) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UInt32 mask = (uint)0x40000000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// TX buffer ready.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:TX-buffer not ready or not empty.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:TX-buffer is ready.</td> 
        /// </table>
        /// </summary>
        public Boolean TXBufferReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean ret = ((1 == ((m_Value >> 23) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // 0x00800000 is 1 << 23, so this setter covers the same bit that TXBufferReady
                // reads.
                UInt32 mask = (uint)0x00800000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// RX buffer ready.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:RX-buffer not ready or empty.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:RX-buffer is ready. Do read RX buffer data now!. This bit is clear when read 
        /// RX-buffer and not ready.</td> 
        /// </table>
        /// </summary>
        public Boolean RXBufferReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flag bits are not adjacent: 23, 21, 19, 18 and 17 are used, while bits 22
                // and 20 belong to no property here. Those bits are kept through every set and are
                // never shown by ToString.
                Boolean ret = ((1 == ((m_Value >> 21) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // 0x00200000 is 1 << 21. Per the summary, the hardware clears this flag once the
                // RX buffer is read, so a value set here can differ from what the device reports
                // on the next read.
                UInt32 mask = (uint)0x00200000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// RX buffer not read. This bit can clear after read RX-buffer.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:Not overrun.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:Overrun. RX-buffer not read and new receive data comes.</td> 
        /// </table>
        /// </summary>
        public Boolean RXBufferOverrun
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean ret = ((1 == ((m_Value >> 19) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // 0x00080000 is 1 << 19. Per the summary, overrun and the two error flags below it
                // can be cleared after the RX buffer is read.
                UInt32 mask = (uint)0x00080000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// RX buffer framing error. This bit can clear after read RX-buffer.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:Not framing error.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:Framing error occurrence in receiving data.</td> 
        /// </table>
        /// </summary>
        public Boolean RXBufferFrameError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean ret = ((1 == ((m_Value >> 18) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UInt32 mask = (uint)0x00040000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }
        /// <summary>
        /// RX buffer parity error. This bit can clear after read RX-buffer.<br>
        /// <table class="sets"> 
        /// <tr> <td width="30"> <tr>0</td> <td>:Not parity error.</td> 
        /// <tr> <td width="30"> <tr>1</td> <td>:Parity error occurrence in receiving data.</td> 
        /// </table>
        /// </summary>
        public Boolean RXBufferParityError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean ret = ((1 == ((m_Value >> 17) & (uint)0x00000001)) ? true : false);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UInt32 mask = (uint)0x00020000;
                if (value) 
                    m_Value |= mask; 
                else 
                    m_Value &= ~mask;
            }
        }

        #endregion

        #region Methods
        public override string ToString()
        {
            // The base text comes first, and each field is added on its own line. The "RXEnable:"
            // label has no space after the colon, unlike the other labels, so any code that parses
            // this text has to allow for both forms.
            string tmp=base.ToString();
                tmp += "\n"+"RXEnable:"+RXEnable;
                tmp += "\n"+"TXEnable: "+TXEnable;
                tmp += "\n"+"TXBufferReady: "+TXBufferReady;
                tmp += "\n"+"RXBufferReady: "+RXBufferReady;
                tmp += "\n"+"RXBufferOverrun: "+RXBufferOverrun;
                tmp += "\n"+"RXBufferFrameError: "+RXBufferFrameError;
                tmp += "\n"+"RXBufferParityError: "+RXBufferParityError;
            return tmp;
        }
        #endregion
    }
    #endregion

    #region Declaration for type: CsrSioBufferState
        /// <summary>
        /// SIO buffer state register.
        /// </summary>
        public class CsrSioBufferState:CsrBase
        {
        #region Constructors
        public CsrSioBufferState(UInt32 value):base(value){}
        public CsrSioBufferState(enUniCsr type, UInt32 value) : base(type, value) { }
        public CsrSioBufferState(enUniCsr type) : base(type) { }
        public CsrSioBufferState() : base() { }
        #endregion

        #region Properties
        /// <summary>
        /// Valid receive data present in buffer.
        /// </summary>
        public UInt32 ValidData
        {
            get
            {
                // Bits 31..24 hold a count from 0 to 255. For example, m_Value = 0x05100000 gives
                // ValidData = 5.
                uint ret = ((m_Value >> 24) & (uint)0x000000ff);
                return ret;
            }
        }
        /// <summary>
        /// Remain buffer size.
        /// </summary>
        public UInt32 RemainData
        {
            get
            {
                // Bits 23..16 hold a count from 0 to 255. With the same 0x05100000, RemainData =
                // 0x10 = 16. Both counts can be read but not set, and bits 15..0 are not used by
                // this class.
                uint ret = ((m_Value >> 16) & (uint)0x000000ff);
                return ret;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Every field is listed after the base text, with a newline before each entry.
        /// </summary>
        public override string ToString()
        {
            string tmp=base.ToString();
                tmp += "\n"+"ValidData:"+ValidData;
                tmp += "\n"+"RemainData: "+RemainData;
            return tmp;
        }
        #endregion
    }
    #endregion
}
