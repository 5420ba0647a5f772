/*
 * Tests library parts that FormMain does not use: FormDeviceInfo, FormNetworkInfo, IndicatorPanel
 * with its LevelControls and TextButton, plus the addresses that request frames keep. Send pushes
 * a window message straight into a control's WndProc, so key and mouse handling is tested without
 * real input. Values that are only painted are read from private string arrays.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.Vissup;
using Xunit;

namespace TelvaNixKit.Tests
{
    /// <summary>Library jobs TelvaNixKit itself does not use: the info forms, the indicator panel, the text button.</summary>
    public class LibraryControlTests
    {
        /// <summary>
        /// These are the Win32 message numbers for key down, key up, left button down and left
        /// button up, used with Send.
        /// </summary>
        const int WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202;

        /// <summary>Delivers a window message the way the message loop would.</summary>
        static void Send(Control c, int msg, int wParam, int lParam = 0)
        {
            // Message.Create packs the handle, the message, wParam and lParam; reading c.Handle
            // creates the window handle if it does not exist yet.
            Ui.Call(c, "WndProc", Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam));
        }

        static string Text(Control parent, string name)
        {
            // Find searches every nested control, and Single fails when the name is missing or
            // appears twice.
            return parent.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void DeviceInfoShowsTheNodeCopiesItsIeeeAndClosesWithEscape()
        {
            using (var form = new FormDeviceInfo())
            {
                form.Show();
                // The last argument lists the associated devices; its count, 2, becomes the fifth
                // string, and the addresses are joined into one line.
                form.Update(0x0011223344556677UL, 0x1234, "Coordinator", "DEV_ZB_COORD", new ushort[] { 0x7901, 0x7902 });
                Ui.Pump(() => form.IsHandleCreated);

                // The values are only painted; these are the strings OnPaint draws.
                Assert.Equal(new[] { "0011223344556677", "1234", "Coordinator", "DEV_ZB_COORD", "2" }, Ui.Get<string[]>(form, "_devInfos"));
                Assert.Equal(new[] { "7901 7902 " }, Ui.Get<string[]>(form, "_devList"));

                // Mono does not act on the Ctrl+C shortcut of this context menu item, so the item is clicked.
                Clipboard.SetText("none");
                form.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Copy IEEE address").PerformClick();
                Assert.Equal("0011223344556677", Clipboard.GetText());

                // The key-up message of Escape closes the form, and because it was shown with
                // Show, closing also disposes it.
                Send(form, WM_KEYUP, (int)Keys.Escape);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void NetworkInfoShowsOneNetworkAndClosesWithEscape()
        {
            using (var form = new FormNetworkInfo())
            {
                form.Show();
                // Each byte argument is shown as two hex digits, and true is shown as Open.
                form.Update(0x1A62, 0x00124B0001020304UL, 2, 2, 15, 15, 11, true);
                Ui.Pump(() => form.IsHandleCreated);

                Assert.Equal(new[] { "1A62", "00124B0001020304", "02", "02", "0F", "0F", "0B", "Open" }, Ui.Get<string[]>(form, "_values"));

                Send(form, WM_KEYUP, (int)Keys.Escape);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void IndicatorPanelShowsRadioIoAndAveragesAndClearViewEmptiesIt()
        {
            using (var host = new Form { AutoSize = true })
            {
                var panel = new IndicatorPanel();
                host.Controls.Add(panel);
                host.Show();
                // After two updates of one node, the labels show the latest LQI 100 and RSSI -80
                // with counter 2, and the averages (200+100)/2 = 150 and (-60-80)/2 = -70.
                panel.Update(0x0011223344556677UL, 0x1234, 200, -60, 0x05, 100, 200, 300, 400);
                panel.Update(0x0011223344556677UL, 0x1234, 100, -80, 0x05, 100, 200, 300, 400);

                var shown = new[] { "lblIeee", "lblNetAddr", "lblLqi", "lblRssi", "lblCounter", "lblAvrgLqi", "lblAvrgRssi", "lblAdc0", "lblAdc1", "lblAdc2", "lblAdc3" };
                // With mask 0x05, only ADC channels 0 and 2 show their values, and channels 1 and
                // 3 read not used.
                Assert.Equal(new[] { "0011223344556677", "1234", "100", "-80", "2", "150", "-70", "100", "not used", "300", "not used" },
                    shown.Select(n => Text(panel, n)));
                var levels = panel.Controls.OfType<LevelControl>().OrderBy(l => l.Left).ToArray();
                Assert.Equal(new[] { "LQI", "RSSI" }, levels.Select(l => l.Header));
                Assert.Equal(new[] { 100, -80 }, levels.Select(l => l.Value));
                // Each level keeps its peak, the higher value of the two updates: 200 for LQI and
                // -60 for RSSI.
                Assert.Equal(new[] { 200, -60 }, levels.Select(l => Ui.Get<int>(l, "_peakValue")));

                // Clear View sets every label to - and drops both values and peaks to their
                // floors, 0 for LQI and -127 for RSSI.
                panel.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Clear View").PerformClick();

                Assert.All(shown, n => Assert.Equal("-", Text(panel, n)));
                Assert.Equal(new[] { 0, -127 }, levels.Select(l => l.Value));
                Assert.Equal(new[] { 0, -127 }, levels.Select(l => Ui.Get<int>(l, "_peakValue")));
            }
        }

        [Fact]
        public void TextButtonClicksOnPerformClickSpaceAndMouse()
        {
            using (var host = new Form())
            {
                var button = new TextButton { Text = "Go" };
                host.Controls.Add(button);
                host.Show();
                int clicks = 0;
                button.Click += (s, e) => clicks++;

                button.PerformClick();
                Assert.Equal(1, clicks);

                // A Space key down followed by key up adds one click. So do a left-button down and
                // up at client point (10, 10), with y packed in the high word and x in the low
                // word.
                Send(button, WM_KEYDOWN, (int)Keys.Space);
                Send(button, WM_KEYUP, (int)Keys.Space);
                Assert.Equal(2, clicks);

                Send(button, WM_LBUTTONDOWN, 1, (10 << 16) | 10);
                Send(button, WM_LBUTTONUP, 0, (10 << 16) | 10);
                Assert.Equal(3, clicks);
            }
        }

        [Fact]
        public void TextButtonClosesItsDialogWithItsResultAndLeavesDefaultWithTheFocus()
        {
            using (var dialog = new Form())
            {
                var ok = new TextButton { DialogResult = DialogResult.OK };
                var box = new TextBox();
                dialog.Controls.AddRange(new Control[] { ok, box });
                bool defaultWhileFocused = false, defaultAfterLeaving = true;
                // All the steps run in Shown because ShowDialog blocks. The button must be default
                // only while it has focus, and ShowDialog must return the button's DialogResult.
                dialog.Shown += (s, e) =>
                {
                    ok.Focus();
                    defaultWhileFocused = ok.IsDefault;
                    box.Focus();
                    defaultAfterLeaving = ok.IsDefault;
                    ok.PerformClick();
                    dialog.BeginInvoke((Action)dialog.Close);
                };

                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.True(defaultWhileFocused);
                Assert.False(defaultAfterLeaving);
            }
        }
    }

    /// <summary>
    /// Each request frame must give back the address it was built with; for the NV write, the first
    /// argument comes back as Id.
    /// </summary>
    public class RequestFrameTests
    {
        [Fact]
        public void RequestFramesGiveBackTheAddressTheyWereBuiltWith()
        {
            Assert.Equal(0x1234, new TimtTxFrameIeeeAddressReq(0x1234, ZdoAddReqType.SingleDeviceResponse, 0).NetworkAddress);
            Assert.Equal(0x1234, new TimtTxFrameLqiReq(0x1234, 0).NetworkAddress);
            Assert.Equal(0x1234, new TimtTxFrameNwkDiscReq(0x1234, ScanChannels.AllChannels, 5, 0).NetworkAddress);
            Assert.Equal(0x1234, new TimtTxFramePermitJoinReq(0x1234, 60, 0).NetworkAddress);
            Assert.Equal(0x1234, new TimtTxFrameNvWrite(0x1234, 0, new byte[] { 1 }).Id);
        }
    }
}
