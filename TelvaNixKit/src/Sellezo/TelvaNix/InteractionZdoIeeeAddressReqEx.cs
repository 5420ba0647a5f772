/*
 * Collects the complete list of devices associated with a node, using extended IEEE address
 * requests. Each response frame carries only part of the list, so Interaction keeps requesting
 * further pages until the reported total is covered. Every successful page is appended to
 * _fullAssocDevList by WaitAsyncResponse. Go clears that list, confirms the network address, runs
 * the paging, and returns the collected addresses as an array. The array is empty if nothing was
 * received.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sellezo.TelvaNix
{
    internal class InteractionZdoIeeeAddressReqEx : InteractionBaseZdo
    {

        //тикет telvaNix ответа на запрос IEEE
        private TimtRxFrameIeeeRsp _rx;


        public delegate ushort[] GoAsyncDelegate(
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

        /// <summary>
        /// Accumulates across all pages of one Go call and is cleared at its start, so results from
        /// separate calls do not mix.
        /// </summary>
        private List<ushort> _fullAssocDevList = new List<ushort >();

        public ushort[] Go(SellezoPort sellezoPort,
            ushort na,
            byte startIndex)
        {
            _fullAssocDevList.Clear();
            ConfirmNetworkAddress(sellezoPort, ref na);
            if (ErrorText.Length == 0)
            {
                // The Extended request type is what makes the responses carry the
                // associated-device list that the paging relies on.
                Interaction(sellezoPort, na, ZdoAddReqType.Extended ,startIndex);
            }
            return _fullAssocDevList.ToArray();
        }

        private void Interaction(SellezoPort sellezoPort,
            ushort na, ZdoAddReqType reqType, byte startIndex )
        {
            _rx = null;


            TimtTxFrameIeeeAddressReq tx = 
                new TimtTxFrameIeeeAddressReq(
                na, 
                reqType, 
                startIndex);
            // After each page, _rx holds that page's response, which the loop below inspects.
            base.Interaction(sellezoPort, tx, _AREQ_TIMEOUT);

            //Проверить количество - если надо - запросить еще
            while( 
                (ErrorText.Length == 0)
                && (_rx.AssocDevCount > (_rx.StartIndex + _rx.AssocDevList.Length ))
                )
            {
                // The next request starts right after the addresses already received. For example,
                // a total of 10 with 4 returned from index 0 gives index 4, then 8; at 8 a page of
                // 2 reaches 10 and the loop stops. Each recursive call runs the same check, and
                // because _rx is shared, the outer loop sees the last page and ends too.
                startIndex += (byte)_rx.AssocDevList.Length;
                Interaction(sellezoPort, na, reqType, startIndex);
            }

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
                    // Confirms are accepted only from endpoint 0, and only after this operation's
                    // SRSP has been stored.
                    if (_srspTicket != null)
                    {
                        TimtRxFrameAfDataConfirm afcf = e.Frame as TimtRxFrameAfDataConfirm;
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
                        // Keeps only the response for the device being queried, so pages meant for
                        // other nodes are not merged.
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
                return;
            }
            // Only pages with a successful status reach this point, so failed pages add nothing to
            // the list.
            if (_rx.AssocDevList.Length > 0)
            {
                _fullAssocDevList.AddRange(_rx.AssocDevList);
            }
        }



    }
}
