using System;

namespace Sellezo.TelvaNix
{
	/// <remarks>
	/// При пересборке прошивки на устройство, рассчитывается уникальная для каждой сборки метка,
	/// которая хранится по смещению 32 в блоке сборочной информации SellezoBuildInfo_t устройства.
	/// Эта же метка в обязательном порядке возвращается командой SYS_DEV_INFO NPI.
	/// 
	/// Таким образом, используя метку, мы без труда идентифицируем прошивку (а следовательно, и функционал) любого устройства (как координатора так и ЗУ).
	/// </remarks>
	public class BuildStamp
	{
		/// <summary>
		/// Day zero for build stamps.
		/// </summary>
		static readonly DateTime _ZERO_DATE = new DateTime(2011, 1, 1);

		public BuildStamp()
		{
			BuildDate = DateTime.Now;

			TimeSpan ts = BuildDate - _ZERO_DATE;

			// Example: 400.9 days after day zero is stored as 400.
			Days = (UInt16)ts.TotalDays; //Note: данное приведение не округляет, а отсекает дробную часть

			ts = BuildDate - DateTime.Today; //Note: до полуночи
			// Time since midnight in two-second steps; a full day is 43200 steps, which fits in 16
			// bits.
			HalfSeconds = (UInt16)(ts.TotalSeconds / 2.0);

			// Days go in the high 16 bits and half-seconds in the low 16 bits.
			PacketStamp = ((uint)Days << 16) + HalfSeconds;
		}


		public BuildStamp(uint stamp)
		{
			PacketStamp = stamp;
			Days = (ushort)(stamp >> 16);
			HalfSeconds = (ushort)(stamp & 0xFFFF);

			// Rebuilds the date to two-second resolution, counting from day zero rather than from
			// the local date.
			BuildDate = _ZERO_DATE.AddDays(Days).AddSeconds(HalfSeconds * 2);
		}


		public static DateTime ZeroDate
		{
			get { return _ZERO_DATE; }
		}

		public uint PacketStamp { get; private set; }

		/// <summary>
		/// Сутки с 1 января 2011 года (включительно)
		/// (зависит от реальной даты сборки)
		/// </summary>
		public UInt16 Days { get; private set; }

		public DateTime BuildDate { get; private set; }

		/// <summary>
		/// Количество интервалов по 2 секунды от начала текущих суток.
		/// (зависит от реальной даты сборки)
		/// </summary>
		public UInt16 HalfSeconds { get; private set; }

	}
}
