/*
 * Checks FormMain and FormAssocConflictsTemplate as plain windows without the coordinator: the
 * panel layout at start, the About dialog and where added rows are placed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sellezo.TelvaNix.Vissup;
using Xunit;

namespace TelvaNixKit.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void MainWindowStartsWithItsFivePanelsInQuickHelp()
        {
            using (var form = new FormMain())
            {
                form.Show();
                Ui.Pump(() => form.IsHandleCreated);

                var panels = form.Controls.OfType<KitPanel>().ToArray();
                // Exactly five KitPanel controls sit directly on the form, all of them in quick
                // help, next to one LogoPanel.
                Assert.Equal(5, panels.Length);
                Assert.All(panels, p => Assert.True(p.IsQuickHelp));
                Assert.Single(form.Controls.OfType<LogoPanel>());
            }
        }

        [Fact]
        public void AboutShowsTitleAndVersionAndClosesWithOk()
        {
            using (var form = new FormMain())
            {
                form.Show();
                string shown = null;
                // lblAbout_Click does not return until the About form closes, so a WinForms timer,
                // which still ticks in that loop, reads the labels and presses the form's only
                // button.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault();
                    if (about == null) return;
                    timer.Stop();
                    shown = string.Join(" ", about.Controls.OfType<Label>().Select(l => l.Text));
                    about.Controls.OfType<Button>().Single().PerformClick();
                };
                timer.Start();

                Ui.Call(form, "lblAbout_Click", form, EventArgs.Empty);

                Assert.Contains("TelvaNixKit 1.0.0", shown);
                // After OK, no FormAbout may remain open.
                Assert.Empty(Application.OpenForms.OfType<FormAbout>());
            }
        }

        [Fact]
        public void AssocConflictsTemplatePutsEachAddedRowBelowTheLast()
        {
            using (var form = new TelvaNixKit.Forms.FormAssocConflictsTemplate())
            {
                form.Show();
                var get = form.Controls.Find("btnGet", true).OfType<Button>().Single();
                // Each Get click adds a row; after two clicks, the checkbox of row 5 must lie
                // lower than that of row 4.
                get.PerformClick();
                get.PerformClick();

                Assert.True(form.Controls.Find("chkUsed5", true).Single().Top > form.Controls.Find("chkUsed4", true).Single().Top);
            }
        }
    }
}
