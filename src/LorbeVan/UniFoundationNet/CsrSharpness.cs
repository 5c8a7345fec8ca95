/*
 * Maps the 32-bit word in the inherited m_Value onto a 12-bit Value and five booleans at bits 24,
 * 25, 26, 30 and 31. Every getter works directly on m_Value each time it runs, so the class adds
 * no state, and each constructor just forwards to CsrBase.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrSharpness:CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrSharpness(UInt32 value) : base(value)
    {}

    public CsrSharpness(enUniCsr type, UInt32 value) : base (type, value)
    {}

    public CsrSharpness(enUniCsr type) : base(type)
    {}

    public CsrSharpness():base()
    {}

    public UInt32 Value 
    {
      get  
      {
        // The 12-bit mask bounds the result to 0–4095, so 0x82000123 reads as 291.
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
            // Only the highest bit is tested; it is set in 0x82000123.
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
