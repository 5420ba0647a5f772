namespace Sellezo.TelvaNix.Vissup
{
	partial class IndicatorPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private LevelControl levelLqi;
		private LevelControl levelRssi;
		private global::System.Windows.Forms.ContextMenuStrip ctxMenu;
		private global::System.Windows.Forms.ToolStripMenuItem tsmiClearView;
		private global::System.Windows.Forms.GroupBox groupBox1;
		private global::System.Windows.Forms.Label lblDigital;
		private global::System.Windows.Forms.Label lblHdrDigital;
		private global::System.Windows.Forms.Label lblAdc3;
		private global::System.Windows.Forms.Label lblHdrAdc3;
		private global::System.Windows.Forms.Label lblAdc2;
		private global::System.Windows.Forms.Label lblHdrAdc2;
		private global::System.Windows.Forms.Label lblAdc1;
		private global::System.Windows.Forms.Label lblHdrAdc1;
		private global::System.Windows.Forms.Label lblAdc0;
		private global::System.Windows.Forms.Label lblHdrAdc0;
		private global::System.Windows.Forms.GroupBox groupBox2;
		private global::System.Windows.Forms.Label lblAvrgRssi;
		private global::System.Windows.Forms.Label lblHdrAvrgRssi;
		private global::System.Windows.Forms.Label lblAvrgLqi;
		private global::System.Windows.Forms.Label lblHdrAvrgLqi;
		private global::System.Windows.Forms.Label lblCounter;
		private global::System.Windows.Forms.Label lblHdrCounter;
		private global::System.Windows.Forms.Label lblRssi;
		private global::System.Windows.Forms.Label lblHdrRssi;
		private global::System.Windows.Forms.Label lblLqi;
		private global::System.Windows.Forms.Label lblHdrLqi;
		private global::System.Windows.Forms.Label lblLastTime;
		private global::System.Windows.Forms.Label lblHdrLastTime;
		private global::System.Windows.Forms.Label lblNetAddr;
		private global::System.Windows.Forms.Label lblHdrNetAddr;
		private global::System.Windows.Forms.Label lblIeee;
		private global::System.Windows.Forms.Label lblHdrIeee;
		private System.Drawing.Rectangle _headerRect;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}  //Dispose

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new global::System.ComponentModel.Container();
			this.ctxMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiClearView = new global::System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.lblAdc3 = new global::System.Windows.Forms.Label();
			this.lblHdrAdc3 = new global::System.Windows.Forms.Label();
			this.lblAdc2 = new global::System.Windows.Forms.Label();
			this.lblHdrAdc2 = new global::System.Windows.Forms.Label();
			this.lblAdc1 = new global::System.Windows.Forms.Label();
			this.lblHdrAdc1 = new global::System.Windows.Forms.Label();
			this.lblAdc0 = new global::System.Windows.Forms.Label();
			this.lblHdrAdc0 = new global::System.Windows.Forms.Label();
			this.lblDigital = new global::System.Windows.Forms.Label();
			this.lblHdrDigital = new global::System.Windows.Forms.Label();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.lblAvrgRssi = new global::System.Windows.Forms.Label();
			this.lblHdrAvrgRssi = new global::System.Windows.Forms.Label();
			this.lblAvrgLqi = new global::System.Windows.Forms.Label();
			this.lblHdrAvrgLqi = new global::System.Windows.Forms.Label();
			this.lblCounter = new global::System.Windows.Forms.Label();
			this.lblHdrCounter = new global::System.Windows.Forms.Label();
			this.lblRssi = new global::System.Windows.Forms.Label();
			this.lblHdrRssi = new global::System.Windows.Forms.Label();
			this.lblLqi = new global::System.Windows.Forms.Label();
			this.lblHdrLqi = new global::System.Windows.Forms.Label();
			this.lblLastTime = new global::System.Windows.Forms.Label();
			this.lblHdrLastTime = new global::System.Windows.Forms.Label();
			this.lblNetAddr = new global::System.Windows.Forms.Label();
			this.lblHdrNetAddr = new global::System.Windows.Forms.Label();
			this.lblIeee = new global::System.Windows.Forms.Label();
			this.lblHdrIeee = new global::System.Windows.Forms.Label();
			this.levelLqi = new global::Sellezo.TelvaNix.Vissup.LevelControl();
			this.levelRssi = new global::Sellezo.TelvaNix.Vissup.LevelControl();
			this.ctxMenu.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctxMenu
			// 
			this.ctxMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsmiClearView});
			this.ctxMenu.Name = "ctxMenu";
			this.ctxMenu.ShowImageMargin = false;
			this.ctxMenu.Size = new global::System.Drawing.Size(111, 26);
			// 
			// tsmiClearView
			// 
			this.tsmiClearView.Name = "tsmiClearView";
			this.tsmiClearView.Size = new global::System.Drawing.Size(110, 22);
			this.tsmiClearView.Text = "Clear View";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = global::System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lblAdc3);
			this.groupBox1.Controls.Add(this.lblHdrAdc3);
			this.groupBox1.Controls.Add(this.lblAdc2);
			this.groupBox1.Controls.Add(this.lblHdrAdc2);
			this.groupBox1.Controls.Add(this.lblAdc1);
			this.groupBox1.Controls.Add(this.lblHdrAdc1);
			this.groupBox1.Controls.Add(this.lblAdc0);
			this.groupBox1.Controls.Add(this.lblHdrAdc0);
			this.groupBox1.Controls.Add(this.lblDigital);
			this.groupBox1.Controls.Add(this.lblHdrDigital);
			this.groupBox1.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.groupBox1.Location = new global::System.Drawing.Point(122, 248);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(229, 131);
			this.groupBox1.TabIndex = 44;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "IO Sample";
			// 
			// lblAdc3
			// 
			this.lblAdc3.AutoSize = true;
			this.lblAdc3.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAdc3.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAdc3.Location = new global::System.Drawing.Point(92, 102);
			this.lblAdc3.Name = "lblAdc3";
			this.lblAdc3.Size = new global::System.Drawing.Size(10, 13);
			this.lblAdc3.TabIndex = 39;
			this.lblAdc3.Text = "-";
			// 
			// lblHdrAdc3
			// 
			this.lblHdrAdc3.AutoSize = true;
			this.lblHdrAdc3.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAdc3.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAdc3.Location = new global::System.Drawing.Point(29, 102);
			this.lblHdrAdc3.Name = "lblHdrAdc3";
			this.lblHdrAdc3.Size = new global::System.Drawing.Size(35, 13);
			this.lblHdrAdc3.TabIndex = 38;
			this.lblHdrAdc3.Text = "ADC3";
			// 
			// lblAdc2
			// 
			this.lblAdc2.AutoSize = true;
			this.lblAdc2.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAdc2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAdc2.Location = new global::System.Drawing.Point(92, 85);
			this.lblAdc2.Name = "lblAdc2";
			this.lblAdc2.Size = new global::System.Drawing.Size(10, 13);
			this.lblAdc2.TabIndex = 37;
			this.lblAdc2.Text = "-";
			// 
			// lblHdrAdc2
			// 
			this.lblHdrAdc2.AutoSize = true;
			this.lblHdrAdc2.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAdc2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAdc2.Location = new global::System.Drawing.Point(29, 85);
			this.lblHdrAdc2.Name = "lblHdrAdc2";
			this.lblHdrAdc2.Size = new global::System.Drawing.Size(35, 13);
			this.lblHdrAdc2.TabIndex = 36;
			this.lblHdrAdc2.Text = "ADC2";
			// 
			// lblAdc1
			// 
			this.lblAdc1.AutoSize = true;
			this.lblAdc1.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAdc1.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAdc1.Location = new global::System.Drawing.Point(92, 68);
			this.lblAdc1.Name = "lblAdc1";
			this.lblAdc1.Size = new global::System.Drawing.Size(10, 13);
			this.lblAdc1.TabIndex = 35;
			this.lblAdc1.Text = "-";
			// 
			// lblHdrAdc1
			// 
			this.lblHdrAdc1.AutoSize = true;
			this.lblHdrAdc1.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAdc1.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAdc1.Location = new global::System.Drawing.Point(29, 68);
			this.lblHdrAdc1.Name = "lblHdrAdc1";
			this.lblHdrAdc1.Size = new global::System.Drawing.Size(35, 13);
			this.lblHdrAdc1.TabIndex = 34;
			this.lblHdrAdc1.Text = "ADC1";
			// 
			// lblAdc0
			// 
			this.lblAdc0.AutoSize = true;
			this.lblAdc0.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAdc0.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAdc0.Location = new global::System.Drawing.Point(92, 51);
			this.lblAdc0.Name = "lblAdc0";
			this.lblAdc0.Size = new global::System.Drawing.Size(10, 13);
			this.lblAdc0.TabIndex = 33;
			this.lblAdc0.Text = "-";
			// 
			// lblHdrAdc0
			// 
			this.lblHdrAdc0.AutoSize = true;
			this.lblHdrAdc0.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAdc0.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAdc0.Location = new global::System.Drawing.Point(29, 51);
			this.lblHdrAdc0.Name = "lblHdrAdc0";
			this.lblHdrAdc0.Size = new global::System.Drawing.Size(35, 13);
			this.lblHdrAdc0.TabIndex = 32;
			this.lblHdrAdc0.Text = "ADC0";
			// 
			// lblDigital
			// 
			this.lblDigital.AutoSize = true;
			this.lblDigital.BackColor = global::System.Drawing.Color.Transparent;
			this.lblDigital.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblDigital.Location = new global::System.Drawing.Point(92, 24);
			this.lblDigital.Name = "lblDigital";
			this.lblDigital.Size = new global::System.Drawing.Size(48, 13);
			this.lblDigital.TabIndex = 31;
			this.lblDigital.Text = "not used";
			// 
			// lblHdrDigital
			// 
			this.lblHdrDigital.AutoSize = true;
			this.lblHdrDigital.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrDigital.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrDigital.Location = new global::System.Drawing.Point(29, 24);
			this.lblHdrDigital.Name = "lblHdrDigital";
			this.lblHdrDigital.Size = new global::System.Drawing.Size(36, 13);
			this.lblHdrDigital.TabIndex = 30;
			this.lblHdrDigital.Text = "Digital";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = global::System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.lblAvrgRssi);
			this.groupBox2.Controls.Add(this.lblHdrAvrgRssi);
			this.groupBox2.Controls.Add(this.lblAvrgLqi);
			this.groupBox2.Controls.Add(this.lblHdrAvrgLqi);
			this.groupBox2.Controls.Add(this.lblCounter);
			this.groupBox2.Controls.Add(this.lblHdrCounter);
			this.groupBox2.Controls.Add(this.lblRssi);
			this.groupBox2.Controls.Add(this.lblHdrRssi);
			this.groupBox2.Controls.Add(this.lblLqi);
			this.groupBox2.Controls.Add(this.lblHdrLqi);
			this.groupBox2.Controls.Add(this.lblLastTime);
			this.groupBox2.Controls.Add(this.lblHdrLastTime);
			this.groupBox2.Controls.Add(this.lblNetAddr);
			this.groupBox2.Controls.Add(this.lblHdrNetAddr);
			this.groupBox2.Controls.Add(this.lblIeee);
			this.groupBox2.Controls.Add(this.lblHdrIeee);
			this.groupBox2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.groupBox2.Location = new global::System.Drawing.Point(122, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(228, 206);
			this.groupBox2.TabIndex = 45;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Radio";
			// 
			// lblAvrgRssi
			// 
			this.lblAvrgRssi.AutoSize = true;
			this.lblAvrgRssi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAvrgRssi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAvrgRssi.Location = new global::System.Drawing.Point(92, 178);
			this.lblAvrgRssi.Name = "lblAvrgRssi";
			this.lblAvrgRssi.Size = new global::System.Drawing.Size(10, 13);
			this.lblAvrgRssi.TabIndex = 59;
			this.lblAvrgRssi.Text = "-";
			// 
			// lblHdrAvrgRssi
			// 
			this.lblHdrAvrgRssi.AutoSize = true;
			this.lblHdrAvrgRssi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAvrgRssi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAvrgRssi.Location = new global::System.Drawing.Point(29, 178);
			this.lblHdrAvrgRssi.Name = "lblHdrAvrgRssi";
			this.lblHdrAvrgRssi.Size = new global::System.Drawing.Size(57, 13);
			this.lblHdrAvrgRssi.TabIndex = 58;
			this.lblHdrAvrgRssi.Text = "Avrg RSSI";
			// 
			// lblAvrgLqi
			// 
			this.lblAvrgLqi.AutoSize = true;
			this.lblAvrgLqi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblAvrgLqi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblAvrgLqi.Location = new global::System.Drawing.Point(92, 158);
			this.lblAvrgLqi.Name = "lblAvrgLqi";
			this.lblAvrgLqi.Size = new global::System.Drawing.Size(10, 13);
			this.lblAvrgLqi.TabIndex = 57;
			this.lblAvrgLqi.Text = "-";
			// 
			// lblHdrAvrgLqi
			// 
			this.lblHdrAvrgLqi.AutoSize = true;
			this.lblHdrAvrgLqi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrAvrgLqi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrAvrgLqi.Location = new global::System.Drawing.Point(29, 158);
			this.lblHdrAvrgLqi.Name = "lblHdrAvrgLqi";
			this.lblHdrAvrgLqi.Size = new global::System.Drawing.Size(49, 13);
			this.lblHdrAvrgLqi.TabIndex = 56;
			this.lblHdrAvrgLqi.Text = "Avrg LQI";
			// 
			// lblCounter
			// 
			this.lblCounter.AutoSize = true;
			this.lblCounter.BackColor = global::System.Drawing.Color.Transparent;
			this.lblCounter.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblCounter.Location = new global::System.Drawing.Point(92, 138);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new global::System.Drawing.Size(10, 13);
			this.lblCounter.TabIndex = 55;
			this.lblCounter.Text = "-";
			// 
			// lblHdrCounter
			// 
			this.lblHdrCounter.AutoSize = true;
			this.lblHdrCounter.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrCounter.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrCounter.Location = new global::System.Drawing.Point(29, 138);
			this.lblHdrCounter.Name = "lblHdrCounter";
			this.lblHdrCounter.Size = new global::System.Drawing.Size(44, 13);
			this.lblHdrCounter.TabIndex = 54;
			this.lblHdrCounter.Text = "Counter";
			// 
			// lblRssi
			// 
			this.lblRssi.AutoSize = true;
			this.lblRssi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblRssi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblRssi.Location = new global::System.Drawing.Point(92, 117);
			this.lblRssi.Name = "lblRssi";
			this.lblRssi.Size = new global::System.Drawing.Size(10, 13);
			this.lblRssi.TabIndex = 53;
			this.lblRssi.Text = "-";
			// 
			// lblHdrRssi
			// 
			this.lblHdrRssi.AutoSize = true;
			this.lblHdrRssi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrRssi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrRssi.Location = new global::System.Drawing.Point(29, 117);
			this.lblHdrRssi.Name = "lblHdrRssi";
			this.lblHdrRssi.Size = new global::System.Drawing.Size(32, 13);
			this.lblHdrRssi.TabIndex = 52;
			this.lblHdrRssi.Text = "RSSI";
			// 
			// lblLqi
			// 
			this.lblLqi.AutoSize = true;
			this.lblLqi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblLqi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblLqi.Location = new global::System.Drawing.Point(92, 95);
			this.lblLqi.Name = "lblLqi";
			this.lblLqi.Size = new global::System.Drawing.Size(10, 13);
			this.lblLqi.TabIndex = 51;
			this.lblLqi.Text = "-";
			// 
			// lblHdrLqi
			// 
			this.lblHdrLqi.AutoSize = true;
			this.lblHdrLqi.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrLqi.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrLqi.Location = new global::System.Drawing.Point(29, 95);
			this.lblHdrLqi.Name = "lblHdrLqi";
			this.lblHdrLqi.Size = new global::System.Drawing.Size(24, 13);
			this.lblHdrLqi.TabIndex = 50;
			this.lblHdrLqi.Text = "LQI";
			// 
			// lblLastTime
			// 
			this.lblLastTime.AutoSize = true;
			this.lblLastTime.BackColor = global::System.Drawing.Color.Transparent;
			this.lblLastTime.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblLastTime.Location = new global::System.Drawing.Point(92, 73);
			this.lblLastTime.Name = "lblLastTime";
			this.lblLastTime.Size = new global::System.Drawing.Size(10, 13);
			this.lblLastTime.TabIndex = 49;
			this.lblLastTime.Text = "-";
			// 
			// lblHdrLastTime
			// 
			this.lblHdrLastTime.AutoSize = true;
			this.lblHdrLastTime.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrLastTime.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrLastTime.Location = new global::System.Drawing.Point(29, 73);
			this.lblHdrLastTime.Name = "lblHdrLastTime";
			this.lblHdrLastTime.Size = new global::System.Drawing.Size(50, 13);
			this.lblHdrLastTime.TabIndex = 48;
			this.lblHdrLastTime.Text = "LastTime";
			// 
			// lblNetAddr
			// 
			this.lblNetAddr.AutoSize = true;
			this.lblNetAddr.BackColor = global::System.Drawing.Color.Transparent;
			this.lblNetAddr.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblNetAddr.Location = new global::System.Drawing.Point(92, 51);
			this.lblNetAddr.Name = "lblNetAddr";
			this.lblNetAddr.Size = new global::System.Drawing.Size(10, 13);
			this.lblNetAddr.TabIndex = 47;
			this.lblNetAddr.Text = "-";
			// 
			// lblHdrNetAddr
			// 
			this.lblHdrNetAddr.AutoSize = true;
			this.lblHdrNetAddr.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrNetAddr.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrNetAddr.Location = new global::System.Drawing.Point(29, 51);
			this.lblHdrNetAddr.Name = "lblHdrNetAddr";
			this.lblHdrNetAddr.Size = new global::System.Drawing.Size(46, 13);
			this.lblHdrNetAddr.TabIndex = 46;
			this.lblHdrNetAddr.Text = "NetAddr";
			// 
			// lblIeee
			// 
			this.lblIeee.AutoSize = true;
			this.lblIeee.BackColor = global::System.Drawing.Color.Transparent;
			this.lblIeee.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblIeee.Location = new global::System.Drawing.Point(92, 28);
			this.lblIeee.Name = "lblIeee";
			this.lblIeee.Size = new global::System.Drawing.Size(10, 13);
			this.lblIeee.TabIndex = 45;
			this.lblIeee.Text = "-";
			// 
			// lblHdrIeee
			// 
			this.lblHdrIeee.AutoSize = true;
			this.lblHdrIeee.BackColor = global::System.Drawing.Color.Transparent;
			this.lblHdrIeee.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblHdrIeee.Location = new global::System.Drawing.Point(29, 28);
			this.lblHdrIeee.Name = "lblHdrIeee";
			this.lblHdrIeee.Size = new global::System.Drawing.Size(31, 13);
			this.lblHdrIeee.TabIndex = 44;
			this.lblHdrIeee.Text = "IEEE";
			// 
			// levelLqi
			// 
			this.levelLqi.BackColor = global::System.Drawing.Color.Transparent;
			this.levelLqi.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.levelLqi.Header = "LQI";
			this.levelLqi.Location = new global::System.Drawing.Point(10, 5);
			this.levelLqi.MaxRange = 255;
			this.levelLqi.MinimumSize = new global::System.Drawing.Size(100, 192);
			this.levelLqi.MinRange = 0;
			this.levelLqi.Name = "levelLqi";
			this.levelLqi.Size = new global::System.Drawing.Size(100, 399);
			this.levelLqi.TabIndex = 0;
			this.levelLqi.Value = ((byte)(0));
			// 
			// levelRssi
			// 
			this.levelRssi.BackColor = global::System.Drawing.Color.Transparent;
			this.levelRssi.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.levelRssi.Header = "RSSI";
			this.levelRssi.Location = new global::System.Drawing.Point(367, 5);
			this.levelRssi.MaxRange = 0;
			this.levelRssi.MinimumSize = new global::System.Drawing.Size(100, 192);
			this.levelRssi.MinRange = -127;
			this.levelRssi.Name = "levelRssi";
			this.levelRssi.Size = new global::System.Drawing.Size(100, 399);
			this.levelRssi.TabIndex = 1;
			this.levelRssi.Value = -127;
			// 
			// IndicatorPanel
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ContextMenuStrip = this.ctxMenu;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.levelLqi);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.levelRssi);
			this.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.MinimumSize = new global::System.Drawing.Size(480, 420);
			this.Name = "IndicatorPanel";
			this.Size = new global::System.Drawing.Size(480, 420);
			this.ctxMenu.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
