/*
 * Builds an NV read request whose three data bytes are a 16-bit ID (low byte first) and an offset
 * byte. Id and Offset read these back from the finished frame.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class TimtTxFrameNvRead : TimtTxFrame
	{
		private const int DATA_LEN = 3;
		private const int ID_INDEX = DATA_INDEX;//4;
		private const int OF_INDEX = DATA_INDEX + 2;//6

		/// <summary>
		/// The data field has to exist before the base constructor runs, so it comes from a static
		/// builder.
		/// </summary>
		public TimtTxFrameNvRead(UInt16 id, byte offset)
			: base(TimtCodes.SYS_OSAL_NV_READ, BuildDataField(id, offset))
		{
		}

		public UInt16 Id
		{
			get
			{
				// Reads in host byte order, which matches UshortToArray's low-first order on
				// little-endian hosts.
				return BitConverter.ToUInt16(FrameBuffer, ID_INDEX);
			}
		}

		public byte Offset
		{
			get
			{
				return FrameBuffer[OF_INDEX];
			}
		}


		public override string ToString()
		{
			if (FrameBuffer == null)
			{
				return base.ToString();
			}

			StringBuilder buffer = new StringBuilder();
			buffer.AppendLine(base.ToString());
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "Id".PadRight(18), Id);
			buffer.AppendFormat(" {0} {1}", "Offset".PadRight(18), Offset);
			return buffer.ToString();
		}



		private static byte[] BuildDataField(UInt16 id, byte offset)
		{
			byte[] bytes = new byte[DATA_LEN];

			int i = 0;
			TimtFrame.UshortToArray(id, bytes, i);
			i += sizeof(UInt16);

			bytes[i] = offset;

			return bytes;
		}

	}
}
