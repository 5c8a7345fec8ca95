/*
 * A plain holder for one set of IP settings. Each property reads and writes only its own field,
 * with no check, so a null address or any mode value stays exactly as set. UCC_IpConfiguration_Set
 * takes each address as a single 32-bit uint, so only IPv4 values can reach the driver.
 */
using System.Net;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// IP settings sent to a GigE camera by UniControl.SetIPConfiguration.
	/// </summary>
	public class IPConfigurationInfo
	{
		private enUniIPConfigurationMode m_configurationMode;

		private IPAddress m_ipAddress;

		private IPAddress m_subnetMask;

		private IPAddress m_defaultGateway;

		public enUniIPConfigurationMode ConfigurationMode
		{
			get
			{
				return m_configurationMode;
			}
			set
			{
				m_configurationMode = value;
			}
		}

		public IPAddress IpAddress
		{
			get
			{
				return m_ipAddress;
			}
			set
			{
				m_ipAddress = value;
			}
		}

		public IPAddress SubnetMask
		{
			get
			{
				return m_subnetMask;
			}
			set
			{
				m_subnetMask = value;
			}
		}

		public IPAddress DefaultGateway
		{
			get
			{
				return m_defaultGateway;
			}
			set
			{
				m_defaultGateway = value;
			}
		}
	}
}
