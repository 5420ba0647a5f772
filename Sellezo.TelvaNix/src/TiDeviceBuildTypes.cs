namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>
    /// Возможные значения типов устройств модели программирования Titexas Instrument.
    /// </summary>
    [Flags]
    public enum TiDeviceBuildTypes : byte
    {
        /// <summary>
        /// Определяет устройство, как координатор
        /// </summary>
        Coordinator = 0x01,

        /// <summary>
        /// Определяет устройство,  как маршрутизатор
        /// </summary>
        Router = 0x02,

        /// <summary>
        /// Определяет устройство,  как конечное
        /// </summary>
        EndDevice = 0x04,

        /// <summary>
        /// Ненизвестное назначение бита 3
        /// </summary>
        UnknownBit3 = 0x08,

        /// <summary>
        /// Ненизвестное назначение бита 4
        /// </summary>
        UnknownBit4 = 0x10,

        /// <summary>
        /// Ненизвестное назначение бита 5
        /// </summary>
        UnknownBit5 = 0x20,

        /// <summary>
        /// Ненизвестное назначение бита 6
        /// </summary>
        UnknownBit6 = 0x40,

        /// <summary>
        /// Ненизвестное назначение бита 7
        /// </summary>
        UnknownBit7 = 0x80,

        /// <summary>
        /// A CC2530 coordinator build reports all three device types.
        /// </summary>
        CC2530 = Coordinator | Router | EndDevice,
    }
}
