/*
 * Maps the top six bits of a 32-bit inquiry word, the inherited m_Value, to six boolean
 * properties. Rate0 is bit 31, and each following index moves one bit lower, down to Rate5 at bit
 * 26. Each getter tests its bit, and each setter changes only that bit, so the properties can be
 * written in any order without disturbing one another. Bits 0-25 have no property and pass through
 * every setter unchanged. ToString reads all six properties back under the base text.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrVFrameRateInq: CsrBase
   {
      /// <summary>
      /// The four constructors only forward to the base; the supplied word is the starting state
      /// that the setters then change in place.
      /// </summary>
      public CsrVFrameRateInq(uint value) : base(value)
      {
      }

      public CsrVFrameRateInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrVFrameRateInq(enUniCsr type) : base(type)
      {
      }

      public CsrVFrameRateInq() : base()
      {
      }
      /// <summary>
      /// Rate5 is the lowest of the six bits, bit 26, with the matching setter mask 0x04000000; the
      /// shift in the getter and the mask in the setter have to name the same bit.
      /// </summary>
      public bool Rate5
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 26) & 0x01)) ? true : false;
         }
         // OR sets the bit and AND with the inverted mask clears it, so nothing else moves.
         // Starting from 0x00000000, setting Rate5 gives 0x04000000. Then setting Rate0 gives
         // 0x84000000. Then clearing Rate5 leaves 0x80000000.
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x04000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      public bool Rate4
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 27) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x08000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      public bool Rate3
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 28) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x10000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Bit 29, mask 0x20000000; each step from Rate5 to Rate0 raises the bit by one and doubles
      /// the mask.
      /// </summary>
      public bool Rate2
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 29) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x20000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      public bool Rate1
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 30) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x40000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Bit 31, mask 0x80000000; m_Value is unsigned, so the right shift by 31 brings in zeros and
      /// yields 0 or 1.
      /// </summary>
      public bool Rate0
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 31) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x80000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Reads all six flags and lists them after the base text from Rate5 down to Rate0. For a
      /// word of 0xC0000000 only Rate1 and Rate0 print True.
      /// </summary>
      public override string ToString()
      {
         bool rate5 = Rate5;
         bool rate4 = Rate4;
         bool rate3 = Rate3;
         bool rate2 = Rate2;
         bool rate1 = Rate1;
         bool rate0 = Rate0;
         return base.ToString()
                + "\nRate5:" + rate5.ToString()
                + "\n" + "Rate4: " + rate4.ToString()
                + "\n" + "Rate3: " + rate3.ToString()
                + "\n" + "Rate2: " + rate2.ToString()
                + "\n" + "Rate1: " + rate1.ToString()
                + "\n" + "Rate0: " + rate0.ToString();
      }
   }
}
