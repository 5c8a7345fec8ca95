/*
 * Walks an OutputCtrlInfoCollection by index, starting at -1. Each read of Current goes through
 * the collection's indexer, so it queries the camera anew and throws IndexOutOfRangeException
 * before the first MoveNext.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace LorbeVan.UniControlNet
{
	public class OutputCtrlInfoCollectionEnumerator : IEnumerator
	{
		private OutputCtrlInfoCollection m_collection;

		private int m_index;

		public virtual object Current => m_collection[m_index];

		public OutputCtrlInfoCollectionEnumerator(OutputCtrlInfoCollection collection)
		{
			m_collection = collection;
			m_index = -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			// The index stops at Count, so further MoveNext calls keep returning false.
			if (m_index < m_collection.Count)
			{
				m_index++;
			}
			return m_index < m_collection.Count;
		}

		public virtual void Reset()
		{
			m_index = -1;
		}
	}
}
