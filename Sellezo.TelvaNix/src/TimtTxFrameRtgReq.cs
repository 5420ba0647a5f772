/*
 * Reuses the LQI request's three-byte layout of network address and start index, along with its
 * properties and ToString. The only change is that the protected base constructor is given the
 * command code ZDO_MGMT_RTG_REQ.
 */
namespace Sellezo.TelvaNix
{
    public class TimtTxFrameRtgReq : TimtTxFrameLqiReq
    {
        #region public  членs

        public TimtTxFrameRtgReq(ushort networkAddress, byte startIndex)
            : base(TimtCodes.ZDO_MGMT_RTG_REQ, networkAddress, startIndex)
        {
        } 
        #endregion
    }
}
