using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	/// <summary>
	/// Indexer over a camera's output pins; setting an entry writes mode, polarity and state to the
	/// camera in one call.
	/// </summary>
	[DefaultMember("Item")]
	public class OutputCtrlInfoCollection : ICollection
	{
		private uint m_cameraSerialNumber;

		private int m_count;

		public virtual void CopyTo(Array array, int index)
		{
		}

		[SpecialName]
		public void set_Item(int index, OutputCtrlInfo value)
		{
			// Valid pin indices run from 0 to Count - 1; anything else throws before any native
			// call is made.
			if (index < 0 || index >= m_count)
			{
				throw new IndexOutOfRangeException();
			}
			int num = 0;
			if (value.Polarity)
			{
				num = 1;
			}
			int num2 = 0;
			if (value.State)
			{
				num2 = 1;
			}
			// Polarity and State are each passed as 1 or 0, after the output mode.
			uint num3 = (uint)Module1.UCC_OutputPin_Set(m_cameraSerialNumber, (uint)index, (uint)value.OutputMode, (uint)num, (uint)num2);
			// A nonzero result is a native error code and is rethrown together with this camera's
			// serial number.
			if (0u != num3)
			{
				throw new UniControlException(m_cameraSerialNumber, num3);
			}
		}

		public virtual IEnumerator GetEnumerator()
		{
			IEnumerator result = new OutputCtrlInfoCollectionEnumerator(this);
			return result;
		}

		public virtual int Count => m_count;

		public virtual bool IsSynchronized => false;

		public virtual object SyncRoot => null;
	}
}
