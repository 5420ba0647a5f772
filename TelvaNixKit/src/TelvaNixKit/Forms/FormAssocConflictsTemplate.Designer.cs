namespace TelvaNixKit.Forms
{
	partial class FormAssocConflictsTemplate
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssocConflictsTemplate));
			this.btnGet = new System.Windows.Forms.Button();
			this.btnSet = new System.Windows.Forms.Button();
			this.lblIeeeHeader = new System.Windows.Forms.Label();
			this.stsBar = new System.Windows.Forms.StatusStrip();
			this.tspProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.tbxSampling0 = new System.Windows.Forms.TextBox();
			this.lblAdjTHeader = new System.Windows.Forms.Label();
			this.tbxAdjT0 = new System.Windows.Forms.TextBox();
			this.tbxIeeeAggr0 = new Sellezo.TelvaNix.Vissup.IeeeTextBox();
			this.lblNaHeader = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.imlRowIcons = new System.Windows.Forms.ImageList(this.components);
			this.lblResultHeader = new System.Windows.Forms.Label();
			this.lblResult0 = new System.Windows.Forms.Label();
			this.lblResult1 = new System.Windows.Forms.Label();
			this.lblResult2 = new System.Windows.Forms.Label();
			this.lblResult3 = new System.Windows.Forms.Label();
			this.lblNetAddr0 = new System.Windows.Forms.Label();
			this.lblNetAddr1 = new System.Windows.Forms.Label();
			this.lblNetAddr3 = new System.Windows.Forms.Label();
			this.lblNetAddr2 = new System.Windows.Forms.Label();
			this.chkUsed0 = new System.Windows.Forms.CheckBox();
			this.chkUsed1 = new System.Windows.Forms.CheckBox();
			this.chkUsed3 = new System.Windows.Forms.CheckBox();
			this.chkUsed2 = new System.Windows.Forms.CheckBox();
			this.lblIeHeader = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblPollRateHeader = new System.Windows.Forms.Label();
			this.tbxPollRate0 = new System.Windows.Forms.TextBox();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tbxPollRate = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.ieeeTextBox1 = new Sellezo.TelvaNix.Vissup.IeeeTextBox();
			this.ieeeTextBox2 = new Sellezo.TelvaNix.Vissup.IeeeTextBox();
			this.stsBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnGet
			// 
			this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnGet.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnGet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnGet.Location = new System.Drawing.Point(154, 163);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(75, 23);
			this.btnGet.TabIndex = 0;
			this.btnGet.Text = "Get";
			this.btnGet.UseVisualStyleBackColor = false;
			// 
			// btnSet
			// 
			this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSet.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSet.Location = new System.Drawing.Point(291, 163);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(75, 23);
			this.btnSet.TabIndex = 1;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = false;
			// 
			// lblIeeeHeader
			// 
			this.lblIeeeHeader.AutoSize = true;
			this.lblIeeeHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblIeeeHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblIeeeHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblIeeeHeader.Location = new System.Drawing.Point(126, 19);
			this.lblIeeeHeader.Name = "lblIeeeHeader";
			this.lblIeeeHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblIeeeHeader.Size = new System.Drawing.Size(129, 18);
			this.lblIeeeHeader.TabIndex = 3;
			this.lblIeeeHeader.Text = "Aggregator IEEE Address";
			// 
			// stsBar
			// 
			this.stsBar.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.stsBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stsBar.BackgroundImage")));
			this.stsBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tspProgress,
			this.lblStatus});
			this.stsBar.Location = new System.Drawing.Point(0, 208);
			this.stsBar.Name = "stsBar";
			this.stsBar.Size = new System.Drawing.Size(546, 22);
			this.stsBar.TabIndex = 20;
			// 
			// tspProgress
			// 
			this.tspProgress.Name = "tspProgress";
			this.tspProgress.Size = new System.Drawing.Size(100, 16);
			this.tspProgress.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(32, 17);
			this.lblStatus.Text = "None";
			// 
			// tbxSampling0
			// 
			this.tbxSampling0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.tbxSampling0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxSampling0.ForeColor = System.Drawing.Color.White;
			this.tbxSampling0.Location = new System.Drawing.Point(276, 44);
			this.tbxSampling0.Name = "tbxSampling0";
			this.tbxSampling0.Size = new System.Drawing.Size(62, 20);
			this.tbxSampling0.TabIndex = 21;
			this.tbxSampling0.Tag = "0";
			this.tbxSampling0.Text = "10";
			this.tbxSampling0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblAdjTHeader
			// 
			this.lblAdjTHeader.AutoSize = true;
			this.lblAdjTHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblAdjTHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAdjTHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblAdjTHeader.Location = new System.Drawing.Point(393, 19);
			this.lblAdjTHeader.Name = "lblAdjTHeader";
			this.lblAdjTHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblAdjTHeader.Size = new System.Drawing.Size(57, 18);
			this.lblAdjTHeader.TabIndex = 24;
			this.lblAdjTHeader.Text = "Adjust   tC";
			// 
			// tbxAdjT0
			// 
			this.tbxAdjT0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.tbxAdjT0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxAdjT0.ForeColor = System.Drawing.Color.White;
			this.tbxAdjT0.Location = new System.Drawing.Point(393, 44);
			this.tbxAdjT0.Name = "tbxAdjT0";
			this.tbxAdjT0.Size = new System.Drawing.Size(62, 20);
			this.tbxAdjT0.TabIndex = 23;
			this.tbxAdjT0.Tag = "0";
			this.tbxAdjT0.Text = "22";
			this.tbxAdjT0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxIeeeAggr0
			// 
			this.tbxIeeeAggr0.AsciiOnly = true;
			this.tbxIeeeAggr0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.tbxIeeeAggr0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxIeeeAggr0.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.tbxIeeeAggr0.ForeColor = System.Drawing.Color.White;
			this.tbxIeeeAggr0.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.tbxIeeeAggr0.Location = new System.Drawing.Point(126, 44);
			this.tbxIeeeAggr0.Mask = ">AAAA-AAAA-AAAA-AAAA";
			this.tbxIeeeAggr0.MinimumSize = new System.Drawing.Size(132, 18);
			this.tbxIeeeAggr0.Name = "tbxIeeeAggr0";
			this.tbxIeeeAggr0.PromptChar = 'X';
			this.tbxIeeeAggr0.Size = new System.Drawing.Size(146, 20);
			this.tbxIeeeAggr0.TabIndex = 25;
			this.tbxIeeeAggr0.Tag = "0";
			this.tbxIeeeAggr0.Text = "0000000000000000";
			this.tbxIeeeAggr0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNaHeader
			// 
			this.lblNaHeader.AutoSize = true;
			this.lblNaHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblNaHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNaHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblNaHeader.Location = new System.Drawing.Point(46, 19);
			this.lblNaHeader.Name = "lblNaHeader";
			this.lblNaHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblNaHeader.Size = new System.Drawing.Size(67, 18);
			this.lblNaHeader.TabIndex = 28;
			this.lblNaHeader.Text = "Net Address";
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox5.ForeColor = System.Drawing.Color.White;
			this.textBox5.Location = new System.Drawing.Point(393, 70);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(62, 20);
			this.textBox5.TabIndex = 30;
			this.textBox5.Tag = "1";
			this.textBox5.Text = "22";
			this.textBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox6
			// 
			this.textBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox6.ForeColor = System.Drawing.Color.White;
			this.textBox6.Location = new System.Drawing.Point(276, 70);
			this.textBox6.Name = "textBox6";
			this.textBox6.ReadOnly = true;
			this.textBox6.Size = new System.Drawing.Size(62, 20);
			this.textBox6.TabIndex = 29;
			this.textBox6.Tag = "1";
			this.textBox6.Text = "10";
			this.textBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox8
			// 
			this.textBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox8.ForeColor = System.Drawing.Color.White;
			this.textBox8.Location = new System.Drawing.Point(393, 96);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(62, 20);
			this.textBox8.TabIndex = 35;
			this.textBox8.Tag = "2";
			this.textBox8.Text = "22";
			this.textBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox9
			// 
			this.textBox9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox9.ForeColor = System.Drawing.Color.White;
			this.textBox9.Location = new System.Drawing.Point(276, 96);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(62, 20);
			this.textBox9.TabIndex = 34;
			this.textBox9.Tag = "2";
			this.textBox9.Text = "10";
			this.textBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox11
			// 
			this.textBox11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox11.ForeColor = System.Drawing.Color.White;
			this.textBox11.Location = new System.Drawing.Point(393, 122);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(62, 20);
			this.textBox11.TabIndex = 40;
			this.textBox11.Tag = "3";
			this.textBox11.Text = "22";
			this.textBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox12
			// 
			this.textBox12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox12.ForeColor = System.Drawing.Color.White;
			this.textBox12.Location = new System.Drawing.Point(276, 122);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(62, 20);
			this.textBox12.TabIndex = 39;
			this.textBox12.Tag = "3";
			this.textBox12.Text = "10";
			this.textBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// imlRowIcons
			// 
			this.imlRowIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRowIcons.ImageStream")));
			this.imlRowIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRowIcons.Images.SetKeyName(0, "unknown-module.png");
			this.imlRowIcons.Images.SetKeyName(1, "green-module.png");
			this.imlRowIcons.Images.SetKeyName(2, "white-module.png");
			// 
			// lblResultHeader
			// 
			this.lblResultHeader.AutoSize = true;
			this.lblResultHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblResultHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblResultHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblResultHeader.Location = new System.Drawing.Point(468, 19);
			this.lblResultHeader.Name = "lblResultHeader";
			this.lblResultHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblResultHeader.Size = new System.Drawing.Size(51, 18);
			this.lblResultHeader.TabIndex = 45;
			this.lblResultHeader.Text = "Result    ";
			// 
			// lblResult0
			// 
			this.lblResult0.AutoSize = true;
			this.lblResult0.BackColor = System.Drawing.Color.Transparent;
			this.lblResult0.ForeColor = System.Drawing.Color.Silver;
			this.lblResult0.Location = new System.Drawing.Point(470, 44);
			this.lblResult0.Name = "lblResult0";
			this.lblResult0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblResult0.Size = new System.Drawing.Size(45, 16);
			this.lblResult0.TabIndex = 46;
			this.lblResult0.Tag = "0";
			this.lblResult0.Text = "read Ok";
			// 
			// lblResult1
			// 
			this.lblResult1.AutoSize = true;
			this.lblResult1.BackColor = System.Drawing.Color.Transparent;
			this.lblResult1.ForeColor = System.Drawing.Color.Silver;
			this.lblResult1.Location = new System.Drawing.Point(469, 70);
			this.lblResult1.Name = "lblResult1";
			this.lblResult1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblResult1.Size = new System.Drawing.Size(45, 16);
			this.lblResult1.TabIndex = 47;
			this.lblResult1.Tag = "1";
			this.lblResult1.Text = "read Ok";
			// 
			// lblResult2
			// 
			this.lblResult2.AutoSize = true;
			this.lblResult2.BackColor = System.Drawing.Color.Transparent;
			this.lblResult2.ForeColor = System.Drawing.Color.Silver;
			this.lblResult2.Location = new System.Drawing.Point(470, 96);
			this.lblResult2.Name = "lblResult2";
			this.lblResult2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblResult2.Size = new System.Drawing.Size(45, 16);
			this.lblResult2.TabIndex = 48;
			this.lblResult2.Tag = "2";
			this.lblResult2.Text = "read Ok";
			this.lblResult2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblResult3
			// 
			this.lblResult3.AutoSize = true;
			this.lblResult3.BackColor = System.Drawing.Color.Transparent;
			this.lblResult3.ForeColor = System.Drawing.Color.Silver;
			this.lblResult3.Location = new System.Drawing.Point(470, 122);
			this.lblResult3.Name = "lblResult3";
			this.lblResult3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblResult3.Size = new System.Drawing.Size(45, 16);
			this.lblResult3.TabIndex = 49;
			this.lblResult3.Tag = "3";
			this.lblResult3.Text = "read Ok";
			// 
			// lblNetAddr0
			// 
			this.lblNetAddr0.AutoSize = true;
			this.lblNetAddr0.BackColor = System.Drawing.Color.Transparent;
			this.lblNetAddr0.ForeColor = System.Drawing.Color.Silver;
			this.lblNetAddr0.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblNetAddr0.ImageIndex = 1;
			this.lblNetAddr0.ImageList = this.imlRowIcons;
			this.lblNetAddr0.Location = new System.Drawing.Point(46, 45);
			this.lblNetAddr0.Name = "lblNetAddr0";
			this.lblNetAddr0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblNetAddr0.Size = new System.Drawing.Size(62, 16);
			this.lblNetAddr0.TabIndex = 50;
			this.lblNetAddr0.Tag = "0";
			this.lblNetAddr0.Text = "         CD1A";
			this.lblNetAddr0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNetAddr1
			// 
			this.lblNetAddr1.AutoSize = true;
			this.lblNetAddr1.BackColor = System.Drawing.Color.Transparent;
			this.lblNetAddr1.ForeColor = System.Drawing.Color.Silver;
			this.lblNetAddr1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblNetAddr1.ImageIndex = 1;
			this.lblNetAddr1.ImageList = this.imlRowIcons;
			this.lblNetAddr1.Location = new System.Drawing.Point(46, 71);
			this.lblNetAddr1.Name = "lblNetAddr1";
			this.lblNetAddr1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblNetAddr1.Size = new System.Drawing.Size(58, 16);
			this.lblNetAddr1.TabIndex = 51;
			this.lblNetAddr1.Tag = "1";
			this.lblNetAddr1.Text = "         8211";
			this.lblNetAddr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNetAddr3
			// 
			this.lblNetAddr3.AutoSize = true;
			this.lblNetAddr3.BackColor = System.Drawing.Color.Transparent;
			this.lblNetAddr3.ForeColor = System.Drawing.Color.Silver;
			this.lblNetAddr3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblNetAddr3.ImageIndex = 2;
			this.lblNetAddr3.ImageList = this.imlRowIcons;
			this.lblNetAddr3.Location = new System.Drawing.Point(46, 123);
			this.lblNetAddr3.Name = "lblNetAddr3";
			this.lblNetAddr3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblNetAddr3.Size = new System.Drawing.Size(60, 16);
			this.lblNetAddr3.TabIndex = 53;
			this.lblNetAddr3.Tag = "3";
			this.lblNetAddr3.Text = "         55AA";
			this.lblNetAddr3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNetAddr2
			// 
			this.lblNetAddr2.AutoSize = true;
			this.lblNetAddr2.BackColor = System.Drawing.Color.Transparent;
			this.lblNetAddr2.ForeColor = System.Drawing.Color.Silver;
			this.lblNetAddr2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblNetAddr2.ImageIndex = 2;
			this.lblNetAddr2.ImageList = this.imlRowIcons;
			this.lblNetAddr2.Location = new System.Drawing.Point(46, 97);
			this.lblNetAddr2.Name = "lblNetAddr2";
			this.lblNetAddr2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblNetAddr2.Size = new System.Drawing.Size(59, 16);
			this.lblNetAddr2.TabIndex = 52;
			this.lblNetAddr2.Tag = "2";
			this.lblNetAddr2.Text = "         8A30";
			this.lblNetAddr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkUsed0
			// 
			this.chkUsed0.AutoSize = true;
			this.chkUsed0.BackColor = System.Drawing.Color.Transparent;
			this.chkUsed0.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
			this.chkUsed0.Checked = true;
			this.chkUsed0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUsed0.ImageIndex = 0;
			this.chkUsed0.Location = new System.Drawing.Point(20, 44);
			this.chkUsed0.Name = "chkUsed0";
			this.chkUsed0.Size = new System.Drawing.Size(15, 14);
			this.chkUsed0.TabIndex = 54;
			this.chkUsed0.Tag = "0";
			this.chkUsed0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUsed0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkUsed0.UseVisualStyleBackColor = false;
			// 
			// chkUsed1
			// 
			this.chkUsed1.AutoSize = true;
			this.chkUsed1.BackColor = System.Drawing.Color.Transparent;
			this.chkUsed1.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
			this.chkUsed1.Checked = true;
			this.chkUsed1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUsed1.ImageIndex = 0;
			this.chkUsed1.Location = new System.Drawing.Point(20, 70);
			this.chkUsed1.Name = "chkUsed1";
			this.chkUsed1.Size = new System.Drawing.Size(15, 14);
			this.chkUsed1.TabIndex = 55;
			this.chkUsed1.Tag = "1";
			this.chkUsed1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUsed1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkUsed1.UseVisualStyleBackColor = false;
			// 
			// chkUsed3
			// 
			this.chkUsed3.AutoSize = true;
			this.chkUsed3.BackColor = System.Drawing.Color.Transparent;
			this.chkUsed3.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
			this.chkUsed3.Checked = true;
			this.chkUsed3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUsed3.ImageIndex = 0;
			this.chkUsed3.Location = new System.Drawing.Point(20, 122);
			this.chkUsed3.Name = "chkUsed3";
			this.chkUsed3.Size = new System.Drawing.Size(15, 14);
			this.chkUsed3.TabIndex = 57;
			this.chkUsed3.Tag = "3";
			this.chkUsed3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUsed3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkUsed3.UseVisualStyleBackColor = false;
			// 
			// chkUsed2
			// 
			this.chkUsed2.AutoSize = true;
			this.chkUsed2.BackColor = System.Drawing.Color.Transparent;
			this.chkUsed2.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
			this.chkUsed2.Checked = true;
			this.chkUsed2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUsed2.ImageIndex = 0;
			this.chkUsed2.Location = new System.Drawing.Point(20, 96);
			this.chkUsed2.Name = "chkUsed2";
			this.chkUsed2.Size = new System.Drawing.Size(15, 14);
			this.chkUsed2.TabIndex = 56;
			this.chkUsed2.Tag = "2";
			this.chkUsed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUsed2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkUsed2.UseVisualStyleBackColor = false;
			// 
			// lblIeHeader
			// 
			this.lblIeHeader.AutoSize = true;
			this.lblIeHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblIeHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblIeHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblIeHeader.Location = new System.Drawing.Point(126, 19);
			this.lblIeHeader.Name = "lblIeHeader";
			this.lblIeHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblIeHeader.Size = new System.Drawing.Size(129, 18);
			this.lblIeHeader.TabIndex = 3;
			this.lblIeHeader.Text = "Aggregator IEEE Address";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.ForeColor = System.Drawing.Color.Silver;
			this.label1.Location = new System.Drawing.Point(276, 19);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.label1.Size = new System.Drawing.Size(52, 18);
			this.label1.TabIndex = 64;
			this.label1.Text = "Sampling";
			// 
			// lblPollRateHeader
			// 
			this.lblPollRateHeader.AutoSize = true;
			this.lblPollRateHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblPollRateHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPollRateHeader.ForeColor = System.Drawing.Color.Silver;
			this.lblPollRateHeader.Location = new System.Drawing.Point(344, 19);
			this.lblPollRateHeader.Name = "lblPollRateHeader";
			this.lblPollRateHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblPollRateHeader.Size = new System.Drawing.Size(26, 18);
			this.lblPollRateHeader.TabIndex = 66;
			this.lblPollRateHeader.Text = "Poll";
			// 
			// tbxPollRate0
			// 
			this.tbxPollRate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.tbxPollRate0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxPollRate0.ForeColor = System.Drawing.Color.White;
			this.tbxPollRate0.Location = new System.Drawing.Point(344, 44);
			this.tbxPollRate0.Name = "tbxPollRate0";
			this.tbxPollRate0.Size = new System.Drawing.Size(43, 20);
			this.tbxPollRate0.TabIndex = 65;
			this.tbxPollRate0.Tag = "0";
			this.tbxPollRate0.Text = "1";
			this.tbxPollRate0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox13
			// 
			this.textBox13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox13.ForeColor = System.Drawing.Color.White;
			this.textBox13.Location = new System.Drawing.Point(344, 70);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(43, 20);
			this.textBox13.TabIndex = 67;
			this.textBox13.Tag = "0";
			this.textBox13.Text = "1";
			this.textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox14
			// 
			this.textBox14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox14.ForeColor = System.Drawing.Color.White;
			this.textBox14.Location = new System.Drawing.Point(344, 123);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(43, 20);
			this.textBox14.TabIndex = 69;
			this.textBox14.Tag = "0";
			this.textBox14.Text = "1";
			this.textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox15
			// 
			this.textBox15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox15.ForeColor = System.Drawing.Color.White;
			this.textBox15.Location = new System.Drawing.Point(344, 97);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(43, 20);
			this.textBox15.TabIndex = 68;
			this.textBox15.Tag = "0";
			this.textBox15.Text = "1";
			this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox3.ForeColor = System.Drawing.Color.White;
			this.textBox3.Location = new System.Drawing.Point(393, 44);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(62, 20);
			this.textBox3.TabIndex = 23;
			this.textBox3.Tag = "0";
			this.textBox3.Text = "22";
			this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.ForeColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(344, 44);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(43, 20);
			this.textBox1.TabIndex = 65;
			this.textBox1.Tag = "0";
			this.textBox1.Text = "1";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxPollRate
			// 
			this.tbxPollRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.tbxPollRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxPollRate.ForeColor = System.Drawing.Color.White;
			this.tbxPollRate.Location = new System.Drawing.Point(344, 44);
			this.tbxPollRate.Name = "tbxPollRate";
			this.tbxPollRate.Size = new System.Drawing.Size(43, 20);
			this.tbxPollRate.TabIndex = 65;
			this.tbxPollRate.Tag = "0";
			this.tbxPollRate.Text = "1";
			this.tbxPollRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox2.ForeColor = System.Drawing.Color.White;
			this.textBox2.Location = new System.Drawing.Point(276, 44);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(62, 20);
			this.textBox2.TabIndex = 21;
			this.textBox2.Tag = "0";
			this.textBox2.Text = "10";
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ieeeTextBox1
			// 
			this.ieeeTextBox1.AsciiOnly = true;
			this.ieeeTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.ieeeTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ieeeTextBox1.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.ieeeTextBox1.ForeColor = System.Drawing.Color.White;
			this.ieeeTextBox1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.ieeeTextBox1.Location = new System.Drawing.Point(126, 44);
			this.ieeeTextBox1.Mask = ">AAAA-AAAA-AAAA-AAAA";
			this.ieeeTextBox1.MinimumSize = new System.Drawing.Size(132, 18);
			this.ieeeTextBox1.Name = "ieeeTextBox1";
			this.ieeeTextBox1.PromptChar = 'X';
			this.ieeeTextBox1.Size = new System.Drawing.Size(146, 20);
			this.ieeeTextBox1.TabIndex = 25;
			this.ieeeTextBox1.Tag = "0";
			this.ieeeTextBox1.Text = "0000000000000000";
			this.ieeeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ieeeTextBox2
			// 
			this.ieeeTextBox2.AsciiOnly = true;
			this.ieeeTextBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
			this.ieeeTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ieeeTextBox2.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.ieeeTextBox2.ForeColor = System.Drawing.Color.White;
			this.ieeeTextBox2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.ieeeTextBox2.Location = new System.Drawing.Point(126, 71);
			this.ieeeTextBox2.Mask = ">AAAA-AAAA-AAAA-AAAA";
			this.ieeeTextBox2.MinimumSize = new System.Drawing.Size(132, 18);
			this.ieeeTextBox2.Name = "ieeeTextBox2";
			this.ieeeTextBox2.PromptChar = 'X';
			this.ieeeTextBox2.Size = new System.Drawing.Size(146, 20);
			this.ieeeTextBox2.TabIndex = 70;
			this.ieeeTextBox2.Tag = "0";
			this.ieeeTextBox2.Text = "0000000000000000";
			this.ieeeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FormAssocConflictsTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29)))));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(546, 230);
			this.Controls.Add(this.ieeeTextBox2);
			this.Controls.Add(this.textBox14);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.textBox13);
			this.Controls.Add(this.lblPollRateHeader);
			this.Controls.Add(this.tbxPollRate0);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkUsed3);
			this.Controls.Add(this.chkUsed2);
			this.Controls.Add(this.chkUsed1);
			this.Controls.Add(this.chkUsed0);
			this.Controls.Add(this.lblNetAddr3);
			this.Controls.Add(this.lblNetAddr2);
			this.Controls.Add(this.lblNetAddr1);
			this.Controls.Add(this.lblNetAddr0);
			this.Controls.Add(this.lblResult3);
			this.Controls.Add(this.lblResult2);
			this.Controls.Add(this.lblResult1);
			this.Controls.Add(this.lblResult0);
			this.Controls.Add(this.lblResultHeader);
			this.Controls.Add(this.textBox11);
			this.Controls.Add(this.textBox12);
			this.Controls.Add(this.textBox8);
			this.Controls.Add(this.textBox9);
			this.Controls.Add(this.textBox5);
			this.Controls.Add(this.textBox6);
			this.Controls.Add(this.lblNaHeader);
			this.Controls.Add(this.tbxIeeeAggr0);
			this.Controls.Add(this.lblAdjTHeader);
			this.Controls.Add(this.tbxAdjT0);
			this.Controls.Add(this.tbxSampling0);
			this.Controls.Add(this.stsBar);
			this.Controls.Add(this.lblIeeeHeader);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.btnGet);
			this.ForeColor = System.Drawing.Color.LightGray;
			this.Name = "FormAssocConflictsTemplate";
			this.Text = "FormAssocConflictsTemplate";
			this.Load += new System.EventHandler(this.FormAssocConflictsTemplate_Load);
			this.stsBar.ResumeLayout(false);
			this.stsBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnGet;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Label lblIeeeHeader;
		protected System.Windows.Forms.StatusStrip stsBar;
		protected System.Windows.Forms.ToolStripProgressBar tspProgress;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.TextBox tbxSampling0;
		private System.Windows.Forms.Label lblAdjTHeader;
		private System.Windows.Forms.TextBox tbxAdjT0;
		private Sellezo.TelvaNix.Vissup.IeeeTextBox tbxIeeeAggr0;
		private System.Windows.Forms.Label lblNaHeader;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.TextBox textBox9;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.ImageList imlRowIcons;
		private System.Windows.Forms.Label lblResultHeader;
		private System.Windows.Forms.Label lblResult0;
		private System.Windows.Forms.Label lblResult1;
		private System.Windows.Forms.Label lblResult2;
		private System.Windows.Forms.Label lblResult3;
		private System.Windows.Forms.Label lblNetAddr0;
		private System.Windows.Forms.Label lblNetAddr1;
		private System.Windows.Forms.Label lblNetAddr3;
		private System.Windows.Forms.Label lblNetAddr2;
		private System.Windows.Forms.CheckBox chkUsed0;
		private System.Windows.Forms.CheckBox chkUsed1;
		private System.Windows.Forms.CheckBox chkUsed3;
		private System.Windows.Forms.CheckBox chkUsed2;
		private System.Windows.Forms.Label lblIeHeader;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblPollRateHeader;
		private System.Windows.Forms.TextBox tbxPollRate0;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox tbxPollRate;
		private System.Windows.Forms.TextBox textBox2;
		private Sellezo.TelvaNix.Vissup.IeeeTextBox ieeeTextBox1;
		private Sellezo.TelvaNix.Vissup.IeeeTextBox ieeeTextBox2;
	}
}
