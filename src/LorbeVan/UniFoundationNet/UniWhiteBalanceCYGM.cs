/*
 * Holds four white-balance values for a cyan, yellow, green and magenta sensor layout, next to the
 * feature state and type tag inherited from UniWhiteBalanceBase.
 */
namespace LorbeVan.UniFoundationNet
{
	public class UniWhiteBalanceCYGM : UniWhiteBalanceBase
	{
		private uint m_GreenCyan;

		private uint m_MagentaYellow;

		private uint m_CyanMagenta;

		private uint m_YellowGreen;

		public uint GreenCyan
		{
			get
			{
				return this.m_GreenCyan;
			}
			set
			{
				this.m_GreenCyan = value;
			}
		}

		public uint MagentaYellow
		{
			get
			{
				return this.m_MagentaYellow;
			}
			set
			{
				this.m_MagentaYellow = value;
			}
		}

		public uint CyanMagenta
		{
			get
			{
				return this.m_CyanMagenta;
			}
			set
			{
				this.m_CyanMagenta = value;
			}
		}

		public uint YellowGreen
		{
			get
			{
				return this.m_YellowGreen;
			}
			set
			{
				this.m_YellowGreen = value;
			}
		}

		public UniWhiteBalanceCYGM(uint state, uint green_cyan, uint magenta_yellow, uint cyan_magenta, uint yellow_green)
		{
			this.GreenCyan = green_cyan;
			this.MagentaYellow = magenta_yellow;
			this.CyanMagenta = cyan_magenta;
			this.YellowGreen = yellow_green;
			// A C# enum cast accepts any uint, so the state number is kept as passed even when it
			// matches no named member.
			this.m_State = (enUniFeatureState)state;
			this.m_Type = enUniWhiteBalanceType.CYMG;
		}

		public UniWhiteBalanceCYGM()
		{
			// Both constructors tag the type as CYMG; this one leaves the four values and the
			// state at their defaults.
			this.m_Type = enUniWhiteBalanceType.CYMG;
		}
	}
}
