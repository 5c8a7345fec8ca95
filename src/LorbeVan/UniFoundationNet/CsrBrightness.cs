/*
 * Reads the 32-bit word kept in the inherited m_Value as a 12-bit value plus flags at bits 24, 25,
 * 26, 30 and 31, the same layout CsrAutoExposure uses. The getters hold no state of their own and
 * compute from m_Value on each read, and the constructors pass straight to CsrBase.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrBrightness:CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrBrightness(UInt32 value) : base(value)
    {}

    public CsrBrightness(enUniCsr type, UInt32 value) : base (type, value)
    {}

    public CsrBrightness(enUniCsr type) : base(type)
    {}

    public CsrBrightness():base()
    {}

    public UInt32 Value 
    {
      get  
      {
        // Masking with 0xFFF drops the flag byte and bits 12–23, so 0x82000123 yields 291.
        return (m_Value & 0xFFF);
      }
    }

    public bool AMMode
    {
      get
      {
            if (1 == ((m_Value >> 24) & 1)) return true;
            else return false;
        
      }
    }

    public bool OnOff
    {
      get
      {
        if (1 == ((m_Value >> 25) & 1)) return true;
            else return false;
    
      }
    }

    public bool OnePush
    {
      get
      {
            if (1 == ((m_Value >> 26) & 1)) return true;
            else return false;
        
      }
    }

    public bool AbsControl
    {
      get
      {
        if (1 == ((m_Value >> 30) & 1)) return true;
            else return false;
        
      }
    }

    public bool Present
    {
      get
      {
            // Shifting right by 31 leaves only the top bit, which is set in 0x82000123.
            if (1 == ((m_Value >> 31) & 1)) return true;
            else return false;
        
      }
    }

    public override string ToString()
    {
      return 
      base.ToString() +      
      "\n" + "Value :  "+ Value.ToString() +
      "\n" + "\n" + "AmMode:  "+ AMMode.ToString() +
      "\n" + "OnOff:   "+ OnOff.ToString() +
      "\n" + "OnePush: "+ OnePush.ToString() +
      "\n" + "Present: "+ Present.ToString();

    }

  }

}
