/*
 * Defines the two byte enums that make up a command header: the subsystem identifier (0x00–0x09)
 * and the message type.
 */
namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Идентификатор подсистемы.
    /// </summary>
    public enum TimtCodeSubsystems : byte
    {
        Reserved =  0x00,
        SYS      =  0x01,
        MAC      =  0x02,
        NWK      =  0x03,
        AF       =  0x04,
        ZDO      =  0x05,
        SAPI     =  0x06,
        UTIL     =  0x07,
        DEBUG    =  0x08,
        APP      =  0x09,
    }

    /// <summary>
    /// Тип сообщения.
    /// </summary>
    public enum TimtCodeTypes : byte
    {
        /// <summary>
        /// Types use bits 5 and 6 and subsystems the low bits of one byte. For example, in
        /// TimtCodes 0x2401 the high byte 0x24 is SREQ (0x20) ORed with AF (0x04).
        /// </summary>
        POLL    = 0x00,
        SREQ    = 0x20,
        AREQ    = 0x40,
        SRES    = 0x60,
    }
}
