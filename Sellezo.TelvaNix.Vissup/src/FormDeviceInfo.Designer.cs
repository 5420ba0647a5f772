using System.ComponentModel;
using System.Windows.Forms;


namespace Sellezo.TelvaNix.Vissup
{
    partial class FormDeviceInfo
    {
        private IContainer components;
        private ContextMenuStrip ctxMnu;
        private ToolStripMenuItem tsmiCopyIeee;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceInfo));
            this.ctxMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopyIeee = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMnu.SuspendLayout();
            this.SuspendLayout();

            this.ctxMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiCopyIeee });
            this.ctxMnu.Name = "ctxMnu";
            this.ctxMnu.ShowImageMargin = false;
            this.ctxMnu.Size = new System.Drawing.Size(191, 26);

            this.tsmiCopyIeee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiCopyIeee.Name = "tsmiCopyIeee";
            this.tsmiCopyIeee.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.tsmiCopyIeee.Size = new System.Drawing.Size(190, 22);
            this.tsmiCopyIeee.Text = "Copy IEEE address";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 275);
            this.ContextMenuStrip = this.ctxMnu;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.ForeColor = System.Drawing.Color.FromArgb(234, 234, 224);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 80);
            this.Name = "FormDeviceInfo";
            this.Opacity = 0.9;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Info";
            this.ctxMnu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
