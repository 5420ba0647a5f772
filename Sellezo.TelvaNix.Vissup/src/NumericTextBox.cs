/*
 * A text box that selects all of its text when focused and refuses letter keys A to Z unless Alt
 * or Control alone is held. OnKeyDown records a verdict in a flag, and OnKeyPress reads it, so it
 * depends on the key-down event coming before the key-press event for the same key.
 */
using System;
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
    /// <summary>
    /// Text box with only number to enter.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool _keyIsValid;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public NumericTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting the whole text on focus means the next typed character replaces the old value.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            SelectionStart = 0;
            SelectionLength = Text.Length;
            base.OnGotFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            _keyIsValid = true;

            // The modifier check is an exact match, so Shift+letter or Control+Shift+letter is
            // still refused.
            if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Control)
            {
                // Letter keys are refused. Digits, punctuation and pasted text are not
                // filtered.
                if ((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.Z))
                {
                    _keyIsValid = false;
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_keyIsValid)
            {
                base.OnKeyPress(e);
            }
            else
            {
                // Marking the event handled stops the character from being inserted.
                e.Handled = true;
            }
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
        }

    }
}
