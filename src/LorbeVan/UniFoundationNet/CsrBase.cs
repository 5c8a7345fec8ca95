using System;

namespace LorbeVan.UniFoundationNet
{
	/// <summary>
	/// Common part of every register decoder: the raw register value and the register it came from.
	/// </summary>
	public class CsrBase
	{
		protected uint m_Value;

		protected enUniCsr m_Type;

		public CsrBase(uint value)
		{
			m_Value = value;
			m_Type = enUniCsr.NoType;
		}

		public CsrBase(enUniCsr type, uint value)
		{
			m_Value = value;
			m_Type = type;
		}

		public CsrBase(enUniCsr type)
		{
			m_Value = 0u;
			m_Type = type;
		}

		public CsrBase()
		{
			m_Value = 0u;
			m_Type = enUniCsr.NoType;
		}

		public enUniCsr Type
		{
			get
			{
				return m_Type;
			}
		}

		public uint RawValue
		{
			get
			{
				return m_Value;
			}
		}

		public override string ToString()
		{
			return "Type:    " + m_Type.ToString() + " (0x" + ((uint)m_Type).ToString("X8") + ")" +
				"\n" + "Raw:     0x" + m_Value.ToString("X8");
		}
	}
}
