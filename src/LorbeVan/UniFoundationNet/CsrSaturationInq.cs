/*
 * Reads limits and flags out of a 32-bit inquiry word held in the inherited m_Value, without ever
 * changing it. Bits 0-11 form the maximum and bits 12-23 form the minimum, each from 0 to 4095.
 * Bits 24 to 28, 30 and 31 are single flags. ToString calls every getter and lists the values
 * below whatever the base returns.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrSaturationInq: CsrBase
   {
      /// <summary>
      /// All constructors hand their arguments straight to the base; there is no validation of the
      /// word here.
      /// </summary>
      public CsrSaturationInq(uint value) : base(value)
      {
      }

      public CsrSaturationInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrSaturationInq(enUniCsr type) : base(type)
      {
      }

      public CsrSaturationInq() : base()
      {
      }
      /// <summary>
      /// Masks the low 12 bits; for 0x9C0FF0FF the result is 0x0FF, which is 255.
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
      /// Uses the same mask after a 12-bit shift; 0x9C0FF0FF also yields 0x0FF here, so equal
      /// limits such as 255 and 255 are possible.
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
      /// Shift and test one bit. The top byte of 0x9C0FF0FF is 0x9C, which sets bits 31, 28, 27 and
      /// 26, so Present, OnePush, ReadOut and OnOff are true, while Manual, Auto and AbsControl are
      /// false.
      /// </summary>
      public bool Manual
      {
         // MarshalAs U1 fixes the bool at one byte for interop callers.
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
      /// Builds the dump from locals read once each: base text, minimum, maximum, then Manual
      /// through Present in bit order, except that AbsControl comes before Present.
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
