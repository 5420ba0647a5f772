/*
 * Decodes a device's I/O sample payload: a five-byte MtVersion header, the sampling period, the
 * masks, and then only the fields the masks announce. It also converts raw ADC counts to volts.
 * The IEEE and network addresses are held in a BppNetwork. The temperature helpers convert between
 * Celsius and raw counts on a linear scale.
 */
using System;

using BitConverter = System.BitConverter;

namespace Sellezo.TelvaNix
{
	public class TelvaNixIoSample : INetwork
	{
		private readonly BppNetwork _network;

		/// <summary>
		/// Fixes the length of Ad and AdV at eight channels, one for each AnalogMask bit.
		/// </summary>
		public static int AdcCount { get { return _ADC_COUNT; } }

		private static Random _rando = new Random();

		/// <summary>
		/// ExtMask bits that announce the optional Vdd and temperature words after the channel
		/// data.
		/// </summary>
		[Flags]
		public enum ExtMaskBit : byte { Vdd = 0x01, Tmpr = 0x02 };
		private const int _ADC_COUNT = 8;

		/// <summary>
		/// Uses a linear scale of 4.5 counts per degree with 1480 at 25 °C; e.g. 20 °C gives
		/// 1457.5, which the cast truncates to 1457.
		/// </summary>
		public static ushort CelsiusToTemperAdc(float tmprC)
		{
			float tmprAdc = (tmprC - 25) * 4.5f + 1480.0f;
			return (ushort)tmprAdc;
		}

		/// <summary>
		/// Inverse of CelsiusToTemperAdc; 1525 gives 35 °C.
		/// </summary>
		public static float TemperAdcToCelsius(ushort tmprAdc)
		{
			float tmprC = (tmprAdc - 1480.0f) / 4.5f + 25;
			return tmprC;
		}


		[Obsolete("Format IoSample changed but not here.")]
		public static TelvaNixIoSample SimulateIoSample()
		{
			UInt64 ieee = (UInt64)_rando.Next(0x1F00C000, 0x1F00C010);
			UInt16 network = (UInt16)(ieee & 0x1A4);
			IoSampleSourceEvent sourceEvent = (IoSampleSourceEvent)_rando.Next(1, 3);
			ushort digMask = (ushort)_rando.Next(0, 0x7F);
			ushort analMask = (ushort)_rando.Next(0, 0x7F);
			byte extMask = (byte)_rando.Next(0, 0x0F);

			int length = 5 + 1 + 2 * AdcCount;
			byte[] data = new byte[length];
			int index = 4;
			data[0] = 1; //Transport
			data[1] = (byte)(digMask >> 8);
			data[2] = (byte)(digMask & 0xFF);
			data[3] = extMask;
			if (digMask > 0)
			{
				data[index++] = (byte)(analMask >> 8);
				data[index++] = (byte)(analMask & 0xFF);
			}

			ushort bit = 1;
			for (int i = 0; i < AdcCount; i++)
			{
				if ((extMask & bit) > 0)
				{
					data[index++] = (byte)(_rando.Next(0, 7));
					data[index++] = (byte)(_rando.Next(0, 0xFF));
				}
				bit <<= 1;
			}

			return new TelvaNixIoSample(ieee, network, sourceEvent, data, 0);
		}

		/// <summary>
		/// Reads fields with BitConverter in host byte order. After the MtVersion bytes come the
		/// period (2 bytes), digital mask (2), analog mask (1) and ext mask (1), then the optional
		/// parts in this order. Each optional part advances offset only when present, so the order
		/// of the blocks below must match the payload.
		/// </summary>
		public TelvaNixIoSample(ulong ie, ushort na, IoSampleSourceEvent se, byte[] rfData, int offset)
		{
			_network = new BppNetwork(ie, na);

			SourceEvent = se;


			MtVersion = new MtVersion(rfData, offset);
			// MtVersion does not advance offset, so its five bytes are skipped here.
			offset += 4 + 1;

			SamplingPeriod = new TimeSpan(0, 0, 0, BitConverter.ToUInt16(rfData, offset));
			offset += sizeof(UInt16);

			DigitalMask = BitConverter.ToUInt16(rfData, offset);
			offset += sizeof(UInt16);

			AnalogMask = rfData[offset++];

			
			ExtMask = (ExtMaskBit)rfData[offset++];

			// Digital data is present only when at least one digital mask bit is set.
			if (DigitalMask > 0)
			{
				DigitalData = BitConverter.ToUInt16(rfData, offset);
				offset += sizeof(UInt16);
			}

			Ad = new ushort[AdcCount];
			// Channel i uses bit i of AnalogMask, lowest bit first. For example, mask 0x05 reads
			// two words into Ad[0] and Ad[2] and leaves the other channels at 0.
			if (AnalogMask > 0)
			{
				ushort bit = 1;
				for (int i = 0; i < AdcCount; i++)
				{
					if ((AnalogMask & bit) > 0)
					{
						Ad[i] = BitConverter.ToUInt16(rfData, offset);
						offset += sizeof(UInt16);
					}
					else
					{
						Ad[i] = 0;
					}
					bit <<= 1;
				}
			}

			if (((byte)ExtMask & (byte)ExtMaskBit.Vdd) > 0)
			{
				Vdd = BitConverter.ToUInt16(rfData, offset);
				offset += sizeof(UInt16);
			}

			if (((byte)ExtMask & (byte)ExtMaskBit.Tmpr) > 0)
			{
				Tmpr = BitConverter.ToUInt16(rfData, offset);
				offset += sizeof(UInt16);
			}

			AdV = new float[AdcCount];
			float adV;
			// With Vdd present, counts are scaled against the measured supply over 2047 full-scale
			// counts; otherwise a fixed step is used. For example, Vdd 2000 gives about 3.37 V and
			// about 1.65 mV per count.
			if (((byte)ExtMask & (byte)ExtMaskBit.Vdd) > 0)
			{
				VddV = Vdd * 0.00168539f;//3.45 V
				adV = VddV / 2047f;
			}
			else
			{
				adV = 0.00161211f;//3.3 V
			}
			for (int i = 0; i < AdcCount; i++)
			{
				AdV[i] = Ad[i] * adV;
			}
			// Temperature uses the same volts-per-count step. Without the Tmpr bit, Tmpr is 0 and
			// so is TmprV; likewise VddV stays 0 without the Vdd bit.
			TmprV = Tmpr * adV;
		}

		public byte AnalogMask { get; private set; }
		public UInt16 DigitalData { get; private set; }
		public UInt16 DigitalMask { get; private set; }
		public ExtMaskBit ExtMask { get; private set; }
		public MtVersion MtVersion { get; private set; }
		public TimeSpan SamplingPeriod { get; private set; }
		public IoSampleSourceEvent SourceEvent { get; private set; }
		public UInt16 Tmpr { get; private set; }
		public UInt16 Vdd { get; private set; }

		public UInt16[] Ad { get; private set; }
		public float[] AdV { get; private set; }
		public float TmprV { get; private set; }
		public float VddV { get; private set; }

		
		public UInt16 NetworkAddress
		{
			get { return _network.NetworkAddress; }
		}

		public UInt64 IeeeAddress
		{
			get { return _network.IeeeAddress; }
		}

		
		public override string ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.AppendFormat(" {0} {1}\r\n", "MtVersion".PadRight(18), MtVersion.ToString());
			buffer.AppendFormat(" {0} {1}\r\n", "SamplingPeriod".PadRight(18), SamplingPeriod);
			buffer.AppendFormat(" {0} 0b{1:X4}\r\n", "DigitalMask".PadRight(18), Convert.ToString(DigitalMask, 2));
			buffer.AppendFormat(" {0} 0b{1:X2}\r\n", "AnalogMask".PadRight(18), Convert.ToString(AnalogMask, 2));
			buffer.AppendFormat(" {0} {1}\r\n", "ExtMask".PadRight(18), ExtMask);
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "DigitalData".PadRight(18), DigitalData);
			// Prints all eight channels, including disabled ones, which hold 0.
			for (int i = 0; i < AdcCount; i++)
			{
				buffer.AppendFormat(" AD{0} 0x{1:X4}\r\n", i.ToString().PadRight(16), Ad[i]);
			}
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "Vdd".PadRight(18), Vdd);
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "Tmpr".PadRight(18), Tmpr);
			buffer.AppendFormat(" {0} {1}", "SourceEvent".PadRight(18), SourceEvent);

			return buffer.ToString();
		}
	}

}
