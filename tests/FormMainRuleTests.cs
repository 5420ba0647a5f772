/*
 * Checks FormMain's row conversions and its dead-node timing without a port, by calling its
 * private methods on a form that is never shown. Sample builds an I/O sample from one fixed
 * payload and varies only the node address and the byte passed as period; the IEEE address is a
 * fixed prefix plus that address.
 */
using System;
using System.Linq;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.AggregatorLists;
using Sellezo.TelvaNix.Vissup;
using Xunit;

namespace TelvaNixKit.Tests
{
    /// <summary>The rules FormMain's panels rest on.</summary>
    public class FormMainRuleTests
    {
        static TelvaNixIoSample Sample(ushort na, byte period)
        {
            // The period argument fills byte 5 of this payload; all the other bytes stay fixed, so
            // every view mode has known values to expect.
            byte[] af = { 2, 0xD5, 2, 4, 0x12, period, 0, 3, 0, 0x82, 3, 2, 0, 0x20, 0, 0xFF, 0x07, 0x00, 0x08, 0xC8, 0x05 };
            return new TelvaNixIoSample(0x00124B0000000000UL + na, na, IoSampleSourceEvent.Auto, af, 0);
        }

        [Fact]
        public void AssociatedDevicesGoInLinesOfFourInBothColumns()
        {
            // The data holds 14 leading bytes and then 22 two-byte addresses, low byte first,
            // running from 0x0010 to 0x0025; byte 13 holds their count, 22.
            var data = new byte[14 + 2 * 22];
            data[11] = 7; data[12] = 9; data[13] = 22;
            for (int i = 0; i < 22; i++) data[14 + 2 * i] = (byte)(0x10 + i);
            byte[] frame = new TimtTxFrame(TimtCodes.UTIL_GET_DEVICE_INFO_SRSP, data).FrameBuffer;
            using (var form = new FormMain())
            {
                var args = new object[] { new TimtRxFrameDevInfo(frame), null };
                // ConvertToRow returns the labels through an out parameter, which the reflective
                // call leaves in args[1].
                var values = (string[])Ui.Call(form, "ConvertToRow", args);
                var labels = (string[])args[1];

                Assert.Equal(new[] { "0010 0011 0012 0013 ", "0014 0015 0016 0017 ", "0020 0021 0022 0023 " }, values.Skip(5));
                Assert.Equal(new[] { "Assoc Devices List", "0018 0019 001A 001B ", "001C 001D 001E 001F ", "0024 0025 " }, labels.Skip(5));
            }
        }

        [Fact]
        public void EachViewModeConvertsTheSameSample()
        {
            using (var form = new FormMain())
            {
                var item = new IoSampleListItem(Sample(0x5C31, 2), 200);
                // The view mode is a private enum field set through reflection, so the same item
                // is converted under modes 0 to 3; Skip(1) drops the first cell of each row.
                var mode = form.GetType().GetField("_ioSampleColumnsViewMode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Func<int, string[]> row = m =>
                {
                    mode.SetValue(form, Enum.ToObject(mode.FieldType, m));
                    return ((ZebraRowsItem)Ui.Call(form, "ConvertToRow", item)).Cells.Skip(1).ToArray();
                };

                // Mode 0 shows the IEEE address, the network address and the 200 given to the
                // item; modes 1 to 3 show the same readings as decimal, as hex and as converted
                // values.
                Assert.Equal(new[] { "00124B0000005C31", "5C31", "200" }, row(0));
                Assert.Equal(new[] { "010", "2047", "32", "na", "2048", "1480" }, row(1));
                Assert.Equal(new[] { "010", "07FF", "0020", "na", "0800", "05C8" }, row(2));
                Assert.Equal(new[] { "010", "3.45", "0.05", "na", "3.45", "25" }, row(3));
            }
        }

        [Fact]
        public void ANodeTurnsDeadAfterItsPeriodButNotWithoutOneAndTheLogoPanelFollows()
        {
            using (var form = new FormMain())
            {
                var list = Ui.Get<IoSampleList>(form, "_ioSampleList");
                // Update returns the sample's row index. Period 1 gives the node a deadline, and
                // period 0 gives it none.
                int timed = list.Update(Sample(0x1111, 1), 200);
                int untimed = list.Update(Sample(0x2222, 0), 200);
                Ui.Call(form, "RefreshLogoPanel", list[timed]);
                // Sleeping 1100 ms passes the one-second period before the timer callback is
                // called directly.
                System.Threading.Thread.Sleep(1100);

                Ui.Call(form, "DeadNodeTimerCallback", form, EventArgs.Empty);

                Assert.True(list[timed].Dead);
                Assert.False(list[untimed].Dead);
                Assert.True(Ui.Get<LogoPanel>(form, "logoPanel1").Dead);
                // A fresh sample from the same node clears Dead again.
                list.Update(Sample(0x1111, 1), 200);
                Assert.False(list[timed].Dead);
            }
        }
    }
}
