/*
 * Runs one request-and-reply exchange over a SellezoPort. Interaction subscribes the subclass's
 * frame handler, sends the TX frame, then blocks in the subclass's WaitResponse. Meanwhile the
 * handler stores matching frames and signals _autoReset to wake that wait. Errors come back as
 * ErrorText, where empty means success, and the finally block unsubscribes the handler on every
 * path. GenerateTransId hands out one counter shared by all instances.
 */
using System;
using System.Threading;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Base for all kinds of interactions
    /// It sends TX frame and waits for response SRPS frame
    /// Override this function to implement more complex scenario
    /// </summary>
    public abstract class InteractionBase
    {
        protected const int _SRSP_TIMEOUT = 400;
        static byte _transId = 0;
        protected abstract void WaitResponse(int fullTimeout);
        protected abstract void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e);

        /// <summary>
        /// Counts up and wraps: after 254 it returns 255, the next call returns 0, then 1.
        /// </summary>
        protected static byte GenerateTransId()
        {
            if (_transId < 0xff)
            {
                _transId++;
            }
            else
            {
                _transId = 0;
            }
            return _transId;
        }
        public string ErrorText { get; protected set; }
        protected int _AREQ_TIMEOUT = 1600;
        protected AutoResetEvent _autoReset = new AutoResetEvent(false);
        public InteractionBase()
        {
            ErrorText = string.Empty;
        }
        protected virtual void Interaction(SellezoPort sellezoPort, TimtTxFrame tx, int fullTimeout)
        {
            ErrorText = string.Empty;
            // Clears a signal left over from an earlier exchange, so it cannot end the first wait
            // early.
            _autoReset.Reset();
            sellezoPort.FrameReceived += SellezoPort_FrameReceived;
            try
            {
                sellezoPort.Send(tx);
                WaitResponse(fullTimeout);
            }
            catch (InvalidOperationException)
            {
                ErrorText = "Port closed or error";
            }
            catch (TimeoutException)
            {
                ErrorText = "Timeout";
            }
            finally
            {
                sellezoPort.FrameReceived -= SellezoPort_FrameReceived;
            }
        }
    }
}
