/*
 * Wraps the latest decoded sample and its RSSI for one device and delegates ISpan timing to an
 * owned BppSpan. Update replaces the sample and RSSI and then records a stamp.
 */
using System;

namespace Sellezo.TelvaNix.AggregatorLists
{
	public class IoSampleListItem : ISpan
	{
		private readonly BppSpan _span;

		public IoSampleListItem(TelvaNixIoSample ioSample, byte rssi)
		{
			IoSample = ioSample;
			Rssi = rssi;
			_span = new BppSpan();
			Dead = false;
		}

		public TelvaNixIoSample IoSample { get; private set; }
		public byte Rssi { get; private set; }

		/// <summary>
		/// Callers set this; IoSampleList.Update resets it to false whenever a sample for this
		/// device arrives.
		/// </summary>
		public bool Dead { get; set; }

		#region ISpan

		public DateTime FirstStamp
		{
			get { return _span.FirstStamp; }
		}

		public TimeSpan Interval
		{
			get { return _span.Interval; }
		}

		public DateTime LastStamp
		{
			get { return _span.LastStamp; }
		}

		public int TotalStamps
		{
			get { return _span.TotalStamps; }
		}

		public void UpdateStamp()
		{
			_span.UpdateStamp();
		}

		#endregion

		public void Update(TelvaNixIoSample ioSample, byte rssi)
		{
			IoSample = ioSample;
			Rssi = rssi;
			UpdateStamp();
		}
	}
}
