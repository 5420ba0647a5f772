namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Возможные проекты ЕК.
    /// </summary>
    public enum SellezoProjectId:byte
    {
        /// <summary>
        /// Неопределено
        /// </summary>
        Unkwn0 = 0x00,

        /// <summary>
        /// Config.etr
        /// </summary>
        TelvaNix1 = 0x01,
        
        /// <summary>
        /// Extended.etr
        /// </summary>
        TelvaNixKit = 0x02,

        /// <summary>
        /// Коммутатор протокола TPRT (УПП)
        /// </summary>
        IttTprt = 0x03,

        /// <summary>
        /// Проект для ЭСМ (coordinator + router, data polling)
        /// </summary>
        RennovexEsm = 0x04,

        /// <summary>
        /// Проект для ЗУ.
        /// </summary>
        IttChgr = 0x05,

        /// <summary>
        /// No description is given for this value; it is kept only so the project byte 0x06 maps
        /// onto a name.
        /// </summary>
        Rita = 0x06,

        /// <summary>
        /// Рассширенный ZNP
        /// </summary>
        SolrelorKit = 0x07,

        /// <summary>
        /// Неопределено
        /// </summary>
        Unkwn8 = 0x08,
        
        /// <summary>
        /// Неопределено
        /// </summary>
        Unkwn9 = 0x09,

        /// <summary>
        /// Неопределено
        /// </summary>
        Unkwn10 = 0x0A,

        /// <summary>
        /// Проект для RFID-считывателя
        /// </summary>
        Tprt = 0x31,
    }
}
