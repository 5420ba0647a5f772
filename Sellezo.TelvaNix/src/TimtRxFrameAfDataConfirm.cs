/*
 * Wraps a received data-confirm frame. It holds no parsed state: each property reads its single
 * byte from the base class's FrameBuffer every time it is accessed.
 */
namespace Sellezo.TelvaNix
{
    using System.Text;

    public class TimtRxFrameAfDataConfirm : TimtFrame
    {
        /// <summary>
        /// These are offsets into the whole frame buffer, not into the data field. Status comes
        /// first, then the endpoint, then the transaction id.
        /// </summary>
        private const int STAT_INDEX = 4;
        private const int ENDP_INDEX = 5;
        private const int TRID_INDEX = 6;

        #region public  свойства
        public byte Endpoint
        {
            get
            {
                return this.FrameBuffer[ENDP_INDEX];
            }
        }

        public ResponseStatus Status
        {
            get
            {
                // A status byte outside the named ResponseStatus values still casts without error
                // and prints as a number.
                return (ResponseStatus)this.FrameBuffer[STAT_INDEX];
            }
        }

        public byte TransactionId
        {
            get
            {
                return this.FrameBuffer[TRID_INDEX];
            }
        }

        #endregion

        #region public  членs

        public TimtRxFrameAfDataConfirm(byte[] data)
            : base(data)
        {
        }

        public override string ToString()
        {
            // Without a buffer only the base text is returned, because every property here indexes
            // FrameBuffer.
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            // The status is printed both as raw hex and as its enum name, so unnamed codes stay
            // readable.
            sb.AppendFormat(" {0} 0x{1:X2} ({2})\r\n", "Status".PadRight(18), (byte)this.Status, this.Status);
            sb.AppendFormat(" {0} 0x{1:X2}\r\n", "Endpoint".PadRight(18), this.Endpoint);
            sb.AppendFormat(" {0} 0x{1:X2}", "TransactionId".PadRight(18), this.TransactionId);
            return sb.ToString();
        }

        #endregion
    }
}
