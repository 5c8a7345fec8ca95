namespace LorbeVan.UniFoundationNet
{
	/// <summary>
	/// State and kind shared by the RGB and CYGM white balance settings.
	/// </summary>
	public class UniWhiteBalanceBase
	{
		protected enUniFeatureState m_State;

		protected enUniWhiteBalanceType m_Type;

		public enUniFeatureState State
		{
			get
			{
				return this.m_State;
			}
		}

		public enUniWhiteBalanceType Type
		{
			get
			{
				return this.m_Type;
			}
		}
	}
}
