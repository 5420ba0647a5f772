/*
 * Sends a network-discovery management request and collects network records across paged
 * responses. Go clears the list and confirms the target address, then Interaction sends one
 * request per page. SellezoPort_FrameReceived stores the synchronous reply, an endpoint-0 data
 * confirm and the matching discovery response, and signals _autoReset for each. WaitAsyncResponse
 * polls until _rx is set, checks it, and appends its records. _rx is shared between the frame
 * handler and the waiter.
 */
using System;
using System.Collections.Generic;

namespace Sellezo.TelvaNix
{
	class InteractionZdoMgmtNwkDiscReq : InteractionBaseZdo
	{
		private List<NetworkListItem> _networks = new List<NetworkListItem>();
		private TimtRxFrameNwkDiscRsp _rx;
		public delegate NetworkListItem[] GoAsyncDelegate(SellezoPort sellezoPort, UInt16 na, ScanChannels scanChannels, byte scanDuration, byte startIndex);
		public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort, UInt16 na, ScanChannels scanChannels, byte scanDuration, byte startIndex)
		{
			GoAsyncDelegate del = new GoAsyncDelegate(Go);
			del.BeginInvoke(sellezoPort, na, scanChannels, scanDuration, startIndex, callback, this);
		}
		public NetworkListItem[] Go(SellezoPort sellezoPort, UInt16 na, ScanChannels scanChannels, byte scanDuration, byte startIndex)
		{
			_networks.Clear();
			ConfirmNetworkAddress(sellezoPort, ref na);
			if (ErrorText.Length != 0) { return _networks.ToArray(); }
			Interaction(sellezoPort, na, scanChannels, scanDuration, startIndex);
			return _networks.ToArray();
		}
		private void Interaction(SellezoPort sellezoPort, UInt16 na, ScanChannels scanChannels, byte scanDuration, byte startIndex)
		{
			// Clearing _rx before each page keeps WaitAsyncResponse from accepting the previous
			// page's response.
			_rx = null;
			// The wait for the asynchronous response is four times _AREQ_TIMEOUT.
			int async_tx_timeout = _AREQ_TIMEOUT * 4;
			TimtTxFrameNwkDiscReq tx = new TimtTxFrameNwkDiscReq(na, scanChannels, scanDuration, startIndex);
			Interaction(sellezoPort, tx, async_tx_timeout);
			if (ErrorText.Length == 0)
			{ // Request next network records group.
				// E.g. 7 networks in pages of 3 gives requests at 0, 3, 6. An error on a later
				// page stops paging but keeps earlier pages, and so does a page with no records.
				while (ErrorText.Length == 0 && _rx.NetworkListCount > 0 && _rx.NetworkCount > _rx.StartIndex + _rx.NetworkListCount)
				{
					startIndex += _rx.NetworkListCount;
					Interaction(sellezoPort, na, scanChannels, scanDuration, startIndex);
				}
			}
		}
		protected override void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
		{
			switch (e.Frame.CommandId)
			{
				case TimtCodes.ZDO_MGMT_NWK_DISC_REQ_SRSP:
					_srspTicket = e.Frame as TimtRxFrameSrspTicket;
					_autoReset.Set();
					break;
				case TimtCodes.AF_DATA_CONFIRM:
					// Confirms and responses are ignored until a synchronous reply has been
					// stored.
					if (_srspTicket != null)
					{
						TimtRxFrameAfDataConfirm frame_afdcf = e.Frame as TimtRxFrameAfDataConfirm;
						if (frame_afdcf.Endpoint == 0)
						{
							_afcfTicket = frame_afdcf;
							_autoReset.Set();
						}
					}
					break;
				case TimtCodes.ZDO_MGMT_NWK_DISC_RSP:
					if (_srspTicket != null)
					{
						TimtRxFrameNwkDiscRsp frame_nwk_disc_rsp = e.Frame as TimtRxFrameNwkDiscRsp;
						// Only a response whose source NetworkAddress equals _na is taken;
						// responses from other devices are dropped.
						if (frame_nwk_disc_rsp.NetworkAddress == _na)
						{
							_rx = frame_nwk_disc_rsp;
							_autoReset.Set();
						}
					}
					break;
			}
		}
		protected override void WaitAsyncResponse(int fullTimeout)
		{
			int part_timeout = 100;
			// The wait runs in 100 ms slices. With fullTimeout 450 it waits at most five times
			// (450, 350, 250, 150 and 50 are all above zero), so about 500 ms.
			while (fullTimeout > 0 && _rx == null)
			{
				fullTimeout -= part_timeout;
				_autoReset.WaitOne(part_timeout, false);
			}
			if (_rx == null) { ErrorText = "AREQ Timeout"; return; }
			if (_rx.Status != ResponseStatus.Success) { ErrorText = "AREQ Status " + _rx.Status; return; }
			// An empty page sets ErrorText, but records added by earlier pages stay in _networks
			// and Go still returns them.
			if (_rx.NetworkListCount == 0) { ErrorText = "No networks found"; return; }
			_networks.AddRange(_rx.NetworkList);
		}
	}
}
