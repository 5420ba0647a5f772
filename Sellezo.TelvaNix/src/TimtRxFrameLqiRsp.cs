using System;
using System.Text;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Ответ на установку с дальней стороны информации о качестве канала связи.
    /// </summary>
    /// <remarks>
    /// NeighborLqiListCount.
    /// Количество элементов NeighborLqiListCount, которые находятся внутри кадра.
    /// 
    /// Длина NWK всегда <see cref="Sellezo.TelvaNix.NeighborLqiListItem.RecordSize"/> байт, таким образом используя LQI_ENTRIES можно определить длину элементов.
    /// </remarks>
    public class TimtRxFrameLqiRsp : TimtFrame
    {
        public TimtRxFrameLqiRsp(byte[] data)
            : base(data)
        {
            const int NA = 4;
            const int ST = 6;
            const int NT = 7;
            const int SI = 8;
            const int LE = 9;
            const int LI = 10;

            NetworkAddress = BitConverter.ToUInt16(FrameBuffer, NA);
            Status = (ResponseStatus)FrameBuffer[ST];
            NeighborTableEntries = FrameBuffer[NT];
            StartIndex = FrameBuffer[SI];
            NeighborLqiListCount = FrameBuffer[LE];

            int available = Math.Max(0, (FrameBuffer.Length - LI) / NeighborLqiListItem.RecordSize);
            NeighborLqiList = new NeighborLqiListItem[Math.Min(NeighborLqiListCount, available)];

            int index = LI;
            for (int i = 0; i < NeighborLqiList.Length; i++)
            {
                NeighborLqiList[i] = new NeighborLqiListItem(FrameBuffer, index);
                index += NeighborLqiListItem.RecordSize;
            }
        }
        /// <summary>
        /// Краткая информация о соседних узлах.
        /// </summary>
        public NeighborLqiListItem[] NeighborLqiList { get; private set; }
        /// <summary>
        /// Количество элементов NeighborLqiListCount, которые находятся внутри кадра.
        /// </summary>
        public byte NeighborLqiListCount { get; private set; }
        /// <summary>
        /// Общее количество записей в таблице соседних узлов.
        ///  Если значение равно нулю, таблица пуста и кадр не содержит любых других полей.
        /// </summary>
        public byte NeighborTableEntries { get; private set; }
        /// <summary>
        /// Сетевой адрес NWK устройства, которому предназначен этот запрос.
        /// </summary>
        public ushort NetworkAddress { get; private set; }
        /// <summary>
        /// Индекс внутрь всей соседней таблицы, в котором была обнаружена эта дельта таблица в течении обратной ответной передачи данных.
        /// </summary>
        public byte StartIndex { get; private set; }
        /// <summary>
        /// Состояние успешного или неудачи.
        /// </summary>
        public ResponseStatus Status { get; private set; }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtFrame.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null) return base.ToString();

            StringBuilder sb = new StringBuilder();
            
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), NetworkAddress);
            sb.AppendFormat(" {0} {1}\r\n", "Status".PadRight(18), Status);
            sb.AppendFormat(" {0} {1}\r\n", "NeighbTableEntries".PadRight(18), NeighborTableEntries);
            sb.AppendFormat(" {0} {1}\r\n", "StartIndex".PadRight(18), StartIndex);
            sb.AppendFormat(" {0} {1}\r\n", "NeighbLqiListCount".PadRight(18), NeighborLqiListCount);
            if (NeighborLqiList.Length == 0)
            {
                sb.Append("Neighbor Table List is Empty");
            }
            else
            {
                for (int i = 0; i < NeighborLqiList.Length; i++)
                {
                    sb.AppendFormat(" Neighbor Table List Record # {0}:\r\n", StartIndex + i + 1);
                    sb.AppendFormat("{0}\r\n", NeighborLqiList[i]);
                }
            }
            return sb.ToString();
        }
    }
}
