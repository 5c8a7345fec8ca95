/*
 * Wraps a 32-bit inquiry word, the inherited m_Value, with typed access to a small number field
 * and several single-bit flags. MemoryChannel is read-only and takes bits 0-3. Each flag property
 * reads one bit and writes only that bit. The flags sit at bits 11, 12, 15, 23, 28, 29, 30 and 31.
 * Because every setter leaves all other bits alone, flags can be set in any order, and the
 * resulting word stays in m_Value. ToString reads everything back into a multi-line dump.
 */
namespace LorbeVan.UniFoundationNet
{
   public class CsrBasicFncInq: CsrBase
   {
      /// <summary>
      /// The four constructors only forward to the base; the word a caller supplies becomes the
      /// starting point that the setters below then change in place.
      /// </summary>
      public CsrBasicFncInq(uint value) : base(value)
      {
      }

      public CsrBasicFncInq(enUniCsr type, uint value) : base(type, value)
      {
      }

      public CsrBasicFncInq(enUniCsr type) : base(type)
      {
      }

      public CsrBasicFncInq() : base()
      {
      }
      /// <summary>
      /// Keeps the low four bits, so the value runs from 0 to 15; for 0x8000000B it is 0xB, which
      /// is 11. It has no setter, so none of the flag setters can change it.
      /// </summary>
      public uint MemoryChannel
      {
         get
         {
            uint mask = 0x0000000F;
            return m_Value & mask;
         }
      }
      /// <summary>
      /// Bit 11, matching the setter mask 0x00000800; if the shift in the getter and the mask in
      /// the setter ever disagree, a flag written through the setter would read back wrong.
      /// </summary>
      public bool MultiShot
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 11) & 0x01)) ? true : false;
         }
         // Sets with OR and clears with AND against the inverted mask, so only bit 11 changes.
         // Starting from 0, setting MultiShot gives 0x00000800. Then setting OneShot gives
         // 0x00001800. Then clearing MultiShot gives 0x00001000, with OneShot untouched.
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x00000800;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      public bool OneShot
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 12) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x00001000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Bit 15, mask 0x00008000; the bits between 4 and 10, 13 and 14, and 16 to 22 have no
      /// property, and the setters never touch them.
      /// </summary>
      public bool CamPowerCtrl
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 15) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x00008000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Bit 23, mask 0x00800000; the digits in the name are kept as they stand.
      /// </summary>
      public bool Capability1394b
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 23) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            uint mask = 0x00800000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Bits 28 to 31 each map to one property, from OptFuncCsr at 28 up to AdvFeature at 31, and
      /// all follow the same read-and-mask pattern.
      /// </summary>
      public bool OptFuncCsr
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
      public bool FeatCtrlErrorState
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
      public bool VModeerrorState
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
      public bool AdvFeature
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
         {
            return (0x01 == ((m_Value >> 31) & 0x01)) ? true : false;
         }
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
         {
            // The top bit, which is also the sign bit if the word were read as an int; m_Value is
            // unsigned, so the shift in the getter brings in zeros and the test stays correct.
            uint mask = 0x80000000;
            if (value)
               m_Value |= mask;
            else
               m_Value &= ~mask;
         }
      }
      /// <summary>
      /// Reads every property into a local and then appends the base text with one line per
      /// property. For 0x8000000B it shows MemoryChannel 11 and AdvFeature True, and every other
      /// flag False.
      /// </summary>
      public override string ToString()
      {
         uint memoryChannel = MemoryChannel;
         bool multiShot = MultiShot;
         bool oneShot = OneShot;
         bool camPowerCtrl = CamPowerCtrl;
         bool capability_1394b = Capability1394b;
         bool optFuncCsr = OptFuncCsr;
         bool featCtrlErrorState = FeatCtrlErrorState;
         bool vModeerrorState = VModeerrorState;
         bool advFeature = AdvFeature;
         return base.ToString()
                + "\nMemoryChannel:" + memoryChannel.ToString()
                + "\n" + "MultiShot: " + multiShot.ToString()
                + "\n" + "OneShot: " + oneShot.ToString()
                + "\n" + "CamPowerCtrl: " + camPowerCtrl.ToString()
                + "\n" + "Capability1394b: " + capability_1394b.ToString()
                + "\n" + "OptFuncCsr: " + optFuncCsr.ToString()
                + "\n" + "FeatCtrlErrorState: " + featCtrlErrorState.ToString()
                + "\n" + "VModeerrorState: " + vModeerrorState.ToString()
                + "\n" + "AdvFeature: " + advFeature.ToString();
      }
   }
}
