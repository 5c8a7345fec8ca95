/*
 * Exposes a camera's input pins as a fixed-size indexed collection that stores no pin data. Every
 * indexer get or set calls the native driver for the camera serial number fixed at construction.
 * Count is MaxPinCount.Input. Enumeration uses InputCtrlInfoCollectionEnumerator, which reads each
 * pin through the indexer, so every step is a driver call.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	public class InputCtrlInfoCollection : ICollection
	{
		private uint m_cameraSerialNumber;

		private int m_count;

		internal InputCtrlInfoCollection(uint cameraSerialNumber)
		{
			m_cameraSerialNumber = cameraSerialNumber;
			m_count = (int)MaxPinCount.Input;
		}

		public virtual void CopyTo(Array array, int index)
		{
		}

		public unsafe InputCtrlInfo this[int index]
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
				// Mode and polarity come back through the pointers; a nonzero status throws with
				// this camera's serial number.
				uint status = (uint)NativeMethods.UCC_InputPin_Get(m_cameraSerialNumber, (uint)index, &mode, &polarity);
				if (0u != status)
				{
					throw new UniControlException(m_cameraSerialNumber, status);
				}
				InputCtrlInfo result = new InputCtrlInfo();
				result.InputMode = (enInputMode)mode;
				// Any nonzero polarity reads as true; the setter sends true as 1 and false as 0.
				result.Polarity = 0u != polarity;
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
				uint status = (uint)NativeMethods.UCC_InputPin_Set(m_cameraSerialNumber, (uint)index, (uint)value.InputMode, polarity);
				if (0u != status)
				{
					throw new UniControlException(m_cameraSerialNumber, status);
				}
			}
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new InputCtrlInfoCollectionEnumerator(this);
		}

		public virtual int Count => m_count;

		public virtual bool IsSynchronized => false;

		public virtual object SyncRoot => null;
	}
}
