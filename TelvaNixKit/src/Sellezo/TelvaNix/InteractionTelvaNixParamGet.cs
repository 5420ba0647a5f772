/*
 * Sends an AF data request for one cluster to one network address and blocks until the matching
 * data frame arrives, a failure status comes back, or time runs out. Go resets the per-call
 * fields, builds the request with a new transaction id and passes it to the base Interaction.
 * SellezoPort_FrameReceived fills those fields from incoming frames and signals _autoReset, while
 * WaitResponse polls them. GoAsync runs Go through BeginInvoke, passing this instance as the async
 * state.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Sellezo.TelvaNix.Vissup;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Class that implements a request for specific TelvaNix parameters from a remote device.
    /// </summary>
    internal class InteractionTelvaNixParamGet : InteractionBase
    {
        #region Private Members

        private ushort _cid;
        private ushort _na;
        /// <summary>
        /// Set by the frame handler as replies arrive and read by the WaitResponse loop; each
        /// non-null value marks one reply stage as received.
        /// </summary>
        private TimtRxFrameSellezoData _rx;
        private TimtRxFrameAfDataConfirm _afcfTicket;
        private TimtRxFrameSrspTicket _srspTicket;
        private byte _transId;

        #endregion

        public delegate TimtRxFrameSellezoData GoAsyncDelegate(SellezoPort sellezoPort, ushort na, SellezoClusterIds cid,
            int fullTimeout);

        public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort, ushort na, SellezoClusterIds cid,
            int fullTimeout)
        {
            var g = new GoAsyncDelegate(Go);
            g.BeginInvoke(sellezoPort, na, cid, fullTimeout, callback, this);
        }

        public TimtRxFrameSellezoData Go(SellezoPort sellezoPort, ushort na, SellezoClusterIds cid, int fullTimeout)
        {
            // Clearing earlier results stops a reused instance from returning a stale frame, since
            // WaitResponse exits as soon as _rx is non-null.
            _afcfTicket = null;
            _srspTicket = null;
            _rx = null;
            _na = na;
            _cid = (ushort) cid;
            _transId = GenerateTransId();

            var req = new TimtTxFrameAfDataReq(na, _cid, _transId, null);
            Interaction(sellezoPort, req, fullTimeout);
            return _rx;
        }

        protected override void WaitResponse(int fullTimeout)
        {
            // The wait is never shorter than _AREQ_TIMEOUT.
            if (fullTimeout < _AREQ_TIMEOUT)
            {
                fullTimeout = _AREQ_TIMEOUT;
            }
            // Waits in 100 ms slices: 350 ms left gives four waits before the count drops below
            // zero, and a Set from the frame handler ends a slice early.
            int resetAfter = 100;
            while (fullTimeout > 0)
            {
                if (_rx != null)
                    break;
                if (_srspTicket != null && _srspTicket.Status != ResponseStatus.Success)
                {
                    ErrorText = "Srsp " + _srspTicket.Status;
                    break;
                }
                if (_afcfTicket != null && _afcfTicket.Status != ResponseStatus.Success)
                {
                    ErrorText = "AfConf " + _afcfTicket.Status;
                    break;
                }
                fullTimeout -= resetAfter;
                _autoReset.WaitOne(resetAfter);
            }
            // Names the first stage with no reply, checked in order: SRSP, then data confirm, then
            // the data frame.
            if (ErrorText.Length == 0 && _rx == null)
            {
                if (_srspTicket == null)
                    ErrorText = "Srsp Timeout";
                else
                    if (_afcfTicket == null)
                        ErrorText = "AfConf Timeout";
                    else
                        ErrorText = "AREQ Timeout";
            }
        }

        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
            TimtCodes cmdId = e.Frame.CommandId;
            switch (cmdId)
            {
                case TimtCodes.AF_DATA_SRSP:
                    // Any SRSP is taken as this request's reply, with no transaction id check.
                    _srspTicket = e.Frame as TimtRxFrameSrspTicket;
                    _autoReset.Set();
                    break;
                case TimtCodes.AF_DATA_CONFIRM:
                    var aFrecvSellezo = e.Frame as TimtRxFrameAfDataConfirm;
                    // Confirms for other endpoints or other transaction ids are ignored.
                    if (aFrecvSellezo.Endpoint != TimtTxFrameAfDataReq.DefaultSellezoEndPoint)
                        break;
                    if (aFrecvSellezo.TransactionId == _transId)
                    {
                        _afcfTicket = aFrecvSellezo;
                        _autoReset.Set();
                    }
                    break;
                case TimtCodes.SellezoDataFrameReceived:
                    // Areq.
                    TimtRxFrameSellezoData aFrecvSellezoAreq = e.Frame as TimtRxFrameSellezoData;
                    // The data frame is matched by cluster id and network address only.
                    if (aFrecvSellezoAreq.RxHeader.ClusterId == _cid && aFrecvSellezoAreq.NetworkAddress == _na)
                    {
                        _rx = aFrecvSellezoAreq;
                        _autoReset.Set();
                    }
                    break;
            }
        }
    }
}
