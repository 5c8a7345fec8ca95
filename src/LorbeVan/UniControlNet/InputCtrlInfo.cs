/*
 * Holds one pin's input mode and polarity in two plain fields. Setting either one only stores the
 * value and sends nothing to the camera.
 */
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// Settings of one input pin.
	/// </summary>
	public class InputCtrlInfo
	{
		private enInputMode m_inputMode;

		private bool m_polarity;

		public enInputMode InputMode
		{
			get
			{
				return m_inputMode;
			}
			set
			{
				m_inputMode = value;
			}
		}

		public bool Polarity
		{
			get
			{
				return m_polarity;
			}
			set
			{
				m_polarity = value;
			}
		}
	}
}
