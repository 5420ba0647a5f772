/*
 * Runs FormMain's node dialogs and the DIO toggle against the live coordinator network.
 * OpenFromMap refreshes the network map, finds the map rows of the end device 0x5C31 and of node
 * 0x3D94, hovers the end device and opens a dialog through a map handler. Dialog controls are
 * named with the map row index, so those indexes build their names. Press clicks a dialog button
 * and waits for its caption to return to doneText, which marks the end of the operation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.AggregatorLists;
using Sellezo.TelvaNix.Vissup;
using Xunit;

namespace TelvaNixKit.Tests
{
    /// <summary>The node dialogs and the DIO toggle, from FormMain's menus, on the stand-in's port.</summary>
    public class NodeDialogTests
    {
        const ushort EndDevice = 0x5C31, OutOfReach = 0x3D94;

        /// <summary>Maps the network and opens one of its dialogs with the end device hovered.</summary>
        static T OpenFromMap<T>(FormMain form, string handler, out int ed, out int lost) where T : Form
        {
            var panel = Ui.Get<KitPanelZebra>(form, "kplNetMap");
            Ui.Call(form, "tsmiNetMapRefresh_Click", form, EventArgs.Empty);
            Assert.True(Ui.Pump(() => Ui.Get<System.Collections.IList>(panel, "_rows").Count >= 6));
            var map = Ui.Get<Sellezo.TelvaNix.ZigBeeNodeList>(form, "_netMap");
            ed = Enumerable.Range(0, map.Count).First(i => map[i].NetworkAddress == EndDevice);
            lost = Enumerable.Range(0, map.Count).First(i => map[i].NetworkAddress == OutOfReach);
            Ui.Set(panel, "_moveredRowIndex", ed);
            Ui.Call(form, handler, form, EventArgs.Empty);
            // Single fails the test unless the handler opened exactly one dialog of that type.
            return Application.OpenForms.OfType<T>().Single();
        }

        static Control Find(Form f, string name)
        {
            return f.Controls.Find(name, true).Single();
        }

        static void Press(Form f, string button, string doneText)
        {
            var b = (Button)Find(f, button);
            b.PerformClick();
            // Waits up to 20000 ms for the caption to return.
            Assert.True(Ui.Pump(() => b.Text == doneText, 20000));
        }

        static TelvaNixIoSample Sample(FormMain form, ushort na)
        {
            var list = Ui.Get<IoSampleList>(form, "_ioSampleList");
            // Returns null while that node has not sent any sample yet.
            return Enumerable.Range(0, list.Count).Select(i => list[i].IoSample).FirstOrDefault(s => s.NetworkAddress == na);
        }

        [Fact]
        public void RemoteParamsGetSetAndGetBackWhileAnOutOfReachNodeFailsInItsRow()
        {
            Ui.WithMain(form =>
            {
                int ed, lost;
                var dlg = OpenFromMap<FormRemoteParam>(form, "tsmiNetMapAdjustNodeSettings_Click", out ed, out lost);
                ((CheckBox)Find(dlg, "chkUsed" + lost)).CheckState = CheckState.Checked;
                Press(dlg, "btnGet", "Get");
                Assert.Equal("Passed", Find(dlg, "lblResult" + ed).Text);
                Assert.Equal("Error", Find(dlg, "lblResult" + lost).Text);
                // The IEEE box is masked with dashes, which are removed before the comparison.
                Assert.Equal("00124B0001D5E100", ((MaskedTextBox)Find(dlg, "tbxIeee" + ed)).Text.Replace("-", ""));
                Assert.Equal("2", Find(dlg, "tbxSamplePeriod" + ed).Text);
                Assert.Equal("25", Find(dlg, "tbxTmprAdjust" + ed).Text);

                ((CheckBox)Find(dlg, "chkUsed" + lost)).CheckState = CheckState.Unchecked;
                // An empty poll rate must keep Set from finishing with Done.
                Find(dlg, "tbxPollRate" + ed).Text = "";
                Press(dlg, "btnSet", "Set");
                Assert.NotEqual("Done", Ui.Get<ToolStripStatusLabel>(dlg, "lblStatus").Text);

                Find(dlg, "tbxPollRate" + ed).Text = "700";
                Find(dlg, "tbxSamplePeriod" + ed).Text = "1";
                Press(dlg, "btnSet", "Set");
                Assert.Equal("Passed", Find(dlg, "lblResult" + ed).Text);
                Press(dlg, "btnGet", "Get");
                Assert.Equal("700", Find(dlg, "tbxPollRate" + ed).Text);
                // The new period of 1 must appear in the node's later samples, which shows the
                // write reached the node.
                Assert.True(Ui.Pump(() => Sample(form, EndDevice)?.SamplingPeriod == TimeSpan.FromSeconds(1), 8000));

                // A row ticked while the write runs had no data when Set was pressed: it is skipped.
                Find(dlg, "tbxSamplePeriod" + ed).Text = "2";
                ((Button)Find(dlg, "btnSet")).PerformClick();
                ((CheckBox)Find(dlg, "chkUsed" + lost)).CheckState = CheckState.Checked;
                Assert.True(Ui.Pump(() => Find(dlg, "btnSet").Text == "Set", 20000));
                Assert.Equal("Done", Ui.Get<ToolStripStatusLabel>(dlg, "lblStatus").Text);
                Assert.Equal("Skipped", Find(dlg, "lblResult" + lost).Text);
            });
        }

        [Fact]
        public void FirmwareVersionShowsProjectPowerBoardAndBuildDate()
        {
            Ui.WithMain(form =>
            {
                int ed, lost;
                var dlg = OpenFromMap<FormVersionInfo>(form, "tsmiNetMapFwVersion_Click", out ed, out lost);
                Press(dlg, "btnGet", "Get");

                Assert.Equal("Passed", Find(dlg, "lblResult" + ed).Text);
                Assert.Equal("TelvaNixKit", Find(dlg, "tbxProjectId" + ed).Text);
                Assert.Equal("1 dBm", Find(dlg, "tbxPowerTx" + ed).Text);
                // ImageIndex 2 is the same icon index that the end device's I/O sample row
                // carries.
                Assert.Equal(2, ((Label)Find(dlg, "lblNetAddr" + ed)).ImageIndex);
                // The firmware version is shown as dotted hex bytes, and only its start is
                // checked.
                Assert.StartsWith("02.D5.02.04.12", Find(dlg, "tbxFwVersion" + ed).Text);
                Assert.Contains("2013", Find(dlg, "tbxFwRevDate" + ed).Text);
            });
        }

        [Fact]
        public void ToggleDioSwitchesTheOutputShownInTheNextSample()
        {
            Ui.WithMain(form =>
            {
                var list = Ui.Get<IoSampleList>(form, "_ioSampleList");
                Assert.True(Ui.Pump(() => Sample(form, EndDevice) != null, 8000));
                int row = Enumerable.Range(0, list.Count).First(i => list[i].IoSample.NetworkAddress == EndDevice);
                // Bit 0x02 of the digital data is the output being toggled; its state before the
                // toggle is kept for the comparison.
                int before = Sample(form, EndDevice).DigitalData & 0x02;

                Ui.Set(Ui.Get<KitPanelZebra>(form, "kplIoSamples"), "_moveredRowIndex", row);
                Ui.Call(form, "tsmiToggleDio_Click", form, EventArgs.Empty);
                Assert.True(Ui.Pump(() => (Sample(form, EndDevice).DigitalData & 0x02) != before));
                // A second toggle must bring the output back to its starting state.
                Ui.Call(form, "tsmiToggleDio_Click", form, EventArgs.Empty);
                Assert.True(Ui.Pump(() => (Sample(form, EndDevice).DigitalData & 0x02) == before));
            });
        }

        [Fact]
        public void DialogConversionsOfTemperatureTxPowerAndBuildStamp()
        {
            // 25 converts to ADC value 1480, and 35 survives the round trip unchanged.
            Assert.Equal((ushort)1480, TelvaNixIoSample.CelsiusToTemperAdc(25));
            Assert.Equal(35f, TelvaNixIoSample.TemperAdcToCelsius(TelvaNixIoSample.CelsiusToTemperAdc(35)));

            byte[] v = { 2, 0x05, 2, 4, (byte)SellezoTelvaNixBoardId.EndDeviceV1 };
            // The result depends on the board id and on byte 1 of the version: changing the board
            // id changes the dBm value, and byte 1 set to 0x06 throws ArgumentException.
            Assert.Equal(-22f, MtVersion.TxToDbm(new MtVersion(v, 0)));
            v[4] = (byte)SellezoTelvaNixBoardId.TelvaNixV21;
            Assert.Equal(-5f, MtVersion.TxToDbm(new MtVersion(v, 0)));
            v[1] = 0x06;
            Assert.Throws<ArgumentException>(() => MtVersion.TxToDbm(new MtVersion(v, 0)));

            // The stamp carries 10 in its high 16 bits and 30 in its low 16 bits, and together
            // they give the asserted build date.
            Assert.Equal(new DateTime(2011, 1, 11, 0, 1, 0), new BuildStamp((10u << 16) + 30).BuildDate);
        }
    }
}
