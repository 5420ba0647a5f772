/*
 * Parses a received IEEE-address response once, in the constructor, into properties with private
 * setters, and formats them for logs. The fields are status, 64-bit IEEE address, 16-bit network
 * address, start index and the short addresses of associated devices. The class also implements
 * INetwork.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtRxFrameIeeeRsp : TimtFrame, INetwork
    {
        public TimtRxFrameIeeeRsp(byte[] data) : base(data)
        {
            // Fields are read in sequence from DATA_INDEX: status 1 byte, IEEE address 8, network
            // address 2, start index 1, count 1, which is 13 bytes. Each associated device then
            // adds 2 bytes, so a count of 3 needs 19 bytes after DATA_INDEX.
            int index = DATA_INDEX;
            this.Status = (ResponseStatus)this.FrameBuffer[index++];
            this.IeeeAddress = BitConverter.ToUInt64(this.FrameBuffer, index);
            index += sizeof(UInt64);
            this.NetworkAddress = BitConverter.ToUInt16(this.FrameBuffer, index);
            index += sizeof(UInt16);
            this.StartIndex = this.FrameBuffer[index++];
            this.AssocDevCount = this.FrameBuffer[index++];

            // The array length follows the count byte. A count of 0 gives an empty array rather
            // than null, which lets ToString test its Length directly.
            this.AssocDevList = new ushort[this.AssocDevCount];
            for (int i = 0; i < this.AssocDevList.Length; i++)
            {
                // Multi-byte values use BitConverter, so they are read in the platform's byte
                // order.
                this.AssocDevList[i] = BitConverter.ToUInt16(this.FrameBuffer, index);
                index += sizeof(UInt16);
            }
        }

        public byte AssocDevCount
        {
            get;
            private set;
        }

        public ushort[] AssocDevList
        {
            get;
            private set;
        }

        public ulong IeeeAddress
        {
            get;
            private set;
        }

        public ushort NetworkAddress
        {
            get;
            private set;
        }

        public byte StartIndex
        {
            get;
            private set;
        }

        public ResponseStatus Status
        {
            get;
            private set;
        }

        public override string ToString()
        {
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} {1}\r\n", "Status".PadRight(18), this.Status);
            sb.AppendFormat(" {0} 0x{1:X16}\r\n", "IeeeAddress".PadRight(18), this.IeeeAddress);
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), this.NetworkAddress);
            sb.AppendFormat(" {0} {1}\r\n", "StartIndex".PadRight(18), this.StartIndex);
            sb.AppendFormat(" {0} {1}\r\n", "AssocDevCount".PadRight(18), this.AssocDevCount);
            // An empty list gets a single text line without a trailing line break. A non-empty
            // list prints the addresses on one line, space-separated, as four hex digits without a
            // 0x prefix.
            if (this.AssocDevList.Length == 0)
            {
                sb.Append(" Associated Devices List is Empty");
            }
            else
            {
                sb.Append(" Associated Devices List:");
                for (int i = 0; i < this.AssocDevList.Length; i++)
                {
                    sb.AppendFormat(" {0:X4}", this.AssocDevList[i]);
                }

                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
