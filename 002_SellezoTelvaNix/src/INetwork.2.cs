namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Основные информационные свойства устройства, находящиеся в списках                    
    /// объектов, которыми управляет класс SellezoProtocol.
    /// </summary>                                                               
    public interface INetwork
    {
        /// <summary>
        /// Сетевой адрес сетевого устройства.
        /// </summary>
        ushort NetworkAddress { get; }

        /// <summary>
        /// IEEE-адрес сетевого устройства.
        /// </summary>
        ulong IeeeAddress { get; }
    }
}
