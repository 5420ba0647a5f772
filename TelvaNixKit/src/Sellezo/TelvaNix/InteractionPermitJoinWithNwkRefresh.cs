/*
 * Opens joining on the node at address na, then runs a network discovery on the same node and
 * returns its first entry. GoAsync runs Go through BeginInvoke, and ErrorText holds the error of
 * the last step that ran, empty on success.
 */
using System;

namespace Sellezo.TelvaNix
{
    class InteractionPermitJoinWithNwkRefresh
    {
        public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort, ushort na, byte duration)
        {
            GoAsyncDelegate d = new GoAsyncDelegate(Go);
            // Passes this as the async state so the callback can read ErrorText.
            d.BeginInvoke(sellezoPort, na, duration, callback, this);
        }

        public string ErrorText { get; private set; }

        public delegate NetworkListItem GoAsyncDelegate(SellezoPort sellezoPort, ushort na, byte duration);

        // Returns the first network entry reported by the router
        public NetworkListItem Go(SellezoPort sellezoPort, ushort na, byte duration)
        {
            NetworkListItem networkListItem = null;
            
            InteractionZdoMgmtPermitJoinReq im = new InteractionZdoMgmtPermitJoinReq();
            ErrorText = im.Go(sellezoPort, na, duration, 0);

            // If joining failed, discovery is skipped and null is returned.
            if (ErrorText.Length == 0)
            {
                InteractionZdoMgmtNwkDiscReq id = new InteractionZdoMgmtNwkDiscReq();
                NetworkListItem[] networkList = id.Go(sellezoPort, na, ScanChannels.None, 0, 0);

                // ErrorText now holds the discovery result instead.
                ErrorText = id.ErrorText;

                if (ErrorText.Length == 0)
                {
                    networkListItem = networkList[0];
                }
            }

            return networkListItem;
        }
    }
}
