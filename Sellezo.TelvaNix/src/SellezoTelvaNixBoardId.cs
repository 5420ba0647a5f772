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

        /// <summary>
        /// Board of the kit's coordinator.
        /// </summary>
        CoordinatorV1 = 0x10,

        /// <summary>
        /// Board of the kit's router.
        /// </summary>
        RouterV1 = 0x11,

        /// <summary>
        /// Board of the kit's end device.
        /// </summary>
        EndDeviceV1 = 0x12,
    }
}
