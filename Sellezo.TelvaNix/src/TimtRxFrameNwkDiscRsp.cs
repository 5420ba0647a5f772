/*
 * Parses a received network-discovery response in its constructor. It reads the source network
 * address, status, total network count, start index and the number of records carried in this
 * frame. It then builds that many NetworkListItem records, whose size is inferred from the
 * remaining buffer length. ToString numbers the records relative to StartIndex.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtRxFrameNwkDiscRsp : TimtFrame
    {
        #region public  членs

        public TimtRxFrameNwkDiscRsp(byte[] data)
            : base(data)
        {
            // The header after DATA_INDEX is 2 address bytes and four single bytes, so the records
            // begin at DATA_INDEX + 6.
            int index = DATA_INDEX;
            this.NetworkAddress = BitConverter.ToUInt16(this.FrameBuffer, index);
            index += sizeof(UInt16);

            this.Status = (ResponseStatus)this.FrameBuffer[index++];
            this.NetworkCount = this.FrameBuffer[index++];
            this.StartIndex = this.FrameBuffer[index++];
            this.NetworkListCount = this.FrameBuffer[index++];

            this.NetworkList = new NetworkListItem[this.NetworkListCount];
            // With zero records the size computation is skipped entirely, which also avoids
            // dividing by zero.
            if (this.NetworkList.Length > 0)
            {
                // All records are taken to be the same size, namely the bytes left after the
                // header, less one trailing byte, divided evenly. For example, if index is 10 in a
                // 40-byte buffer holding 3 records, the size is (40 − 10 − 1) / 3 = 9, and integer
                // division drops the remainder of 2.
                int recordSize =
                    (this.FrameBuffer.Length - index - 1) / this.NetworkList.Length;
                for (int i = 0; i < this.NetworkListCount; i++)
                {
                    // Each record receives the computed size, and index advances by exactly that
                    // amount, so the records are laid out back to back.
                    this.NetworkList[i] = new NetworkListItem(this.FrameBuffer, index, recordSize);
                    index += recordSize;
                }
            }
        } 
        #endregion

        #region public  свойства

        public ushort NetworkAddress
        {
            get;
            private set;
        }

        public byte NetworkCount
        {
            get;
            private set;
        }

        public byte NetworkListCount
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

        public NetworkListItem[] NetworkList
        {
            get;
            private set;
        }

        #endregion

        public override string ToString()
        {
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), this.NetworkAddress);
            sb.AppendFormat(" {0} {1}\r\n", "Status".PadRight(18), this.Status);
            sb.AppendFormat(" {0} {1}\r\n", "NetworkCount".PadRight(18), this.NetworkCount);
            sb.AppendFormat(" {0} {1}\r\n", "StartIndex".PadRight(18), this.StartIndex);
            sb.AppendFormat(" {0} {1}\r\n", "NetworkListCount".PadRight(18), this.NetworkListCount);
            if (this.NetworkList.Length == 0)
            {
                sb.Append(" Network List is Empty");
            }
            else
            {
                for (int i = 0; i < this.NetworkList.Length; i++)
                {
                    // Record numbers are 1-based and continue from StartIndex. With StartIndex 5,
                    // the first record here prints as "Record # 6".
                    sb.AppendFormat(" Network List Record # {0}:\r\n", this.StartIndex + i + 1);
                    sb.AppendFormat("{0}\r\n", this.NetworkList[i]);
                }
            }

            return sb.ToString();
        }
    }
}
