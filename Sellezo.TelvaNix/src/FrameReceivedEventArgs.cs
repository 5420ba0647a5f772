/*
 * Event data that hands one received TimtFrame to handlers.
 */
using System;

namespace Sellezo.TelvaNix
{
    public class FrameReceivedEventArgs : EventArgs
    {
        public FrameReceivedEventArgs(TimtFrame frame)
        {
            Frame = frame;
        }


        public TimtFrame Frame { get; private set; }
    }
}
