namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Ответ на установку целостности связи с dsp.
    /// </summary>
    public class TimtRxFramePingRsp : TimtFrame
    {
        public TimtRxFramePingRsp(byte[] data)
            : base(data)
        {
            const int CAPA_INDEX = 4;

            int index = CAPA_INDEX;
            ushort capabilities = FrameBuffer[index++];
            capabilities += (ushort)(FrameBuffer[index] << 8);
            ManagementCapFlags = (ManagementCapabilities)capabilities;
        }
        /// <summary>
        /// Дополнительная информация.
        /// </summary>
        public ManagementCapabilities ManagementCapFlags { get; private set; }

        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFramePingRsp.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null)
                return base.ToString();

            return base.ToString() + string.Format("\r\n{0}", ManagementCapFlags);
        }
    }
}
