/*
 * Drives FormMain's own event handlers by name on a live window connected to the coordinator, then
 * waits for the replies to reach the panels' private row lists. Pages and Rows read the backing
 * lists of the Kangaroo and Zebra panels, Status reads the status label, and Click calls a handler
 * with either the form or a named menu item as sender. Each test runs inside Ui.WithMain and
 * asserts the result of Ui.Pump, because the replies arrive only after a handler has returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.AggregatorLists;
using Sellezo.TelvaNix.Vissup;
using Xunit;

namespace TelvaNixKit.Tests
{
    /// <summary>The main window's jobs, through its own handlers, on the coordinator stand-in's port.</summary>
    public class FormMainJobTests
    {
        /// <summary>
        /// Reads the panel's private _pages list, where each entry is one page of cell strings; the
        /// tests index page 0 and then a cell.
        /// </summary>
        static List<string[]> Pages(FormMain form, string panel)
        {
            return Ui.Get<List<string[]>>(Ui.Get<KitPanelKangaroo>(form, panel), "_pages");
        }

        static List<ZebraRowsItem> Rows(FormMain form, string panel)
        {
            return Ui.Get<List<ZebraRowsItem>>(Ui.Get<KitPanelZebra>(form, panel), "_rows");
        }

        static string Status(FormMain form)
        {
            return Ui.Get<ToolStripStatusLabel>(form, "lblStatus").Text;
        }

        /// <summary>
        /// When item is given, the named ToolStripMenuItem becomes the sender, so one shared
        /// handler such as tsmiPermitJoiningItem_Click can tell which item was clicked; otherwise
        /// the form is the sender.
        /// </summary>
        static void Click(FormMain form, string handler, string item = null)
        {
            object sender = item == null ? (object)form : Ui.Get<ToolStripMenuItem>(form, item);
            Ui.Call(form, handler, sender, EventArgs.Empty);
        }

        [Fact]
        public void LocalNodeFillsOnOpenAndOnRefreshThenCloseClosesThePort()
        {
            Ui.WithMain(form =>
            {
                Assert.True(Ui.Pump(() => Pages(form, "kplLocalProps").Count > 0));
                // The pages are cleared first, so the next fill can only come from the Refresh
                // handler and not from the fill on opening.
                Pages(form, "kplLocalProps").Clear();
                Click(form, "tsmiLocalPropsRefresh_Click");
                Assert.True(Ui.Pump(() => Pages(form, "kplLocalProps").Count > 0));

                string[] row = Pages(form, "kplLocalProps")[0];
                // The first four cells must match the coordinator's reply exactly, while cell 5
                // only has to contain the router's address 1A2B.
                Assert.Equal(new[] { "00124B0001D5E100", "0000", "CC2530", "DEV_ZB_COORD" }, row.Take(4));
                Assert.Contains("1A2B", row[5]);
                // The same handler both opens and closes the port; here the port is open, so it
                // closes, and IsOpen confirms that.
                Click(form, "btnOpenClosePort_Click");
                Assert.False(Ui.Get<SellezoPort>(form, "_sellezoPort").IsOpen);
            });
        }

        [Fact]
        public void ResetShowsTheIndicationThenTheStateChanges()
        {
            Ui.WithMain(form =>
            {
                var panel = Ui.Get<KitPanelKangaroo>(form, "kplLocalProps");
                Assert.True(Ui.Pump(() => Pages(form, "kplLocalProps").Count > 0));
                Ui.Standin("reset");
                // A reset first turns the first label into Reset Reason; the later wait shows that
                // it goes back to ZDO State with DEV_ZB_COORD once the state is reported again.
                Assert.True(Ui.Pump(() => panel.Labels[0] == "Reset Reason"));
                Assert.Equal(new[] { "External", "2", "245", "TelvaNixKit", "Coordinator", "CoordinatorV1" }, Pages(form, "kplLocalProps")[0]);
                Assert.True(Ui.Pump(() => panel.Labels[0] == "ZDO State" && Pages(form, "kplLocalProps")[0][1] == "DEV_ZB_COORD"));
            });
        }

        [Fact]
        public void DiscoveryAndPermitJoiningShowTheNetworkAndTheNewDevicesAnnounce()
        {
            Ui.WithMain(form =>
            {
                Click(form, "tsmiDscAllCh_Click");
                Assert.True(Ui.Pump(() => Pages(form, "kplNetDiscovery").Count > 0));
                // Only cells 0, 2, 5 and 6 are compared, picked by the index filter; the channel
                // cell shows 15 in decimal with its hex form.
                Assert.Equal(new[] { "1 of 1", "00124B0001D5E100", "15 (0F hex)", "Closed" },
                    Pages(form, "kplNetDiscovery")[0].Where((c, i) => i == 0 || i == 2 || i >= 5));

                // Allowing joins must make the discovery page read Opened, and it brings an end
                // device's announce into the announces panel.
                Click(form, "tsmiPermitJoiningItem_Click", "tsmiAllow120");
                Assert.True(Ui.Pump(() => Pages(form, "kplNetDiscovery").Count > 0 && Pages(form, "kplNetDiscovery")[0][6] == "Opened"));
                Assert.True(Ui.Pump(() => Rows(form, "kplAnnounces").Count > 0));
                Assert.Equal("EndDev", Rows(form, "kplAnnounces")[0].Cells[4]);

                // Disallow brings the page back to Closed. Clearing the announces empties the rows
                // at once, so no pump is needed before the check.
                Click(form, "tsmiPermitJoiningItem_Click", "tsmiDisallow");
                Assert.True(Ui.Pump(() => Pages(form, "kplNetDiscovery").Count > 0 && Pages(form, "kplNetDiscovery")[0][6] == "Closed"));
                Click(form, "tsmiAnnouncesClear_Click");
                Assert.Empty(Rows(form, "kplAnnounces"));
            });
        }

        [Fact]
        public void NetworkMapListsEveryNodeAndCopiesTheHoveredRow()
        {
            Ui.WithMain(form =>
            {
                Click(form, "tsmiNetMapRefresh_Click");
                // The map is awaited until it holds at least six rows; each row is then joined
                // with spaces so it can be matched as one string.
                Assert.True(Ui.Pump(() => Rows(form, "kplNetMap").Count >= 6));

                var rows = Rows(form, "kplNetMap").Select(r => string.Join(" ", r.Cells)).ToList();
                Assert.Contains("0 00124B0001D5E100 0000 none Coord A", rows);
                Assert.Contains("1 00124B0001D5E101 1A2B 0000 Router A", rows);
                // For node 3D94 only the address, the parent 0000 and the type are checked, not
                // its IEEE address.
                Assert.Contains(rows, r => r.Contains(" 3D94 0000 EndDev"));
                // Setting _moveredRowIndex acts as hovering a row, and the copy handler reads it;
                // row 0 is the coordinator, so 0000 is copied.
                Ui.Set(Ui.Get<KitPanelZebra>(form, "kplNetMap"), "_moveredRowIndex", 0);
                Click(form, "tsmiNetMapCopyNetworkAddress_Click");
                Assert.Equal("0000", Clipboard.GetText());
            });
        }

        [Fact]
        public void IncomingDataShowsEachNodeMarksButtonAndSilenceAndSwitchesViews()
        {
            Ui.WithMain(form =>
            {
                var samples = Ui.Get<IoSampleList>(form, "_ioSampleList");
                // At least four samples are awaited, with the longer 8000 wait. The row is found
                // by address, not assumed from arrival order.
                Assert.True(Ui.Pump(() => samples.Count >= 4, 8000));
                int row = Enumerable.Range(0, samples.Count).First(i => samples[i].IoSample.NetworkAddress == 0x5C31);
                Assert.Equal(2, Rows(form, "kplIoSamples")[row].IconIndex);

                Ui.Standin("button 0x5C31");
                // The button command must mark that node's row as Alarmed.
                Assert.True(Ui.Pump(() => Rows(form, "kplIoSamples")[row].Alarmed));

                Ui.Set(Ui.Get<KitPanelZebra>(form, "kplIoSamples"), "_moveredRowIndex", row);
                // Show on top puts the hovered node into the logo panel, so the panel must carry
                // the IEEE address of 0x5C31.
                Click(form, "tsmiShowOnTop_Click");
                Assert.Equal(0x00124B0001D5E102UL, Ui.Get<LogoPanel>(form, "logoPanel1").IeeeAddress);
                Ui.Standin("silence 0x5C31");
                // Silencing the node must make both its row and the logo panel Dead within 6000;
                // resume lets the node send again afterwards.
                Assert.True(Ui.Pump(() => Rows(form, "kplIoSamples")[row].Dead && Ui.Get<LogoPanel>(form, "logoPanel1").Dead, 6000));
                Ui.Standin("resume 0x5C31");

                // The voltage view renames column 6 to tC° and gives 7 cells per row; the
                // intervals view puts the network address in cell 2.
                Click(form, "tsmiIoSampleViewItem_Click", "tsmiIoSampleViewIoDataVlt");
                Assert.Equal("tC°", Ui.Get<KitPanelZebra>(form, "kplIoSamples").Labels[6]);
                Assert.Equal(7, Rows(form, "kplIoSamples")[row].Cells.Length);
                Click(form, "tsmiIoSampleViewItem_Click", "tsmiIoSampleViewIntervals");
                Assert.Equal("5C31", Rows(form, "kplIoSamples")[row].Cells[2]);

                Ui.Set(Ui.Get<KitPanelZebra>(form, "kplIoSamples"), "_moveredRowIndex", row);
                Click(form, "tsmiIoSampleCopyIeeeAddress_Click");
                Assert.Equal("00124B0001D5E102", Clipboard.GetText());
                Click(form, "tsmiIoSampleClear_Click");
                Assert.Empty(Rows(form, "kplIoSamples"));
            });
        }

        [Fact]
        public void StatusBarShowsBadFramesAndFailuresAndClearsOnClick()
        {
            Ui.WithMain(form =>
            {
                // Done is the status once the opening requests succeed; garbage bytes on the link
                // turn it into Unrecognized Data, and a click on the label empties it.
                Assert.True(Ui.Pump(() => Status(form) == "Done"));
                Ui.Standin("garbage");
                Assert.True(Ui.Pump(() => Status(form) == "Unrecognized Data"));
                Ui.Call(form, "lblStatus_Click", form, EventArgs.Empty);
                Assert.Equal("", Status(form));

                // With the port closed, a refresh must report Failed in the status bar and still
                // leave the panel's refresh button enabled.
                Click(form, "btnOpenClosePort_Click");
                Click(form, "kplLocalProps_RefreshButtonClick");
                Assert.True(Ui.Pump(() => Status(form).StartsWith("Failed: ")));
                Assert.True(Ui.Get<KitPanelKangaroo>(form, "kplLocalProps").RefreshButtonEnabled);
            });
        }
    }
}
