namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Возможные запрашиваемые типы адресов.                    
    /// </summary>                                                               
    public enum ZdoAddReqType : byte
    {
        /// <summary>
        /// Запрос только для данного устройства.
        /// </summary>
        SingleDeviceResponse = 0x00,

        /// <summary>
        /// Запрос данного устройства и всех дочерних устройств.
        /// </summary>
        Extended = 0x01,
    }
}
