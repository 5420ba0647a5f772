/*
 * Decodes a device announce frame into a DevAnnounce object. The constructor reads fixed positions
 * after the base TimtFrame constructor has filled FrameBuffer, so the value is ready as soon as
 * the frame exists.
 */
using System;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Бикон обнаружения узлов.
    /// </summary>
    public class TimtRxFrameDevAnnounce: TimtFrame
    {
        private const int SA_INDEX = 4;
        private const int NA_INDEX = 6;
        private const int IE_INDEX = 8;
        private const int CA_INDEX = 16;

        public TimtRxFrameDevAnnounce(byte[] data)
            : base(data)
        {
            // Layout: source address in bytes 4–5, network address in 6–7, IEEE address in 8–15
            // and the capability byte at 16, multi-byte values in the machine's byte order.
            ushort sourceAddress = BitConverter.ToUInt16(FrameBuffer, SA_INDEX);
            ushort networkAddress = BitConverter.ToUInt16(FrameBuffer, NA_INDEX);
            ulong ieeeAddress = BitConverter.ToUInt64(FrameBuffer, IE_INDEX);
            ZigBeeCapabilities capabilities = (ZigBeeCapabilities)FrameBuffer[CA_INDEX];

            DevAnnounce = new DevAnnounce(ieeeAddress, networkAddress, sourceAddress, capabilities);
        }

        /// <summary>
        /// Получает DevAnnounce объект.
        /// </summary>
        public DevAnnounce DevAnnounce { get; private set; }

        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFrameDevAnnounce.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null) return base.ToString();
            return base.ToString() + "\r\n" + DevAnnounce.ToString();
        }
    }
}
