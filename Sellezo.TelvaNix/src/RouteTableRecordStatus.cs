namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Возможные состояния записи таблицы маршрутизации.
    /// </summary>                                                               
    public enum RouteTableRecordStatus : byte
    {
        /// <summary>
        /// Запись активна и используется для маршрутизации
        /// </summary>
        Active,

        /// <summary>
        /// Был инициирован процесс обнаружения маршрута, однако запись еще не определена как действительная запись.
        /// </summary>
        DiscoveryUnderway,

        /// <summary>
        /// Процесс обнаружения маршрута оказался неудачным.
        /// </summary>
        DiscoveryFailed,

        /// <summary>
        /// Запись неактивна
        /// </summary>
        Inactive,

        // ## 4 - 7
        /// <summary>
        /// Зарезервирован
        /// </summary>
        Reserved4,

        /// <summary>
        /// Зарезервирован
        /// </summary>
        Reserved5,

        /// <summary>
        /// Зарезервирован
        /// </summary>
        Reserved6,

        /// <summary>
        /// Зарезервирован
        /// </summary>
        Reserved7
    }
}
