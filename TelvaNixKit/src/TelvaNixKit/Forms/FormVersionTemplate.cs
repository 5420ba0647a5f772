/*
 * Builds a dark, fixed-layout window that shows four rows of per-device values in a grid with
 * columns for a check box, net address, project ID, Tx power, firmware version, firmware revision
 * date and result, plus a Get button and a bottom status strip. The constructor runs
 * InitializeComponent, which creates every control, sets its look and position, adds it to
 * Controls and then runs one layout pass. Dispose releases the components container, which owns
 * the image list that draws the row icons. Rows are placed only by their Y coordinate. stsBar and
 * tspProgress are protected, so derived forms can reach the status strip and progress bar, while
 * every other control stays private.
 */
namespace TelvaNixKit.Forms {
        using System;
        using System.ComponentModel;
        using System.Drawing;
        using System.Windows.Forms;

        public class FormVersionTemplate : Form {
                /// <summary>
                /// Holds non-visual components that need disposal. In this form only imlRowIcons is
                /// registered with it, through the ImageList constructor in InitializeComponent.
                /// </summary>
                private IContainer components;
                private Button btnGet;
                private Label lblPowerTxHeader;
                /// <summary>
                /// Protected so a derived form can change the strip's items or text. It holds the
                /// progress bar and the status label in that order.
                /// </summary>
                protected StatusStrip stsBar;
                /// <summary>
                /// Starts hidden (Visible = false). Only code that can reach this protected field
                /// can show it.
                /// </summary>
                protected ToolStripProgressBar tspProgress;
                private ToolStripStatusLabel lblStatus;
                private Label lblFwVersionHeader;
                private TextBox textBox2;
                private Label lblNaHeader;
                /// <summary>
                /// Holds three icons read from the form's resources. The address labels use index 1
                /// for rows 0 and 1 and index 2 for rows 2 and 3.
                /// </summary>
                private ImageList imlRowIcons;
                private Label lblResultHeader;
                private Label lblResult0;
                /// <summary>
                /// The four address labels are one column at X = 46. Field order here (0, 1, 3, 2)
                /// does not follow row order, so always go by the numeric suffix, Tag or Y
                /// position, not by declaration order.
                /// </summary>
                private Label lblNetAddr0;
                private Label lblNetAddr1;
                private Label lblNetAddr3;
                private Label lblNetAddr2;
                /// <summary>
                /// The four row check boxes sit at X = 20. Each one's Tag holds the same row number
                /// as its suffix.
                /// </summary>
                private CheckBox chkUsed0;
                private CheckBox chkUsed1;
                private CheckBox chkUsed3;
                private CheckBox chkUsed2;
                private TextBox textBoxRevDate;
                private Label lblFwRevisionDateHeader;
                /// <summary>
                /// textBox4, textBox7 and textBox10 are the revision-date cells of rows 1 to 3, and
                /// textBox5, textBox8 and textBox11 are the version cells of the same rows. Each
                /// row's cells share a Y coordinate with that row's other cells.
                /// </summary>
                private TextBox textBox4;
                /// <summary>
                /// label1, label2 and label3 are the result cells of rows 1 to 3, at X = 519 like
                /// lblResult0.
                /// </summary>
                private Label label1;
                private TextBox textBox5;
                private TextBox textBox7;
                private Label label2;
                private TextBox textBox8;
                private TextBox textBox10;
                private Label label3;
                private TextBox textBox11;
                /// <summary>
                /// lblPowerTx is the Tx power cell of row 0. label4, label6 and label5 are the
                /// power cells of rows 1, 2 and 3, matched by Y = 72, 99 and 124.
                /// </summary>
                private Label lblPowerTx;
                private Label label4;
                private Label label5;
                private Label label6;
                /// <summary>
                /// label9, label8 and label7 are the project ID cells of rows 1, 2 and 3 (Y = 72,
                /// 99, 122), below lblProjectId in row 0.
                /// </summary>
                private Label label7;
                private Label label8;
                private Label label9;
                private Label lblProjectId;
                private Label lblProjectIdHeader;

                /// <summary>
                /// Every control field is null until InitializeComponent runs. Any code that
                /// touches a control, here or in a derived constructor, must run after this call.
                /// </summary>
                public FormVersionTemplate () {
                        this.InitializeComponent ();
                }

                /// <summary>
                /// Releases the components container only when disposing is true, that is, when
                /// called through Dispose() rather than from a finalizer. The controls in Controls
                /// are not handled here; they are left to base.Dispose.
                /// </summary>
                protected override void Dispose (bool disposing) {
                        if (disposing && this.components != null) {
                                this.components.Dispose ();
                        }
                        // Runs on both paths, including when components is null, so the form's own
                        // resources are released even if InitializeComponent never got as far as
                        // creating the container.
                        base.Dispose (disposing);
                }

                /// <summary>
                /// Works in four phases: create all objects, suspend layout, set properties on each
                /// control and add them to Controls, then resume layout. Setting properties between
                /// SuspendLayout and ResumeLayout means positions and sizes are not laid out again
                /// after each assignment.
                /// </summary>
                private void InitializeComponent () {
                        // Must be created before imlRowIcons, whose constructor registers the
                        // image list with this container so that Dispose later releases it.
                        this.components = new Container ();
                        // Reads the form's embedded resources, keyed by the FormVersionTemplate
                        // type. Only two values come from it: the status strip background image
                        // and the image list stream.
                        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager (typeof (FormVersionTemplate));
                        this.btnGet = new Button ();
                        this.lblPowerTxHeader = new Label ();
                        this.stsBar = new StatusStrip ();
                        this.tspProgress = new ToolStripProgressBar ();
                        this.lblStatus = new ToolStripStatusLabel ();
                        this.lblFwVersionHeader = new Label ();
                        this.textBox2 = new TextBox ();
                        this.lblNaHeader = new Label ();
                        this.imlRowIcons = new ImageList (this.components);
                        this.lblResultHeader = new Label ();
                        this.lblResult0 = new Label ();
                        this.lblNetAddr0 = new Label ();
                        this.lblNetAddr1 = new Label ();
                        this.lblNetAddr3 = new Label ();
                        this.lblNetAddr2 = new Label ();
                        this.chkUsed0 = new CheckBox ();
                        this.chkUsed1 = new CheckBox ();
                        this.chkUsed3 = new CheckBox ();
                        this.chkUsed2 = new CheckBox ();
                        this.textBoxRevDate = new TextBox ();
                        this.lblFwRevisionDateHeader = new Label ();
                        this.textBox4 = new TextBox ();
                        this.label1 = new Label ();
                        this.textBox5 = new TextBox ();
                        this.textBox7 = new TextBox ();
                        this.label2 = new Label ();
                        this.textBox8 = new TextBox ();
                        this.textBox10 = new TextBox ();
                        this.label3 = new Label ();
                        this.textBox11 = new TextBox ();
                        this.lblPowerTx = new Label ();
                        this.label4 = new Label ();
                        this.label5 = new Label ();
                        this.label6 = new Label ();
                        this.label7 = new Label ();
                        this.label8 = new Label ();
                        this.label9 = new Label ();
                        this.lblProjectId = new Label ();
                        this.lblProjectIdHeader = new Label ();
                        // Suspends the strip before the form, and they are resumed in the reverse
                        // order at the end, so the strip's item layout settles before the form
                        // lays out its children.
                        this.stsBar.SuspendLayout ();
                        this.SuspendLayout ();
                        // Anchored to the bottom-left, so when the form is resized the button
                        // keeps its distance from the bottom and left edges. With FlatStyle.System
                        // the operating system draws the button, which largely overrides the
                        // BackColor set next.
                        this.btnGet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                        this.btnGet.BackColor = SystemColors.ButtonFace;
                        this.btnGet.FlatStyle = FlatStyle.System;
                        this.btnGet.ForeColor = SystemColors.ControlText;
                        this.btnGet.Location = new System.Drawing.Point (267, 167);
                        this.btnGet.Name = "btnGet";
                        this.btnGet.Size = new System.Drawing.Size (75, 23);
                        this.btnGet.TabIndex = 0;
                        this.btnGet.Text = "Get";
                        this.btnGet.UseVisualStyleBackColor = false;
                        // Every column header shares this style: AutoSize, a single-line border,
                        // silver text, 3 pixels of bottom padding and Y = 19. Because of AutoSize,
                        // the Size given later is replaced by the measured text size.
                        this.lblPowerTxHeader.AutoSize = true;
                        this.lblPowerTxHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblPowerTxHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblPowerTxHeader.ForeColor = System.Drawing.Color.Silver;
                        this.lblPowerTxHeader.Location = new System.Drawing.Point (205, 19);
                        this.lblPowerTxHeader.Name = "lblPowerTxHeader";
                        // The 3-pixel bottom padding is repeated on the headers and on most value
                        // labels, so it keeps their text baselines roughly aligned across a row.
                        this.lblPowerTxHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblPowerTxHeader.Size = new System.Drawing.Size (60, 20);
                        this.lblPowerTxHeader.TabIndex = 3;
                        this.lblPowerTxHeader.Text = "Power Tx";
                        this.stsBar.BackColor = SystemColors.ButtonFace;
                        // The strip's background image comes from resources and is stretched to
                        // fill the strip's full 590 by 24 area.
                        this.stsBar.BackgroundImage = (global::System.Drawing.Image)resources.GetObject ("stsBar.BackgroundImage");
                        this.stsBar.BackgroundImageLayout = ImageLayout.Stretch;
                        // Items appear left to right in array order, so the hidden progress bar
                        // comes before the status text.
                        this.stsBar.Items.AddRange (new ToolStripItem[] {
                                this.tspProgress,
                                this.lblStatus});
                        // StatusStrip docks to the bottom by default. Y = 206 plus the height of
                        // 24 gives 230, the form's client height, so this position agrees with the
                        // docked one, and the width of 590 matches the client width.
                        this.stsBar.Location = new System.Drawing.Point (0, 206);
                        this.stsBar.Name = "stsBar";
                        this.stsBar.Size = new System.Drawing.Size (590, 24);
                        this.stsBar.TabIndex = 20;
                        this.tspProgress.Name = "tspProgress";
                        this.tspProgress.Size = new System.Drawing.Size (100, 18);
                        this.tspProgress.Visible = false;
                        this.lblStatus.BackColor = System.Drawing.Color.Transparent;
                        this.lblStatus.ForeColor = SystemColors.ControlText;
                        this.lblStatus.Name = "lblStatus";
                        this.lblStatus.Size = new System.Drawing.Size (42, 19);
                        // The status text starts as "None" until other code changes
                        // lblStatus.Text.
                        this.lblStatus.Text = "None";
                        this.lblFwVersionHeader.AutoSize = true;
                        this.lblFwVersionHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblFwVersionHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblFwVersionHeader.ForeColor = System.Drawing.Color.Silver;
                        this.lblFwVersionHeader.Location = new System.Drawing.Point (276, 19);
                        this.lblFwVersionHeader.Name = "lblFwVersionHeader";
                        this.lblFwVersionHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblFwVersionHeader.Size = new System.Drawing.Size (89, 20);
                        this.lblFwVersionHeader.TabIndex = 22;
                        // The trailing spaces are part of the measured text, so with AutoSize they
                        // make the header box wider (89 pixels here), close to the 88-pixel text
                        // box below it.
                        this.lblFwVersionHeader.Text = "FW Version      ";
                        // Every version and date cell uses this blue background with white text
                        // and a single border, which sets the value cells apart from the silver
                        // labels.
                        this.textBox2.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox2.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox2.ForeColor = System.Drawing.Color.White;
                        this.textBox2.Location = new System.Drawing.Point (276, 44);
                        // MaxLength only limits what the user can type. Text assigned in code is
                        // not cut to 16 characters. This version box is not read-only, so the user
                        // can edit it, while the date boxes are set ReadOnly.
                        this.textBox2.MaxLength = 16;
                        this.textBox2.Name = "textBox2";
                        this.textBox2.Size = new System.Drawing.Size (88, 20);
                        this.textBox2.TabIndex = 21;
                        this.textBox2.Tag = "0";
                        this.textBox2.Text = "02.0F.03.03.01";
                        this.textBox2.TextAlign = HorizontalAlignment.Center;
                        this.lblNaHeader.AutoSize = true;
                        this.lblNaHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblNaHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblNaHeader.ForeColor = System.Drawing.Color.Silver;
                        this.lblNaHeader.Location = new System.Drawing.Point (46, 19);
                        this.lblNaHeader.Name = "lblNaHeader";
                        this.lblNaHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblNaHeader.Size = new System.Drawing.Size (75, 20);
                        this.lblNaHeader.TabIndex = 28;
                        this.lblNaHeader.Text = "Net Address";
                        // The stream is deserialized from resources first. SetKeyName then
                        // attaches a key string to images 0, 1 and 2, so each image can be looked
                        // up by index or by key.
                        this.imlRowIcons.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject ("imlRowIcons.ImageStream");
                        this.imlRowIcons.TransparentColor = System.Drawing.Color.Transparent;
                        this.imlRowIcons.Images.SetKeyName (0, "unknown-module.png");
                        this.imlRowIcons.Images.SetKeyName (1, "green-module.png");
                        this.imlRowIcons.Images.SetKeyName (2, "white-module.png");
                        this.lblResultHeader.AutoSize = true;
                        this.lblResultHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblResultHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblResultHeader.ForeColor = System.Drawing.Color.Silver;
                        // Sits at X = 517, two pixels left of the result labels at 519, so the
                        // bordered header frames the column.
                        this.lblResultHeader.Location = new System.Drawing.Point (517, 19);
                        this.lblResultHeader.Name = "lblResultHeader";
                        this.lblResultHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblResultHeader.Size = new System.Drawing.Size (56, 20);
                        this.lblResultHeader.TabIndex = 45;
                        // The trailing spaces widen this auto-sized header box in the same way as
                        // the FW Version header.
                        this.lblResultHeader.Text = "Result    ";
                        // The row 0 result cell starts with the text "read Ok", the same as the
                        // result cells of rows 1 to 3.
                        this.lblResult0.AutoSize = true;
                        this.lblResult0.BackColor = System.Drawing.Color.Transparent;
                        this.lblResult0.ForeColor = System.Drawing.Color.Silver;
                        this.lblResult0.Location = new System.Drawing.Point (519, 44);
                        this.lblResult0.Name = "lblResult0";
                        this.lblResult0.Padding = new Padding (0, 0, 0, 3);
                        this.lblResult0.Size = new System.Drawing.Size (50, 18);
                        this.lblResult0.TabIndex = 46;
                        this.lblResult0.Tag = "0";
                        this.lblResult0.Text = "read Ok";
                        // Each address label shows an icon at its top-left and right-aligned text.
                        // The leading spaces in the text widen the auto-sized label, so the
                        // right-aligned code sits to the right of the icon.
                        this.lblNetAddr0.AutoSize = true;
                        this.lblNetAddr0.BackColor = System.Drawing.Color.Transparent;
                        this.lblNetAddr0.ForeColor = System.Drawing.Color.Silver;
                        this.lblNetAddr0.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                        // Rows 0 and 1 use image 1 and rows 2 and 3 use image 2. Changing
                        // ImageIndex on a row's label changes which of the three list images it
                        // shows.
                        this.lblNetAddr0.ImageIndex = 1;
                        this.lblNetAddr0.ImageList = this.imlRowIcons;
                        this.lblNetAddr0.Location = new System.Drawing.Point (46, 44);
                        this.lblNetAddr0.Name = "lblNetAddr0";
                        this.lblNetAddr0.Padding = new Padding (0, 0, 0, 3);
                        this.lblNetAddr0.Size = new System.Drawing.Size (65, 18);
                        this.lblNetAddr0.TabIndex = 50;
                        // The Tag string equals the row number ("0" to "3"), on the address labels
                        // and on the check boxes alike.
                        this.lblNetAddr0.Tag = "0";
                        this.lblNetAddr0.Text = "         CD1A";
                        this.lblNetAddr0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        this.lblNetAddr1.AutoSize = true;
                        this.lblNetAddr1.BackColor = System.Drawing.Color.Transparent;
                        this.lblNetAddr1.ForeColor = System.Drawing.Color.Silver;
                        this.lblNetAddr1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                        this.lblNetAddr1.ImageIndex = 1;
                        this.lblNetAddr1.ImageList = this.imlRowIcons;
                        this.lblNetAddr1.Location = new System.Drawing.Point (46, 71);
                        this.lblNetAddr1.Name = "lblNetAddr1";
                        this.lblNetAddr1.Padding = new Padding (0, 0, 0, 3);
                        this.lblNetAddr1.Size = new System.Drawing.Size (62, 18);
                        this.lblNetAddr1.TabIndex = 51;
                        this.lblNetAddr1.Tag = "1";
                        this.lblNetAddr1.Text = "         8211";
                        this.lblNetAddr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // Row 3 is configured before row 2. Placement comes only from Location (Y
                        // = 123 here), not from the order of these blocks.
                        this.lblNetAddr3.AutoSize = true;
                        this.lblNetAddr3.BackColor = System.Drawing.Color.Transparent;
                        this.lblNetAddr3.ForeColor = System.Drawing.Color.Silver;
                        this.lblNetAddr3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                        this.lblNetAddr3.ImageIndex = 2;
                        this.lblNetAddr3.ImageList = this.imlRowIcons;
                        this.lblNetAddr3.Location = new System.Drawing.Point (46, 123);
                        this.lblNetAddr3.Name = "lblNetAddr3";
                        this.lblNetAddr3.Padding = new Padding (0, 0, 0, 3);
                        this.lblNetAddr3.Size = new System.Drawing.Size (62, 18);
                        this.lblNetAddr3.TabIndex = 53;
                        this.lblNetAddr3.Tag = "3";
                        this.lblNetAddr3.Text = "         55AA";
                        this.lblNetAddr3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        this.lblNetAddr2.AutoSize = true;
                        this.lblNetAddr2.BackColor = System.Drawing.Color.Transparent;
                        this.lblNetAddr2.ForeColor = System.Drawing.Color.Silver;
                        this.lblNetAddr2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                        this.lblNetAddr2.ImageIndex = 2;
                        this.lblNetAddr2.ImageList = this.imlRowIcons;
                        this.lblNetAddr2.Location = new System.Drawing.Point (46, 97);
                        this.lblNetAddr2.Name = "lblNetAddr2";
                        this.lblNetAddr2.Padding = new Padding (0, 0, 0, 3);
                        this.lblNetAddr2.Size = new System.Drawing.Size (62, 18);
                        this.lblNetAddr2.TabIndex = 52;
                        this.lblNetAddr2.Tag = "2";
                        this.lblNetAddr2.Text = "         8A30";
                        this.lblNetAddr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // The check boxes have no text, so AutoSize leaves just the 15 by 14 box.
                        // Checked and CheckState are both set to the checked state, so all four
                        // rows start checked.
                        this.chkUsed0.AutoSize = true;
                        this.chkUsed0.BackColor = System.Drawing.Color.Transparent;
                        this.chkUsed0.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
                        this.chkUsed0.Checked = true;
                        this.chkUsed0.CheckState = CheckState.Checked;
                        this.chkUsed0.ImageIndex = 0;
                        // The Y positions 44, 70, 96 and 122 step by 26 pixels, one row each, a
                        // little above the matching address labels at 44, 71, 97 and 123.
                        this.chkUsed0.Location = new System.Drawing.Point (20, 44);
                        this.chkUsed0.Name = "chkUsed0";
                        this.chkUsed0.Size = new System.Drawing.Size (15, 14);
                        this.chkUsed0.TabIndex = 54;
                        this.chkUsed0.Tag = "0";
                        this.chkUsed0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        this.chkUsed0.TextImageRelation = TextImageRelation.ImageBeforeText;
                        this.chkUsed0.UseVisualStyleBackColor = false;
                        this.chkUsed1.AutoSize = true;
                        this.chkUsed1.BackColor = System.Drawing.Color.Transparent;
                        this.chkUsed1.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
                        this.chkUsed1.Checked = true;
                        this.chkUsed1.CheckState = CheckState.Checked;
                        this.chkUsed1.ImageIndex = 0;
                        this.chkUsed1.Location = new System.Drawing.Point (20, 70);
                        this.chkUsed1.Name = "chkUsed1";
                        this.chkUsed1.Size = new System.Drawing.Size (15, 14);
                        this.chkUsed1.TabIndex = 55;
                        this.chkUsed1.Tag = "1";
                        this.chkUsed1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        this.chkUsed1.TextImageRelation = TextImageRelation.ImageBeforeText;
                        this.chkUsed1.UseVisualStyleBackColor = false;
                        this.chkUsed3.AutoSize = true;
                        this.chkUsed3.BackColor = System.Drawing.Color.Transparent;
                        this.chkUsed3.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
                        this.chkUsed3.Checked = true;
                        this.chkUsed3.CheckState = CheckState.Checked;
                        this.chkUsed3.ImageIndex = 0;
                        this.chkUsed3.Location = new System.Drawing.Point (20, 122);
                        this.chkUsed3.Name = "chkUsed3";
                        this.chkUsed3.Size = new System.Drawing.Size (15, 14);
                        this.chkUsed3.TabIndex = 57;
                        this.chkUsed3.Tag = "3";
                        this.chkUsed3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        this.chkUsed3.TextImageRelation = TextImageRelation.ImageBeforeText;
                        this.chkUsed3.UseVisualStyleBackColor = false;
                        this.chkUsed2.AutoSize = true;
                        this.chkUsed2.BackColor = System.Drawing.Color.Transparent;
                        this.chkUsed2.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
                        this.chkUsed2.Checked = true;
                        this.chkUsed2.CheckState = CheckState.Checked;
                        this.chkUsed2.ImageIndex = 0;
                        this.chkUsed2.Location = new System.Drawing.Point (20, 96);
                        this.chkUsed2.Name = "chkUsed2";
                        this.chkUsed2.Size = new System.Drawing.Size (15, 14);
                        this.chkUsed2.TabIndex = 56;
                        this.chkUsed2.Tag = "2";
                        this.chkUsed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        this.chkUsed2.TextImageRelation = TextImageRelation.ImageBeforeText;
                        this.chkUsed2.UseVisualStyleBackColor = false;
                        // The revision-date cell is read-only, so only code can change it. It is
                        // 141 pixels wide, close to the 140-pixel header above it.
                        this.textBoxRevDate.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBoxRevDate.BorderStyle = BorderStyle.FixedSingle;
                        this.textBoxRevDate.ForeColor = System.Drawing.Color.White;
                        this.textBoxRevDate.Location = new System.Drawing.Point (371, 44);
                        // The initial text is 23 characters, within the 24 set here. As with the
                        // version box, MaxLength does not limit text assigned in code.
                        this.textBoxRevDate.MaxLength = 24;
                        this.textBoxRevDate.Name = "textBoxRevDate";
                        this.textBoxRevDate.ReadOnly = true;
                        this.textBoxRevDate.Size = new System.Drawing.Size (141, 20);
                        this.textBoxRevDate.TabIndex = 59;
                        this.textBoxRevDate.Tag = "0";
                        this.textBoxRevDate.Text = "22:01:15,244 12.01.2012";
                        this.textBoxRevDate.TextAlign = HorizontalAlignment.Center;
                        // At X = 372 this header sits one pixel right of the date boxes at X =
                        // 371.
                        this.lblFwRevisionDateHeader.AutoSize = true;
                        this.lblFwRevisionDateHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblFwRevisionDateHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblFwRevisionDateHeader.ForeColor = System.Drawing.Color.Silver;
                        this.lblFwRevisionDateHeader.Location = new System.Drawing.Point (372, 19);
                        this.lblFwRevisionDateHeader.Name = "lblFwRevisionDateHeader";
                        this.lblFwRevisionDateHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblFwRevisionDateHeader.Size = new System.Drawing.Size (140, 20);
                        this.lblFwRevisionDateHeader.TabIndex = 63;
                        this.lblFwRevisionDateHeader.Text = "Firmware Revision Date";
                        // From here the same three cells repeat for rows 1, 2 and 3: a read-only
                        // date box at X = 371, a result label at X = 519 and an editable version
                        // box at X = 276, each pair of cells sharing the row's Y.
                        this.textBox4.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox4.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox4.ForeColor = System.Drawing.Color.White;
                        this.textBox4.Location = new System.Drawing.Point (371, 70);
                        this.textBox4.MaxLength = 24;
                        this.textBox4.Name = "textBox4";
                        this.textBox4.ReadOnly = true;
                        this.textBox4.Size = new System.Drawing.Size (141, 20);
                        this.textBox4.TabIndex = 67;
                        this.textBox4.Tag = "0";
                        this.textBox4.Text = "22:01:15,244 12.01.2012";
                        this.textBox4.TextAlign = HorizontalAlignment.Center;
                        // Like lblResult0 this result label has no border, and AutoSize sizes it
                        // from its text.
                        this.label1.AutoSize = true;
                        this.label1.BackColor = System.Drawing.Color.Transparent;
                        this.label1.ForeColor = System.Drawing.Color.Silver;
                        this.label1.Location = new System.Drawing.Point (519, 70);
                        this.label1.Name = "label1";
                        this.label1.Padding = new Padding (0, 0, 0, 3);
                        this.label1.Size = new System.Drawing.Size (50, 18);
                        this.label1.TabIndex = 66;
                        this.label1.Tag = "0";
                        this.label1.Text = "read Ok";
                        // Same settings as textBox2, including MaxLength 16 and no ReadOnly, for
                        // row 1.
                        this.textBox5.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox5.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox5.ForeColor = System.Drawing.Color.White;
                        this.textBox5.Location = new System.Drawing.Point (276, 70);
                        this.textBox5.MaxLength = 16;
                        this.textBox5.Name = "textBox5";
                        this.textBox5.Size = new System.Drawing.Size (88, 20);
                        this.textBox5.TabIndex = 65;
                        this.textBox5.Tag = "0";
                        this.textBox5.Text = "02.0F.03.03.01";
                        this.textBox5.TextAlign = HorizontalAlignment.Center;
                        this.textBox7.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox7.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox7.ForeColor = System.Drawing.Color.White;
                        this.textBox7.Location = new System.Drawing.Point (371, 97);
                        this.textBox7.MaxLength = 24;
                        this.textBox7.Name = "textBox7";
                        this.textBox7.ReadOnly = true;
                        this.textBox7.Size = new System.Drawing.Size (141, 20);
                        this.textBox7.TabIndex = 71;
                        this.textBox7.Tag = "0";
                        this.textBox7.Text = "22:01:15,244 12.01.2012";
                        this.textBox7.TextAlign = HorizontalAlignment.Center;
                        this.label2.AutoSize = true;
                        this.label2.BackColor = System.Drawing.Color.Transparent;
                        this.label2.ForeColor = System.Drawing.Color.Silver;
                        this.label2.Location = new System.Drawing.Point (519, 97);
                        this.label2.Name = "label2";
                        this.label2.Padding = new Padding (0, 0, 0, 3);
                        this.label2.Size = new System.Drawing.Size (50, 18);
                        this.label2.TabIndex = 70;
                        this.label2.Tag = "0";
                        this.label2.Text = "read Ok";
                        this.textBox8.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox8.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox8.ForeColor = System.Drawing.Color.White;
                        this.textBox8.Location = new System.Drawing.Point (276, 97);
                        this.textBox8.MaxLength = 16;
                        this.textBox8.Name = "textBox8";
                        this.textBox8.Size = new System.Drawing.Size (88, 20);
                        this.textBox8.TabIndex = 69;
                        this.textBox8.Tag = "0";
                        this.textBox8.Text = "02.0F.03.03.01";
                        this.textBox8.TextAlign = HorizontalAlignment.Center;
                        this.textBox10.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox10.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox10.ForeColor = System.Drawing.Color.White;
                        this.textBox10.Location = new System.Drawing.Point (371, 122);
                        this.textBox10.MaxLength = 24;
                        this.textBox10.Name = "textBox10";
                        this.textBox10.ReadOnly = true;
                        this.textBox10.Size = new System.Drawing.Size (141, 20);
                        this.textBox10.TabIndex = 75;
                        this.textBox10.Tag = "0";
                        this.textBox10.Text = "22:01:15,244 12.01.2012";
                        this.textBox10.TextAlign = HorizontalAlignment.Center;
                        this.label3.AutoSize = true;
                        this.label3.BackColor = System.Drawing.Color.Transparent;
                        this.label3.ForeColor = System.Drawing.Color.Silver;
                        this.label3.Location = new System.Drawing.Point (519, 122);
                        this.label3.Name = "label3";
                        this.label3.Padding = new Padding (0, 0, 0, 3);
                        this.label3.Size = new System.Drawing.Size (50, 18);
                        this.label3.TabIndex = 74;
                        this.label3.Tag = "0";
                        this.label3.Text = "read Ok";
                        this.textBox11.BackColor = System.Drawing.Color.FromArgb (62, 92, 125);
                        this.textBox11.BorderStyle = BorderStyle.FixedSingle;
                        this.textBox11.ForeColor = System.Drawing.Color.White;
                        this.textBox11.Location = new System.Drawing.Point (276, 122);
                        this.textBox11.MaxLength = 16;
                        this.textBox11.Name = "textBox11";
                        this.textBox11.Size = new System.Drawing.Size (88, 20);
                        this.textBox11.TabIndex = 73;
                        this.textBox11.Tag = "0";
                        this.textBox11.Text = "02.0F.03.03.01";
                        this.textBox11.TextAlign = HorizontalAlignment.Center;
                        // Unlike the headers, the power cells leave AutoSize off and keep a fixed
                        // 60 by 20 size with top-right alignment. Their values therefore line up
                        // on the right edge of the 60-pixel-wide column that starts at X = 205,
                        // whatever the text length.
                        this.lblPowerTx.BackColor = System.Drawing.Color.Transparent;
                        this.lblPowerTx.ForeColor = System.Drawing.Color.Silver;
                        this.lblPowerTx.Location = new System.Drawing.Point (205, 46);
                        this.lblPowerTx.Name = "lblPowerTx";
                        this.lblPowerTx.Padding = new Padding (0, 0, 0, 3);
                        this.lblPowerTx.Size = new System.Drawing.Size (60, 20);
                        this.lblPowerTx.TabIndex = 77;
                        this.lblPowerTx.Text = "0 dBm";
                        this.lblPowerTx.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        // Row 1 power cell. It has the same fixed size and right alignment as
                        // lblPowerTx.
                        this.label4.BackColor = System.Drawing.Color.Transparent;
                        this.label4.ForeColor = System.Drawing.Color.Silver;
                        this.label4.Location = new System.Drawing.Point (205, 72);
                        this.label4.Name = "label4";
                        this.label4.Padding = new Padding (0, 0, 0, 3);
                        this.label4.Size = new System.Drawing.Size (60, 20);
                        this.label4.TabIndex = 78;
                        this.label4.Text = "22 dBm";
                        this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        // Row 3 power cell at Y = 124. It comes before the row 2 block, whose Y is
                        // 99.
                        this.label5.BackColor = System.Drawing.Color.Transparent;
                        this.label5.ForeColor = System.Drawing.Color.Silver;
                        this.label5.Location = new System.Drawing.Point (205, 124);
                        this.label5.Name = "label5";
                        this.label5.Padding = new Padding (0, 0, 0, 3);
                        this.label5.Size = new System.Drawing.Size (60, 20);
                        this.label5.TabIndex = 80;
                        this.label5.Text = "1,5 dBm";
                        this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        this.label6.BackColor = System.Drawing.Color.Transparent;
                        this.label6.ForeColor = System.Drawing.Color.Silver;
                        this.label6.Location = new System.Drawing.Point (205, 99);
                        this.label6.Name = "label6";
                        this.label6.Padding = new Padding (0, 0, 0, 3);
                        this.label6.Size = new System.Drawing.Size (60, 20);
                        this.label6.TabIndex = 79;
                        this.label6.Text = "-22 dBm";
                        this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        // Row 3 project ID cell. The project column at X = 134 holds auto-sized
                        // labels without borders.
                        this.label7.AutoSize = true;
                        this.label7.BackColor = System.Drawing.Color.Transparent;
                        this.label7.ForeColor = System.Drawing.Color.Silver;
                        this.label7.Location = new System.Drawing.Point (134, 122);
                        this.label7.Name = "label7";
                        this.label7.Padding = new Padding (0, 0, 0, 3);
                        this.label7.Size = new System.Drawing.Size (52, 18);
                        this.label7.TabIndex = 85;
                        this.label7.Text = "FenreLor";
                        // With AutoSize on, the 41-pixel width given here is replaced by the
                        // measured width of the text.
                        this.label8.AutoSize = true;
                        this.label8.BackColor = System.Drawing.Color.Transparent;
                        this.label8.ForeColor = System.Drawing.Color.Silver;
                        this.label8.Location = new System.Drawing.Point (134, 99);
                        this.label8.Name = "label8";
                        this.label8.Padding = new Padding (0, 0, 0, 3);
                        this.label8.Size = new System.Drawing.Size (41, 18);
                        this.label8.TabIndex = 84;
                        this.label8.Text = "RENNOVEX";
                        this.label9.AutoSize = true;
                        this.label9.BackColor = System.Drawing.Color.Transparent;
                        this.label9.ForeColor = System.Drawing.Color.Silver;
                        this.label9.Location = new System.Drawing.Point (134, 72);
                        this.label9.Name = "label9";
                        this.label9.Padding = new Padding (0, 0, 0, 3);
                        this.label9.Size = new System.Drawing.Size (54, 18);
                        this.label9.TabIndex = 83;
                        this.label9.Text = "TelvaNixKit";
                        // Row 0 project ID cell, directly under the Project ID header at the same
                        // X.
                        this.lblProjectId.AutoSize = true;
                        this.lblProjectId.BackColor = System.Drawing.Color.Transparent;
                        this.lblProjectId.ForeColor = System.Drawing.Color.Silver;
                        this.lblProjectId.Location = new System.Drawing.Point (134, 46);
                        this.lblProjectId.Name = "lblProjectId";
                        this.lblProjectId.Padding = new Padding (0, 0, 0, 3);
                        this.lblProjectId.Size = new System.Drawing.Size (54, 18);
                        this.lblProjectId.TabIndex = 82;
                        this.lblProjectId.Text = "TelvaNixKit";
                        this.lblProjectIdHeader.AutoSize = true;
                        this.lblProjectIdHeader.BackColor = System.Drawing.Color.Transparent;
                        this.lblProjectIdHeader.BorderStyle = BorderStyle.FixedSingle;
                        this.lblProjectIdHeader.ForeColor = System.Drawing.Color.Silver;
                        this.lblProjectIdHeader.Location = new System.Drawing.Point (134, 19);
                        this.lblProjectIdHeader.Name = "lblProjectIdHeader";
                        this.lblProjectIdHeader.Padding = new Padding (0, 0, 0, 3);
                        this.lblProjectIdHeader.Size = new System.Drawing.Size (62, 20);
                        this.lblProjectIdHeader.TabIndex = 81;
                        this.lblProjectIdHeader.Text = "Project ID";
                        // With AutoScaleMode.Dpi, sizes and positions are scaled by the screen's
                        // DPI divided by 106. For example, at 96 DPI the 590-pixel client width
                        // becomes about 590 × 96 / 106 ≈ 534, and at 144 DPI about 801.
                        this.AutoScaleDimensions = new System.Drawing.SizeF (106f, 106f);
                        this.AutoScaleMode = AutoScaleMode.Dpi;
                        // A near-black background that the silver, light-gray and white texts are
                        // chosen to stand out on.
                        this.BackColor = System.Drawing.Color.FromArgb (29, 29, 29);
                        this.BackgroundImageLayout = ImageLayout.None;
                        // 590 by 230 matches the status strip's bottom edge (206 + 24) and its
                        // width, so the strip fills the bottom of the client area.
                        this.ClientSize = new System.Drawing.Size (590, 230);
                        // Add order sets the z-order: the first control added is frontmost and
                        // btnGet, added last, is at the back. Overlapping controls, such as a
                        // header that has grown through AutoSize, are drawn in this order.
                        this.Controls.Add (this.label7);
                        this.Controls.Add (this.label8);
                        this.Controls.Add (this.label9);
                        this.Controls.Add (this.lblProjectId);
                        this.Controls.Add (this.lblProjectIdHeader);
                        this.Controls.Add (this.label5);
                        this.Controls.Add (this.label6);
                        this.Controls.Add (this.label4);
                        this.Controls.Add (this.lblPowerTx);
                        this.Controls.Add (this.textBox10);
                        this.Controls.Add (this.label3);
                        this.Controls.Add (this.textBox11);
                        this.Controls.Add (this.textBox7);
                        this.Controls.Add (this.label2);
                        this.Controls.Add (this.textBox8);
                        this.Controls.Add (this.textBox4);
                        this.Controls.Add (this.label1);
                        this.Controls.Add (this.textBox5);
                        this.Controls.Add (this.lblFwRevisionDateHeader);
                        this.Controls.Add (this.textBoxRevDate);
                        this.Controls.Add (this.chkUsed3);
                        this.Controls.Add (this.chkUsed2);
                        this.Controls.Add (this.chkUsed1);
                        this.Controls.Add (this.chkUsed0);
                        this.Controls.Add (this.lblNetAddr3);
                        this.Controls.Add (this.lblNetAddr2);
                        this.Controls.Add (this.lblNetAddr1);
                        this.Controls.Add (this.lblNetAddr0);
                        this.Controls.Add (this.lblResult0);
                        this.Controls.Add (this.lblResultHeader);
                        this.Controls.Add (this.lblNaHeader);
                        this.Controls.Add (this.lblFwVersionHeader);
                        this.Controls.Add (this.textBox2);
                        this.Controls.Add (this.stsBar);
                        this.Controls.Add (this.lblPowerTxHeader);
                        this.Controls.Add (this.btnGet);
                        // Controls that set no ForeColor of their own, such as the check boxes,
                        // inherit this light gray as an ambient property. Controls that do set
                        // one, like the silver labels and the white text boxes, keep their own.
                        this.ForeColor = System.Drawing.Color.LightGray;
                        this.Name = "FormVersionTemplate";
                        this.Text = "FormVersionTemplate";
                        // Each ResumeLayout(false) ends a SuspendLayout without an immediate
                        // layout, and the PerformLayout call after it then runs one explicit pass.
                        // The strip is resumed before the form so that its items are sized first.
                        this.stsBar.ResumeLayout (false);
                        this.stsBar.PerformLayout ();
                        this.ResumeLayout (false);
                        this.PerformLayout ();
                }
        }
}
