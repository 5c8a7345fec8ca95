/*
 * Exposes a camera's output pins as a fixed-size indexed collection that stores no pin data. Every
 * indexer get or set calls the native driver for the camera serial number fixed at construction.
 * Count is MaxPinCount.Output. Enumeration uses OutputCtrlInfoCollectionEnumerator, which reads
 * each pin through the indexer, so every step is a driver call.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	public class OutputCtrlInfoCollection : ICollection
	{
		private uint m_cameraSerialNumber;

		private int m_count;

		internal OutputCtrlInfoCollection(uint cameraSerialNumber)
		{
			m_cameraSerialNumber = cameraSerialNumber;
			m_count = (int)MaxPinCount.Output;
		}

		public virtual void CopyTo(Array array, int index)
		{
		}

		public unsafe OutputCtrlInfo this[int index]
		{
			get
			{
				// Indexes run from 0 to Count minus 1; anything else throws before the driver is
				// called.
				if (index < 0 || index >= m_count)
				{
					throw new IndexOutOfRangeException();
				}
				uint mode = 0u;
				uint polarity = 0u;
				uint state = 0u;
				// Mode, polarity and state come back through the pointers; a nonzero status throws
				// with this camera's serial number.
				uint status = (uint)NativeMethods.UCC_OutputPin_Get(m_cameraSerialNumber, (uint)index, &mode, &polarity, &state);
				if (0u != status)
				{
					throw new UniControlException(m_cameraSerialNumber, status);
				}
				OutputCtrlInfo result = new OutputCtrlInfo();
				result.OutputMode = (enOutputMode)mode;
				// Nonzero polarity or state reads as true; the setter sends each flag as 1 or 0.
				result.Polarity = 0u != polarity;
				result.State = 0u != state;
				return result;
			}
			set
			{
				if (index < 0 || index >= m_count)
				{
					throw new IndexOutOfRangeException();
				}
				uint polarity = 0u;
				if (value.Polarity)
				{
					polarity = 1u;
				}
				uint state = 0u;
				if (value.State)
				{
					state = 1u;
				}
				uint status = (uint)NativeMethods.UCC_OutputPin_Set(m_cameraSerialNumber, (uint)index, (uint)value.OutputMode, polarity, state);
				if (0u != status)
				{
					throw new UniControlException(m_cameraSerialNumber, status);
				}
			}
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new OutputCtrlInfoCollectionEnumerator(this);
		}

		public virtual int Count => m_count;

		public virtual bool IsSynchronized => false;

		public virtual object SyncRoot => null;
	}
}
