using System;
using System.Collections.Generic;
using Sellezo.TelvaNix;
using Xunit;

namespace TelvaNixKit.Tests
{
    public class PortTests
    {
        [Fact]
        public void LocalNodeInfoComesThroughSellezoPortFromTheStandin()
        {
            using (var port = new SellezoPort { PortName = "/dev/ttyUSB9" })
            {
                port.Open();
                var interaction = new InteractionUtilGetDevInfo();

                TimtRxFrameDevInfo rx = interaction.Go(port);

                Assert.Equal("", interaction.ErrorText);
                Assert.Equal(0x00124B0001D5E100UL, rx.IeeeAddress);
                Assert.Equal(DeviceStates.DEV_ZB_COORD, rx.DeviceState);
                Assert.Contains((ushort)0x1A2B, rx.AssocDevList);
            }
        }

        [Fact]
        public void LocalNodeAddressTellsWhyWhileTheBoardRestarts()
        {
            using (var port = new SellezoPort { PortName = "/dev/ttyUSB9" })
            {
                port.Open();
                int states = 0;
                bool reset = false;
                // The handler records whether a SYS_RESET_IND frame arrived and counts
                // ZDO_STATE_CHANGE_IND frames, so the test can wait on both with Ui.Pump.
                port.FrameReceived += (s, e) => { reset |= e.Frame.CommandId == TimtCodes.SYS_RESET_IND; if (e.Frame.CommandId == TimtCodes.ZDO_STATE_CHANGE_IND) states++; };
                InteractionUtilGetDevInfo.GetNetworkAddressOfLocalNode(port, out string errorText);
                Assert.Equal("", errorText);
                Ui.Standin("reset");
                Assert.True(Ui.Pump(() => reset));

                InteractionUtilGetDevInfo.GetNetworkAddressOfLocalNode(port, out errorText);

                // Three state-change indications are awaited, and the error text then starts with
                // the device state instead of being empty.
                Assert.True(Ui.Pump(() => states == 3));
                Assert.StartsWith("Local Device State  DEV_", errorText);
            }
        }

        [Fact]
        public void SplitterWaitsForAFrameCutInTwoAndSplitsTwoFramesAfterAStrayByte()
        {
            var port = new SellezoPort();
            var received = new List<TimtCodes>();
            int corrupted = 0;
            port.FrameReceived += (s, e) => received.Add(e.Frame.CommandId);
            port.FrameCorrupted += (s, e) => corrupted++;
            byte[] state = new TimtTxFrame(TimtCodes.ZDO_STATE_CHANGE_IND, new byte[] { 9 }).FrameBuffer;
            byte[] confirm = new TimtTxFrame(TimtCodes.AF_DATA_CONFIRM, new byte[] { 0, 0xE8, 7 }).FrameBuffer;

            // A stray 0x00 arrives with the first three of the frame's six bytes, and no frame may
            // be raised until the rest comes.
            Arrive(port, 0x00, state[0], state[1], state[2]);
            Assert.Empty(received);
            Arrive(port, state[3], state[4], state[5]);
            Assert.Equal("ZDO_STATE_CHANGE_IND", string.Join(" ", received));

            // A stray 0x55 comes before two whole frames in one read, and both must be split out
            // with none counted corrupt and the buffer left empty.
            var both = new List<byte> { 0x55 };
            both.AddRange(state);
            both.AddRange(confirm);
            Arrive(port, both.ToArray());
            Assert.Equal("ZDO_STATE_CHANGE_IND ZDO_STATE_CHANGE_IND AF_DATA_CONFIRM", string.Join(" ", received));
            Assert.Equal(0, corrupted);
            Assert.Equal(0, Ui.Get<int>(port, "_rxBufferOccupancy"));
        }

        /// <summary>Hands bytes to the splitter as SellezoPort's read does.</summary>
        static void Arrive(SellezoPort port, params byte[] bytes)
        {
            byte[] buffer = Ui.Get<byte[]>(port, "_rxBuffer");
            int occupancy = Ui.Get<int>(port, "_rxBufferOccupancy");
            // Copying at the current occupancy keeps any bytes the splitter held from the previous
            // call in front of the new ones.
            bytes.CopyTo(buffer, occupancy);
            var args = new object[] { buffer, occupancy + bytes.Length };
            Ui.Call(port, "FrameSplitter", args);
            // After the call, args[1] holds the occupancy left through the splitter's by-ref
            // parameter, and storing it lets the next Arrive append after the leftover bytes.
            Ui.Set(port, "_rxBufferOccupancy", args[1]);
        }
    }
}
