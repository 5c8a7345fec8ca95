/*
 * Keeps a local copy of one camera's trigger settings, which the property setters change without
 * touching the camera. Update writes mode, active and invert to the driver. Refresh reads mode,
 * active, invert and value back into the fields, so Value is never sent. Both throw
 * UniControlException with the stored serial number on a nonzero status.
 */
namespace LorbeVan.UniControlNet
{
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
				return m_invert;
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
				return m_active;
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
				return m_mode;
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
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		public void Update()
		{
			uint invert = 0u;
			// Both flags go to the driver as 1 or 0, in the order mode, active, invert.
			if (Invert)
			{
				invert = 1u;
			}
			uint active = 0u;
			if (Active)
			{
				active = 1u;
			}
			uint status = (uint)NativeMethods.UCC_Trigger_Set(m_cameraSerialNumber, Mode, active, invert);
			if (0u != status)
			{
				throw new UniControlException(m_cameraSerialNumber, status);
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
			// A nonzero status throws before any field is touched, so the previous values remain.
			uint status = (uint)NativeMethods.UCC_Trigger_Get(m_cameraSerialNumber, &mode, &active, &invert, &value);
			if (0u != status)
			{
				throw new UniControlException(m_cameraSerialNumber, status);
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
				return m_cameraSerialNumber;
			}
			set
			{
				m_cameraSerialNumber = value;
			}
		}
	}
}
