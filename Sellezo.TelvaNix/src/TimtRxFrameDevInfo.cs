/*
 * Parses a device information reply. After the status byte, which the base class reads, come the
 * IEEE and network addresses, build type, state, and a counted list of associated network
 * addresses. These properties also serve INetwork directly.
 */
using System;
using System.Linq;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class TimtRxFrameDevInfo : TimtRxFrameSrspTicket, INetwork
	{
		public TimtRxFrameDevInfo(byte[] data)
			: base(data)
		{
			// Starts one byte in to skip the status byte at DATA_INDEX, which
			// TimtRxFrameSrspTicket has already read.
			int index = DATA_INDEX + 1;
			IeeeAddress = BitConverter.ToUInt64(FrameBuffer, index);
			index += sizeof(UInt64);
			NetworkAddress = BitConverter.ToUInt16(FrameBuffer, index);
			index += sizeof(UInt16);

			DeviceBuildType = (TiDeviceBuildTypes)FrameBuffer[index++];

			DeviceState = (DeviceStates)FrameBuffer[index++];

			// The count byte sets how many two-byte addresses follow; e.g. 3 means six bytes. A
			// count of 0 gives an empty array.
			AssocDevCount = FrameBuffer[index++];
			AssocDevList = new UInt16[AssocDevCount];
			for (int i = 0; i < AssocDevList.Length; i++)
			{
				AssocDevList[i] = BitConverter.ToUInt16(FrameBuffer, index);
				index += sizeof(UInt16);
			}
		}

		public byte AssocDevCount { get; private set; }
		public UInt16[] AssocDevList { get; private set; }

		public DeviceStates DeviceState { get; private set; }
		public TiDeviceBuildTypes DeviceBuildType { get; private set; }

		
		public UInt64 IeeeAddress { get; private set; }
		public UInt16 NetworkAddress { get; private set; }


		
		public override string ToString()
		{
			if (FrameBuffer == null)
			{
				return base.ToString();
			}
			
			StringBuilder buffer = new StringBuilder();
			buffer.AppendLine(base.ToString());
			buffer.AppendFormat(" {0} 0x{1:X16}\r\n", "IeeeAddress".PadRight(18), IeeeAddress);
			buffer.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);

			buffer.AppendFormat(" {0} {1}\r\n", "DeviceBuildType".PadRight(18), DeviceBuildType);
			buffer.AppendFormat(" {0} {1}\r\n", "DeviceState".PadRight(18), DeviceState);

			buffer.AppendFormat(" {0} {1}\r\n", "AssocDevCount".PadRight(18), AssocDevCount);
			// The address list line is printed only when there are associated devices.
			if (AssocDevList.Length > 0)
			{
				buffer.Append(" список узлов:");
				for (int i = 0; i < AssocDevList.Length; i++)
				{
					buffer.AppendFormat(" {0:X4}", AssocDevList[i]);
				}
				buffer.AppendLine();
			}
			return buffer.ToString();
		}
	}
}
