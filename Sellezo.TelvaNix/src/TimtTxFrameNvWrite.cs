using System;
using System.Text;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Запрос на запись в постоянную память узла.
    /// </summary>
    public class TimtTxFrameNvWrite : TimtTxFrame
    {
        private const int DATA_LEN = 4;
        private const int ID_INDEX = 4;
        private const int OF_INDEX = 6;
        private const int LN_INDEX = 7;
        private const int DA_INDEX = 8;
        private static byte[] BuildDataField(ushort id, byte offset, byte[] nvData)
        {
            byte[] data = new byte[DATA_LEN + nvData.Length];

            int i = 0;
            TimtFrame.UshortToArray(id, data, i); i += 2;
            data[i++] = offset;
            data[i++] = (byte)nvData.Length;
            Array.Copy(nvData, 0, data, i, nvData.Length);

            return data;
        }

        /// <summary>
        /// Создает новый объект класса <see cref="TimtTxFrameNvWrite"/>.
        /// </summary>
        /// <param name="id">Идентификатор элемента хранения</param>
        /// <param name="offset">Смещение в элемент данных памяти, которое читается (и не обязательно ноль).</param>
        /// <param name="nvData">Значение для записать в память во время запроса .</param>
        public TimtTxFrameNvWrite(ushort id, byte offset, byte[] nvData)
            : base(TimtCodes.SYS_OSAL_NV_WRITE, BuildDataField(id, offset, nvData))
        {
        }
        /// <summary>
        /// Идентификатор элемента хранения
        /// </summary>
        public ushort Id
        {
            get 
            {
                // Low byte first, the order UshortToArray writes.
                return BitConverter.ToUInt16(FrameBuffer, ID_INDEX);
            }
        }
        /// <summary>
        /// Смещение в элемент данных памяти, которое читается (и не обязательно ноль).
        /// </summary>
        public byte Offset
        {
            get  {  return FrameBuffer[OF_INDEX]; }
        }
        /// <summary>
        /// Длина данных памяти, которые необходимо записать (не должна превышать 252).
        /// </summary>
        public byte Length
        {
            get { return FrameBuffer[LN_INDEX]; }
        }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtFrame.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null) return base.ToString();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "Id".PadRight(18), Id);
            sb.AppendFormat(" {0} {1}\r\n", "Offset".PadRight(18), Offset);
            sb.AppendFormat(" {0} {1}\r\n", "Length".PadRight(18), Length);
            sb.AppendFormat(" {0} {1}", "NvData".PadRight(18), BitConverter.ToString(FrameBuffer, DA_INDEX, Length));
            
            return sb.ToString();
        }
    }
}
