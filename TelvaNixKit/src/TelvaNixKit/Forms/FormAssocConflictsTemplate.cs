/*
 * Shows a form of device rows in which each row's check box, text boxes and labels share the same
 * integer Tag. Ticking or unticking a row's check box recolours that row's text boxes and switches
 * their read-only state. It then enables Get and Set only while at least one row is ticked. Get
 * adds a row at runtime through RowControls, which places the new controls below the existing rows
 * and makes the form taller. The new check box is wired to the same handler, so it takes part in
 * the enable logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.TelvaNix.Vissup;

namespace TelvaNixKit.Forms
{
	public partial class FormAssocConflictsTemplate : Form
	{
		public FormAssocConflictsTemplate()
		{
			InitializeComponent();

			// The designer rows 0 to 3 are wired here; rows added later are wired in AppendRow.
			chkUsed0.CheckStateChanged += Row_CheckedChanged;
			chkUsed1.CheckStateChanged += Row_CheckedChanged;
			chkUsed2.CheckStateChanged += Row_CheckedChanged;
			chkUsed3.CheckStateChanged += Row_CheckedChanged;
			btnGet.Click += btnGet_Click;
		}

		private void btnGet_Click(object sender, EventArgs e)
		{
			AppendRow(0x94ED, 1);
		}

		private void Row_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = sender as CheckBox;
			// ToString followed by int.Parse handles both tag forms: the designer's string tags
			// such as "2" and the int tags set by RowControls.
			int rowIndex = int.Parse(chk.Tag.ToString());
			// This starts from the sender's own state. If the sender is unticked, the loop checks
			// the other check boxes until it finds one that is ticked.
			bool anyChecked = chk.Checked;
			foreach (Control child in Controls)
			{
				if (child.Equals(chk)) continue;
				// Every text box on the form must have a Tag that parses as an integer, because
				// each one is parsed here.
				if (child is TextBoxBase && int.Parse(child.Tag.ToString()) == rowIndex)
				{
					if (chk.Checked)
					{
						child.BackColor = ColorScheme.CheckedBack;
						child.ForeColor = ColorScheme.CheckedFore;
						(child as TextBoxBase).ReadOnly = false;
					}
					else
					{
						child.BackColor = ColorScheme.UnCheckedBack;
						child.ForeColor = ColorScheme.UnCheckedFore;
						(child as TextBoxBase).ReadOnly = true;
					}
				}
				else if (!anyChecked && child is CheckBox)
				{
					anyChecked = (child as CheckBox).Checked;
				}
			}
			// For example, unticking the last ticked row leaves anyChecked false, which disables
			// both Get and Set.
			EnableControls(anyChecked);
		}

		private static class ColorScheme
		{
			/// <summary>
			/// This matches the colour the designer gives its text boxes, so a ticked row looks as
			/// it was first laid out.
			/// </summary>
			internal static Color CheckedBack = Color.FromArgb(92, 122, 155);
			internal static Color CheckedFore = Color.White;
			internal static Color UnCheckedBack = Color.FromArgb(64, 64, 64);
			internal static Color UnCheckedFore = Color.Gray;
		}

		private class RowControls
		{
			internal CheckBox _chkUsed;
			internal Label _lblNetAddr;
			internal IeeeTextBox _tbxIeee;
			internal TextBox _tbxSamplePeriod;
			internal TextBox _tbxTmprAdjust;
			internal Label _lblResult;
			public RowControls(Form parent, UInt16 na, int index, int rowHeight, ImageList iml, bool used)
			{
				// Each new row makes the parent taller by one row height.
				parent.Height += rowHeight;

				_chkUsed = new CheckBox();
				_chkUsed.AutoSize = true;
				_chkUsed.BackColor = Color.Transparent;
				_chkUsed.CheckAlign = ContentAlignment.BottomRight;
				_chkUsed.Checked = used;
				// The row's y position is 44 + rowHeight * index. If the header is 18 high,
				// rowHeight is 23, so row 4 sits at y 136.
				_chkUsed.Location = new Point(20, 44 + rowHeight * index);
				_chkUsed.Name = "chkUsed" + index;
				_chkUsed.Size = new Size(15, 14);
				// The Tag is the int row index, which Row_CheckedChanged reads back through
				// ToString and int.Parse.
				_chkUsed.Tag = index;
				_chkUsed.UseVisualStyleBackColor = false;

				_lblNetAddr = new Label();
				_lblNetAddr.AutoSize = true;
				_lblNetAddr.BackColor = Color.Transparent;
				_lblNetAddr.ForeColor = Color.Silver;
				_lblNetAddr.ImageAlign = ContentAlignment.TopLeft;
				_lblNetAddr.ImageIndex = 1;
				_lblNetAddr.ImageList = iml;
				_lblNetAddr.Location = new Point(46, 45 + rowHeight * index);
				_lblNetAddr.Name = "lblNetAddr" + index;
				_lblNetAddr.Padding = new Padding(0, 0, 0, 3);
				_lblNetAddr.Size = new Size(65, 18);
				_lblNetAddr.Tag = index;
				// X4 gives four uppercase hex digits, so 0x1A2B becomes "1A2B". PadLeft then adds
				// nine leading spaces to reach 13 characters, leaving room for the icon drawn at
				// the left.
				_lblNetAddr.Text = na.ToString("X4").PadLeft(13, ' ');
				_lblNetAddr.TextAlign = ContentAlignment.MiddleRight;

				_tbxIeee = new IeeeTextBox();
				_tbxIeee.AsciiOnly = true;
				_tbxIeee.BackColor = Color.FromArgb(92, 122, 155);
				_tbxIeee.BorderStyle = BorderStyle.FixedSingle;
				_tbxIeee.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
				_tbxIeee.ForeColor = Color.White;
				_tbxIeee.InsertKeyMode = InsertKeyMode.Overwrite;
				_tbxIeee.Location = new Point(126, 44 + rowHeight * index);
				_tbxIeee.Mask = ">AAAA-AAAA-AAAA-AAAA";
				_tbxIeee.MinimumSize = new Size(132, 18);
				_tbxIeee.Name = "tbxIeee" + index;
				_tbxIeee.PromptChar = 'X';
				_tbxIeee.Size = new Size(146, 20);
				_tbxIeee.Tag = index;
				_tbxIeee.TextAlign = HorizontalAlignment.Center;

				_tbxSamplePeriod = new TextBox();
				_tbxSamplePeriod.BackColor = Color.FromArgb(92, 122, 155);
				_tbxSamplePeriod.BorderStyle = BorderStyle.FixedSingle;
				_tbxSamplePeriod.ForeColor = Color.White;
				_tbxSamplePeriod.Location = new Point(276, 44 + rowHeight * index);
				_tbxSamplePeriod.Name = "tbxSamplePeriod" + index;
				_tbxSamplePeriod.Size = new Size(62, 20);
				_tbxSamplePeriod.Tag = index;
				_tbxSamplePeriod.TextAlign = HorizontalAlignment.Center;

				_tbxTmprAdjust = new TextBox();
				_tbxTmprAdjust.BackColor = Color.FromArgb(92, 122, 155);
				_tbxTmprAdjust.BorderStyle = BorderStyle.FixedSingle;
				_tbxTmprAdjust.ForeColor = Color.White;
				_tbxTmprAdjust.Location = new Point(342, 44 + rowHeight * index);
				_tbxTmprAdjust.Name = "tbxTmprAdjust" + index;
				_tbxTmprAdjust.Size = new Size(62, 20);
				_tbxTmprAdjust.Tag = index;
				_tbxTmprAdjust.TextAlign = HorizontalAlignment.Center;

				_lblResult = new Label();
				_lblResult.AutoSize = true;
				_lblResult.BackColor = Color.Transparent;
				_lblResult.ForeColor = Color.Silver;
				_lblResult.Location = new Point(411, 44 + rowHeight * index);
				_lblResult.Name = "lblResult" + index;
				_lblResult.Padding = new Padding(0, 0, 0, 3);
				_lblResult.Size = new Size(50, 18);
				_lblResult.TabIndex = 46;
				_lblResult.Tag = index;

				parent.Controls.Add(_chkUsed);
				parent.Controls.Add(_lblNetAddr);
				parent.Controls.Add(_tbxIeee);
				parent.Controls.Add(_tbxSamplePeriod);
				parent.Controls.Add(_tbxTmprAdjust);
				parent.Controls.Add(_lblResult);
			}
		}

		/// <summary>
		/// This starts at 4 so that runtime rows come after the designer rows 0 to 3; each append
		/// takes the next index.
		/// </summary>
		private int _nextRowIndex = 4;

		private void AppendRow(UInt16 na, int iconIndex)
		{
			// Passing true means the new row starts out ticked.
			var newRowCtrls = new RowControls(this, na, _nextRowIndex++, lblIeeeHeader.Height + 5, imlRowIcons, true);
			newRowCtrls._chkUsed.CheckStateChanged += Row_CheckedChanged;
		}

		private void EnableControls(bool enable)
		{
			// A button whose text is "Cancel" is never enabled or disabled by this method.
			if (btnGet.Text.Equals("Cancel", StringComparison.Ordinal) == false)
			{
				if (btnGet.Enabled != enable)
				{
					btnGet.Enabled = enable;
				}
			}

			if (btnSet.Text.Equals("Cancel", StringComparison.Ordinal) == false)
			{
				if (btnSet.Enabled != enable)
				{
					btnSet.Enabled = enable;
				}
			}

		}

		private void FormAssocConflictsTemplate_Load(object sender, EventArgs e)
		{

		}
	}
}
