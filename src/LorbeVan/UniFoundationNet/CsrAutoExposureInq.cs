/*
 * Decodes a 32-bit inquiry word, held in the inherited m_Value, into read-only limits and flags.
 * The low 24 bits hold two 12-bit numbers: the maximum in bits 0-11 and the minimum in bits 12-23.
 * Seven single-bit flags sit at bits 24 to 28, 30 and 31. No property writes the word, so every
 * value comes from what the constructors handed to the base. ToString reads every property and
 * appends the results below the base text.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrAutoExposureInq: CsrBase
   {
      /// <summary>
      /// All four overloads only pass their arguments to the base constructor, and nothing is
      /// decoded here; each getter works on the word each time it is read.
      /// </summary>
      public CsrAutoExposureInq(uint value) : base(value)
      {
      }

      public CsrAutoExposureInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrAutoExposureInq(enUniCsr type) : base(type)
      {
      }

      public CsrAutoExposureInq() : base()
      {
      }
      /// <summary>
      /// Keeps bits 0-11, so the result lies between 0 and 4095; for a word of 0x83001400 this
      /// gives 0x400, which is 1024.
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
      /// Shifts right by 12 before masking, so it reads bits 12-23; for 0x83001400 that leaves
      /// 0x001, so the minimum is 1 while the maximum is 1024. The getters never compare the two
      /// fields.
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
      /// Each flag getter shifts its bit down to position 0 and tests it. In 0x83001400 the top
      /// byte 0x83 sets bits 31, 25 and 24, so Present, Auto and Manual are true and the other
      /// flags are false.
      /// </summary>
      public bool Manual
      {
         // MarshalAs makes the returned bool marshal as one byte when the getter is reached
         // through interop.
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
      /// Returns the base text, then one labelled line per property, minimum before maximum; the
      /// bools print as True or False.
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
