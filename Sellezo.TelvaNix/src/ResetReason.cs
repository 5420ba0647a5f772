/*
 * Names the reset causes as implicit byte values 0, 1 and 2. TimtRxFrameResetInd casts its reason
 * byte to this type.
 */
namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Причина сброса EM2xx.
    /// </summary>                                                               
    public enum ResetReason : byte
    {
        PowerUp,
        External,
        WatchDog
    }
}
