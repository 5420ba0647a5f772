/*
 * Parses a permit-join reply whose data is a two-byte network address followed by a status byte.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class TimtRxFramePermitJoinRsp : TimtFrame
	{
		public TimtRxFramePermitJoinRsp(byte[] data)
			: base(data)
		{
			int index = DATA_INDEX;
			NetworkAddress = BitConverter.ToUInt16(FrameBuffer, index);
			index += sizeof(UInt16);
			// data is the same array the base stored as FrameBuffer, so this reads data byte 2.
			Status = (ResponseStatus)data[index];
		}

		public UInt16 NetworkAddress { get; private set; }
		public ResponseStatus Status { get; private set; }

		
		public override string ToString()
		{
			if (FrameBuffer == null)
			{
				return base.ToString();
			}

			StringBuilder buffer = new StringBuilder();
			buffer.AppendLine(base.ToString());
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);
			buffer.AppendFormat(" {0} {1}", "Status".PadRight(18), Status);
			
			return buffer.ToString();
		}
	}
}
