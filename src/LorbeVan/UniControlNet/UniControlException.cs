using System;

namespace LorbeVan.UniControlNet
{
	public class UniControlException : Exception
	{
		private uint m_CameraId;

		private uint m_ReturnCode;

		/// <summary>
		/// Only the camera number is stored here; the message goes to the base exception.
		/// </summary>
		public UniControlException(uint camId, string s) : base(s)
		{
			this.m_CameraId = camId;
		}

		/// <summary>
		/// A driver error: the camera and the driver's return code, named in hex in the message.
		/// </summary>
		public UniControlException(uint camId, uint returnCode) : base("UniControl error 0x" + returnCode.ToString("X8") + " on camera " + camId.ToString())
		{
			this.m_CameraId = camId;
			this.m_ReturnCode = returnCode;
		}

		/// <summary>
		/// CameraId and ReturnCode both stay zero.
		/// </summary>
		public UniControlException()
		{
		}

		public uint CameraId
		{
			get
			{
				return this.m_CameraId;
			}
		}

		public uint ReturnCode
		{
			get
			{
				return this.m_ReturnCode;
			}
		}
	}
}
