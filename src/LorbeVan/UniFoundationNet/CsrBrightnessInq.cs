/*
 * Splits a 32-bit inquiry word, kept in the inherited m_Value, into two 12-bit limits and seven
 * flags, all read-only. Bits 0-11 give the maximum and bits 12-23 give the minimum. Bits 24 to 28,
 * 30 and 31 each hold one flag. Every getter recomputes from the word, and ToString gathers the
 * results under the base text.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrBrightnessInq: CsrBase
   {
      /// <summary>
      /// Each constructor forwards its arguments unchanged to the base; this class adds no state of
      /// its own.
      /// </summary>
      public CsrBrightnessInq(uint value) : base(value)
      {
      }

      public CsrBrightnessInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrBrightnessInq(enUniCsr type) : base(type)
      {
      }

      public CsrBrightnessInq() : base()
      {
      }
      /// <summary>
      /// Masks the low 12 bits; for a word of 0x81FFF000 they are all zero, so the maximum is 0.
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
      /// Shifts away the maximum before masking; for 0x81FFF000 this gives 0xFFF, which is 4095, so
      /// a minimum above the maximum comes back as it is, with no check.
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
      /// Bit 24; 0x81FFF000 has a top byte of 0x81, which sets only bits 31 and 24, so Manual and
      /// Present are true and the other five flags are false.
      /// </summary>
      public bool Manual
      {
         // The one-byte marshaling applies only when the bool crosses into unmanaged code.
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
      /// <summary>
      /// Bit 31 is the highest bit; because m_Value is unsigned, the right shift of 31 leaves
      /// exactly that bit.
      /// </summary>
      public bool Present
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 31) & 0x01)) ? true : false;
         }
      }
      /// <summary>
      /// Collects all nine values first, then builds the text: base text, minimum, maximum, and
      /// then the flags from Manual up to Present, each on its own line.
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
