namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>                                                                
    /// Возможные каналы сканирования.                          
    /// </summary>                                                               
    [Flags]
    public enum ScanChannels
    {
        None = 0x0,
        /// <summary>
        /// AllChannels has bits 11 to 26 set, which is the union of Channel11 through Channel26.
        /// </summary>
        AllChannels = 0x07FFF800,
        // Бит 11 - 2.405 ГГц
        Channel11 = 0x00000800,
        // Бит 12 - 2.410 ГГц
        Channel12 = 0x00001000,
        // Бит 13 - 2.415 ГГц
        Channel13 = 0x00002000,
        // Бит 14 - 2.420 ГГц
        Channel14 = 0x00004000,
        // Бит 15 - 2.425 ГГц
        Channel15 = 0x00008000,
        // Бит 16 - 2.430 ГГц
        Channel16 = 0x00010000,
        // Бит 17 - 2.435 ГГц
        Channel17 = 0x00020000,
        // Бит 18 - 2.440 ГГц
        Channel18 = 0x00040000,
        // Бит 19 - 2.445 ГГц
        Channel19 = 0x00080000,
        // Бит 20 - 2.450 ГГц
        Channel20 = 0x00100000,
        // Бит 21 - 2.455 ГГц
        Channel21 = 0x00200000,
        // Бит 22 - 2.460 ГГц
        Channel22 = 0x00400000,
        // Бит 23 - 2.465 ГГц
        Channel23 = 0x00800000,
        // Бит 24 - 2.470 ГГц
        Channel24 = 0x01000000,
        // Бит 25 - 2.475 ГГц
        Channel25 = 0x02000000,
        // Бит 26 - 2.480 ГГц (Restricted to 2.483GHz in Europe)
        Channel26 = 0x04000000,
    }
}
