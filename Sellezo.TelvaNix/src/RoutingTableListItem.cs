/*
 * Decodes one routing-table record from a byte buffer at an index the caller supplies. A record is
 * a destination address, a status byte and a next-hop address, five bytes in all. The results are
 * kept in read-only properties and formatted for logs.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    internal class RoutingTableListItem
    {
        #region internal static свойства

        /// <summary>
        /// Five bytes: two 16-bit addresses plus the status byte, matching what the constructor
        /// consumes for one record.
        /// </summary>
        internal static int RecordSize
        {
            get { return sizeof(UInt16) + sizeof(UInt16) + sizeof(byte); }
        }
        # endregion

        #region public  членs

        /// <summary>
        /// There is no bounds check, so the buffer must hold five bytes from index. Both addresses
        /// are read with BitConverter in the platform's byte order.
        /// </summary>
        public RoutingTableListItem(byte[] frameBuffer, int index)
        {
            this.DestinationAddress = BitConverter.ToUInt16(frameBuffer, index);
            index += sizeof(UInt16);

            byte recordStatus = frameBuffer[index++];
            // Only the low three bits carry the status, so every masked value 0–7 maps to a named
            // member. For example, 0x0A masks to 0x02, DiscoveryFailed, and the upper five bits
            // are dropped.
            this.RecordStatus = (RouteTableRecordStatus)(recordStatus & 0x07);

            // The status byte has already advanced index, so the next hop is read at the original
            // index + 3.
            this.NextHopAddress = BitConverter.ToUInt16(frameBuffer, index);
        }

        #endregion

        #region public  свойства

        public ushort DestinationAddress
        {
            get;
            private set;
        }

        public ushort NextHopAddress
        {
            get;
            private set;
        }

        public RouteTableRecordStatus RecordStatus
        {
            get;
            private set;
        }
        #endregion

        # region public  членs

        /// <summary>
        /// All three fields go on one line with no line breaks: each label is padded to 18
        /// characters and addresses are shown as four hex digits.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(
                "  {0} 0x{1:X4}",
                "DestinationAddress".PadRight(18), this.DestinationAddress);
            sb.AppendFormat(
                "  {0} {1}",
                "RecordStatus".PadRight(18), this.RecordStatus);
            sb.AppendFormat(
                "  {0} 0x{1:X4}",
                "NextHopAddress".PadRight(18), this.NextHopAddress);

            return sb.ToString();
        }
        #endregion
    }
}
