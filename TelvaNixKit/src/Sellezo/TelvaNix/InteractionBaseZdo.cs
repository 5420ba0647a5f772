/*
 * Extends the base exchange for ZDO requests that get three answers in turn: a synchronous SRSP,
 * then an AF data confirm, then the asynchronous response itself. Subclass handlers store each
 * arrival in _srspTicket, _afcfTicket or their own field and signal _autoReset. WaitResponse
 * checks these in that order and stops at the first error. ConfirmNetworkAddress runs first, so
 * that _na holds the address a subclass can match replies against.
 */
namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Works as it is sonly for TX Zdo AF_DATA_REQUEST
    /// Override WaitAsyncResponse(..) to process responses for particular request
    /// </summary>
    public abstract class InteractionBaseZdo : InteractionBase
    {
        protected ushort _na;
        protected TimtRxFrameAfDataConfirm _afcfTicket = null;
        protected TimtRxFrameSrspTicket _srspTicket = null;
        protected abstract void WaitAsyncResponse(int fullTimeout);
        public InteractionBaseZdo() { }

        /// <summary>
        /// AnyNetworkAddress means "use the local node", and in that case the address is read from
        /// the device. Any other value is used as given. Unlike GetNetworkAddressOfLocalNode, this
        /// also accepts the Discovering state.
        /// </summary>
        protected void ConfirmNetworkAddress(SellezoPort sellezoPort, ref ushort na)
        {
            if (na == TimtFrame.AnyNetworkAddress)
            {
                InteractionUtilGetDevInfo devInfoInteraction = new InteractionUtilGetDevInfo();
                TimtRxFrameDevInfo devInfoRx = devInfoInteraction.Go(sellezoPort);
                ErrorText = devInfoInteraction.ErrorText;
                if (ErrorText.Length == 0)
                {
                    na = devInfoRx.NetworkAddress;
                    if (devInfoRx.DeviceState != DeviceStates.DEV_ZB_COORD &&
                        devInfoRx.DeviceState != DeviceStates.DEV_ROUTER && 
                        devInfoRx.DeviceState != DeviceStates.DEV_NWK_DISC)
                    {
                        ErrorText = string.Format("{0} {1}", "Local Device State ", devInfoRx.DeviceState);
                    }
                }
            }
            // Stored even when ErrorText is set; after a failed read, na is still
            // AnyNetworkAddress.
            _na = na;
        }

        protected override void Interaction(SellezoPort sellezoPort, TimtTxFrame tx, int fullTimeout)
        {
            // Tickets are cleared before the base subscribes the handler, so frames from an
            // earlier page or request cannot satisfy the new waits.
            _afcfTicket = null;
            _srspTicket = null;
            base.Interaction(sellezoPort, tx, fullTimeout);
        }

        protected override void WaitResponse(int fullTimeout)
        {
            // Each stage runs only if every earlier stage left ErrorText empty.
            if (ErrorText.Length == 0)
            {
                WaitSrsp();
            }
            if (ErrorText.Length == 0)
            {
                // fullTimeout is passed by value to both later stages, so each gets its own full
                // budget rather than sharing one.
                WaitAfConfirm(fullTimeout);
            }            
            if (ErrorText.Length == 0)
            {
                WaitAsyncResponse(fullTimeout);
            }
        }

        protected void WaitSrsp()
        {
            // A 400 ms budget is polled in 100 ms slices, so there are at most four passes. A pass
            // cut short by the signal still costs 100, so the budget counts passes, not elapsed
            // time.
            int fullTimeout = _SRSP_TIMEOUT;
            int waitMiliSec = 100;
            while (fullTimeout > 0 && null == _srspTicket)
            {
                fullTimeout -= waitMiliSec;
                _autoReset.WaitOne(waitMiliSec);
            }

            if (null == _srspTicket)
            {
                ErrorText = "Srsp Timeout";
            }
            else
            {
                if (_srspTicket.Status != ResponseStatus.Success)
                {
                    ErrorText = "Srsp Status " + _srspTicket.Status.ToString();
                }
            }
        }

        protected void WaitAfConfirm(int fullTimeout)
        {
            // The wait is never shorter than _AREQ_TIMEOUT: a request of 500 becomes 1600, which
            // allows up to 16 passes of 100.
            if (fullTimeout < _AREQ_TIMEOUT)
            {
                fullTimeout = _AREQ_TIMEOUT;
            }
            int waitMiliSec = 100;
            while (fullTimeout > 0 && null == _afcfTicket)
            {
                fullTimeout -= waitMiliSec;
                _autoReset.WaitOne(waitMiliSec);
            }

            if (null == _afcfTicket)
            {
                ErrorText = "AfConf Timeout";
            }
            else
            {
                if (_afcfTicket.Status != ResponseStatus.Success)
                {
                    ErrorText = "AfConf Status " + _afcfTicket.Status.ToString();
                }
            }
        }
    }
}
