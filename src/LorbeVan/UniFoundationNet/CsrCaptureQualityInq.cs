/*
 * Splits the 32-bit word in the inherited m_Value into two 12-bit limits and seven flag bits, all
 * exposed through read-only getters computed afresh from m_Value. Bits 0–11 give MaxValue, bits
 * 12–23 give MinValue, and bits 24–28, 30 and 31 give the flags. The constructors forward to
 * CsrBase, and ToString lists each decoded field under the base text.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrCaptureQualityInq:CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrCaptureQualityInq(UInt32 value) : base(value)
    {}

    public CsrCaptureQualityInq(enUniCsr type, UInt32 value) : base (type, value)
    {}

    public CsrCaptureQualityInq(enUniCsr type) : base(type)
    {}

    public CsrCaptureQualityInq():base()
    {}


    public UInt32 MaxValue 
    {
      get  
      {
        // Low 12 bits, range 0–4095; for 0xC20011FF this is 0x1FF = 511.
        return (m_Value & 0xFFF);
      }
    }

    public UInt32 MinValue
    {
      get  
      {
        // Shift binds tighter than &, so this is (m_Value >> 12) & 0xFFF, bits 12–23; for
        // 0xC20011FF it is 0x001 = 1.
        return  (m_Value >> 12 & 0xFFF);
      }
    }

    public bool Manual
    {
      get
      {
            // Each flag getter moves its bit to position 0 and tests it; 0xC20011FF sets bits 31,
            // 30 and 25, so Present, AbsControl and Auto are true.
            if (1 == ((m_Value >> 24) & 1))
            	return true;
            else
            	return false;
        
      }
    }

    public bool Auto
    {
      get
      {
            if (1 == ((m_Value >> 25) & 1))
            	return true;
            else
            	return false;
        
      }
    }

    public bool OnOff
    {
      get
      {
            if (1 == ((m_Value >> 26) & 1))
            	return true;
            else
            	return false;
        
      }
    }

    public bool ReadOut
    {
      get
      {
            if (1 == ((m_Value >> 27) & 1))
            	return true;
            else
            	return false;
        
      }
    }

    public bool OnePush
    {
      get
      {
            if (1 == ((m_Value >> 28) & 1))
            	return true;
            else
            	return false;
        
      }
    }

    public bool AbsControl
    {
      get
      {
            if (1 == ((m_Value >> 30) & 1))
            	return true;
            else
            	return false;        
      }
    }

    public bool Present
    {
      get
      {
            if (1 == ((m_Value >> 31) & 1))
            	return true;
            else
            	return false;
      }
    }

    public override string ToString()
    {
      return 
      base.ToString() +
      "\n" + "Min:     "+ MinValue.ToString() +
      "\n" + "Max:     "+ MaxValue.ToString() +
      "\n" + "Manual:  "+ Manual.ToString() +
      "\n" + "Auto:    "+ Auto.ToString() +
      "\n" + "OnOff:   "+ OnOff.ToString() +
      "\n" + "ReadOut: "+ ReadOut.ToString() +
      "\n" + "OnePush: "+ OnePush.ToString() +
      "\n" + "AbsCtrl: "+ AbsControl.ToString() +
      "\n" + "Present: "+ Present.ToString();
    }

  }

}
