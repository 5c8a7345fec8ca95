namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// Holds trigger settings locally; nothing reaches the camera until Update is called.
	/// </summary>
	public class TriggerCtrlInfo
	{
		private bool m_invert;

		private bool m_active;

		private uint m_mode;

		private uint m_value;

		private uint m_cameraSerialNumber;

		public bool Invert
		{
			get
			{
				bool result = m_invert;
				return result;
			}
			set
			{
				m_invert = value;
			}
		}

		public bool Active
		{
			get
			{
				bool result = m_active;
				return result;
			}
			set
			{
				m_active = value;
			}
		}

		public uint Mode
		{
			get
			{
				uint result = m_mode;
				return result;
			}
			set
			{
				m_mode = value;
			}
		}

		public uint Value
		{
			get
			{
				uint result = m_value;
				return result;
			}
			set
			{
				m_value = value;
			}
		}

		/// <summary>
		/// Writes Mode, Active and Invert to the camera in one call. Value is not part of that
		/// call.
		/// </summary>
		public void Update()
		{
			int num = 1;
			int num2 = 0;
			uint num3;
			checked
			{
				// Each flag becomes 1 when true and 0 when false. For example, Invert=true with
				// Active=false sends active 0 and invert 1.
				if (num == (Invert ? 1 : 0))
				{
					num2 = 1;
				}
				int num4 = 0;
				if (num == (Active ? 1 : 0))
				{
					num4 = 1;
				}
				// The native argument order is mode, then active, then invert.
				num3 = unchecked((uint)NativeMethods.UCC_Trigger_Set(m_cameraSerialNumber, Mode, (uint)num4, (uint)num2));
			}
			// A nonzero result is rethrown as an exception carrying the camera serial number.
			if (0u != num3)
			{
				throw new UniControlException(m_cameraSerialNumber, num3);
			}
		}

		/// <summary>
		/// Reads mode, active, invert and value from the camera.
		/// </summary>
		public unsafe void Refresh()
		{
			uint mode = 0u;
			uint active = 0u;
			uint invert = 0u;
			uint value = 0u;
			uint num = (uint)NativeMethods.UCC_Trigger_Get(m_cameraSerialNumber, &mode, &active, &invert, &value);
			if (0u != num)
			{
				throw new UniControlException(m_cameraSerialNumber, num);
			}
			m_mode = mode;
			m_active = 0u != active;
			m_invert = 0u != invert;
			m_value = value;
		}

		internal TriggerCtrlInfo(uint cameraSerialNumber)
		{
			m_cameraSerialNumber = cameraSerialNumber;
		}

		/// <summary>
		/// The camera that Update and Refresh address.
		/// </summary>
		internal uint CameraSerialNumber
		{
			get
			{
				uint result = m_cameraSerialNumber;
				return result;
			}
			set
			{
				m_cameraSerialNumber = value;
			}
		}
	}
}
