/*
 * Interprets the 32-bit word in the inherited m_Value as a range and a set of flags: MaxValue from
 * bits 0–11, MinValue from bits 12–23, and flags from bits 24–28, 30 and 31. Nothing is cached;
 * every getter derives its result from m_Value when read, so the object reflects whatever CsrBase
 * currently holds. The constructors pass through to CsrBase.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrCaptureSizeInq : CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrCaptureSizeInq(UInt32 value) : base(value)
    { }

    public CsrCaptureSizeInq(enUniCsr type, UInt32 value) : base (type, value)
    { }

    public CsrCaptureSizeInq(enUniCsr type) : base(type)
    {}

    public CsrCaptureSizeInq():base()
    {}


    public UInt32 MaxValue 
    {
      get  
      {
        // Bits 0–11; for 0x810140A0 this gives 0x0A0 = 160.
        return (m_Value & 0xFFF);
      }
    }

    public UInt32 MinValue
    {
      get  
      {
        // Evaluated as (m_Value >> 12) & 0xFFF because the shift is applied before the mask;
        // 0x810140A0 yields 0x014 = 20, giving a range of 20–160.
        return  (m_Value >> 12 & 0xFFF);
      }
    }

    public bool Manual
    {
      get
      {
        // 0x810140A0 has bits 31 and 24 set, so Manual and Present are true and the other flags
        // are false.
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
      // Fields appear one per line after the base text, with Min printed before Max.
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
