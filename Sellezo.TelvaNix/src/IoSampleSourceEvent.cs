namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Возможные значения событий по которуму осуществлялась выборка данны с ввода/вывода.
    /// </summary>
    public enum IoSampleSourceEvent :byte
    {
        /// <summary>
        /// Не определено
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// По таймеру
        /// </summary>
        Auto = 1,

        /// <summary>
        /// По нажатию кнопки на устройстве
        /// </summary>
        Button = 2,

        /// <summary>
        /// По запросу
        /// </summary>
        Request = 3,
    }
}
