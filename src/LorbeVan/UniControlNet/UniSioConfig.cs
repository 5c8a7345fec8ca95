/*
 * Holds the five serial settings in the order UCC_SerialIO_SetConfig takes them: baud rate,
 * character type, parity, stop bits and mode. Each property is a bare field with no range check,
 * so any value cast to these enums is kept until the whole set is written.
 */
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// Serial IO settings written at once by UniCamera.SerialIO_Config.
	/// </summary>
	public class UniSioConfig
	{
		private enSioBaudRate m_baudRate;

		private enSioCharType m_charType;

		private enSioParity m_parity;

		private enSioStopBits m_stopBits;

		private enSioMode m_mode;

		public enSioBaudRate BaudRate
		{
			get
			{
				return m_baudRate;
			}
			set
			{
				m_baudRate = value;
			}
		}

		public enSioCharType CharType
		{
			get
			{
				return m_charType;
			}
			set
			{
				m_charType = value;
			}
		}

		public enSioParity Parity
		{
			get
			{
				return m_parity;
			}
			set
			{
				m_parity = value;
			}
		}

		public enSioStopBits StopBits
		{
			get
			{
				return m_stopBits;
			}
			set
			{
				m_stopBits = value;
			}
		}

		public enSioMode Mode
		{
			get
			{
				return m_mode;
			}
			set
			{
				m_mode = value;
			}
		}
	}
}
