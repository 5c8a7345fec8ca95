/*
 * Turns a 32-bit inquiry word, the inherited m_Value, into read-only fields. It returns a 12-bit
 * maximum from bits 0-11 and a 12-bit minimum from bits 12-23. It also returns seven flags from
 * bits 24 to 28, 30 and 31. There are no setters, so what a caller sees depends only on the word
 * passed at construction. ToString lays every decoded value out line by line after the base text.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrHueInq: CsrBase
   {
      /// <summary>
      /// These overloads are pass-throughs to the base; decoding starts only when a property is
      /// read.
      /// </summary>
      public CsrHueInq(uint value) : base(value)
      {
      }

      public CsrHueInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrHueInq(enUniCsr type) : base(type)
      {
      }

      public CsrHueInq() : base()
      {
      }
      /// <summary>
      /// The low 12 bits; for 0xC4010064 they are 0x064, which is 100.
      /// </summary>
      public uint MaxValue
      {
         get
         {
            uint mask = 0x00000FFF;
            return m_Value & mask;
         }
      }
      /// <summary>
      /// Right shift by 12 and then mask; for 0xC4010064 this gives 0x010, which is 16.
      /// </summary>
      public uint MinValue
      {
         get
         {
            uint mask = 0x00000FFF;
            return (m_Value >> 12) & mask;
         }
      }
      /// <summary>
      /// A flag is true only when its bit is 1. The top byte of 0xC4010064 is 0xC4, which sets bits
      /// 31, 30 and 26, so Present, AbsControl and OnOff are true and Manual is false.
      /// </summary>
      public bool Manual
      {
         // The getter's bool is marshaled as a single byte for unmanaged callers.
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 24) & 0x01)) ? true : false;
         }
      }
      public bool Auto
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 25) & 0x01)) ? true : false;
         }
      }
      public bool OnOff
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 26) & 0x01)) ? true : false;
         }
      }
      public bool ReadOut
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 27) & 0x01)) ? true : false;
         }
      }
      public bool OnePush
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 28) & 0x01)) ? true : false;
         }
      }
      /// <summary>
      /// Bit 30; it is skipped in ToString order only in that it prints after OnePush, just before
      /// Present.
      /// </summary>
      public bool AbsControl
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 30) & 0x01)) ? true : false;
         }
      }
      public bool Present
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 31) & 0x01)) ? true : false;
         }
      }
      /// <summary>
      /// Returns the base text followed by the minimum, the maximum and the seven flags, one per
      /// line, with each bool printed as True or False.
      /// </summary>
      public override string ToString()
      {
         bool present = Present;
         bool absControl = AbsControl;
         bool onePush = OnePush;
         bool readOut = ReadOut;
         bool onOff = OnOff;
         bool auto = Auto;
         bool manual = Manual;
         uint maxValue = MaxValue;
         uint minValue = MinValue;
         return base.ToString()
                + "\nMin:     " + minValue.ToString()
                + "\n" + "Max:     " + maxValue.ToString()
                + "\n" + "Manual:  " + manual.ToString()
                + "\n" + "Auto:    " + auto.ToString()
                + "\n" + "OnOff:   " + onOff.ToString()
                + "\n" + "ReadOut: " + readOut.ToString()
                + "\n" + "OnePush: " + onePush.ToString()
                + "\n" + "AbsCtrl: " + absControl.ToString()
                + "\n" + "Present: " + present.ToString()
                ;
      }
   }
}
