/*
 * Builds an outgoing network-discovery request. A static builder packs the target network address,
 * a 32-bit channel mask, the scan duration and the start index into an eight-byte data field. The
 * constructor passes that field to TimtTxFrame along with ZDO_MGMT_NWK_DISC_REQ. The read-back
 * properties decode the same bytes from FrameBuffer, where the index constants place the data
 * field four bytes in.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtTxFrameNwkDiscReq : TimtTxFrame
    {
        #region private членs

        /// <summary>
        /// 2 address bytes + 4 mask bytes + 1 duration byte + 1 start-index byte = 8. This must
        /// stay in step with the index constants and with the builder.
        /// </summary>
        private const int DATA_LEN = 8;

        // Индекс поля сетевого адреса
        private const int NA_INDEX = 4;

        // Индекс поля  Scan Channels.
        private const int SC_INDEX = 6;

        // Индекс поля  Scan Duration.
        private const int SD_INDEX = 10;

        // Индекс поля начального индекса допустимых элементов, возвращаемых устройством
        private const int SI_INDEX = 11;

        /// <summary>
        /// The mask arrives as an int, so any combination of ScanChannels flags is written
        /// unchanged, including bits that have no named member.
        /// </summary>
        private static byte[] BuildDataField(ushort networkAddress, int scanChannels, byte scanDuration, byte startIndex)
        {
            var data = new byte[DATA_LEN];
            int index = 0;

            // Сетевой адрес
            TimtFrame.UshortToArray(networkAddress, data, index);
            index += sizeof(UInt16);

            // GetBytes uses the platform's byte order. On a little-endian machine AllChannels,
            // 0x07FFF800, is written as 00 F8 FF 07.
            byte[] scBuff = BitConverter.GetBytes(scanChannels);
            Array.Copy(scBuff, 0, data, index, scBuff.Length);
            index += scBuff.Length;
            data[index++] = scanDuration;
            // The start index is the last of the eight bytes, so index is not advanced after it.
            data[index] = startIndex;
            return data;
        }
        #endregion

        #region public  членs

        /// <summary>
        /// The flags enum is cast to int for the builder, and the property reads it back as a plain
        /// int rather than as ScanChannels.
        /// </summary>
        public TimtTxFrameNwkDiscReq(
                ushort networkAddress, ScanChannels scanChannels, byte scanDuration, byte startIndex)
            : base(TimtCodes.ZDO_MGMT_NWK_DISC_REQ, BuildDataField(
                networkAddress, (int)scanChannels, scanDuration, startIndex))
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

        /// <summary>
        /// This returns the raw 32-bit mask. Callers that want flag names must cast it to
        /// ScanChannels.
        /// </summary>
        public int ScanChannels
        {
            get
            {
                return BitConverter.ToInt32(this.FrameBuffer, SC_INDEX);
            }
        }

        public byte ScanDuration
        {
            get
            {
                return this.FrameBuffer[SD_INDEX];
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
            // The mask is printed as eight hex digits, so AllChannels shows as 0x07FFF800.
            sb.AppendFormat(" {0} 0x{1:X8}\r\n", "ScanChannels".PadRight(18), this.ScanChannels);
            sb.AppendFormat(" {0} 0x{1:X2}\r\n", "ScanDuration".PadRight(18), this.ScanDuration);
            sb.AppendFormat(" {0} {1}", "StartIndex".PadRight(18), this.StartIndex);
            return sb.ToString();
        }
    }
}
