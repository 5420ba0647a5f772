/*
 * Sends a management permit-join request to a device and reports the result as an error string.
 * The caller's duration and tcSignificance are copied into the frame unchanged. Go confirms the
 * network address and sends only if that produced no error. It returns ErrorText, which is empty
 * on success. The frame handler stores tickets, and WaitAsyncResponse waits for a matching
 * permit-join response within _AREQ_TIMEOUT.
 */
using System;

namespace Sellezo.TelvaNix
{
    internal class InteractionZdoMgmtPermitJoinReq : InteractionBaseZdo
    {
        //тикет telvaNix ответа на разрешение подключения
        private TimtRxFramePermitJoinRsp _rx;



        public delegate string GoAsyncDelegate(
            SellezoPort sellezoPort,
           ushort na,
           byte duration,
            byte tcSignificance);

        public void GoAsync(AsyncCallback callback,
            SellezoPort sellezoPort,
            ushort na,
            byte duration ,
            byte tcSignificance)
        {
            GoAsyncDelegate gy = Go;
            gy.BeginInvoke(sellezoPort, na,duration,tcSignificance, callback, this);
        }

        public string Go(SellezoPort sellezoPort,
            ushort na,
            byte duration,
            byte tcSignificance)
        {
            // If confirmation fails, nothing is sent and its error is returned as is.
            ConfirmNetworkAddress(sellezoPort, ref na);
            if (ErrorText.Length == 0)
            {
                Interaction(sellezoPort, na, duration, tcSignificance);
            }
            return ErrorText;
        }

        private void Interaction(SellezoPort sellezoPort,
            ushort na,
            byte duration,
            byte tcSignificance)
        {
            // Cleared before sending, because a non-null _rx is what ends the wait.
            _rx = null;
            

            TimtTxFramePermitJoinReq tx = 
                new TimtTxFramePermitJoinReq(na, duration, tcSignificance);
            // The fixed _AREQ_TIMEOUT is used as the budget; the caller cannot change it.
            base.Interaction(sellezoPort, tx, _AREQ_TIMEOUT);

        }

        /// <summary>
        /// Checks 100 at a time until the response arrives or the budget is used up. A missing
        /// response and a failed status produce different messages.
        /// </summary>
        protected override void WaitAsyncResponse(int fullTimeout)
        {
            int dTimeout = 100;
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
                ErrorText = "AREQ Status " + _rx.Status.ToString();
            }
        }

        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
            switch (e.Frame.CommandId)
            {
                // The SRSP opens the gate that the other two cases check before they accept
                // anything.
                case TimtCodes.ZDO_MGMT_PERMIT_JOIN_SRSP:
                    _srspTicket = e.Frame as TimtRxFrameSrspTicket;
                    _autoReset.Set();
                    break;

                case TimtCodes.AF_DATA_CONFIRM:
                    //Обработка для шлюза, SRSP прийдет потом.
                    if (_srspTicket != null)
                    {
                        TimtRxFrameAfDataConfirm afcf = e.Frame as TimtRxFrameAfDataConfirm;
                        // Only confirms from endpoint 0 are accepted, and only once the SRSP is
                        // present.
                        if (afcf.Endpoint == 0)
                        {
                            _afcfTicket = afcf;
                            _autoReset.Set();
                        }
                    }
                    break;

                case TimtCodes.ZDO_MGMT_PERMIT_JOIN_RSP:
                    if (_srspTicket != null)
                    {
                        //нас интересует только тот, который мы ждем
                        TimtRxFramePermitJoinRsp frame = e.Frame as TimtRxFramePermitJoinRsp;
                        // The response is accepted only when it comes from the device the request
                        // was sent to.
                        if (frame.NetworkAddress == _na)
                        {
                            _rx = frame;
                            _autoReset.Set();
                        }
                    }
                    break;
            }
        }

    }
}
