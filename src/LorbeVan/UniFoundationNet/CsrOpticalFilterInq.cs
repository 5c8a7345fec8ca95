/*
 * Reads the 32-bit word held in the inherited m_Value as a minimum/maximum pair of 12-bit fields
 * followed by seven flag bits. The getters share that single word and compute their results from
 * it when read, so they stay consistent with one another without any extra state. The constructors
 * only forward to CsrBase, and ToString prints every decoded field after the base text.
 */
using System;

namespace LorbeVan.UniFoundationNet
{
  public class CsrOpticalFilterInq : CsrBase
  {
    /******************Construktoren************************************/
    // Konstruktor mit ausfüllen der geerbten Member
    public CsrOpticalFilterInq(
      UInt32 value)
      : base(value)
    { }

    public CsrOpticalFilterInq(
      enUniCsr type,
      UInt32 value)
      : base(type, value)
    { }

    public CsrOpticalFilterInq(
      enUniCsr type) 
      : base(type)
    {}

    public CsrOpticalFilterInq() 
      : base()
    {}

    public UInt32 MaxValue 
    {
      get  
      {
        // Bits 0–11, range 0–4095; for 0x90032064 this is 0x064 = 100.
        return (m_Value & 0xFFF);
      }
    }

    public UInt32 MinValue
    {
      get  
      {
        // Parsed as (m_Value >> 12) & 0xFFF, bits 12–23; 0x90032064 gives 0x032 = 50, so the pair
        // reads as 50–100.
        return  (m_Value >> 12 & 0xFFF);
      }
    }

    public bool Manual
    {
      get
      {
        // Flags occupy bits 24–28, 30 and 31, each read by shifting it to bit 0; 0x90032064 sets
        // bits 31 and 28, so only Present and OnePush are true.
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
