/*
 * Lays out a small fixed-size dialog in code that shows Program.AssemblyHeader and closes through
 * its single OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelvaNixKit
{
    /// <summary>
    /// About box: the program's title and version, closed with OK.
    /// </summary>
    public class FormAbout : Form
    {
        private Label lblHeader;
        private Button btnOk;

        public FormAbout()
        {
            this.lblHeader = new Label();
            this.btnOk = new Button();
            this.lblHeader.Location = new Point(12, 15);
            this.lblHeader.Size = new Size(296, 40);
            // The header text is read once, when the form is built.
            this.lblHeader.Text = Program.AssemblyHeader;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(233, 62);
            this.btnOk.Text = "OK";
            this.AcceptButton = this.btnOk;
            // The same button is both the accept and the cancel button, so Enter and Escape close
            // the form just as a click does, each with DialogResult.OK from the button.
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(320, 97);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
        }
    }
}
