namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Возможные модели платы EC.
    /// </summary>
    public enum SellezoTelvaNixBoardId :byte
    {
        /// <summary>
        /// Неизвестная модель платы TelvaNix.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Экпериментальная модель платы TelvaNix v 2.0.
        ///.</summary>
        TelvaNixV20 = 0x20, 
        
        /// <summary>
        ///Серийная модель платы TelvaNix v 2.1.
        ///.</summary>
        TelvaNixV21 = 0x21,

        /// <summary>
        ///Серийная модель платы TelvaNix v 3.0.
        ///.</summary>
        TelvaNixV30 = 0x30,
    }
}
