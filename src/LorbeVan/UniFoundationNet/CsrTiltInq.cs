/*
 * Splits the 32-bit word in the inherited m_Value into two 12-bit bounds and flag bits at 24–28,
 * 30 and 31, all exposed as read-only getters. Each getter recomputes from m_Value on every
 * access, so the object adds no state beyond what CsrBase holds. The constructors forward to
 * CsrBase, and ToString appends the decoded fields line by line.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrTiltInq:CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrTiltInq(UInt32 value) : base(value)
    {}

    public CsrTiltInq(enUniCsr type, UInt32 value) : base (type, value)
    {}

    public CsrTiltInq(enUniCsr type) : base(type)
    {}

    public CsrTiltInq():base()
    {}


    public UInt32 MaxValue 
    {
      get  
      {
        // Bits 0–11; for 0x810140A0 this is 0x0A0 = 160.
        return (m_Value & 0xFFF);
      }
    }

    public UInt32 MinValue
    {
      get  
      {
        // Shift is applied before the mask, selecting bits 12–23; 0x810140A0 gives 0x014 = 20.
        return  (m_Value >> 12 & 0xFFF);
      }
    }

    public bool Manual
    {
      get
      {
             // With 0x810140A0 only bits 31 and 24 are set, so Manual and Present are true and the
             // remaining flags are false.
             if (1 == ((m_Value >> 24) & 1)) return true;
             else return false;
        
      }
    }

    public bool Auto
    {
      get
      {

             if (1 == ((m_Value >> 25) & 1)) return true;
             else return false;
        
      }
    }

    public bool OnOff
    {
      get
      {
            if (1 == ((m_Value >> 26) & 1)) return true;
            else return false;
        
      }
    }

    public bool ReadOut
    {
      get
      {
            if (1 == ((m_Value >> 27) & 1)) return true;
            else return false;
        
      }
    }

    public bool OnePush
    {
      get
      {
            if (1 == ((m_Value >> 28) & 1)) return true;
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
            if (1 == ((m_Value >> 31) & 1)) return true;
            else return false;
        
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
