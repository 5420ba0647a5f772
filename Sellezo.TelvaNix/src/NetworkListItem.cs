/*
 * Parses one network descriptor from a frame buffer in one of two layouts chosen by the caller's
 * structSize. The 6-byte layout starts with a 16-bit PAN ID and the 12-byte layout with a 64-bit
 * extended PAN ID. Both then share channel, two nibble-packed bytes and a join flag. StructSize is
 * kept so that ToString prints the identifier that was actually read.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
	public class NetworkListItem
	{
		/// <summary>
		/// The values 6 and 12 equal the identifier width plus the four single-byte fields that
		/// follow it.
		/// </summary>
		enum StructSizes : int { Pan16 = 2 + 2 + 1 + 1, ExtPan64 = 8 + 2 + 1 + 1 }

		StructSizes StructSize { get; set; }


		public NetworkListItem(byte[] frameBuffer, int index, int structSize)
		{
			StructSize = (StructSizes)structSize;
			if (StructSize == StructSizes.Pan16)
			{
				PanId = BitConverter.ToUInt16(frameBuffer, index);
				index += sizeof(UInt16);
			}
			else if (StructSize == StructSizes.ExtPan64)
			{
				ExtendedPanID = BitConverter.ToUInt64(frameBuffer, index);
				index += sizeof(UInt64);
			}
			else
			{
				// Any other size, such as 8, throws before a byte is read.
				throw new ArgumentOutOfRangeException("structSize");
			}

			LogicalChannel = frameBuffer[index++];

			// The low nibble holds the stack profile and the high nibble the version; e.g. 0x22
			// gives 2 and 2.
			byte by = frameBuffer[index++];
			StackProfile = (byte)(by & 0x0F);
			ZigBeeVersion = (byte)(by >> 4);

			by = frameBuffer[index++];
			BeaconOrder = (byte)(by & 0x0F);
			SuperframeOrder = (byte)(by >> 4);

			PermitJoining = (frameBuffer[index] > 0);
		}

		public byte BeaconOrder { get; private set; }
		public byte LogicalChannel { get; private set; }
		/// <summary>
		/// Only the identifier that matches the layout is read; the other one stays 0.
		/// </summary>
		public UInt64 ExtendedPanID { get; private set; }
		public UInt16 PanId { get; private set; }
		public bool PermitJoining { get; private set; }
		public byte StackProfile { get; private set; }
		public byte SuperframeOrder { get; private set; }
		public byte ZigBeeVersion { get; private set; }


		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();

			if (StructSize == StructSizes.Pan16)
			{
				buffer.AppendFormat("  {0} 0x{1:X4}\r\n", "PanId".PadRight(18), PanId);
			}
			else
			{
				buffer.AppendFormat("  {0} 0x{1:X16}\r\n", "ExtendedPanID".PadRight(18), ExtendedPanID);
			}
			buffer.AppendFormat("  {0} 0x{1:X2} ({1})\r\n", "LogicalChannel".PadRight(18), LogicalChannel);
			buffer.AppendFormat("  {0} {1}\r\n", "StackProfile".PadRight(18), StackProfile);
			buffer.AppendFormat("  {0} {1}\r\n", "ZigBeeVersion".PadRight(18), ZigBeeVersion);
			buffer.AppendFormat("  {0} {1}\r\n", "BeaconOrder".PadRight(18), BeaconOrder);
			buffer.AppendFormat("  {0} {1}\r\n", "SuperframeOrder".PadRight(18), SuperframeOrder);
			buffer.AppendFormat("  {0} {1}", "PermitJoining".PadRight(18), PermitJoining);
			return buffer.ToString();
		}
	}

}
