/*
 * Reads a device build stamp from the payload of a Sellezo data frame and formats it as a date
 * string. The value is decoded on every read of RevisionDate from the AfData filled by the base
 * constructor.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Запрос на версию устройства и дату его компиляции.
    /// </summary>
    public class TimtRxFrameRevisionDate : TimtRxFrameSellezoData
    {
        private const int REVISION_INDEX = 21;
       
        public TimtRxFrameRevisionDate(byte[] data)
            : base(data)
        {
        }

        public string RevisionDate
        {
            get
            {
                // Expects at least four AF data bytes; with no AF data AfData is null and this
                // call throws, and ToString calls it as well.
                uint value = BitConverter.ToUInt32(AfData, 0);
                BuildStamp bs = new BuildStamp(value);
                return bs.BuildDate.ToString();
            }
        }

        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFrameRevisionDate.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null) return base.ToString();

            StringBuilder sb = new StringBuilder();
            
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} {1}", "RevisionDate".PadRight(18), RevisionDate);

            return sb.ToString();
        }
    }
}
