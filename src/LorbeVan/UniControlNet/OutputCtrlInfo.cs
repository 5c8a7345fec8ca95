/*
 * Holds an output pin's mode, polarity and state, the same three values that UCC_OutputPin_Set and
 * UCC_OutputPin_Get carry. Setting a property only stores it and does not reach the camera.
 */
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// Settings of one output pin.
	/// </summary>
	public class OutputCtrlInfo
	{
		private enOutputMode m_outputMode;

		private bool m_polarity;

		private bool m_state;

		public enOutputMode OutputMode
		{
			get
			{
				return m_outputMode;
			}
			set
			{
				m_outputMode = value;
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

		public bool State
		{
			get
			{
				return m_state;
			}
			set
			{
				m_state = value;
			}
		}
	}
}
