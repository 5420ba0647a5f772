/*
 * Sends one AF data request to a device and waits for both delivery acknowledgements. Go clears
 * the two tickets, stores the cluster code, and builds the request frame with a fresh transaction
 * id. It then hands the frame to the base Interaction. Incoming frames arrive through
 * SellezoPort_FrameReceived, which fills the tickets and signals _autoReset. WaitResponse polls
 * those tickets and turns the outcome into ErrorText, which Go returns.
 */
using System;

namespace Sellezo.TelvaNix
{
    internal class InteractionTelvaNixParamSet : InteractionBase 
    {
        //тикет telvaNix-AF грохнул/отработал 
        private TimtRxFrameAfDataConfirm _afcfTicket;


        //Тикет SRSP, подтверждающий, что TimtTxFrame доставлен в telvaNix
        private TimtRxFrameSrspTicket _srspTicket;




        private ushort _cid;
        /// <summary>
        /// Only an AF_DATA_CONFIRM whose transaction id equals this value is accepted, so a confirm
        /// for another request is ignored.
        /// </summary>
        private byte _transId;

        
        public delegate string GoAsyncDelegate(
            SellezoPort sellezoPort,
           ushort na,
            SellezoClusterIds cid, 
            byte[] afData, int fullTimeout);

        public void GoAsync(AsyncCallback callback,
            SellezoPort sellezoPort,
           ushort na,
            SellezoClusterIds cid,
            byte[] afData, int fullTimeout)
        {
            GoAsyncDelegate gy = Go ;
            gy.BeginInvoke(sellezoPort, na, cid, afData,fullTimeout, callback, this);
        }

        public string Go(SellezoPort sellezoPort,
            ushort na,
            SellezoClusterIds cid,
            byte[] afData, int fullTimeout)
        {
            // Clears tickets left by an earlier Go on the same instance, so a stale confirm cannot
            // count as the answer to this request.
            _afcfTicket = null;
            _srspTicket = null;


            _cid = (ushort)cid;
            _transId = GenerateTransId();
            TimtTxFrameAfDataReq tx = new TimtTxFrameAfDataReq(na, _cid, _transId, afData);
            Interaction(sellezoPort, tx, fullTimeout );
            return ErrorText;
        }

        /// <summary>
        /// Overrides the base wait; success is a successful AF confirm, and failure is the first
        /// ticket with a non-success status.
        /// </summary>
        protected override void WaitResponse(int fullTimeout)
        {
            //Если таймаут меньше, чем однократный AREQ - увеличиваем
            if (fullTimeout < _AREQ_TIMEOUT)
                fullTimeout = _AREQ_TIMEOUT;


            // The budget falls by 100 per pass, not by real elapsed time, because WaitOne returns
            // early whenever a frame sets the event. For example, 1500 allows at most 15 passes.
            int dTimeout = 100;
            while (fullTimeout > 0)
            {
                // A successful SRSP alone does not end the wait; only a failed one stops it early.
                if (_srspTicket != null)
                {
                    if (_srspTicket.Status != ResponseStatus.Success)
                    {
                        ErrorText = "Srsp " + _srspTicket.Status.ToString(); 
                        return;
                    }
                }

                // A successful confirm breaks out of the loop with ErrorText unchanged, so Go
                // reports success.
                if (_afcfTicket != null)
                {
                    if (_afcfTicket.Status != ResponseStatus.Success)
                    {
                        ErrorText = "AfConf " + _afcfTicket.Status.ToString(); 
                        return;
                    }
                    else
                    break;
                }

                fullTimeout -= dTimeout;
                _autoReset.WaitOne(dTimeout, false);
            }
            //Таймаут...
            if (ErrorText.Length == 0 && _afcfTicket == null)
            {
                // The message names the stage that never answered: no SRSP at all, or an SRSP with
                // no confirm after it.
                if (_srspTicket == null)
                {
                    ErrorText = "Srsp Timeout";
                    return;
                }
                else
                {
                    ErrorText = "AfConf Timeout";
                    return; 
                }
            }


            return; 
        }

        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
 
            switch (e.Frame.CommandId)
            {
                case TimtCodes.AF_DATA_SRSP:
                    // Every AF_DATA_SRSP is stored; it is not matched against the request.
                    _srspTicket = e.Frame as TimtRxFrameSrspTicket;
                    _autoReset.Set();
                    break;

                case TimtCodes.AF_DATA_CONFIRM:
                    TimtRxFrameAfDataConfirm afcf = e.Frame as TimtRxFrameAfDataConfirm;
                    // The confirm must come from the default endpoint and carry this request's
                    // transaction id before it is stored.
                    if ((afcf.Endpoint == TimtTxFrameAfDataReq.DefaultSellezoEndPoint) && 
                        afcf.TransactionId == _transId )
                    {
                        _afcfTicket = afcf;
                        _autoReset.Set();
                    }
                    break;
            }
        }

    }


}
