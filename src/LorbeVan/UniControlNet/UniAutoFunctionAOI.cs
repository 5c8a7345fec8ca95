using System.Drawing;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// The area the auto functions measure, and whether it is used.
	/// </summary>
	public class UniAutoFunctionAOI
	{
		private enUniFeatureState m_featureState;

		private Rectangle m_aoi;

		public enUniFeatureState FeatureState
		{
			get
			{
				return m_featureState;
			}
			set
			{
				m_featureState = value;
			}
		}

		public Rectangle Aoi
		{
			get
			{
				return m_aoi;
			}
			set
			{
				m_aoi = value;
			}
		}
	}
}
