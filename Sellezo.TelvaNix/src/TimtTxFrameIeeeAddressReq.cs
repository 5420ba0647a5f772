namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtTxFrameIeeeAddressReq : TimtTxFrame
    {
        #region private членs

        /// <summary>
        /// Data field is a 2-byte address, a 1-byte request type and a 1-byte start index.
        /// </summary>
        private const int DATA_LEN = 4;

        // Индекс поля сетевого адреса
        private const int NA_INDEX = 4;

        // Индекс поля типа запроса
        private const int RT_INDEX = 6;

        // Индекс поля начального индекса допустимых элементов, возвращаемых устройством
        private const int SI_INDEX = 7;

        private static byte[] BuildDataField(ushort networkAddress, ZdoAddReqType reqType, byte startIndex)
        {
            var data = new byte[DATA_LEN];
            int index = 0;

            // Сетевой адрес
            TimtFrame.UshortToArray(networkAddress, data, index);
            index += sizeof(UInt16);

            // The type of request 
            data[index++] = (byte)reqType;

            // The Start Index field is an 8 bit bit field that is used to point to the beginning of the
            // table that the requesting device wants to retrieve. The first entry pointed to by
            // Start Index shall be included in the response NWK_addr_resp command frame, with
            // the following entries and their corresponding fields conveyed in sequential order.
            data[index] = startIndex;
            return data;
        }
        #endregion

        #region public  членs
        public TimtTxFrameIeeeAddressReq(ushort networkAddress, ZdoAddReqType reqType, byte startIndex)
            : base(TimtCodes.ZDO_IEEE_ADDR_REQ, BuildDataField(
            networkAddress, reqType, startIndex))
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

        public ZdoAddReqType ReqType
        {
            get
            {
                return (ZdoAddReqType)this.FrameBuffer[RT_INDEX];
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
            // This line uses X2 with no 0x prefix, but the value is a ushort, so it can still
            // print up to four digits.
            sb.AppendFormat(" {0} {1:X2}\r\n", "NetworkAddress".PadRight(18), this.NetworkAddress);
            sb.AppendFormat(" {0} {1}\r\n", "ReqType".PadRight(18), this.ReqType);
            sb.AppendFormat(" {0} {1}", "StartIndex".PadRight(18), this.StartIndex);
            return sb.ToString();
        }
    }
}
