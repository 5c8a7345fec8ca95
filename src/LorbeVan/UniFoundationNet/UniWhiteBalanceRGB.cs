/*
 * Holds a two-value white balance, UB and VR, with the feature state and RGB type tag inherited
 * from UniWhiteBalanceBase.
 */
namespace LorbeVan.UniFoundationNet
{
	public class UniWhiteBalanceRGB : UniWhiteBalanceBase
	{
		private uint m_vr;

		private uint m_ub;

		/// <summary>
		/// Arguments come ub first, then vr; the parameterless constructor leaves both values and
		/// the state at defaults.
		/// </summary>
		public UniWhiteBalanceRGB(uint state, uint ub, uint vr)
		{
			this.m_vr = vr;
			this.m_ub = ub;
			this.m_State = (enUniFeatureState)state;
			this.m_Type = enUniWhiteBalanceType.RGB;
		}

		public UniWhiteBalanceRGB()
		{
			this.m_Type = enUniWhiteBalanceType.RGB;
		}

		public uint VR
		{
			get
			{
				return this.m_vr;
			}
			set
			{
				this.m_vr = value;
			}
		}

		public uint UB
		{
			get
			{
				return this.m_ub;
			}
			set
			{
				this.m_ub = value;
			}
		}
	}
}
