/*
 * Builds an outgoing permit-join request. Its four-byte data field holds the target network
 * address, the join duration and the TcSignificance byte, and is passed to TimtTxFrame along with
 * ZDO_MGMT_PERMIT_JOIN_REQ. The properties read the same bytes back from FrameBuffer at offsets 4,
 * 6 and 7.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtTxFramePermitJoinReq : TimtTxFrame
    {
        #region private членs

        /// <summary>
        /// 2 address bytes + duration + TcSignificance. The builder writes exactly these four
        /// bytes, so changing the layout means changing DATA_LEN and the index constants together.
        /// </summary>
        private const int DATA_LEN = 4;

        // Индекс поля сетевого адреса
        private const int NA_INDEX = 4;

        // Индекс поле продолжительности разрешения
        private const int DU_INDEX = 6;

        // Индекс поля TcSignificance
        private const int TS_INDEX = 7;

        /// <summary>
        /// The address is written with UshortToArray, and both remaining arguments are stored as
        /// single bytes without any range check.
        /// </summary>
        private static byte[] BuildDataField(ushort networkAddress, byte duration, byte tcSignificance)
        {
            var data = new byte[DATA_LEN];
            int index = 0;

            // Сетевой адрес
            TimtFrame.UshortToArray(networkAddress, data, index);
            index += sizeof(UInt16);

            // Продолжительность разрешения присоединения к сетевому устройству
            // (в секундах). Значние 0 и 255 означает постоянное разрешение
            // присоединения к сетевому устройству.
            data[index++] = duration;

            // TcSignificance
            data[index] = tcSignificance;
            // The buffer is exactly DATA_LEN long and every byte has been written, so no padding
            // follows.
            return data;
        }
        #endregion

        #region public  членs

        /// <summary>
        /// No validation is done here: any byte for duration and TcSignificance is sent as given,
        /// including the 0 and 255 cases described in the builder.
        /// </summary>
        public TimtTxFramePermitJoinReq(
            ushort networkAddress, byte duration, byte tcSignificance)
            : base(TimtCodes.ZDO_MGMT_PERMIT_JOIN_REQ, BuildDataField(
            networkAddress, duration, tcSignificance))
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

        public byte Duration
        {
            get
            {
                return this.FrameBuffer[DU_INDEX];
            }
        }

        public byte TcSignificance
        {
            get
            {
                return this.FrameBuffer[TS_INDEX];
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
            // Duration and TcSignificance print as decimal numbers, while the address prints as
            // four hex digits.
            sb.AppendFormat(" {0} {1}\r\n", "Duration".PadRight(18), this.Duration);
            sb.AppendFormat(" {0} {1}\r\n", "TcSignificance".PadRight(18), this.TcSignificance);
            return sb.ToString();
        }
    }
}
