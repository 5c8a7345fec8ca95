/*
 * Three plain fields that GetNativeImageEx fills with the driver's colour code, bits per pixel and
 * Bayer pattern after a take. On a failed take they keep their previous values, because the
 * exception is thrown before they are assigned.
 */
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// How a native frame is encoded, filled in by UniCamera.GetNativeImageEx.
	/// </summary>
	public class UniTransportFormatInfo
	{
		private enUniColorCode m_colorCode;

		private uint m_bitsPerPixel;

		private enUniBayerPattern m_bayerPattern;

		public enUniColorCode ColorCode
		{
			get
			{
				return m_colorCode;
			}
			set
			{
				m_colorCode = value;
			}
		}

		public uint BitsPerPixel
		{
			get
			{
				return m_bitsPerPixel;
			}
			set
			{
				m_bitsPerPixel = value;
			}
		}

		public enUniBayerPattern BayerPattern
		{
			get
			{
				return m_bayerPattern;
			}
			set
			{
				m_bayerPattern = value;
			}
		}
	}
}
