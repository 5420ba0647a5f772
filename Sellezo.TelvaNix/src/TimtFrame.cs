/*
 * Wraps a raw serial frame laid out as start byte, data length, two command bytes (high byte
 * first), data, and a trailing XOR checksum. Static helpers read header fields and write or verify
 * the checksum on any byte array. Instance properties apply the same helpers to FrameBuffer, which
 * subclasses either parse further or build themselves.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class TimtFrame
	{
		public static readonly byte StartDelimiter = 0xFE;//254
		/// <summary>
		/// Counts the start byte, length byte, two command bytes and checksum: five bytes in
		/// addition to the data.
		/// </summary>
		public static readonly int MetaLength = 5;
		public static readonly UInt16 AnyNetworkAddress = 0xFFFE;//65534

		private const int SOF_INDEX = 0;
		private const int DATA_LEN_INDEX = 1;
		private const int CMD_INDEX = 2;
		protected const int DATA_INDEX = 4;



		/// <summary>
		/// The buffer must already have its full length, because the checksum goes into the last
		/// byte.
		/// </summary>
		public static void ComputeChecksum(byte[] buffer)
		{
			buffer[buffer.Length - 1] = Compute(buffer);
		}

		/// <summary>
		/// For example, a data length of 3 gives an 8-byte frame.
		/// </summary>
		public static int GetFullLenByHeader(byte[] buffer)
		{
			int result = buffer[DATA_LEN_INDEX];
			result += MetaLength;
			return result;
		}

		public static SellezoClusterIds GetClusterId(byte[] buffer)
		{
			return (SellezoClusterIds)BitConverter.ToUInt16(buffer, DATA_INDEX);
		}

		/// <summary>
		/// Byte 2 is the high byte and byte 3 the low byte; e.g. 0x61 and 0x02 give 0x6102.
		/// </summary>
		public static TimtCodes GetCommandId(byte[] buffer)
		{
			UInt16 val = (UInt16)(buffer[CMD_INDEX] << 8);
			val += buffer[3];
			return (TimtCodes)val;
		}

		/// <summary>
		/// The type is the top three bits of byte 2; the subsystem, read below, is the low five
		/// bits.
		/// </summary>
		public static TimtCodeTypes GetCommandType(byte[] buffer)
		{
			byte mask = 0xE0;
			return (TimtCodeTypes)(buffer[CMD_INDEX] & mask);
		}

		public static TimtCodeSubsystems GetCommandSubSystem(byte[] buffer)
		{
			byte mask = 0x1F;
			return (TimtCodeSubsystems)(buffer[CMD_INDEX] & mask);
		}

		/// <summary>
		/// Writes the low byte first, whatever the host byte order.
		/// </summary>
		public static void UshortToArray(ushort us, byte[] buffer, int pos)
		{
			buffer[pos] = (byte)(us & 0x00FF);
			buffer[pos + 1] = (byte)(us >> 8);
		}

		public static bool VerifyChecksum(byte[] buffer)
		{
			byte ourFCS = Compute(buffer);
			return ourFCS == buffer[buffer.Length - 1];
		}


		/// <summary>
		/// XORs every byte except the start byte and the checksum slot. For example, bytes 01 21 02
		/// 05 between them give 0x27.
		/// </summary>
		private static byte Compute(byte[] buffer)
		{
			int len = buffer.Length - 1;

			int fcs = 0;
			for (int i = 1; i < len; i++)
			{
				fcs ^= buffer[i];
			}

			return (byte)fcs;
		}


		public TimtFrame(byte[] frameBuffer)
		{
			FrameBuffer = frameBuffer;
		}

		public TimtCodes CommandId
		{
			get
			{
				return GetCommandId(FrameBuffer);
			}
		}

		public TimtCodeSubsystems CommandSubSystem
		{
			get
			{
				return GetCommandSubSystem(FrameBuffer);
			}
		}

		public TimtCodeTypes CommandType
		{
			get
			{
				return GetCommandType(FrameBuffer);
			}
		}

		public byte DataLength
		{
			get { return FrameBuffer[DATA_LEN_INDEX]; }
		}

		public byte[] FrameBuffer { get; protected set; }

		public override string ToString()
		{
			if (FrameBuffer == null)
			{
				return "Информация о фрейме:\r\n" + "фрейм пуст (is null)";
			}

			StringBuilder buffer = new StringBuilder();
			buffer.AppendLine("Информация о фрейме:");
			buffer.AppendFormat(" {0} {1} (0x{2:X4})\r\n", "CommandId".PadRight(18), CommandId, (UInt16)CommandId);
			buffer.AppendFormat(" {0} {1}\r\n", "CommandType".PadRight(18), CommandType);
			buffer.AppendFormat(" {0} {1}\r\n", "CommandSubsystem".PadRight(18), CommandSubSystem);

			buffer.AppendFormat(" {0} {1} bytes\r\n", "DataLength".PadRight(18), DataLength);
			if (DataLength == 0)
			{
				buffer.AppendFormat(" {0} {1}", "Data".PadRight(18), "поле данных отсутсвует (is null)");
			}
			else
			{
				buffer.AppendFormat(" {0} {1}", "Data".PadRight(18), BitConverter.ToString(FrameBuffer, DATA_INDEX, DataLength));
			}
			return buffer.ToString();
		}
	}

}
