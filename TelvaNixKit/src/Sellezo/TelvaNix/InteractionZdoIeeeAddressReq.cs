/*
 * Asks the device at a network address for its IEEE address in single-device mode and returns the
 * response frame. Go first passes the address through ConfirmNetworkAddress, and sends the request
 * only if that left no error. The request goes out with _AREQ_TIMEOUT. SellezoPort_FrameReceived
 * stores tickets and signals _autoReset. WaitAsyncResponse waits for the IEEE response frame to
 * appear.
 */
using System;
using System.Linq;

namespace Sellezo.TelvaNix
{
    internal class InteractionZdoIeeeAddressReq: InteractionBaseZdo 
    {
        //тикет telvaNix ответа на запрос IEEE
        private TimtRxFrameIeeeRsp _rx;


        public delegate TimtRxFrameIeeeRsp GoAsyncDelegate(
            SellezoPort sellezoPort,
           ushort na, 
            byte startIndex);

        public void GoAsync(AsyncCallback callback,
            SellezoPort sellezoPort,
            ushort na,
            byte startIndex)
        {
            GoAsyncDelegate gy = Go;
            gy.BeginInvoke (sellezoPort ,na,startIndex, callback, this);
        }

        public TimtRxFrameIeeeRsp Go(SellezoPort sellezoPort,
            ushort na,
            byte startIndex)
        {
            // na is passed by ref, so the confirmed address may replace the caller's value before
            // it is used.
            ConfirmNetworkAddress(sellezoPort, ref na);
            if (ErrorText.Length == 0)
            {
                Interaction(sellezoPort, na, ZdoAddReqType.SingleDeviceResponse  ,startIndex);
            }
            // _rx is cleared only inside Interaction, so the result reflects the last request
            // actually sent.
            return _rx;
        }

        private void Interaction(SellezoPort sellezoPort,
            ushort na, ZdoAddReqType reqType, byte startIndex )
        {
            // Reset before sending; WaitAsyncResponse uses null to mean no matching response has
            // arrived yet.
            _rx = null;


            TimtTxFrameIeeeAddressReq tx = 
                new TimtTxFrameIeeeAddressReq(
                na, 
                reqType, 
                startIndex);
            base.Interaction(sellezoPort, tx, _AREQ_TIMEOUT);

        }


        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
 
            switch (e.Frame.CommandId)
            {
                case TimtCodes.ZDO_IEEE_ADDR_SRSP:
                    _srspTicket = e.Frame as TimtRxFrameSrspTicket;
                    _autoReset.Set();
                    break;

                case TimtCodes.AF_DATA_CONFIRM:
                    // Confirms and responses count only after this operation's SRSP has been
                    // stored, so frames arriving before it are dropped.
                    if (_srspTicket != null)
                    {
                        TimtRxFrameAfDataConfirm afcf = e.Frame as TimtRxFrameAfDataConfirm;
                        // Only confirms from endpoint 0 are kept.
                        if (afcf.Endpoint == 0)
                        {
                            _afcfTicket = afcf;
                            _autoReset.Set();
                        }
                    }
                    break;

                case TimtCodes.ZDO_IEEE_ADDR_RSP:
                    if (_srspTicket != null)
                    {
                        //нас интересует только тот, который мы ждем
                        TimtRxFrameIeeeRsp frame = e.Frame as TimtRxFrameIeeeRsp;
                        // Frames about other devices are skipped; _na is the base class's address
                        // field.
                        if (frame.NetworkAddress == _na)
                        {
                            _rx = frame;
                            _autoReset.Set();
                        }
                    }
                    break;
            }
        }


        protected override void WaitAsyncResponse(int fullTimeout)
        {
            int dTimeout = 100;
            // Polls in 100 steps until the response frame is stored or the budget is spent. A
            // signal for an SRSP or a confirm just starts the next pass.
            while (fullTimeout > 0 && _rx == null)
            {
                fullTimeout -= dTimeout;
                _autoReset.WaitOne(dTimeout, false);
            }
            if (_rx == null)
            {
                ErrorText = "AREQ Timeout";
                return;
            }
            //Ответный кадр получен
            if (_rx.Status != ResponseStatus.Success)
            {
                // A response that arrives with a failed status is still kept in _rx, and this
                // message is set alongside it.
                ErrorText = "AREQ Status " + _rx.Status.ToString();
            }
        }



    }
}
