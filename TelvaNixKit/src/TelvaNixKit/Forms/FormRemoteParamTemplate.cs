using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvaNixKit.Forms {
	public partial class FormRemoteParamTemplate : Form {
		//
		// ***************************************************************************
		// Csontvázak
		//
		/// <summary>Belső, a színeket leíró, névteret.</summary>
		private static class ColorScheme {
			/// <summary>Checkbox sor bepipálva háttér.</summary>
			internal static Color CheckedBack = Color.FromArgb(92, 122, 155);
			/// <summary>Checkbox sor bepipálva katér.</summary>
			internal static Color CheckedFore = Color.White;
			/// <summary>Checkbox sor üres háttér.</summary>
			internal static Color UnCheckedBack = Color.FromArgb(64, 64, 64);
			/// <summary>Checkbox sor üres előtér.</summary>
			internal static Color UnCheckedFore = Color.Gray;
		}
		/// <summary>A paraméter üzenetek vezérlőit összefoglaló csontváz.</summary>
		private class RowControls {
			/// <summary>Belső változója, a sor bepipálása.</summary>
			internal CheckBox _chkUsed;
			/// <summary>Belső változója, a hálózati cím kiíratása.</summary>
			internal Label _lblNetAddr;
			/// <summary>Belső változója, a művelet eredményének kiírása.</summary>
			internal Label _lblResult;
			/// <summary>Belső változó, az aggregátor IEEE cím.</summary>
			internal Sellezo.TelvaNix.Vissup.IeeeTextBox _tbxIeee;
			/// <summary>Belső változója, a mintavételi idő.</summary>
			internal TextBox _tbxSamplePeriod;
			/// <summary>Belső változója, a hőmérséklet eltolás.</summary>
			internal TextBox _tbxTmprAdjust;

			/// <summary>Csak konstruktor.</summary>
			public RowControls(Form parent, ushort na, int index, int rowHeight, ImageList iml, bool used) {
				// The form grows by one row height for each row added, so the new row fits above
				// the buttons and status bar.
				parent.Height += rowHeight;

				//
				// "Used" vagy sem
				//
				this._chkUsed = new CheckBox();
				this._chkUsed.AutoSize = true;
				this._chkUsed.BackColor = Color.Transparent;
				this._chkUsed.CheckAlign = ContentAlignment.BottomRight;
				this._chkUsed.Checked = used;
				// Rows are stacked from y = 44; for example, with a rowHeight of 23, index 4 lands
				// at 44 + 92 = 136.
				this._chkUsed.Location = new Point(20, 44 + rowHeight * index);
				this._chkUsed.Name = "chkUsed" + index;
				this._chkUsed.Size = new Size(15, 14);
				// The row index in Tag is how Row_CheckedChanged finds this row's text boxes.
				this._chkUsed.Tag = index;
				this._chkUsed.UseVisualStyleBackColor = false;
					
				//
				// Hálozat cím
				//
				this._lblNetAddr = new Label();
				this._lblNetAddr.AutoSize = true;
				this._lblNetAddr.BackColor = Color.Transparent;
				this._lblNetAddr.ForeColor = Color.Silver;
				this._lblNetAddr.ImageAlign = ContentAlignment.TopLeft;
				// Uses the image at position 1 of the list passed in as iml.
				this._lblNetAddr.ImageIndex = 1;
				this._lblNetAddr.ImageList = iml;
				this._lblNetAddr.Location = new Point(46, 45 + rowHeight * index);
				this._lblNetAddr.Name = "lblNetAddr" + index;
				this._lblNetAddr.Padding = new Padding(0, 0, 0, 3);
				this._lblNetAddr.Size = new Size(65, 18);
				this._lblNetAddr.Tag = index;
				// Four uppercase hex digits, padded on the left to 13 characters; 38125 gives
				// "94ED" after nine spaces.
				this._lblNetAddr.Text = na.ToString("X4").PadLeft(13, ' ');
				this._lblNetAddr.TextAlign = ContentAlignment.MiddleRight;
                    
				// 
				// IEEE cím
				//
				this._tbxIeee = new Sellezo.TelvaNix.Vissup.IeeeTextBox();
				this._tbxIeee.AsciiOnly = true;
				this._tbxIeee.BackColor = Color.FromArgb(92, 122, 155);
				this._tbxIeee.BorderStyle = BorderStyle.FixedSingle;
				this._tbxIeee.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
				this._tbxIeee.ForeColor = Color.White;
				this._tbxIeee.InsertKeyMode = InsertKeyMode.Overwrite;
				this._tbxIeee.Location = new Point(126, 44 + rowHeight * index);
				// The mask takes 16 characters in four groups of four, and ">" turns them to upper
				// case.
				this._tbxIeee.Mask = ">AAAA-AAAA-AAAA-AAAA";
				this._tbxIeee.MinimumSize = new System.Drawing.Size(132, 18);
				this._tbxIeee.Name = "tbxIeee" + index;
				this._tbxIeee.PromptChar = 'X';
				this._tbxIeee.Size = new Size(146, 20);
				this._tbxIeee.Tag = index;
				this._tbxIeee.TextAlign = HorizontalAlignment.Center;

				// 
				// Mintavételi idő
				//
				this._tbxSamplePeriod = new TextBox();
				this._tbxSamplePeriod.BackColor = Color.FromArgb(92, 122, 155);
				this._tbxSamplePeriod.BorderStyle = BorderStyle.FixedSingle;
				this._tbxSamplePeriod.ForeColor = Color.White;
				this._tbxSamplePeriod.Location = new Point(276, 44 + rowHeight * index);
				this._tbxSamplePeriod.Name = "tbxSamplePeriod" + index;
				this._tbxSamplePeriod.Size = new Size(62, 20);
				this._tbxSamplePeriod.Tag = index;
				this._tbxSamplePeriod.TextAlign = HorizontalAlignment.Center;

				//
				// Hőmérséklet eltolás
				//
				this._tbxTmprAdjust = new TextBox();
				this._tbxTmprAdjust.BackColor = Color.FromArgb(92, 122, 155);
				this._tbxTmprAdjust.BorderStyle = BorderStyle.FixedSingle;
				this._tbxTmprAdjust.ForeColor = Color.White;
				this._tbxTmprAdjust.Location = new Point(342, 44 + rowHeight * index);
				this._tbxTmprAdjust.Name = "tbxTmprAdjust" + index;
				this._tbxTmprAdjust.Size = new Size(62, 20);
				this._tbxTmprAdjust.Tag = index;
				this._tbxTmprAdjust.TextAlign = HorizontalAlignment.Center;

				//
				// Művelet eredmeye
				//
				this._lblResult = new Label();
				this._lblResult.AutoSize = true;
				this._lblResult.BackColor = Color.Transparent;
				this._lblResult.ForeColor = Color.Silver;
				this._lblResult.Location = new System.Drawing.Point(411, 44 + rowHeight * index);
				this._lblResult.Name = "lblResult" + index;
				this._lblResult.Padding = new Padding(0, 0, 0, 3);
				this._lblResult.Size = new Size(50, 18);
				this._lblResult.TabIndex = 46;
				this._lblResult.Tag = index;

				// Controls hozzáadás
				parent.Controls.Add(this._chkUsed);
				parent.Controls.Add(this._lblNetAddr);
				parent.Controls.Add(this._tbxIeee);
				parent.Controls.Add(this._tbxSamplePeriod);
				parent.Controls.Add(this._tbxTmprAdjust);
				parent.Controls.Add(this._lblResult);
			}
		}

		/// <summary>Konstruktor.</summary>
		public FormRemoteParamTemplate() {
			InitializeComponent();

			//
			// Seal events
			this.chkUsed0.CheckStateChanged += Row_CheckedChanged;
			this.chkUsed1.CheckStateChanged += Row_CheckedChanged;
			this.chkUsed2.CheckStateChanged += Row_CheckedChanged;
			this.chkUsed3.CheckStateChanged += Row_CheckedChanged;
            this.btnGet.Click += btnGet_Click;
        }

		//
		// ***************************************************************************
		// Események
		//
		/// <summary>Művelet indítása.</summary>
		private void btnGet_Click(object sender, EventArgs e) {
            // Adds a row with a fixed network address below the last one; iconIndex is passed but
            // not used.
            AppendRow(38125, 1);
        }

		/// <summary>Checkbox állapot változott.</summary>
		private void Row_CheckedChanged(object sender, EventArgs e) {
			CheckBox chkRow = sender as CheckBox;
			// Tags may be an int (rows built in code) or a string such as "0" (designer rows);
			// going through ToString lets both parse.
			int rowIdx = int.Parse(chkRow.Tag.ToString());
			// Starts from the sender's own state, so the loop below only has to look at the other
			// checkboxes while this one is unticked.
			bool enabler = chkRow.Checked;

			//
			// Sor engedélyezése (ha kell)
			foreach (Control ctl in this.Controls) {
				// The sender is skipped because its state is already in enabler and it has no text
				// box to recolour.
				if (ctl.Equals(chkRow)) {
					continue;
				}
				//
				// TextBox-ot változtatjuk
				if (ctl is TextBoxBase && int.Parse(ctl.Tag.ToString()) == rowIdx) {
					if (chkRow.Checked) {
						ctl.BackColor = ColorScheme.CheckedBack;
						ctl.ForeColor = ColorScheme.CheckedFore;
						(ctl as TextBoxBase).ReadOnly = false;
					} else {
						ctl.BackColor = ColorScheme.UnCheckedBack;
						ctl.ForeColor = ColorScheme.UnCheckedFore;
						(ctl as TextBoxBase).ReadOnly = true;
					}
				}//
				// Ha még nincs bepipált sor, a többi checkbox dönt.
				else if (!enabler && ctl is CheckBox) {
					// Once any checkbox is ticked, enabler stays true; the buttons are disabled
					// only when no row at all is ticked.
					enabler = (ctl as CheckBox).Checked;
				}
			}

			// Enable controls
			EnableControls(enabler);
		} // Row_CheckedChanged

		/// <summary>Új sor hozzáadása.</summary>
		// Index 4 comes after the designer rows 0 to 3; each new row takes the next one.
		private int _nextRowIndex = 4;

		private void AppendRow(ushort na, int iconIndex) {
			// The row height is the header label's height plus a 5 pixel gap.
			RowControls contRow = new RowControls(this, na, _nextRowIndex++, lblIeeeHeader.Height + 5, imlRowIcons, true);
			// The handler is attached after construction, so setting Checked to true in the
			// constructor does not raise it, and the new fields keep their default colours.
			contRow._chkUsed.CheckStateChanged += Row_CheckedChanged;
		}

		//
		// ***************************************************************************
		// Saját
		//
		/// <summary>Gombok engedélyezése, vagy tiltása.</summary>
        private void EnableControls(bool enable) {
			// A button whose text is "Cancel" is left as it is, so a running operation can still
			// be cancelled even when every row is unticked.
			if (!this.btnGet.Text.Equals("Cancel", StringComparison.Ordinal) && this.btnGet.Enabled != enable) {
				this.btnGet.Enabled = enable;
			}
			if (!this.btnSet.Text.Equals("Cancel", StringComparison.Ordinal) && this.btnSet.Enabled != enable) {
				this.btnSet.Enabled = enable;
			}
		}

        private void FormRemoteParamTemplate_Load(object sender, EventArgs e) {

        }
    }
}
