using System.Text;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Запрос на чтение из постоянной памяти узла.
    /// </summary>
    public class TimtRxFrameNvRead : TimtRxFrameSrspTicket
    {
        public TimtRxFrameNvRead(byte[] data)
            : base(data)
        {
            const int ST = 4;

            int index = ST;

            index++; // status 

            int nv_len = FrameBuffer[index++];
            nv_len = System.Math.Max(0, System.Math.Min(nv_len, FrameBuffer.Length - index));
            NvData = new byte[nv_len];

            if (nv_len > 0)
            {
                System.Array.Copy(FrameBuffer, index, NvData, 0, nv_len);
            }
        }
        /// <summary>
        /// Данные памяти, переданные в этом кадре.
        /// </summary>
        public byte[] NvData { get; private set; }
        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFrameNvRead.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null) return base.ToString();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} {1}\r\n", "NvDataLength".PadRight(18), NvData.Length);
            string str_nv = NvData.Length == 0 ? "Not Availible" : System.BitConverter.ToString(NvData); 
            sb.AppendFormat(" {0} {1}", "NvData".PadRight(18), str_nv);
            
            return sb.ToString();
        }
    }
}
