/*
 * Reads a node's neighbor table page by page with ZDO_MGMT_LQI requests and returns all entries
 * gathered. Go resolves the address, then each page goes through the base class's three-stage
 * wait. The handler accepts the confirm and the LQI response only after the SRSP ticket has
 * arrived, and takes only responses from _na. Each good page is appended to _fullLqiList, which Go
 * clears at the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sellezo.TelvaNix
{
    internal class InteractionZdoMgmtLqiReq : InteractionBaseZdo
    {
        public delegate NeighborLqiListItem[] GoAsyncDelegate(SellezoPort sellezoPort, ushort na, byte startIndex);
        List< NeighborLqiListItem> _fullLqiList = new List<NeighborLqiListItem>();
        TimtRxFrameLqiRsp _rx = null;

        public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort, ushort na, byte startIndex)
        {
            GoAsyncDelegate d = Go;
            d.BeginInvoke(sellezoPort, na, startIndex, callback, this);
        }

        public NeighborLqiListItem[] Go(SellezoPort sellezoPort, ushort na, byte startIndex)
        {
            _fullLqiList.Clear();
            ConfirmNetworkAddress(sellezoPort, ref na);
            if (ErrorText.Length == 0)
            {
                Interaction(sellezoPort, na, startIndex);
            }
            // Returned even when ErrorText is set, so the result is either empty or holds the
            // pages read before the failure.
            return _fullLqiList.ToArray(); 
        }

        private void Interaction(SellezoPort sellezoPort, ushort na, byte startIndex)
        {
            _rx = null;
            int fullTimeout = _AREQ_TIMEOUT;
            TimtTxFrameLqiReq tx = new TimtTxFrameLqiReq(na, startIndex);
            // Calls the frame-taking Interaction, which resets the tickets and runs the three
            // waits; _rx is cleared first so that a page from the last round is not reused.
            Interaction(sellezoPort, tx, fullTimeout);
            // Keeps requesting pages until the reply covers the whole table. For example, with 7
            // entries, a page at start 0 with 3 items leads to a request at 3, then one at 6, and
            // it stops when 6 + 1 >= 7. A page with no items ends it too, as the start would not move.
            while (ErrorText.Length == 0 && _rx.NeighborLqiListCount > 0 && _rx.NeighborTableEntries > (_rx.StartIndex + _rx.NeighborLqiListCount))
            {
                // The request's start moves by the count actually returned, while the stop test
                // uses the start index reported in the reply.
                startIndex += _rx.NeighborLqiListCount;
                Interaction(sellezoPort, na, startIndex);
            }
        }

        protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
            switch (e.Frame.CommandId)
            {
                case TimtCodes.ZDO_MGMT_LQI_SRSP:
                    _srspTicket = e.Frame as TimtRxFrameSrspTicket;
                    _autoReset.Set();
                    break;

                case TimtCodes.AF_DATA_CONFIRM:
                    if (_srspTicket != null)
                    {
                        TimtRxFrameAfDataConfirm rx = e.Frame as TimtRxFrameAfDataConfirm;
                        if (rx.Endpoint == 0x00)// Ep = 0 Always for ZDO
                        {
                            _afcfTicket = rx;
                            _autoReset.Set();
                        }
                    }
                    break;

                case TimtCodes.ZDO_MGMT_LQI_RSP:
                    // Ignored until the SRSP ticket is stored, which keeps the stage order that
                    // WaitResponse expects.
                    if (_srspTicket != null)
                    {
                        TimtRxFrameLqiRsp rx = e.Frame as TimtRxFrameLqiRsp;
                        // Only a response whose address matches _na, the node asked, is kept.
                        if (rx.NetworkAddress == _na)
                        {
                            _rx = rx;
                            _autoReset.Set();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        protected override void WaitAsyncResponse(int fullTimeout)
        {
            int waitMiliSec = 100;
            // Here fullTimeout is the caller's value, 1600 for each page, so there are up to 16
            // passes.
            while (fullTimeout > 0 && null == _rx)
            {
                fullTimeout -= waitMiliSec;
                _autoReset.WaitOne(waitMiliSec);
            }

            if (null == _rx)
            {
                ErrorText = "AREQ Timeout";
                return;
            }
            else
            {
                if (_rx.Status != ResponseStatus.Success)
                {
                    ErrorText = "AREQ Status " + _rx.Status.ToString();
                    return;
                }
            }

            // A page with no entries adds nothing, and the paging loop then stops.
            if (_rx.NeighborLqiListCount > 0)
            {
                _fullLqiList.AddRange( _rx.NeighborLqiList);
            }
        }
    }
}
