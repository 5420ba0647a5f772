/*
 * Parses a routing table reply: network address, status, total entry count, start index and record
 * count, followed by that many fixed-size RoutingTableListItem records.
 */
using System;
using System.Linq;
using System.Text;

namespace Sellezo.TelvaNix
{
	internal class TimtRxFrameRtgRsp : TimtFrame
	{
		public TimtRxFrameRtgRsp(byte[] data)
			: base(data)
		{
			int index = DATA_INDEX;
			NetworkAddress = BitConverter.ToUInt16(FrameBuffer, index);
			index += sizeof(UInt16);
			Status = (ResponseStatus)FrameBuffer[index++];

			// RoutingTableEntries is only stored; RoutingTableListCount alone decides how many
			// records are parsed.
			RoutingTableEntries = FrameBuffer[index++];
			StartIndex = FrameBuffer[index++];
			RoutingTableListCount = FrameBuffer[index++];
			RoutingTableList = new RoutingTableListItem[RoutingTableListCount];
			// Each record is read RecordSize bytes after the previous one.
			for (int i = 0; i < RoutingTableList.Length; i++)
			{
				RoutingTableList[i] = new RoutingTableListItem(FrameBuffer, index);
				index += RoutingTableListItem.RecordSize;
			}
		}

		public RoutingTableListItem[] RoutingTableList { get; private set; }
		public byte RoutingTableListCount { get; private set; }
		public byte RoutingTableEntries { get; private set; }
		public UInt16 NetworkAddress { get; private set; }
		public byte StartIndex { get; private set; }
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
			buffer.AppendFormat(" {0} {1}\r\n", "Status".PadRight(18), Status);
			buffer.AppendFormat(" {0} {1}\r\n", "RtgTableEntries".PadRight(18), RoutingTableEntries);
			buffer.AppendFormat(" {0} {1}\r\n", "StartIndex".PadRight(18), StartIndex);
			buffer.AppendFormat(" {0} {1}\r\n", "RtgTableListCount".PadRight(18), RoutingTableListCount);
			// With zero records, a fixed message replaces the record list.
			if (RoutingTableList.Length == 0)
			{
				buffer.Append("Routing Table is Empty");
			}
			else
			{
				for (int i = 0; i < RoutingTableList.Length; i++)
				{
					// Record labels count from 1, offset by StartIndex; e.g. StartIndex 4 labels
					// the first record #5.
					buffer.AppendFormat(" Routing Table Record # {0}:\r\n", (StartIndex + i + 1));
					buffer.AppendFormat("{0}\r\n", RoutingTableList[i]);
				}
			}

			return buffer.ToString();
		}
	}

}
