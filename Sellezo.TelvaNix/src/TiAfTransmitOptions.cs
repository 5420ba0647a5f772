namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>
    /// Возможные значения битов из битового поля Transmit Options.
    /// </summary>
    [Flags]
    public enum TiAfTransmitOptions : byte
    {
        /// <summary>
        /// Нет опций передачи
        /// </summary>
        AfTxOptionNone = 0,

        /// <summary>
        /// Ненизвестное назначение бита 0
        /// </summary>
        UnknownBit0 = 0x01,

        /// <summary>
        /// Ненизвестное назначение бита 1
        /// </summary>
        UnknownBit1 = 0x02,

        /// <summary>
        /// Предварительная обработка
        /// </summary>
        AfPreprocess = 0x04,

        /// <summary>
        /// Пакет не будет обработан устройствами, для которых не является обязательным.
        /// </summary>
        LimitConcentrator = 0x08,

        /// <summary>
        /// Запросить подтверждение APS-слоя вместе с MAC-подтверждением.
        /// </summary>
        ApsAcknowledge = 0x10,

        /// <summary>
        /// ​​Принудительно устройством будет сделана попытка обнаружения маршрута перед отправкой пакета.
        /// </summary>
        DiscoverRoute = 0x20,

        /// <summary>
        /// Разрешить защиту уровня AF.
        /// Если разрешено — защита уровня AF предопределённая на уровне конфигурации,
        /// в противном случае, каждый  AF-фрейм будет иметь бит защиты.
        /// Эти параметры управляются предопределённым флагом AF_DATA_RQST_.
        /// </summary>
        EnableSecurity = 0x40,

        /// <summary>
        /// Эта опция предназначена только для тестовых целей
        /// и заставляет устройство перейти непосредственно к целевому устройству.
        /// </summary>
        SkipRouting = 0x80,
    }
}
