namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>
    /// Возможные назначения поля Management capabilities Response сообщения NWK_Discovery response frame.
    /// </summary>
    [Flags]
    public enum ManagementCapabilities : ushort
    {
        /// <summary>
        /// Specifies if Capability Flags is supported.
        /// </summary>
        MT_CAP_SYS = 0x0001,

        /// <summary>
        /// Specifies if 802.15.4 MAC API is supported.
        /// </summary>
        MT_CAP_MAC = 0x0002,

        /// <summary>
        /// Specifies if Zigbee NWK API is supported.
        /// </summary>
        MT_CAP_NWK = 0x0004,

        /// <summary>
        /// Specifies if Zigbee AF API is supported.
        /// </summary>
        MT_CAP_AF = 0x0008,

        /// <summary>
        /// Specifies if Zigbee ZDO API is supported.
        /// </summary>
        MT_CAP_ZDO = 0x0010,

        /// <summary>
        /// Specifies if ZigBee SAPI A API is supported.
        /// </summary>
        MT_CAP_SAPI = 0x0020,

        /// <summary>
        /// Specifies if ZigBee Utilities API is supported.
        /// </summary>
        MT_CAP_UTIL = 0x0040,


        /// <summary>
        /// Specifies if ZigBee Debug API is supported.
        /// </summary>
        MT_CAP_DEBUG = 0x0080,


        /// <summary>
        /// Specifies if ZigBee Application API is supported.
        /// </summary>
        MT_CAP_APP = 0x0100,

        /// <summary>
        /// Specifies if Zigbee OTA – AF (Application Framework) Bootloader is supported.
        /// </summary>
        MT_CAP_ZOAD = 0x1000,
    }
}
