/*
 * Decodes the six-byte receive header of a Sellezo data frame and formats it for display. The
 * constructor reads the fields in a fixed order from a caller-given offset, and the properties are
 * never changed afterwards.
 */
using System;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Структура заголовка приема данных.
    /// </summary>
    public class SellezoRxHeader : IZrx
    {
        public SellezoRxHeader(byte[] buffer, int offset)
        {
            // ClusterId takes two bytes in the machine's byte order, low byte first on
            // little-endian hosts; the next four single bytes follow, so the header spans offset
            // to offset + 5.
            ClusterId = BitConverter.ToUInt16(buffer, offset);
            offset += 2;
            EndPoint = buffer[offset++];
            WasBroadcast = buffer[offset++];
            LinkQuality = buffer[offset++];
            Rssi = buffer[offset];
        }

        #region IZrx Members

        public ushort ClusterId { get; private set; }
        public byte EndPoint { get; private set; }
        public byte WasBroadcast { get; private set; }
        public byte LinkQuality { get; private set; }
        public byte Rssi { get; private set; }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние данных SellezoRxHeader.
        /// </summary>
        public override string ToString()
        {
            // A cluster id with no matching SellezoClusterIds member prints as its number.
            return string.Format(" {0} 0x{1:X4} {2}\r\n", "ClusterId".PadRight(18), ClusterId, (SellezoClusterIds)ClusterId) +
                string.Format(" {0} 0x{1:X2}\r\n", "EndPoint".PadRight(18), EndPoint) +
                string.Format(" {0} 0x{1:X2}\r\n", "WasBroadcast".PadRight(18), WasBroadcast) +
                string.Format(" {0} 0x{1:X2}\r\n", "LinkQuality".PadRight(18), LinkQuality) +
                string.Format(" {0} 0x{1:X2}", "Rssim".PadRight(18), Rssi);
        }

        #endregion
    }
}
