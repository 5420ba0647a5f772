/*
 * Masked text box for a 64-bit address typed as four dash-separated groups of four characters,
 * uppercased by the mask. It selects all text on focus and refuses the letters G to Z, so A to F
 * are the only letters the mask accepts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
    public class IeeeTextBox : MaskedTextBox
    {
        private bool _keyIsValid;
        private IContainer components;

        public IeeeTextBox()
        {
            InitializeComponent();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Selecting everything lets typing replace the whole old address.
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;

            base.OnGotFocus(e);
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyPress gets no key code, so the verdict is taken here and read in OnKeyPress. With
            // exactly Alt or exactly Control held, letters pass through as shortcuts; with Shift
            // they are still blocked.
            _keyIsValid = true;
            if ((e.Modifiers != Keys.Alt) && (e.Modifiers != Keys.Control))
            {
                if ((e.KeyCode >= Keys.G) && (e.KeyCode <= Keys.Z))
                {
                    _keyIsValid = false;
                }
            }
        }


        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_keyIsValid)
                base.OnKeyPress(e);
            else
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AsciiOnly = true;
            this.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.Mask = ">AAAA-AAAA-AAAA-AAAA";
            this.MinimumSize = new System.Drawing.Size(132, 18);
            this.PromptChar = 'X';
        }
    }
}
