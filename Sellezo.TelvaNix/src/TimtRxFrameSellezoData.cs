/*
 * Decodes the fixed header of a Sellezo data frame: receive header, sender IEEE and network
 * addresses, and a length-prefixed AF data block. Subclasses such as the IO sample and revision
 * date frames build on these fields, reading their own data from AFDATA_INDEX onward. ToString
 * prints every section and shows a missing payload explicitly.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
    public class TimtRxFrameSellezoData : TimtFrame, INetwork
    {
        /// <summary>
        /// Layout: receive header in bytes 4–9, IEEE address in 10–17, network address in 18–19, AF
        /// data length at 20 and AF data from 21.
        /// </summary>
        private const int ZD_INDEX = 4;
        private const int IE_INDEX = 10;
        private const int NA_INDEX = 18;
        private const int AFDATA_LEN_INDEX = 20;
        protected const int AFDATA_INDEX = 21;

        public TimtRxFrameSellezoData(byte[] data)
            : base(data)
        {
            RxHeader = new SellezoRxHeader(FrameBuffer, ZD_INDEX);
            IeeeAddress = BitConverter.ToUInt64(FrameBuffer, IE_INDEX);
            NetworkAddress = BitConverter.ToUInt16(FrameBuffer, NA_INDEX);
            int afDataLen = FrameBuffer[AFDATA_LEN_INDEX];
            // The declared length is clamped to the bytes actually present. Example: a 30-byte
            // frame declaring 20 bytes yields min(20, 30 − 21) = 9.
            afDataLen = Math.Max(0, Math.Min(afDataLen, FrameBuffer.Length - AFDATA_INDEX));
            // Zero available bytes leaves AfData null instead of an empty array.
            if (afDataLen > 0)
            {
                AfData = new byte[afDataLen];
                Array.Copy(FrameBuffer, AFDATA_INDEX, AfData, 0, afDataLen);
            }
        }

        #region INetwork Members

        public ulong IeeeAddress { get; private set; }
        public ushort NetworkAddress { get; private set; }

        public SellezoRxHeader RxHeader { get; private set; }

        public byte[] AfData { get; private set; }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFrameSellezoData.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null)
                return base.ToString();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(base.ToString());
            sb.AppendLine("RxHeader       -------------------------");
            sb.AppendLine(RxHeader.ToString());
            sb.AppendLine("NetWork        -------------------------");
            sb.AppendFormat(" {0} 0x{1:X16}\r\n", "IeeeAddress".PadRight(18), IeeeAddress);
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);
            sb.AppendLine("AfData         -------------------------");
            if (AfData == null)
            {
                sb.AppendFormat(" {0} {1}\r\n", "AfDataLen".PadRight(18), "0");
                sb.AppendFormat(" {0} {1}", "AfData".PadRight(18), "is null");
            }
            else
            {
                sb.AppendFormat(" {0} {1}\r\n", "AfDataLen".PadRight(18), AfData.Length);
                sb.AppendFormat(" {0} {1}", "AfData".PadRight(18), BitConverter.ToString(AfData));
            }

            return sb.ToString();
        }
        #endregion
    }
}
