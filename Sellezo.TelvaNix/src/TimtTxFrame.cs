/*
 * Builds an outgoing frame from a command code and optional data. A null data array yields a
 * five-byte frame with length 0. The checksum is written last, after every other byte is in place.
 */
using System;
using System.Text;

namespace Sellezo.TelvaNix
{
    public class TimtTxFrame : TimtFrame
    {
        public TimtTxFrame(TimtCodes code, byte[] data)
            : base (null)
        {
            int frameLen = MetaLength;
            int dataLen = 0;
            if (data != null)
            {
                dataLen = data.Length;
                frameLen += dataLen;
            }

            FrameBuffer = new byte[frameLen];
            int index = 0;
            FrameBuffer[index++] = TimtFrame.StartDelimiter;
            FrameBuffer[index++] = (byte)dataLen;
            byte[] codeAr = BitConverter.GetBytes((UInt16)code);
            // GetBytes puts the low byte first on little-endian hosts, so this stores the high
            // byte at index 2, as GetCommandId expects.
            FrameBuffer[index++] = codeAr[1];
            FrameBuffer[index++] = codeAr[0];
			if (data != null)
			{
				Array.Copy(data, 0, FrameBuffer, DATA_INDEX, data.Length);
			}
            TimtFrame.ComputeChecksum(FrameBuffer);
        }

    }
}
