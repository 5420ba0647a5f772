/*
 * Decodes a reset-indication frame: one reason byte at the data offset, followed by an MtVersion
 * parsed from the bytes after it.
 */
namespace Sellezo.TelvaNix
{
    using System.Text;

    public class TimtRxFrameResetInd : TimtFrame
    {
        public TimtRxFrameResetInd(byte[] data)
            : base(data)
        {
            int index = DATA_INDEX;
            // This reads from the constructor's data argument rather than FrameBuffer. A byte
            // value above 2 casts to an unnamed ResetReason and prints as a number.
            this.Reason = (ResetReason)data[index++];
            this.MtVersion = new MtVersion(data, index);
        }

        public MtVersion MtVersion
        {
            get;
            private set;
        }

        public ResetReason Reason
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
            sb.AppendFormat(" {0} {1}\r\n", "Reason".PadRight(18), this.Reason);
            // MtVersion's own text starts on the line after its label.
            sb.AppendFormat(" {0}\r\n{1}", "MtVersion".PadRight(18), this.MtVersion);
            return sb.ToString();
        }
    }
    
}
