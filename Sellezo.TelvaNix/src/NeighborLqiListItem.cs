/*
 * Parses one 22-byte neighbor table record from a frame buffer into addresses, packed device
 * flags, depth and link quality. RecordSize gives the stride for walking consecutive records.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class NeighborLqiListItem
	{
		/// <summary>
		/// 8 bytes extended PAN, 8 IEEE, 2 network, 1 flags, 1 join, 1 depth and 1 LQI add up to
		/// 22.
		/// </summary>
		internal static int RecordSize { get { return 22; } }
	
		public NeighborLqiListItem(byte[] frameBuffer, int index)
		{
			// Multi-byte fields are read with BitConverter, so they come out in host byte order.
			ExtendedPanID = BitConverter.ToUInt64(frameBuffer, index);
			index += sizeof(UInt64);

			IeeeAddress = BitConverter.ToUInt64(frameBuffer, index);
			index += sizeof(UInt64);

			NetworkAddress = BitConverter.ToUInt16(frameBuffer, index);
			index += sizeof(UInt16);

			// Bits 0-1 give the device type, any set bit in 2-3 makes RxOnWhenIdle true, and bits
			// 4-7 give the relationship. For example, 0x15 gives type 1, RxOnWhenIdle true and
			// relationship 1.
			byte by = frameBuffer[index++];
			DeviceType = (ZigBeeDeviceType)(by & 0x03);
			RxOnWhenIdle = ((by & 0x0C) > 0);
			Relationship = (ZigBeeRelationship)(by >> 4);

			by = frameBuffer[index++];
			// Only bits 0-1 count; the upper six bits are ignored.
			PermitJoining = ((by & 0x03) > 0);


			Depth = frameBuffer[index++];
			Lqi = frameBuffer[index];
		}
	
		public ZigBeeDeviceType DeviceType { get; private set; }

		public byte Depth { get; private set; }
		public UInt64 ExtendedPanID { get; private set; }
		public UInt64 IeeeAddress { get; private set; }
		public byte Lqi { get; private set; }
		public UInt16 NetworkAddress { get; private set; }
		public bool PermitJoining { get; private set; }
		public ZigBeeRelationship Relationship { get; private set; }
		public bool RxOnWhenIdle { get; private set; }

		
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			buffer.AppendFormat("  {0} 0x{1:X16}\r\n", "ExtendedPanID".PadRight(18), ExtendedPanID);
			buffer.AppendFormat("  {0} 0x{1:X16}\r\n", "IeeeAddress".PadRight(18), IeeeAddress);
			buffer.AppendFormat("  {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);
			buffer.AppendFormat("  {0} {1}\r\n", "DeviceType".PadRight(18), DeviceType);
			buffer.AppendFormat("  {0} {1}\r\n", "RxOnWhenIdle".PadRight(18), RxOnWhenIdle);
			buffer.AppendFormat("  {0} {1}\r\n", "Relationship".PadRight(18), Relationship);
			buffer.AppendFormat("  {0} {1}\r\n", "Depth".PadRight(18), Depth);
			buffer.AppendFormat("  {0} {1}\r\n", "Lqi".PadRight(18), Lqi);
			buffer.AppendFormat("  {0} {1}", "PermitJoining".PadRight(18), PermitJoining);
			return buffer.ToString();
			
		}
	}

}
