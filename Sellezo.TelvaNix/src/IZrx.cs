namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Интерфейс общих свойств сообщения.
    /// </summary>                                                               
    public interface IZrx
    {
        /// <summary>
        /// Cluster идентификатор.
        /// </summary>
        ushort ClusterId { get; }

        /// <summary>
        /// Конечная точка устройства источника.
        /// </summary>
        byte EndPoint { get; }

        /// <summary>                                                                
        /// Сообщение пришло по широковещательному                                  
        /// </summary>
        byte WasBroadcast { get; }

        /// <summary>                                                                
        /// Качество сигнала при приёме.                                  
        /// </summary>
        byte LinkQuality { get; }

        /// <summary>                                                                
        /// Уровень сигнала при приёме.                                  
        /// </summary>
        byte Rssi { get; }
    }
}
