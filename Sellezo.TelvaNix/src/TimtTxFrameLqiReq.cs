namespace Sellezo.TelvaNix
{
    using System;
using System.Text;

    public class TimtTxFrameLqiReq : TimtTxFrame
    {
        #region private членs

        /// <summary>
        /// Data field is a 2-byte network address followed by a 1-byte start index, 3 bytes in all.
        /// </summary>
        private const int DATA_LEN = 3;

        // Индекс поля сетевого адреса
        private const int NA_INDEX = 4;

        // Индекс поля начального индекса допустимых элементов, возвращаемых устройством
        private const int SI_INDEX = 6;

        private static byte[] BuildDataField(ushort networkAddress, byte startIndex)
        {
            var data = new byte[DATA_LEN];
            int index = 0;

            // Сетевой адрес
            TimtFrame.UshortToArray(networkAddress, data, index);
            index += sizeof(UInt16);

            // The Start Index field is an 8 bit bit field that is used to point to the beginning of the
            // table that the requesting device wants to retrieve. The first entry pointed to by
            // Start Index shall be included in the response NWK_addr_resp command frame, with
            // the following entries and their corresponding fields conveyed in sequential order.
            data[index] = startIndex;
            return data;
        }
        #endregion

        #region public  членs

        public TimtTxFrameLqiReq(ushort networkAddress, byte startIndex)
            : this(TimtCodes.ZDO_MGMT_LQI_REQ, networkAddress, startIndex)
        {
        }

        /// <summary>
        /// Protected so a derived request can reuse the same address and start-index layout under a
        /// different command code.
        /// </summary>
        protected TimtTxFrameLqiReq(
            TimtCodes code, ushort networkAddress, byte startIndex)
            : base(code, BuildDataField(networkAddress, startIndex))
        {
        } 
        #endregion

        public ushort NetworkAddress
        {
            get
            {
                // Low byte first, the order UshortToArray writes.
                return BitConverter.ToUInt16(this.FrameBuffer, NA_INDEX);
            }
        }

        public byte StartIndex
        {
            get
            {
                return this.FrameBuffer[SI_INDEX];
            }
        }

        public override string ToString()
        {
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), this.NetworkAddress);
            sb.AppendFormat(" {0} {1}", "StartIndex".PadRight(18), this.StartIndex);
            return sb.ToString();
        }
    }
}
