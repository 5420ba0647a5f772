/*
 * Reads a reply's status from its first data byte, or uses ResponseStatus.Empty when the frame
 * carries no data.
 */
using System;

namespace Sellezo.TelvaNix
{
    public class TimtRxFrameSrspTicket : TimtFrame
    {
        public TimtRxFrameSrspTicket(byte[] data)
            : base(data)
        {
			if (DataLength == 0)
			{
				Status = ResponseStatus.Empty;
			}
			else
			{
				Status = (ResponseStatus)data[DATA_INDEX];
			}
        }

        /// <summary>
        /// Subtracts 0x4000 from the command ID; e.g. 0x6102 gives 0x2102. IDs below 0x4000 wrap
        /// modulo 65536.
        /// </summary>
        public UInt16 ResponseFor
        {
            get
            {
                return (UInt16)((UInt16)CommandId - 0x4000U);
            }
        }

        public ResponseStatus Status { get; private set; }


        
		public override string ToString()
		{
			if (FrameBuffer == null)
			{
				return base.ToString();
			}

			return base.ToString() + "\r\n"
				+ string.Format(" {0} 0x{1:X2} {2}\r\n", "ResponseFor".PadRight(18), ResponseFor, (TimtCodes)ResponseFor)
				+ string.Format(" {0} {1}", "Status".PadRight(18), Status);
		}
    }

}
