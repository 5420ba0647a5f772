namespace Sellezo.TelvaNix
{
    using System.Text;

    public class TimtRxFrameZdoStateChange : TimtFrame
    {
        public TimtRxFrameZdoStateChange(byte[] data)
            : base(data)
        {
            // The device state is the single byte at the data offset, cast straight to DeviceStates
            // with no range check.
            this.DeviceState = (DeviceStates)data[DATA_INDEX];
        }

        public DeviceStates DeviceState
        {
            get;
            private set;
        }

        public override string ToString()
        {
            if (this.FrameBuffer == null)
            {
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendFormat(" {0} {1}\r\n", "DeviceState".PadRight(18), this.DeviceState);
            return sb.ToString();
        }
    }
}
