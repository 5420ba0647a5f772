using System;
using System.Collections.Generic;

namespace Sellezo.TelvaNix.AggregatorLists
{
    /// <summary>
    /// Список DevAnnounce. 
    /// </summary>
    public class DevAnnounceList
    {
        /// <summary>
        /// Entries are kept in insertion order and only Clear removes them, so an index returned by
        /// Update or IndexOf stays valid until Clear. When entries are added only through Update,
        /// each IeeeAddress appears at most once.
        /// </summary>
        private List<DevAnnounceListItem> _list = new List<DevAnnounceListItem>();

        /// <summary>
        /// Создает объект класса <see cref="DevAnnounceList"/>.
        /// </summary>
        public DevAnnounceList()
        {
        }

        /// <summary>
        /// Возвращает <paramref>DevAnnounceListItem</paramref> объект по указанному индексу.
        /// </summary>
        /// <param name="index">Индекс требуемого объекта <paramref>DevAnnounceListItem</paramref>.</param>
        /// <exception cref="System.IndexOutOfRangeException">Если по указанному индексу отсутствует объект <paramref>DevAnnounceListItem</paramref>.</exception>
        /// <value>
        /// Возвращает <see cref="Sellezo.TelvaNix.AggregatorLists.DevAnnounceListItem"/> объект по указанному индексу.
        /// </value>
        public DevAnnounceListItem this[int index]
        {
            get
            {
                // The bounds are checked here so that callers get IndexOutOfRangeException, as
                // documented, rather than the ArgumentOutOfRangeException that List throws.
                if (index >= 0 && index < _list.Count)
                {
                    return _list[index];
                }
                throw new IndexOutOfRangeException("Индекс " + index + " находится за пределами" + 
                    " границ при обращении к объекту DevAnnounceList.");
            }
        }
        /// <summary>
        /// Возвращает <paramref>DevAnnounceListItem</paramref> объект по указанному ieeeAddress из MAC-заголовка.
        /// </summary>
        /// <param name="ieeeAddress">Ieee адрес объекта <paramref>DevAnnounceListItem</paramref> из MAC-заголовка.</param>
        /// <exception cref="System.IndexOutOfRangeException">Если по ieeeAddress отсутствует объект <paramref>DevAnnounceListItem</paramref>.</exception>
        /// <value>
        /// Возвращает <see cref="Sellezo.TelvaNix.AggregatorLists.DevAnnounceListItem"/> объект по указанному ieeeAddress.
        /// </value>
        public DevAnnounceListItem this[ulong ieeeAddress]
        {
            get
            {
                // This is a linear search, so lookup cost grows with the list length.
                int index = IndexOf(ieeeAddress);
                if (index >= 0)
                {
                    return _list[index];
                }
                // X16 pads to 16 hex digits, so 0x1A becomes 000000000000001A.
                throw new IndexOutOfRangeException("Узел " + ieeeAddress.ToString("X16") + " не" +
                    " найден при обращении к объекту DevAnnounceList.");
            }
        }

        /// <summary>
        /// Возвращает перечислитель, выполняющий перебор элементов списка DevAnnounceList.
        /// </summary>
        public IEnumerator<DevAnnounceListItem> GetEnumerator()
        {
            // Changing the list while this enumerator is in use makes the underlying List
            // enumerator throw InvalidOperationException.
            foreach(DevAnnounceListItem ios in _list)
            {
                yield return ios;
            }
        }
        /// <summary>
        /// Возвращает количество DevAnnounceListItem в списке DevAnnounceList.
        /// </summary>
        public int Count
        {
            get 
            {
                return _list.Count;
            }
        }
        /// <summary>
        /// Очищает список DevAnnounceList.
        /// </summary>
        public void Clear()
        {
            _list.Clear();
        }

        /// <summary>
        /// Возвращает индекс объекта <see cref="DevAnnounceListItem"/>.
        /// </summary>
        /// <param name="ieeeAddress">Ieee адрес объекта <see cref="DevAnnounceListItem"/> из MAC-заголовка.</param>
        public int IndexOf(ulong ieeeAddress)
        {
            // The result is -1 when no entry matches. If duplicates exist, the first match wins.
            int index = -1;
            
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].IeeeAddress == ieeeAddress)
                {
                    index = i;
                    break;
                }

            }
            return index;
        }

        /// <summary>
        /// Возвращает индекс обновленного <see cref="DevAnnounceListItem"/>
        /// по значению DevAnnounce.
        /// </summary>
        /// <param name="devAnnounce">Обновляющий <see cref="DevAnnounceListItem"/> в списке данных.</param>        
        public int Update(DevAnnounce devAnnounce)
        {
            DevAnnounceListItem item = null;
            // devAnnounce must not be null, because its IeeeAddress is read before anything else.
            int index = IndexOf(devAnnounce.IeeeAddress);
            
            if (index == -1)
            {
                item = new DevAnnounceListItem(devAnnounce);
                _list.Add(item);
                // The new entry was appended, so it sits at the last position. With 3 entries
                // already present, the new entry gets index 3.
                index = _list.Count - 1;
            }
            else
            {
                // An existing entry is updated in place, so its index does not change.
                item = _list[index];
                item.Update(devAnnounce);
            }

            return index;
        }
    }
}
