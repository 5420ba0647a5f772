/*
 * Checks the frame byte layout in both directions: a transmit frame built from a command and its
 * data, and an I/O sample frame assembled by hand and then parsed.
 */
using System;
using Sellezo.TelvaNix;
using Xunit;

namespace TelvaNixKit.Tests
{
    public class FrameTests
    {
        [Fact]
        public void TxFrameHasStartLengthCommandHighByteFirstAndXorChecksum()
        {
            var frame = new TimtTxFrame(TimtCodes.ZDO_MGMT_LQI_REQ, new byte[] { 0x34, 0x12, 0x05 });

            // The expected layout is start byte 0xFE, data length 3, the two command bytes, the
            // data, and last the XOR of every byte after the start byte.
            Assert.Equal(new byte[] { 0xFE, 0x03, 0x25, 0x31, 0x34, 0x12, 0x05, 0x03 ^ 0x25 ^ 0x31 ^ 0x34 ^ 0x12 ^ 0x05 }, frame.FrameBuffer);
            Assert.True(TimtFrame.VerifyChecksum(frame.FrameBuffer));
            Assert.Equal(TimtCodeTypes.SREQ, frame.CommandType);
        }

        [Fact]
        public void IoSampleFrameReadsOnlyTheMaskedFields()
        {
            byte[] af = { 0x01, 0x05, 0x02, 0x07, 0x12, 0x03, 0x00, 0x03, 0x00, 0x82, 0x03,
                0x02, 0x00, 0x10, 0x00, 0x70, 0x00, 0xC8, 0x07, 0xD0, 0x05 };
            byte[] buf = new byte[22 + af.Length];
            // Byte 1 counts everything between the command and the checksum: 17 fixed bytes before
            // the payload plus the payload itself.
            buf[0] = 0xFE; buf[1] = (byte)(17 + af.Length); buf[2] = 0x48; buf[3] = 0x81;
            buf[4] = 0x02; buf[5] = 0x01; buf[8] = 0xA0; buf[9] = 0xC4;
            // The IEEE address goes at offset 10 in BitConverter's byte order, the network address
            // 0x1234 at 18 with the low byte first, and the payload length at 20.
            BitConverter.GetBytes(0x0011223344556677UL).CopyTo(buf, 10);
            buf[18] = 0x34; buf[19] = 0x12; buf[20] = (byte)af.Length;
            af.CopyTo(buf, 21);
            // The checksum is filled in only after every other byte has been set, since it covers
            // them all.
            TimtFrame.ComputeChecksum(buf);

            var rx = new TimtRxFrameIoSample(buf);

            Assert.Equal(IoSampleSourceEvent.Button, rx.IoSample.SourceEvent);
            Assert.Equal(0x1234, rx.IoSample.NetworkAddress);
            Assert.Equal(0x0011223344556677UL, rx.IoSample.IeeeAddress);
            Assert.Equal(TimeSpan.FromSeconds(3), rx.IoSample.SamplingPeriod);
            Assert.Equal(2, rx.IoSample.DigitalData);
            // Only the analogue channels the payload selects are read, and the rest stay 0.
            Assert.Equal(new ushort[] { 0, 0x10, 0, 0, 0, 0, 0, 0x70 }, rx.IoSample.Ad);
            Assert.Equal(0x07C8, rx.IoSample.Vdd);
            Assert.Equal(0x05D0, rx.IoSample.Tmpr);
        }
    }
}
