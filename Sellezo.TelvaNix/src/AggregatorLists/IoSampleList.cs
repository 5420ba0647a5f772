/*
 * Keeps one IoSampleListItem per device IEEE address, in arrival order, and finds them by linear
 * search. Update either appends a new item or refreshes the existing one and clears its Dead flag,
 * then returns its position. Both indexers reach the same items. Positions stay fixed because
 * nothing is removed except by Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sellezo.TelvaNix.AggregatorLists
{
	public class IoSampleList
	{
		List<IoSampleListItem> _list = new List<IoSampleListItem>();

		public IoSampleList()
		{
		}

		public IoSampleListItem this[int index]
		{
			get
			{
				if (index >= 0 && index < _list.Count)
				{
					return _list[index];
				}
				throw new IndexOutOfRangeException("Индекс " + index + " находится за пределами границ при обращении к объекту IoSampleList.");
			}
		}

		/// <summary>
		/// Looks the item up through IndexOf, so an unknown address also throws
		/// IndexOutOfRangeException.
		/// </summary>
		public IoSampleListItem this[ulong ieeeAddress]
		{
			get
			{
				int index = IndexOf(ieeeAddress);
				if (index >= 0)
				{
					return _list[index];
				}
				throw new IndexOutOfRangeException("Узел " + ieeeAddress.ToString("X16") + " не найден при обращении к объекту IoSampleList.");
			}
		}

		public IEnumerator<IoSampleListItem> GetEnumerator()
		{
			foreach (var ios in _list)
			{
				yield return ios;
			}
		}

		public int Count { get { return _list.Count; } }

		public void Clear()
		{
			_list.Clear();
		}

		/// <summary>
		/// Returns the first match or -1. Update never adds a second item for a known address, so
		/// at most one can match.
		/// </summary>
		public int IndexOf(ulong ieeeAddress)
		{
			int index = -1;
			for (int i = 0; i < _list.Count; i++)
			{
				if (_list[i].IoSample.IeeeAddress == ieeeAddress)
				{
					index = i;
					break;
				}
			}
			return index;
		}

		public int Update(TelvaNixIoSample ioSample, byte rssi)
		{
			IoSampleListItem item = null;
			int index = IndexOf(ioSample.IeeeAddress);
			// An unknown address is appended and its index is the last one; e.g. a list holding 3
			// items returns 3.
			if (index == -1)
			{
				item = new IoSampleListItem(ioSample, rssi);
				_list.Add(item);
				index = _list.Count - 1;
			}
			else
			{
				item = _list[index];
				item.Update(ioSample, rssi);
				item.Dead = false;
			}
			return index;
		}
	}
}
