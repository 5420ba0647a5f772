/*
 * When a mouse click activates the strip, it takes keyboard focus before the default message
 * handling runs.
 */
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class ToolStripEx  : ToolStrip
{
    protected override void WndProc(ref Message m)
    {
        // 0x0021 = WM_MOUSEACTIVATE
        if (m.Msg == 0x0021 && CanFocus && !Focused)
        {
          Focus();
        }
        base.WndProc(ref m);
    }
}
}
