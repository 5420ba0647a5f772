/*
 * Checks that the local device is a coordinator or router and returns the error text, which is
 * empty when it is; the same text is kept in ErrorText. Unlike ConfirmNetworkAddress, it does not
 * accept the discovering state.
 */
using System;

namespace Sellezo.TelvaNix
{
    // ------------- For multiple  keep it simple: assumes no interruptions -------------------
    internal class InteractionMultipleAssocDetector
    {
        public delegate string GoAsyncDelegate(SellezoPort sellezoPort);
        public string ErrorText { get; protected set; }

        public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort)
        {
            GoAsyncDelegate d = Go;
            // The instance is passed as the async state, so the callback can reach it and read
            // ErrorText.
            d.BeginInvoke(sellezoPort, callback, this);
        }
        
        public string Go(SellezoPort sellezoPort)
        {
            InteractionUtilGetDevInfo devInfoInteraction = new InteractionUtilGetDevInfo();
            TimtRxFrameDevInfo devInfoRx = devInfoInteraction.Go(sellezoPort);
            ErrorText = devInfoInteraction.ErrorText;
            if (ErrorText.Length == 0)
            {
                if (devInfoRx.DeviceState != DeviceStates.DEV_ZB_COORD &&
                    devInfoRx.DeviceState != DeviceStates.DEV_ROUTER)
                {
                    ErrorText = string.Format("{0} {1}", "Local Device State ", devInfoRx.DeviceState);
                }
            }

            return ErrorText;
        }

    }
}
