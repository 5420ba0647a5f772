/*
 * Holds one node of a network map. The IEEE address, network address and device type are fixed at
 * construction. Parent address, depth, LQI and link status stay settable so that discovery can
 * update them later. ToString writes each field on its own line, with the label padded to 18
 * characters.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class ZigBeeNode
	{
		public ZigBeeNode(ulong ie, UInt16 na, UInt16 pa, ZigBeeDeviceType dt, byte depth, byte lqi)
		{
			IeeeAddress = ie;
			NetworkAddress = na;
			ParentAddress = pa;
			DeviceType = dt;
			Depth = depth;
			Lqi = lqi;
			// Stays Unknown until this node's neighbour table is queried.
			NodeLinkStatus = NetworkMapNodeLinkStatus.Unknown;
		}
		public ZigBeeDeviceType DeviceType { get; private set; }
		public byte Depth { get; set; }
		public ulong IeeeAddress { get; private set; }
		public byte Lqi { get; set; }
		public NetworkMapNodeLinkStatus NodeLinkStatus { get; set; }
		public UInt16 NetworkAddress { get; private set; }
		public UInt16 ParentAddress { get; set; }
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// X16 prints the 64-bit IEEE address as 16 hex digits; the X4 lines below print 16-bit
			// addresses as 4 digits, e.g. 0x1A2B.
			sb.AppendFormat(" {0} 0x{1:X16}\r\n", "IeeeAddress".PadRight(18), IeeeAddress);
			sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);
			sb.AppendFormat(" {0} 0x{1:X4}\r\n", "ParentAddress".PadRight(18), ParentAddress);
			sb.AppendFormat(" {0} {1}\r\n", "Depth".PadRight(18), Depth);
			sb.AppendFormat(" {0} {1}\r\n", "DeviceType".PadRight(18), DeviceType);
			sb.AppendFormat(" {0} {1}\r\n", "Lqi".PadRight(18), Lqi);
			sb.AppendFormat(" {0} {1}\r\n", "NodeLinkStatus".PadRight(18), NodeLinkStatus);
			return sb.ToString();
		}
	}
}
