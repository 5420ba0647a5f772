namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Возможные значения статуса ответа.
    /// </summary>
    public enum ResponseStatus : byte
    {
        /// <summary>
        /// Запрос завершился успехом.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Запрос / сообщение не завершился успехом и не имеет какой-либо определенной причины.
        /// </summary>
        Failure = 1,

        /// <summary>
        /// Входные данные находятся вне приемлемого диапазона.
        /// </summary>
        InvalidParam = 2,

        /// <summary>
        /// Kсли MT дважды попытался резервировать память (этот статус возвращается layer'ом управления,
        /// который предварительно резервировал память, проверил ее как доступную и снова попентался зарезервировать память),
        /// определить больше причин не удалось.
        /// </summary>
        MemError = 0x10,

        /// <summary>
        /// Без ответа после NWK / APS retry &gt; macxMaximumFrameRetries (3) Расширенные ACK taios.
        /// </summary>
        NwkNoRoute = 0xcd,

        /// <summary>
        /// Нет ответа после 3 MAC retries.
        /// </summary>
        MAC_NoAck = 0xe9,

        /// <summary>
        /// Время кадра истекло после (приблизительно) 100 мс.
        /// </summary>
        MAC_TrnsExpired = 0xf0,

        /// <summary>
        /// YAST дополнительные коды состояния:
        /// </summary>
        Empty = 0xff
        
    }
}
