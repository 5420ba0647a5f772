namespace Sellezo.TelvaNix
{
    using System;
    using System.Text;

    public class TimtTxFrameAfDataReq : TimtTxFrame
    {
        #region private членs

        /// <summary>
        /// Fixed part of the data field is 10 bytes, followed by up to 255 bytes of payload.
        /// </summary>
        private const int META_LEN = 10;

        // Индекс поля сетевого адреса
        private const int NA_INDEX = 4;

        // Индекс поля конечной точки назначения
        private const int DEP_INDEX = 6;

        // Индекс поля конечной точки источника
        private const int SEP_INDEX = 7;

        // Индекс поля Cluster идентификатора профиля
        private const int CID_INDEX = 8;

        // Индекс поля Transaction ID для пакета.
        private const int TRID_INDEX = 10;

        // Индекс поля опций передачи
        private const int OPTIONS_INDEX = 11;

        // Индекс поля радиуса (количество скачков)
        private const int RADIUS_INDEX = 12;

        // Индекс поля длины AfData
        private const int AFDATA_LEN_INDEX = 13;

        // Индекс поля AfData
        private const int AFDATA_INDEX = 14;


        private const byte _DEF_RADIUS = 6;
        private const byte _SELLEZO_GENERIC_ENDPOINT = 232;

        /// <summary>
        /// Конструирует группу байтов для поля данных фрейма сообщения.
        /// </summary>
        /// <param name="na">Сетевой адрес устройства</param>
        /// <param name="dep">Конечная точка назначения</param>
        /// <param name="sep">Конечная точка источника</param>
        /// <param name="cid">Cluster идентификатор профиля</param>
        /// <param name="trid">Transaction ID для пакета.</param>
        /// <param name="options">Опции передачи</param>
        /// <param name="radius">Радиуса (количество скачков)</param>
        /// <param name="afData">Данные для отправки</param>
        /// <returns>Группа байтов для поля данных фрейма сообщения</returns>
        private static byte[] BuildDataField(ushort na, byte dep, byte sep, ushort cid, byte trid, TiAfTransmitOptions options, byte radius, byte[] afData)
        {
            // A null payload still takes the 10-byte header, and its length byte is then 0.
            int dataLen = META_LEN;
            if (afData != null)
            {
                dataLen += afData.Length;
            }

            var data = new byte[dataLen];
            int index = 0;

            // Сетевой адрес
            TimtFrame.UshortToArray(na, data, index);
            index += sizeof(UInt16);

            // Конечная точка назначения
            data[index++] = dep;

            // Конечная точка источника
            data[index++] = sep;

            // Cluster идентификатор профиля
            TimtFrame.UshortToArray(cid, data, index);
            index += sizeof(UInt16);

            // Transaction ID для пакета.
            data[index++] = trid;

            // Опции передачи
            data[index++] = (byte)options;

            // Радиус (количество скачков)
            data[index++] = radius;

            if (afData == null)
            {
                data[index++] = 0; // byte count
            }
            else
            {
                // The length is cast to a byte, so a payload over 255 bytes stores a truncated
                // count but is still copied whole.
                data[index++] = (byte)afData.Length; // byte count

                // Сами данные
                Array.Copy(afData, 0, data, index, afData.Length);
            }

            return data;
        }
        #endregion

        #region public static свойства

        public static byte DefaultAfRadius
        {
            get { return _DEF_RADIUS; }
        }

        public static byte DefaultSellezoEndPoint
        {
            get { return _SELLEZO_GENERIC_ENDPOINT; }
        }
        #endregion

        #region public  членs
        public TimtTxFrameAfDataReq(
            ushort na, byte dep, byte sep, ushort cid, byte trid, 
            TiAfTransmitOptions options, byte radius, byte[] afData)
            : base(TimtCodes.AF_DATA_REQUEST, BuildDataField(
                na, dep, sep, cid, trid, options, radius, afData))
        {
        }

        /// <summary>
        /// Short form that uses endpoint 232 on both sides, APS acknowledgement and a radius of 6.
        /// </summary>
        public TimtTxFrameAfDataReq(
            ushort na, ushort cid, byte trid, byte[] afData)
            : base(TimtCodes.AF_DATA_REQUEST, BuildDataField(
                na, DefaultSellezoEndPoint, DefaultSellezoEndPoint, cid, trid, 
                TiAfTransmitOptions.ApsAcknowledge, DefaultAfRadius,
                afData))
        {
        } 
        #endregion

        public ushort NetworkAddress
        {
            get
            {
                // Reads in machine byte order, whereas the builder used UshortToArray; the two
                // only agree if they share the same byte order.
                return BitConverter.ToUInt16(this.FrameBuffer, NA_INDEX);
            }
        }

        public byte DstEndpoint
        {
            get
            {
                return this.FrameBuffer[DEP_INDEX];
            }
        }

        public byte SrcEndpoint
        {
            get
            {
                return this.FrameBuffer[SEP_INDEX];
            }
        }

        public ushort ClusterId
        {
            get
            {
                return BitConverter.ToUInt16(this.FrameBuffer, CID_INDEX);
            }
        }

        public byte TransactionId
        {
            get
            {
                return this.FrameBuffer[TRID_INDEX];
            }
        }

        public TiAfTransmitOptions AfOptions
        {
            get
            {
                return (TiAfTransmitOptions)this.FrameBuffer[OPTIONS_INDEX];
            }
        }

        public byte Radius
        {
            get
            {
                return this.FrameBuffer[RADIUS_INDEX];
            }
        }

        public byte AfDataLen
        {
            get
            {
                return this.FrameBuffer[AFDATA_LEN_INDEX];
            }
        }

        /// <summary>
        /// Returns a new copy on each call, or null when the length byte is 0.
        /// </summary>
        public byte[] AfData
        {
            get
            {
                byte[] afData = null;
                if (this.AfDataLen > 0)
                {
                    afData = new byte[this.AfDataLen];
                    Array.Copy(this.FrameBuffer, AFDATA_INDEX, afData, 0, this.AfDataLen);
                }

                return afData;
            }
        }

        public override string ToString()
        {
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} 0x{1:X4}\r\n", "NetworkAddress".PadRight(18), this.NetworkAddress);
            sb.AppendFormat(" {0} 0x{1:X2}\r\n", "DstEndpoint".PadRight(18), this.DstEndpoint);
            sb.AppendFormat(" {0} 0x{1:X2}\r\n", "SrcEndpoint".PadRight(18), this.SrcEndpoint);
            // The cast to SellezoClusterIds shows a name only for listed identifiers; any other
            // value prints as a number.
            sb.AppendFormat(" {0} 0x{1:X4} {2}\r\n", "ClusterId".PadRight(18), this.ClusterId, (SellezoClusterIds)this.ClusterId);
            sb.AppendFormat(" {0} 0x{1:X2}\r\n", "TransactionId".PadRight(18), this.TransactionId);
            sb.AppendFormat(" {0} {1}\r\n", "AfOptions".PadRight(18), this.AfOptions);
            sb.AppendFormat(" {0} {1}\r\n", "Radius".PadRight(18), this.Radius);
            sb.AppendFormat(" {0} {1}\r\n", "AfDataLen".PadRight(18), this.AfDataLen);
            if (this.AfDataLen == 0)
            {
                sb.AppendFormat(" {0} {1}", "AfData".PadRight(18), "is null");
            }
            else
            {
                sb.AppendFormat(" {0} {1}", "AfData".PadRight(18), BitConverter.ToString(this.AfData));
            }
            
            return sb.ToString();
        }
    }
}
