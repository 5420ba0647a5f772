using System;

namespace Sellezo.TelvaNix.AggregatorLists
{
    /// <summary>
    /// Элемент списка DevAnnounce.
    /// </summary>
    public class DevAnnounceListItem : INetwork, ISpan
    {
        #region Поля

        private DevAnnounce _devAnnounce;
        private readonly BppSpan _span;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Создает новый объект класса <see cref="DevAnnounceListItem"/>.
        /// </summary>
        /// <param name="devAnnounce">DevAnnounce, который заключен в данный элемент списка.</param>
        public DevAnnounceListItem(DevAnnounce devAnnounce)
        {
            _devAnnounce = devAnnounce;
            _span = new BppSpan();
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Получает Capabilities.
        /// </summary>
        public ZigBeeCapabilities Capabilities
        {
            get { return _devAnnounce.Capabilities; }
        }

        /// <summary>
        /// Получает SourceAddress.
        /// </summary>
        public ushort SourceAddress
        {
            get { return _devAnnounce.SourceAddress; } 
        }
        #endregion

        #region Методы

        /// <summary>
        /// Обновляет данные элемента с новым <see  cref="Sellezo.TelvaNix.DevAnnounce"/>.
        /// </summary>
        public void Update(DevAnnounce devAnnounce)
        {
            _devAnnounce = devAnnounce;
            UpdateStamp();
        }

        #endregion

        #region INetwork Members

        /// <summary>
        /// Возвращает NetworkAddress.
        /// </summary>
        public ushort NetworkAddress
        {
            get { return _devAnnounce.NetworkAddress; }
        }
        /// <summary>
        /// Возвращает IeeeAddress.
        /// </summary>
        public ulong IeeeAddress
        {
            get { return _devAnnounce.IeeeAddress; }
        }

        #endregion

        #region ISpan Members

        /// <summary>
        /// Получает время первого обращения (<see cref="DateTime"/>).
        /// </summary>
        public DateTime FirstStamp
        {
            get { return _span.FirstStamp; }
        }
        /// <summary>
        /// Получает время между последним и предпоследним обращениями.
        /// </summary>
        public TimeSpan Interval
        {
            get { return _span.Interval; }
        }
        /// <summary>
        /// Получает время последнего обращения (<see cref="DateTime"/>).
        /// </summary>
        public DateTime LastStamp
        {
            get { return _span.LastStamp; }
        }
        /// <summary>
        /// Получает общее количество обращений.
        /// </summary>
        public int TotalStamps
        {
            get { return _span.TotalStamps; }
        }
        /// <summary>
        /// Обновляет отметки времени.
        /// </summary>
        public void UpdateStamp()
        {
            _span.UpdateStamp();
        }

        #endregion
    }
}
