/*
 * Asks the device for its info with UTIL_GET_DEVICE_INFO and waits up to two seconds for the
 * matching SRSP frame, which the handler stores in _rx. Go returns that frame, or null on timeout.
 * ErrorText is set on a timeout or on a non-Success status. GetNetworkAddressOfLocalNode wraps one
 * such call and also requires the device to be a coordinator or router.
 */
using System;

namespace Sellezo.TelvaNix
{
    internal class InteractionUtilGetDevInfo : InteractionBase
    {
        public delegate TimtRxFrameDevInfo GoAsyncDelegate(SellezoPort sellezoPort);
        public static ushort GetNetworkAddressOfLocalNode(SellezoPort sellezoPort, out string errorText)
        {
            ushort na = TimtFrame.AnyNetworkAddress;
            InteractionUtilGetDevInfo interaction = new InteractionUtilGetDevInfo();
            TimtRxFrameDevInfo rx = interaction.Go(sellezoPort);
            errorText = interaction.ErrorText;
            if (errorText.Length == 0)
            {
                na = rx.NetworkAddress;
                if (rx.DeviceState != DeviceStates.DEV_ZB_COORD &&
                    rx.DeviceState != DeviceStates.DEV_ROUTER)
                {
                    errorText = string.Format("{0} {1}", "Local Device State ", rx.DeviceState);
                }
            }
            // After a failed read this is still AnyNetworkAddress. With a wrong device state it is
            // the address that was read, and errorText is set.
            return na;
        }

        TimtRxFrameDevInfo _rx = null;
        public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort)
        {
            GoAsyncDelegate d = Go;
            d.BeginInvoke(sellezoPort, callback, this);
        }
        public TimtRxFrameDevInfo Go(SellezoPort sellezoPort)
        {
            _rx = null;
            int fullTimeout = 2 * 1000;
            TimtTxFrame tx = new TimtTxFrame(TimtCodes.UTIL_GET_DEVICE_INFO, null);
            Interaction(sellezoPort, tx, fullTimeout);
            return _rx;
        }

        protected override void WaitResponse(int fullTimeout)
        {
            int waitMiliSec = 100;
            // The two-second budget allows up to 20 passes of 100 ms, ending as soon as a stored
            // frame is seen.
            while (fullTimeout > 0 && null == _rx)
            {
                fullTimeout -= waitMiliSec;
                _autoReset.WaitOne(waitMiliSec);
            }

            if (null == _rx)
            {
                ErrorText = "Timeout";
            }
            else 
            {
                if (_rx.Status != ResponseStatus.Success)
                {
                    ErrorText = "Status " + _rx.Status.ToString();
                }
            }
        }

        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
            if (e.Frame.CommandId == TimtCodes.UTIL_GET_DEVICE_INFO_SRSP)
            {
                // The frame is cast with as, so a frame of another type leaves _rx null, and the
                // wait wakes only to keep polling.
                _rx = e.Frame as TimtRxFrameDevInfo;
                _autoReset.Set();
            }
        }
    }
}
