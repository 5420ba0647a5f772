using System;

namespace Sellezo.TelvaNix
{
    //Взаимодействие с приборами, функция выдачи


    /// <summary>
    /// Взаимодействие отдельно взятого прибора по коду cid
    /// </summary>
    internal class InteractionSwitchDioAndGetIo
    {

        public delegate string GoAsyncDelegate(
            SellezoPort sellezoPort,
           ushort na,
            SellezoClusterIds cid);

        public void GoAsync(AsyncCallback callback,
            SellezoPort sellezoPort,
            ushort na,
            SellezoClusterIds cid)
        {
            GoAsyncDelegate gy = Go;
            gy.BeginInvoke(sellezoPort, na, cid, callback, this);
        }

        /// <summary>
        /// Sends the switch command, then reads the I/O state, using one InteractionTelvaNixParamSet
        /// for both.
        /// </summary>
        public string Go(SellezoPort sellezoPort,
            ushort na,
            SellezoClusterIds cid)
        {
            int fullTimeout = 1500; //Контрактный таймаут на сообщения - 1.5 сек., как и положено. 

            InteractionTelvaNixParamSet intrSwitch = new InteractionTelvaNixParamSet();
            intrSwitch.Go(sellezoPort, na, cid , null , fullTimeout );
            // The state is read only if the switch succeeded; the returned text is that of the
            // last step run.
            if (intrSwitch.ErrorText.Length == 0)
            {
                intrSwitch.Go(sellezoPort, na, SellezoClusterIds.SamplingByRequest ,null ,fullTimeout );
            }
            return intrSwitch.ErrorText;
        }






    }
}
