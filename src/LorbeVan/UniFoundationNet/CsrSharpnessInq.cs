/*
 * Exposes a 32-bit inquiry word, the inherited m_Value, as read-only numbers and flags. A 12-bit
 * maximum comes from bits 0-11 and a 12-bit minimum from bits 12-23. Single-bit flags come from
 * bits 24 to 28, 30 and 31. Each property decodes independently from the same word, and ToString
 * combines all of them with the base text.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrSharpnessInq: CsrBase
   {
      /// <summary>
      /// Every overload defers entirely to the base constructor with the same arguments.
      /// </summary>
      public CsrSharpnessInq(uint value) : base(value)
      {
      }

      public CsrSharpnessInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrSharpnessInq(enUniCsr type) : base(type)
      {
      }

      public CsrSharpnessInq() : base()
      {
      }
      /// <summary>
      /// Bits 0-11; for a word of 0x82002080 they are 0x080, which is 128.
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
      /// Bits 12-23, brought down by the shift; 0x82002080 gives 0x002, which is 2.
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
      /// Bit 24 of 0x82002080 is clear, because the top byte 0x82 sets only bits 31 and 25; so
      /// Manual is false, while Auto and Present are true.
      /// </summary>
      public bool Manual
      {
         // The bool return crosses interop as one byte.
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
      /// Appends, after the base text, the minimum, the maximum and the seven flags on separate
      /// lines; for 0x82002080 it shows Min 2, Max 128, Auto True and Present True.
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
