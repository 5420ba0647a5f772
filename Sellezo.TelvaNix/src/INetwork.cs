namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Определяет свойства объектов, у которых есть NwkAddress/IeeeAddress.
    /// </summary>
    public interface INetwork
    {
        /// <summary>
        /// Получает NwkAddress.
        /// </summary>
        ushort NetworkAddress { get; }
        /// <summary>
        /// Получает IeeeAddress.
        /// </summary>
        ulong IeeeAddress { get; }
    }
    /// <summary>
    /// Unlike INetwork, this class also exposes setters, so both addresses can change after
    /// construction.
    /// </summary>
    class BppNetwork : INetwork
    {
        private ulong _ie;
        private ushort _na;

        public BppNetwork(ulong ieeeAddress, ushort networkAddress)
        {
            _ie = ieeeAddress;
            _na = networkAddress;
        }

        #region INetwork Members

        /// <summary>
        /// Получает NwkAddress.
        /// </summary>
        public ushort NetworkAddress 
        {
            get { return _na; }
            set { _na = value; }
        }
        /// <summary>
        /// Получает IeeeAddress.
        /// </summary>
        public ulong IeeeAddress
        {
            get { return _ie; }
            set { _ie = value; }
        }

        #endregion

        public override string ToString()
        {
            // Labels are padded to 18 characters so the values line up. The IEEE address prints as
            // 16 hex digits and the network address as 4, so 0x1A2B prints as 1A2B.
            return string.Format(" {0} {1:X16}\r\n", "IeeeAddress".PadRight(18), _ie) +
                string.Format(" {0} {1:X4}", "NetworkAddress".PadRight(18), _na);
        }
    }
}
