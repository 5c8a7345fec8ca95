/*
 * Pairs a register address with a value; both are plain stored uints that start at zero.
 */
namespace LorbeVan.UniFoundationNet
{
	public class UniRegisterListItem
	{
		uint m_AddressData;
		uint m_ValueData;
		public uint m_Address
		{
			get { return m_AddressData; }
			set { m_AddressData = value; }
		}
		public uint m_Value
		{
			get { return m_ValueData; }
			set { m_ValueData = value; }
		}
		public UniRegisterListItem() {}
	}
}
