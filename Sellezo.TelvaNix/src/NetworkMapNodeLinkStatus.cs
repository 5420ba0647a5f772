namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Возможные состояния соединения между двумя узлами сети.
    /// </summary>
    public enum NetworkMapNodeLinkStatus : byte
    {
        /// <summary>
        /// Неизвестное состояние соединения между двумя узлами сети.
        /// </summary>
        Unknown,

        /// <summary>
        /// Соединение между двумя узлами установлено.
        /// </summary>
        Alive,

        /// <summary>
        /// Между двумя узлами отсутствует связь.
        /// </summary>
        NotResponded,
    }
}
