/*
 * Lists the states a network device can report, as byte values numbered implicitly from 0
 * (DEV_HOLD) to 10 (DEV_NWK_ORPHAN). TimtRxFrameZdoStateChange casts its state byte directly to
 * this type.
 */
namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Возможные состояния сетевого устройства.
    /// </summary>                                                               
    public enum DeviceStates : byte
    {
        DEV_HOLD,
        DEV_INIT,
        DEV_NWK_DISC,
        DEV_NWK_JOINING,
        DEV_NWK_REJOIN,
        DEV_END_DEVICE_UNAUTH,
        DEV_END_DEVICE,
        DEV_ROUTER,
        DEV_COORD_STARTING,
        DEV_ZB_COORD,
        DEV_NWK_ORPHAN,
    }
}
