using System;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Класс наблюдения за интервалами. Indicator - BeePathSpan.
    /// </summary>
    /// <remarks>
    /// Класс обеспечивает отображение текущего момента времени относительно 
    /// последнего обращения посредством метода <see cref="UpdateStamp"/>, 
    /// отображение времени первого обращения и результата последнего обращения
    /// в виде количества тиков.
    /// </remarks>
    public class BppSpan : ISpan
    {
        #region Поля
        private DateTime _firstStamp;
        private DateTime _lastStamp;
        private TimeSpan _span;
        private int _counter = 1;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Создает новый экземпляр класса <see cref="BppSpan"/>.
        /// </summary>
        public BppSpan()
        {
            _firstStamp = DateTime.Now;
            _lastStamp = _firstStamp;
            _span = new TimeSpan();
        }

        #endregion

        #region Методы

        /// <summary>
        /// Обновляет отметки времени.
        /// </summary>
        public void UpdateStamp()
        {
            DateTime now = DateTime.Now;
            _span = now - _lastStamp;
            _lastStamp = now;
            _counter++;
        }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние данных интервала.
        /// </summary>
        public override string ToString()
        {
            return string.Format(" {0} {1}\r\n", "FirstStamp".PadRight(18), FirstStamp) +
                string.Format(" {0} {1}\r\n", "LastStamp".PadRight(18), LastStamp) +
                string.Format(" {0} {1}\r\n", "Interval".PadRight(18), Interval) + 
                string.Format(" {0} {1}",  "TotalStamps".PadRight(18), TotalStamps);
        }

        #endregion

        #region ISpan Members

        /// <summary>
        /// Получает время первого обращения (<see cref="System.DateTime"/>).
        /// </summary>
        public DateTime FirstStamp
        {
            get { return _firstStamp; }
        }
        /// <summary>
        /// Получает время между последним и предпоследним обращениями.
        /// </summary>
        public TimeSpan Interval
        {
            get { return _span; }
        }
        /// <summary>
        /// Получает время последнего обращения (<see cref="System.DateTime"/>).
        /// </summary>
        public DateTime LastStamp
        {
            get { return _lastStamp; }
        }
        /// <summary>
        /// Получает общее количество обращений.
        /// </summary>
        public int TotalStamps
        {
            get { return _counter; }
        }

        #endregion
    }
}
