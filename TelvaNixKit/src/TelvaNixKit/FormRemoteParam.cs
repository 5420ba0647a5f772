/*
 * A WinForms dialog that lists network nodes one per row and reads or writes four settings on each
 * ticked node over a SellezoPort. The constructor builds the rows: row 0 reuses the designer
 * controls and each further row gets new controls copied from them. Get and Set each start their
 * own BackgroundWorker, which walks nodes by cluster list and sends one interaction per cell. Each
 * worker sends a ProgressState code through ReportProgress, and the UI-thread handlers map it to a
 * cell with GetTbxByClusterId. The button captions ("Cancel", "Wait") double as run state, and
 * _rows is indexed in step with _nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.Vissup;


namespace TelvaNixKit
{
    public class FormRemoteParam : Form
    {
        /// <summary>
        /// Number of settings sent per node. It sizes each row's byte-array set in ParseUsersInput
        /// and must match the length and order of _writerClusters.
        /// </summary>
        private const int _PARAMS_TOTAL = 4;

        /// <summary>
        /// Runs the Get pass off the UI thread. The constructor wires it up, and only ReadParams
        /// starts it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bwRead = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Runs the Set pass. The click handlers start either worker only when neither one is busy,
        /// so the two never run together.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bwWrite = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnSet;
        protected System.Windows.Forms.StatusStrip stsBar;
        protected System.Windows.Forms.ToolStripProgressBar tspProgress;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private ImageList imlRowIcons;
        /// <summary>
        /// Read requests, one per column, in the order IEEE, sampling, poll, temperature. Each
        /// DoWork loop sends them in this order for every attended node.
        /// </summary>
        private SellezoClusterIds[] _readerClusters = new SellezoClusterIds[] {
            SellezoClusterIds.AggregatorIeeeAddrGet,
            SellezoClusterIds.ParamSamplingPeriodGet,
            SellezoClusterIds.ParamPollPeriodGet,
            SellezoClusterIds.TemperatureAdjustGet
        };
        /// <summary>
        /// Write requests in the same column order as _readerClusters. WriteParams_DoWork pairs
        /// entry i with byte array i from ParseUsersInput, so the two orders must stay the same.
        /// </summary>
        private SellezoClusterIds[] _writerClusters = new SellezoClusterIds[] {
            SellezoClusterIds.AggregatorIeeeAddrSet,
            SellezoClusterIds.ParamSamplingPeriodSet,
            SellezoClusterIds.ParamPollPeriodSet,
            SellezoClusterIds.TemperatureAdjustSet
        };
        private Label lblPollRateHeader;
        private NumericTextBox tbxPollRate0;
        private Label label1;
        private CheckBox chkUsed0;
        private Label lblNetAddr0;
        private Label lblResult0;
        private Label lblResultHeader;
        private Label lblNaHeader;
        private IeeeTextBox tbxIeeeAggr0;
        private Label lblTmprAdjustHeader;
        private NumericTextBox tbxTmprAdjust0;
        private NumericTextBox tbxSampling0;
        private Label lblIeeeHeader;

        /// <summary>
        /// Nodes passed in by the caller, one per row. Attended is changed by the check boxes and
        /// read by the workers as they reach each row.
        /// </summary>
        private NodeListItem[] _nodes;

        /// <summary>
        /// Controls for each row, at the same index as _nodes. Progress reports carry this index to
        /// locate the cell to update.
        /// </summary>
        private RowControlsListItem[] _rows;

        /// <summary>
        /// Port used by every interaction. The parameterless constructor leaves it null.
        /// </summary>
        private SellezoPort _sellezoPort;

        /// <summary>
        /// Releases the designer's component container (the image list) and then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: column headers, the Get/Set buttons, the status strip and one sample
        /// row. AppendRow later copies the sample row's positions and styles and overwrites its
        /// placeholder texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelvaNixKit.FormRemoteParam));
            this.btnGet = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.tspProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.imlRowIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblPollRateHeader = new System.Windows.Forms.Label();
            this.tbxPollRate0 = new Sellezo.TelvaNix.Vissup.NumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkUsed0 = new System.Windows.Forms.CheckBox();
            this.lblNetAddr0 = new System.Windows.Forms.Label();
            this.lblResult0 = new System.Windows.Forms.Label();
            this.lblResultHeader = new System.Windows.Forms.Label();
            this.lblNaHeader = new System.Windows.Forms.Label();
            this.tbxIeeeAggr0 = new Sellezo.TelvaNix.Vissup.IeeeTextBox();
            this.lblTmprAdjustHeader = new System.Windows.Forms.Label();
            this.tbxTmprAdjust0 = new Sellezo.TelvaNix.Vissup.NumericTextBox();
            this.tbxSampling0 = new Sellezo.TelvaNix.Vissup.NumericTextBox();
            this.lblIeeeHeader = new System.Windows.Forms.Label();
            this.stsBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGet
            // 
            this.btnGet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGet.Location = new System.Drawing.Point(165, 86);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 0;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = false;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Location = new System.Drawing.Point(280, 86);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 1;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = false;
            // 
            // stsBar
            // 
            this.stsBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stsBar.BackgroundImage")));
            this.stsBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspProgress,
            this.lblStatus});
            this.stsBar.Location = new System.Drawing.Point(0, 129);
            this.stsBar.Name = "stsBar";
            this.stsBar.Size = new System.Drawing.Size(526, 24);
            this.stsBar.TabIndex = 20;
            // 
            // tspProgress
            // 
            this.tspProgress.Name = "tspProgress";
            this.tspProgress.Size = new System.Drawing.Size(100, 18);
            this.tspProgress.Step = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 19);
            this.lblStatus.Text = "None";
            // 
            // imlRowIcons
            // 
            this.imlRowIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRowIcons.ImageStream")));
            this.imlRowIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlRowIcons.Images.SetKeyName(0, "unknown-module.png");
            this.imlRowIcons.Images.SetKeyName(1, "green-module.png");
            this.imlRowIcons.Images.SetKeyName(2, "white-module.png");
            this.imlRowIcons.Images.SetKeyName(3, "red-module.png");
            // 
            // lblPollRateHeader
            // 
            this.lblPollRateHeader.AutoSize = true;
            this.lblPollRateHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblPollRateHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblPollRateHeader.Location = new System.Drawing.Point(334, 20);
            this.lblPollRateHeader.Name = "lblPollRateHeader";
            this.lblPollRateHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblPollRateHeader.Size = new System.Drawing.Size(24, 16);
            this.lblPollRateHeader.TabIndex = 79;
            this.lblPollRateHeader.Text = "Poll";
            // 
            // tbxPollRate0
            // 
            this.tbxPollRate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
            this.tbxPollRate0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPollRate0.ForeColor = System.Drawing.Color.White;
            this.tbxPollRate0.Location = new System.Drawing.Point(334, 45);
            this.tbxPollRate0.Name = "tbxPollRate0";
            this.tbxPollRate0.Size = new System.Drawing.Size(62, 20);
            this.tbxPollRate0.TabIndex = 78;
            this.tbxPollRate0.Tag = "0";
            this.tbxPollRate0.Text = "1";
            this.tbxPollRate0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(270, 20);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 77;
            this.label1.Text = "Sampling";
            // 
            // chkUsed0
            // 
            this.chkUsed0.AutoSize = true;
            this.chkUsed0.BackColor = System.Drawing.Color.Transparent;
            this.chkUsed0.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
            this.chkUsed0.Checked = true;
            this.chkUsed0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsed0.ImageIndex = 0;
            this.chkUsed0.Location = new System.Drawing.Point(16, 46);
            this.chkUsed0.Name = "chkUsed0";
            this.chkUsed0.Size = new System.Drawing.Size(15, 14);
            this.chkUsed0.TabIndex = 76;
            this.chkUsed0.Tag = "0";
            this.chkUsed0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkUsed0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkUsed0.UseVisualStyleBackColor = false;
            // 
            // lblNetAddr0
            // 
            this.lblNetAddr0.AutoSize = true;
            this.lblNetAddr0.BackColor = System.Drawing.Color.Transparent;
            this.lblNetAddr0.ForeColor = System.Drawing.Color.Silver;
            this.lblNetAddr0.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblNetAddr0.ImageIndex = 1;
            this.lblNetAddr0.ImageList = this.imlRowIcons;
            this.lblNetAddr0.Location = new System.Drawing.Point(42, 46);
            this.lblNetAddr0.Name = "lblNetAddr0";
            this.lblNetAddr0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblNetAddr0.Size = new System.Drawing.Size(62, 16);
            this.lblNetAddr0.TabIndex = 75;
            this.lblNetAddr0.Tag = "0";
            this.lblNetAddr0.Text = "         CD1A";
            this.lblNetAddr0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResult0
            // 
            this.lblResult0.AutoSize = true;
            this.lblResult0.BackColor = System.Drawing.Color.Transparent;
            this.lblResult0.ForeColor = System.Drawing.Color.Silver;
            this.lblResult0.Location = new System.Drawing.Point(471, 46);
            this.lblResult0.Name = "lblResult0";
            this.lblResult0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblResult0.Size = new System.Drawing.Size(45, 16);
            this.lblResult0.TabIndex = 74;
            this.lblResult0.Tag = "0";
            this.lblResult0.Text = "read Ok";
            // 
            // lblResultHeader
            // 
            this.lblResultHeader.AutoSize = true;
            this.lblResultHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblResultHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblResultHeader.Location = new System.Drawing.Point(469, 20);
            this.lblResultHeader.Name = "lblResultHeader";
            this.lblResultHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblResultHeader.Size = new System.Drawing.Size(49, 16);
            this.lblResultHeader.TabIndex = 73;
            this.lblResultHeader.Text = "Result    ";
            // 
            // lblNaHeader
            // 
            this.lblNaHeader.AutoSize = true;
            this.lblNaHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblNaHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblNaHeader.Location = new System.Drawing.Point(42, 20);
            this.lblNaHeader.Name = "lblNaHeader";
            this.lblNaHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblNaHeader.Size = new System.Drawing.Size(65, 16);
            this.lblNaHeader.TabIndex = 72;
            this.lblNaHeader.Text = "Net Address";
            // 
            // tbxIeeeAggr0
            // 
            this.tbxIeeeAggr0.AsciiOnly = true;
            this.tbxIeeeAggr0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
            this.tbxIeeeAggr0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxIeeeAggr0.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbxIeeeAggr0.ForeColor = System.Drawing.Color.White;
            this.tbxIeeeAggr0.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbxIeeeAggr0.Location = new System.Drawing.Point(122, 45);
            this.tbxIeeeAggr0.Mask = ">AAAA-AAAA-AAAA-AAAA";
            this.tbxIeeeAggr0.MinimumSize = new System.Drawing.Size(132, 18);
            this.tbxIeeeAggr0.Name = "tbxIeeeAggr0";
            this.tbxIeeeAggr0.PromptChar = 'X';
            this.tbxIeeeAggr0.Size = new System.Drawing.Size(146, 20);
            this.tbxIeeeAggr0.TabIndex = 71;
            this.tbxIeeeAggr0.Tag = "0";
            this.tbxIeeeAggr0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTmprAdjustHeader
            // 
            this.lblTmprAdjustHeader.AutoSize = true;
            this.lblTmprAdjustHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblTmprAdjustHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblTmprAdjustHeader.Location = new System.Drawing.Point(398, 20);
            this.lblTmprAdjustHeader.Name = "lblTmprAdjustHeader";
            this.lblTmprAdjustHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblTmprAdjustHeader.Size = new System.Drawing.Size(52, 16);
            this.lblTmprAdjustHeader.TabIndex = 70;
            this.lblTmprAdjustHeader.Text = "Adjust  tC";
            // 
            // tbxTmprAdjust0
            // 
            this.tbxTmprAdjust0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
            this.tbxTmprAdjust0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTmprAdjust0.ForeColor = System.Drawing.Color.White;
            this.tbxTmprAdjust0.Location = new System.Drawing.Point(398, 45);
            this.tbxTmprAdjust0.Name = "tbxTmprAdjust0";
            this.tbxTmprAdjust0.Size = new System.Drawing.Size(62, 20);
            this.tbxTmprAdjust0.TabIndex = 69;
            this.tbxTmprAdjust0.Tag = "0";
            this.tbxTmprAdjust0.Text = "22";
            this.tbxTmprAdjust0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxSampling0
            // 
            this.tbxSampling0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(122)))), ((int)(((byte)(155)))));
            this.tbxSampling0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxSampling0.ForeColor = System.Drawing.Color.White;
            this.tbxSampling0.Location = new System.Drawing.Point(270, 45);
            this.tbxSampling0.Name = "tbxSampling0";
            this.tbxSampling0.Size = new System.Drawing.Size(62, 20);
            this.tbxSampling0.TabIndex = 68;
            this.tbxSampling0.Tag = "0";
            this.tbxSampling0.Text = "10";
            this.tbxSampling0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIeeeHeader
            // 
            this.lblIeeeHeader.AutoSize = true;
            this.lblIeeeHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblIeeeHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblIeeeHeader.Location = new System.Drawing.Point(122, 20);
            this.lblIeeeHeader.Name = "lblIeeeHeader";
            this.lblIeeeHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblIeeeHeader.Size = new System.Drawing.Size(127, 16);
            this.lblIeeeHeader.TabIndex = 67;
            this.lblIeeeHeader.Text = "Aggregator IEEE Address";
            // 
            // FormRemoteParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(526, 153);
            this.Controls.Add(this.lblPollRateHeader);
            this.Controls.Add(this.tbxPollRate0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkUsed0);
            this.Controls.Add(this.lblNetAddr0);
            this.Controls.Add(this.lblResult0);
            this.Controls.Add(this.lblResultHeader);
            this.Controls.Add(this.lblNaHeader);
            this.Controls.Add(this.tbxIeeeAggr0);
            this.Controls.Add(this.lblTmprAdjustHeader);
            this.Controls.Add(this.tbxTmprAdjust0);
            this.Controls.Add(this.tbxSampling0);
            this.Controls.Add(this.lblIeeeHeader);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGet);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(534, 180);
            this.Name = "FormRemoteParam";
            this.Text = "Adjust Node Settings";
            this.stsBar.ResumeLayout(false);
            this.stsBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// True as soon as one row's check box is ticked, so the scan stops early. With no rows it
        /// stays false, and both buttons end up disabled.
        /// </summary>
        private bool IsSomethingChecked
        {
            get
            {
                bool ret = false;
                foreach(RowControlsListItem item in _rows)
                {
                    if(item.ChkAttended.Checked)
                    {
                        ret = true;
                        break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Builds an empty dialog with no port and no rows, so both buttons start disabled.
        /// </summary>
        public FormRemoteParam() : this(null, new NodeListItem[] { })
        {
        }

        /// <summary>
        /// Row 0 reuses the designer controls and only rows 1 and up are created in code; with no
        /// nodes there are no rows.
        /// </summary>
        public FormRemoteParam(SellezoPort sellezoPort, NodeListItem[] nodes)
        {
            InitializeComponent();

            _sellezoPort = sellezoPort;
            _nodes = nodes;
            // One control row per node. nodes must not be null, because its Length is read here.
            _rows = new RowControlsListItem[_nodes.Length];

            // Row 0 calls the two-argument AppendRow, which leaves the designer controls in place.
            // Rows from 1 on call the indexed overload, which positions them and grows the form.
            if (_nodes.Length > 0)
            {
                _rows[0] = new RowControlsListItem(_nodes[0], this);
                AppendRow(_nodes[0], _rows[0]);
            }
            for(int i = 1; i < _nodes.Length; i++)
            {
                _rows[i] = new RowControlsListItem(_nodes[i]);
                AppendRow(_nodes[i], _rows[i], i);
            }

            // Buttons start enabled only if at least one node came in Attended.
            EnableControls(IsSomethingChecked);


            // Cancellation is polled in DoWork after each request, and progress reports carry
            // ProgressState codes, not percentages.
            _bwRead.WorkerReportsProgress = true;
            _bwRead.WorkerSupportsCancellation = true;
            _bwRead.DoWork += new DoWorkEventHandler(ReadParams_DoWork);
            _bwRead.ProgressChanged += new ProgressChangedEventHandler(ReadParams_ProgressChanged);
            _bwRead.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadParams_RunWorkerCompleted);

            _bwWrite.WorkerReportsProgress = true;
            _bwWrite.WorkerSupportsCancellation = true;
            _bwWrite.DoWork += new DoWorkEventHandler(WriteParams_DoWork);
            _bwWrite.ProgressChanged += new ProgressChangedEventHandler(WriteParams_ProgressChanged);
            _bwWrite.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WriteParams_RunWorkerCompleted);


            // Click handlers are attached last, so a click cannot reach a worker before its events
            // are wired.
            btnGet.Click += new EventHandler(btnGet_Click);
            btnSet.Click += new EventHandler(btnSet_Click);
        }

        /// <summary>
        /// While a read runs, the caption is "Cancel". A click then switches the button to a
        /// disabled "Wait" until ReadParams_RunWorkerCompleted restores "Get". The worker stops
        /// only after its current request returns, which can take up to its 1500 ms timeout.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            if(btnGet.Text.Equals("Cancel", StringComparison.Ordinal))
            {
                btnGet.Enabled = false;
                btnGet.Text = "Wait";
                _bwRead.CancelAsync();
            }
            else if(!_bwRead.IsBusy && !_bwWrite.IsBusy)
            {
                // Starts a read only when neither worker is busy, so a read and a write never
                // overlap on the port.
                ReadParams();
            }
        }

        /// <summary>
        /// Mirror of btnGet_Click for the write worker: "Cancel" asks the worker to stop, and
        /// otherwise a write starts only if both workers are idle.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if(btnSet.Text.Equals("Cancel", StringComparison.Ordinal))
            {
                btnSet.Enabled = false;
                btnSet.Text = "Wait";
                _bwWrite.CancelAsync();
            }
            else if(!_bwRead.IsBusy && !_bwWrite.IsBusy)
            {
                WriteParams();
            }
        }

        /// <summary>
        /// Keeps a row's node flag, text-box styling and edit lock in step with its check box, then
        /// re-evaluates the buttons.
        /// </summary>
        private void Row_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Row 0's Tag is the designer string "0", while later rows store an int. ToString lets
            // both parse to the row index.
            int index = int.Parse(chk.Tag.ToString());
            // Writing to the shared node lets a running worker see the change when it reaches this
            // row.
            _rows[index].Node.Attended = chk.Checked;
            foreach(TextBoxBase tbx in _rows[index].TextBoxes)
            {
                if(chk.Checked)
                {
                    tbx.BackColor = ColorScheme.CheckedBack;
                    tbx.ForeColor = ColorScheme.CheckedFore;
                    tbx.ReadOnly = false;
                }
                else
                {
                    tbx.BackColor = ColorScheme.UnCheckedBack;
                    tbx.ForeColor = ColorScheme.UnCheckedFore;
                    tbx.ReadOnly = true;
                }
            }
            EnableControls(IsSomethingChecked);
        }

        /// <summary>
        /// Pressing Enter in any row control moves focus to the next tab stop, wrapping from the
        /// last control back to the first.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Prepares the designer's row 0 for its node. It sets colours, lock state and handlers,
        /// and clears the placeholder texts, without moving or creating controls.
        /// </summary>
        private void AppendRow(NodeListItem node, RowControlsListItem row)
        {
            Color backColor;
            Color foreColor;
            if(node.Attended)
            {
                backColor = ColorScheme.CheckedBack;
                foreColor = ColorScheme.CheckedFore;
            }
            else
            {
                backColor = ColorScheme.UnCheckedBack;
                foreColor = ColorScheme.UnCheckedFore;
            }

            // Checked is set before the handler is attached, so the starting state does not
            // trigger Row_CheckedChanged.
            row.ChkAttended.Checked = node.Attended;
            row.ChkAttended.CheckStateChanged += new EventHandler(Row_CheckedChanged);
            row.ChkAttended.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.LblNetAddr.ImageIndex = node.IconIndex;
            // Four hex digits padded to 13 characters, which leaves room for the icon drawn at the
            // left. Example: address 0x00AB becomes nine spaces then "00AB".
            row.LblNetAddr.Text = node.NetworkAddress.ToString("X4").PadLeft(13, ' ');

            row.TbxIeee.BackColor = backColor;
            row.TbxIeee.ForeColor = foreColor;
            row.TbxIeee.ReadOnly = !node.Attended;
            // Text boxes start empty, so a Set before a Get on a ticked row fails to parse and
            // never starts.
            row.TbxIeee.Text = string.Empty;
            row.TbxIeee.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.TbxSamplePeriod.BackColor = backColor;
            row.TbxSamplePeriod.ForeColor = foreColor;
            row.TbxSamplePeriod.ReadOnly = !node.Attended;
            row.TbxSamplePeriod.Text = string.Empty;
            row.TbxSamplePeriod.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.TbxPollRate.BackColor = backColor;
            row.TbxPollRate.ForeColor = foreColor;
            row.TbxPollRate.ReadOnly = !node.Attended;
            row.TbxPollRate.Text = string.Empty;
            row.TbxPollRate.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.TbxTmprAdjust.BackColor = backColor;
            row.TbxTmprAdjust.ForeColor = foreColor;
            row.TbxTmprAdjust.ReadOnly = !node.Attended;
            row.TbxTmprAdjust.Text = string.Empty;
            row.TbxTmprAdjust.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.LblResult.Text = string.Empty;
        }

        /// <summary>
        /// Lays out row `index` (1 or more) by copying row 0's styles. It offsets each control down
        /// by index times one row height, and grows the form and moves the buttons by one row.
        /// </summary>
        private void AppendRow(NodeListItem node, RowControlsListItem row, int index)
        {
            // Row pitch is the header label's height plus 5 pixels. Example: with a 16-pixel
            // header the pitch is 21, so row 2 sits 42 pixels below row 0.
            int deltaY = this.lblNaHeader.Height + 5;
            int dY = deltaY * index;
            // Each call adds one row's height to the form and buttons. This works because the
            // constructor calls it exactly once per row, in index order.
            this.Height = this.Height + deltaY;
            btnGet.Top = btnGet.Top + deltaY;
            btnSet.Top = btnSet.Top + deltaY;

            Color backColor;
            Color foreColor;
            if(node.Attended)
            {
                backColor = ColorScheme.CheckedBack;
                foreColor = ColorScheme.CheckedFore;
            }
            else
            {
                backColor = ColorScheme.UnCheckedBack;
                foreColor = ColorScheme.UnCheckedFore;
            }


            row.ChkAttended.AutoSize = chkUsed0.AutoSize;
            row.ChkAttended.BackColor = chkUsed0.BackColor;
            row.ChkAttended.CheckAlign = chkUsed0.CheckAlign;
            row.ChkAttended.Checked = node.Attended;
            row.ChkAttended.Location = new Point(chkUsed0.Left, chkUsed0.Top + dY);
            row.ChkAttended.Name = "chkUsed" + index;
            row.ChkAttended.Size = chkUsed0.Size;
            // The index is stored as an int here. Row_CheckedChanged reads it back through
            // ToString.
            row.ChkAttended.Tag = index;
            row.ChkAttended.UseVisualStyleBackColor = false;
            row.ChkAttended.CheckStateChanged += new EventHandler(Row_CheckedChanged);
            row.ChkAttended.KeyUp += new KeyEventHandler(TextBox_KeyUp);


            row.LblNetAddr.AutoSize = this.lblNetAddr0.AutoSize;
            row.LblNetAddr.BackColor = this.lblNetAddr0.BackColor;
            row.LblNetAddr.ForeColor = this.lblNetAddr0.ForeColor;
            row.LblNetAddr.ImageAlign = ContentAlignment.TopLeft;
            row.LblNetAddr.ImageIndex = node.IconIndex;
            row.LblNetAddr.ImageList = this.imlRowIcons;
            row.LblNetAddr.Location = new Point(lblNetAddr0.Left, lblNetAddr0.Top + dY);
            row.LblNetAddr.Name = "lblNetAddr" + index;
            row.LblNetAddr.Padding = lblNetAddr0.Padding;
            row.LblNetAddr.Size = lblNetAddr0.Size;
            row.LblNetAddr.Tag = index;
            row.LblNetAddr.Text = node.NetworkAddress.ToString("X4").PadLeft(13, ' ');
            row.LblNetAddr.TextAlign = this.lblNetAddr0.TextAlign;

            row.TbxIeee.AsciiOnly = tbxIeeeAggr0.AsciiOnly;
            row.TbxIeee.BackColor = backColor;
            row.TbxIeee.BorderStyle = this.tbxIeeeAggr0.BorderStyle;
            row.TbxIeee.CutCopyMaskFormat = tbxIeeeAggr0.CutCopyMaskFormat;
            row.TbxIeee.ForeColor = foreColor;
            row.TbxIeee.InsertKeyMode = this.tbxIeeeAggr0.InsertKeyMode;
            row.TbxIeee.Location = new Point(this.tbxIeeeAggr0.Left, this.tbxIeeeAggr0.Top + dY);
            row.TbxIeee.Mask = this.tbxIeeeAggr0.Mask;
            row.TbxIeee.MinimumSize = this.tbxIeeeAggr0.MinimumSize;
            row.TbxIeee.Name = "tbxIeee" + index;
            row.TbxIeee.PromptChar = this.tbxIeeeAggr0.PromptChar;
            row.TbxIeee.ReadOnly = !node.Attended;
            row.TbxIeee.Size = this.tbxIeeeAggr0.Size;
            row.TbxIeee.Tag = index;
            row.TbxIeee.TextAlign = this.tbxIeeeAggr0.TextAlign;
            row.TbxIeee.KeyUp += new KeyEventHandler(TextBox_KeyUp);


            row.TbxSamplePeriod.BackColor = backColor;
            row.TbxSamplePeriod.BorderStyle = this.tbxSampling0.BorderStyle;
            row.TbxSamplePeriod.ForeColor = foreColor;
            row.TbxSamplePeriod.Location = new Point(this.tbxSampling0.Left, this.tbxSampling0.Top + dY);
            row.TbxSamplePeriod.MaxLength = this.tbxSampling0.MaxLength;
            row.TbxSamplePeriod.Name = "tbxSamplePeriod" + index;
            row.TbxSamplePeriod.ReadOnly = !node.Attended;
            row.TbxSamplePeriod.Size = this.tbxSampling0.Size;
            row.TbxSamplePeriod.Tag = index;
            row.TbxSamplePeriod.TextAlign = this.tbxSampling0.TextAlign;
            row.TbxSamplePeriod.KeyUp += new KeyEventHandler(TextBox_KeyUp);


            row.TbxPollRate.BackColor = backColor;
            row.TbxPollRate.BorderStyle = this.tbxPollRate0.BorderStyle;
            row.TbxPollRate.ForeColor = foreColor;
            row.TbxPollRate.Location = new Point(this.tbxPollRate0.Left, this.tbxPollRate0.Top + dY);
            row.TbxPollRate.MaxLength = this.tbxPollRate0.MaxLength;
            row.TbxPollRate.Name = "tbxPollRate" + index;
            row.TbxPollRate.ReadOnly = !node.Attended;
            row.TbxPollRate.Size = this.tbxPollRate0.Size;
            row.TbxPollRate.Tag = index;
            row.TbxPollRate.TextAlign = this.tbxPollRate0.TextAlign;
            row.TbxPollRate.KeyUp += new KeyEventHandler(TextBox_KeyUp);


            row.TbxTmprAdjust.BackColor = backColor;
            row.TbxTmprAdjust.BorderStyle = this.tbxTmprAdjust0.BorderStyle;
            row.TbxTmprAdjust.ForeColor = foreColor;
            row.TbxTmprAdjust.Location = new Point(this.tbxTmprAdjust0.Left, this.tbxTmprAdjust0.Top + dY);
            row.TbxTmprAdjust.MaxLength = this.tbxTmprAdjust0.MaxLength;
            row.TbxTmprAdjust.Name = "tbxTmprAdjust" + index;
            row.TbxTmprAdjust.ReadOnly = !node.Attended;
            row.TbxTmprAdjust.Size = this.tbxTmprAdjust0.Size;
            row.TbxTmprAdjust.Tag = index;
            row.TbxTmprAdjust.TextAlign = this.tbxTmprAdjust0.TextAlign;
            row.TbxTmprAdjust.KeyUp += new KeyEventHandler(TextBox_KeyUp);


            row.LblResult.AutoSize = this.lblResult0.AutoSize;
            row.LblResult.BackColor = this.lblResult0.BackColor;
            row.LblResult.ForeColor = this.lblResult0.ForeColor;
            row.LblResult.Location = new Point(lblResult0.Left, lblResult0.Top + dY);
            row.LblResult.Name = "lblResult" + index;
            row.LblResult.Padding = lblResult0.Padding;
            row.LblResult.Size = lblResult0.Size;
            row.LblResult.Tag = index;

            // The new controls are only added to the form here, after they are fully set up.
            Controls.Add(row.ChkAttended);
            Controls.Add(row.LblNetAddr);
            Controls.Add(row.TbxIeee);
            Controls.Add(row.TbxSamplePeriod);
            Controls.Add(row.TbxPollRate);
            Controls.Add(row.TbxTmprAdjust);
            Controls.Add(row.LblResult);
        }

        /// <summary>
        /// Sets both buttons to the same enabled state but skips a button showing "Cancel", so
        /// ticking rows during a run cannot disable the active cancel button.
        /// </summary>
        private void EnableControls(bool enable)
        {
            if(!btnGet.Text.Equals("Cancel", StringComparison.Ordinal))
            {
                if(btnGet.Enabled != enable)
                {
                    btnGet.Enabled = enable;
                }
            }
            if(!btnSet.Text.Equals("Cancel", StringComparison.Ordinal))
            {
                if(btnSet.Enabled != enable)
                {
                    btnSet.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Maps a cluster id to its column on the reported row. Get and Set ids for the same
        /// setting share one text box. Any other id throws.
        /// </summary>
        private TextBoxBase GetTbxByClusterId(ReportProgressArgs rpArgs)
        {
            TextBoxBase tbx = null;
            switch(rpArgs.ClusterId)
            {
            case SellezoClusterIds.AggregatorIeeeAddrGet:                // 0x0207
            case SellezoClusterIds.AggregatorIeeeAddrSet:              // 0x0407
            {
                tbx = _rows[rpArgs.RowIndex].TbxIeee;
                break;
            }
            case SellezoClusterIds.ParamSamplingPeriodGet:        // 0x0202
            case SellezoClusterIds.ParamSamplingPeriodSet:      // 0x0402
            {
                tbx = _rows[rpArgs.RowIndex].TbxSamplePeriod;
                break;
            }
            case SellezoClusterIds.ParamPollPeriodGet:            // 0x0201
            case SellezoClusterIds.ParamPollPeriodSet:          // 0x0401
            {
                tbx = _rows[rpArgs.RowIndex].TbxPollRate;
                break;
            }
            case SellezoClusterIds.TemperatureAdjustGet:        // 0x0209
            case SellezoClusterIds.TemperatureAdjustSet:      // 0x0409
            {
                tbx = _rows[rpArgs.RowIndex].TbxTmprAdjust;
                break;
            }
            default:
            {
                throw new NotImplementedException("GetTbxByClusterId for  " + rpArgs.ClusterId);
            }
            }
            return tbx;
        }

        /// <summary>
        /// Turns a read reply's payload into display text for its column. BitConverter reads the
        /// bytes in the machine's byte order, and a payload shorter than the read width throws.
        /// </summary>
        private string ConvertAfDataToText(ReportProgressReaderArgs rprArgs)
        {
            string ret = string.Empty;
            switch(rprArgs.ClusterId)
            {
            case SellezoClusterIds.AggregatorIeeeAddrGet:                // 0x0207
            {
                // The 8-byte address becomes 16 hex digits, which fills the AAAA-AAAA-AAAA-AAAA
                // mask exactly.
                ret = BitConverter.ToUInt64(rprArgs.AfData, 0).ToString("X16");
                break;
            }
            case SellezoClusterIds.ParamSamplingPeriodGet:        // 0x0202
            case SellezoClusterIds.ParamPollPeriodGet:            // 0x0201
            {
                // Both periods are 2-byte unsigned values shown in decimal, e.g. 0..65535.
                ret = BitConverter.ToUInt16(rprArgs.AfData, 0).ToString();
                break;
            }
            case SellezoClusterIds.TemperatureAdjustGet:        // 0x0209
            {
                // The raw 2-byte value goes through the TelvaNixIoSample converter, and the "0"
                // format rounds the result to a whole degree for display.
                ushort tmpr = BitConverter.ToUInt16(rprArgs.AfData, 0);
                float celsius = TelvaNixIoSample.TemperAdcToCelsius(tmpr);
                ret = celsius.ToString("0");
                break;
            }
            case SellezoClusterIds.FwRevisionDateGet:             // 0x00FF
            {
                // ASCII text, with commas swapped for dots.
                ret = Encoding.ASCII.GetString(rprArgs.AfData).Replace(',', '.');
                break;
            }
            default:
            {
                throw new NotImplementedException("ConvertAfDataToText for " + rprArgs.ClusterId);
            }
            }
            return ret;
        }

        /// <summary>
        /// Builds one entry per row in _rows order: null for unticked rows, otherwise four byte
        /// arrays in _writerClusters order. Any unparsable field throws out of the whole call, so
        /// nothing is written.
        /// </summary>
        private List<byte[][]> ParseUsersInput()
        {
            List<byte[][]> afDatas = new List<byte[][]>();
            foreach(RowControlsListItem item in _rows)
            {
                if(item.ChkAttended.Checked)
                {
                    // Dashes are stripped and the rest is read as hex, so a full mask gives 16
                    // digits and fits a ulong. An incomplete or empty field throws.
                    ulong ieee = ulong.Parse(item.TbxIeee.Text.Replace("-", ""), NumberStyles.HexNumber);
                    ushort samplePeriod = ushort.Parse(item.TbxSamplePeriod.Text);
                    ushort pollRate = ushort.Parse(item.TbxPollRate.Text);
                    // Values parse with the current culture, and out-of-range input throws.
                    // Example: a sampling period of "70000" overflows ushort. The temperature is
                    // converted back to the raw form that the read path decodes.
                    ushort tmprAdjust = TelvaNixIoSample.CelsiusToTemperAdc(float.Parse(item.TbxTmprAdjust.Text));

                    // Byte lengths are 8, 2, 2 and 2, taken from the declared types of the parsed
                    // values.
                    byte[][] data = new byte[_PARAMS_TOTAL][];
                    data[0] = BitConverter.GetBytes(ieee);
                    data[1] = BitConverter.GetBytes(samplePeriod);
                    data[2] = BitConverter.GetBytes(pollRate);
                    data[3] = BitConverter.GetBytes(tmprAdjust);
                    afDatas.Add(data);
                }
                else
                {
                    // The null keeps this list aligned with row indexes. WriteParams_DoWork treats
                    // null as skipped.
                    afDatas.Add(null);
                }
            }
            return afDatas;
        }

        /// <summary>
        /// Shows a status message on a transparent background.
        /// </summary>
        private void RefreshStatus(string message)
        {
            RefreshStatus(message, Color.FromKnownColor(KnownColor.Transparent));
        }

        private delegate void RefreshStatusDelegate(string message, Color color);

        /// <summary>
        /// Updates the status label. A call from a non-UI thread is queued with BeginInvoke. If the
        /// strip is disposed or has no handle yet, the message is dropped.
        /// </summary>
        private void RefreshStatus(string message, Color color)
        {
            if(stsBar.InvokeRequired)
            {
                RefreshStatusDelegate deleg = new RefreshStatusDelegate(RefreshStatus);
                if(!stsBar.IsDisposed && stsBar.IsHandleCreated)
                {
                    stsBar.BeginInvoke(deleg, new object[] { message, color });
                }
            }
            else
            {
                // Refresh repaints the strip at once, so the text shows even while the UI thread
                // stays busy.
                lblStatus.BackColor = color;
                lblStatus.Text = message;
                stsBar.Refresh();
            }
        }

        /// <summary>
        /// Prepares the grid and progress bar, then starts the read worker. The button states it
        /// sets are undone in ReadParams_RunWorkerCompleted.
        /// </summary>
        private void ReadParams()
        {
            ReaderArgs args = new ReaderArgs(_nodes, _readerClusters);
            foreach(RowControlsListItem item in _rows)
            {
                item.LblResult.Text = string.Empty;
                foreach(TextBoxBase tbx in item.TextBoxes)
                {
                    // Only ticked rows lose their old values, so each of them shows either fresh
                    // data or stays empty. Unticked rows keep their text but are greyed.
                    if(item.ChkAttended.Checked)
                    {
                        tbx.Text = string.Empty;
                        tbx.BackColor = ColorScheme.CheckedBack;
                    }
                    else
                    {
                        tbx.BackColor = ColorScheme.UnCheckedBack;
                    }
                }
            }

            // The maximum is every node times every cluster, so skipped rows must advance the bar
            // by a full row to keep the count.
            tspProgress.Value = 0;
            tspProgress.Maximum = args.Total;
            tspProgress.Visible = true;
            RefreshStatus("Request...");
            // The caption change tells btnGet_Click and EnableControls that a read is running.
            btnGet.Text = "Cancel";
            btnSet.Enabled = false;
            _bwRead.RunWorkerAsync(args);
        }

        /// <summary>
        /// Worker-thread loop over nodes and clusters. For each attended node it reports Request,
        /// sends one Get, then reports DoneCell with the payload or Error with the interaction's
        /// text. On error it moves to the next node, and on cancel it stops completely.
        /// </summary>
        private void ReadParams_DoWork(object sender, DoWorkEventArgs e)
        {
            ReaderArgs args = e.Argument as ReaderArgs;
            BackgroundWorker bwk = sender as BackgroundWorker;
            InteractionTelvaNixParamGet interaction = new InteractionTelvaNixParamGet();
            // Wait per request, in milliseconds, passed to the interaction.
            int timeoutms = 1500;

            for(int rowIndex = 0; rowIndex < args.Nodes.Length; rowIndex++)
            {
                if(args.Nodes[rowIndex].Attended)
                {
                    foreach(SellezoClusterIds cid in args.Clusters)
                    {
                        string message = String.Format("Node {0:X4} CID {1:X4}...", args.Nodes[rowIndex].NetworkAddress, (ushort)cid);
                        ReportProgressMessageArgs reportArgsMsg = new ReportProgressMessageArgs(rowIndex, cid, message);
                        bwk.ReportProgress((int)ProgressState.Request, reportArgsMsg);
                        // Blocks until a reply arrives or the timeout passes. Cancellation is only
                        // checked after this returns.
                        TimtRxFrameSellezoData sellezoRxInfo = interaction.Go(_sellezoPort, args.Nodes[rowIndex].NetworkAddress, cid, timeoutms);
                        if(bwk.CancellationPending)
                        {
                            break;
                        }
                        // A failed cell ends this node's remaining requests. DoneRow is not sent,
                        // so the row stays marked "Error".
                        if(interaction.ErrorText.Length > 0)
                        {
                            ReportProgressMessageArgs reportArgsErr = new ReportProgressMessageArgs(rowIndex, cid, interaction.ErrorText);
                            bwk.ReportProgress((int)ProgressState.Error, reportArgsErr);
                            break;
                        }
                        // The raw payload goes back to the UI thread, where ConvertAfDataToText
                        // decodes it.
                        ReportProgressReaderArgs reportArgs = new ReportProgressReaderArgs(rowIndex, cid, sellezoRxInfo.AfData);
                        bwk.ReportProgress((int)ProgressState.DoneCell, reportArgs);
                    }
                    // Leaves the node loop too, so no later rows are reported after a cancel.
                    if(bwk.CancellationPending)
                    {
                        break;
                    }
                    if(interaction.ErrorText.Length == 0)
                    {
                        bwk.ReportProgress((int)ProgressState.DoneRow, rowIndex);
                    }
                }
                else // skipped
                {
                    // Unattended rows send a single report, which the UI counts as one row's worth
                    // of cells.
                    bwk.ReportProgress((int)ProgressState.Skipped, rowIndex);
                }
            }
            // The result is the interaction's error text after its last call. Completed treats a
            // non-empty text as failure.
            e.Cancel = bwk.CancellationPending;
            e.Result = interaction.ErrorText;
        }

        /// <summary>
        /// Codes sent through ProgressPercentage, which the ProgressChanged handlers cast back to
        /// select an action.
        /// </summary>
        enum ProgressState
        {
            DoneCell,
            DoneRow,
            Error,
            Request,
            Skipped
        }

        /// <summary>
        /// Row and column of a progress report. Write DoneCell reports use it as is.
        /// </summary>
        class ReportProgressArgs
        {
            public SellezoClusterIds ClusterId { get; private set; }
            public int RowIndex { get; private set; }
            public ReportProgressArgs(int rowIndex, SellezoClusterIds cid)
            {
                this.RowIndex = rowIndex;
                this.ClusterId = cid;
            }

        }

        /// <summary>
        /// Adds the status text shown for Request and Error reports.
        /// </summary>
        class ReportProgressMessageArgs : ReportProgressArgs
        {
            public string Message { get; private set; }
            public ReportProgressMessageArgs(int rowIndex, SellezoClusterIds cid, string message) : base(rowIndex, cid)
            {
                this.Message = message;
            }
        }

        /// <summary>
        /// Adds the reply payload of a successful read.
        /// </summary>
        class ReportProgressReaderArgs : ReportProgressArgs
        {
            public byte[] AfData { get; private set; }
            public ReportProgressReaderArgs(int rowIndex, SellezoClusterIds cid, byte[] afData) : base(rowIndex, cid)
            {
                this.AfData = afData;
            }
        }

        /// <summary>
        /// Runs on the UI thread for each read report. It highlights the cell being requested,
        /// fills and restores it on success, marks it orange on error, and labels whole rows as
        /// passed or skipped.
        /// </summary>
        private void ReadParams_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TextBoxBase tbx = null;
            switch((ProgressState)e.ProgressPercentage)
            {
            case ProgressState.Request:
            {
                ReportProgressMessageArgs rpArgs = e.UserState as ReportProgressMessageArgs;
                tbx = GetTbxByClusterId(rpArgs);
                tbx.BackColor = ColorScheme.InteractionBack;
                _rows[rpArgs.RowIndex].LblResult.Text = "Get...";
                RefreshStatus(rpArgs.Message);
                break;
            }
            case ProgressState.DoneCell:
            {
                ReportProgressReaderArgs rprArgs = e.UserState as ReportProgressReaderArgs;
                tbx = GetTbxByClusterId(rprArgs);
                tbx.Text = ConvertAfDataToText(rprArgs);
                tbx.BackColor = _rows[rprArgs.RowIndex].ChkAttended.Checked ? ColorScheme.CheckedBack : ColorScheme.UnCheckedBack;
                tspProgress.PerformStep();
                break;
            }
            case ProgressState.DoneRow:
            {
                int rowIndex = (int)e.UserState;
                _rows[rowIndex].LblResult.Text = "Passed";
                break;
            }
            case ProgressState.Skipped:
            {
                int rowIndex = (int)e.UserState;
                _rows[rowIndex].LblResult.Text = "Skipped";
                // Advances the bar by one row's cluster count. Example: with 4 clusters, a skipped
                // row adds 4.
                tspProgress.Increment(_readerClusters.Length);
                break;
            }
            case ProgressState.Error:
            {
                ReportProgressMessageArgs rpArgs = e.UserState as ReportProgressMessageArgs;
                tbx = GetTbxByClusterId(rpArgs);
                tbx.BackColor = ColorScheme.ErrorBack;
                _rows[rpArgs.RowIndex].LblResult.Text = "Error";
                RefreshStatus(rpArgs.Message);
                tspProgress.PerformStep();
                break;
            }
            default:
            {
                throw new NotImplementedException("ProgressPercentage " + e.ProgressPercentage);
            }
            }

        }

        /// <summary>
        /// Restores the grid after a read. A thrown exception or a cancel marks every row, a
        /// non-empty result shows the last error, and only a clean run hides the bar.
        /// </summary>
        private void ReadParams_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Error != null)
            {
                tspProgress.Value = 0;
                foreach(RowControlsListItem item in _rows)
                {
                    item.LblResult.Text = "Error";
                }
                RefreshStatus(e.Error.Message, ColorScheme.ErrorBack);
            }
            else if(e.Cancelled)
            {
                tspProgress.Value = 0;
                foreach(RowControlsListItem item in _rows)
                {
                    item.LblResult.Text = "Canceled";
                }
                RefreshStatus("Canceled", ColorScheme.ErrorBack);
            }
            else
            {
                // Result is read only in this branch, because BackgroundWorker throws on Result
                // access after a cancel or an exception.
                string msg = e.Result as string;
                if(msg.Length > 0)
                {
                    tspProgress.Value = 0;
                    RefreshStatus(msg, ColorScheme.ErrorBack);
                }
                else
                {
                    tspProgress.Visible = false;
                    RefreshStatus("Done");
                }
            }
            // Both buttons return to the check-box state, and the caption resets so clicks start a
            // new read again.
            bool enable = IsSomethingChecked;
            btnSet.Enabled = enable;
            btnGet.Enabled = enable;
            btnGet.Text = "Get";
        }

        /// <summary>
        /// Parses all ticked rows before starting. A parse error shows its message in the status
        /// bar and the write does not start.
        /// </summary>
        private void WriteParams()
        {
            List<byte[][]> dataList = null;
            try
            {
                dataList = ParseUsersInput();
            }
            catch(Exception ex)
            {
                RefreshStatus(ex.Message, ColorScheme.ErrorBack);
            }
            if(dataList != null)
            {
                WriterArgs writerArgs = new WriterArgs(_nodes, _writerClusters, dataList);
                tspProgress.Value = 0;
                // Uses the same node-times-cluster total as a read, so skipped rows again advance
                // by a full row.
                tspProgress.Maximum = writerArgs.Total;
                tspProgress.Visible = true;
                RefreshStatus("Request...");
                btnSet.Text = "Cancel";
                btnGet.Enabled = false;
                _bwWrite.RunWorkerAsync(writerArgs);
            }
        }

        /// <summary>
        /// Colours used for the cells. CheckedBack matches the designer's text-box colour, so row 0
        /// looks the same as added rows.
        /// </summary>
        class ColorScheme
        {
            internal static Color CheckedBack = Color.FromArgb(92, 122, 155);
            internal static Color CheckedFore = Color.White;
            internal static Color UnCheckedBack = Color.FromArgb(64, 64, 64);
            internal static Color UnCheckedFore = Color.Gray;

            internal static Color ErrorBack = Color.DarkOrange;
            internal static Color InteractionBack = Color.FromArgb(122, 122, 64);
        }

        /// <summary>
        /// Input for a worker run. It shares the form's node array instead of copying it, so
        /// check-box changes during a run are visible.
        /// </summary>
        class ReaderArgs
        {
            public SellezoClusterIds[] Clusters { get; private set; }
            public NodeListItem[] Nodes { get; private set; }
            public int Total { get; private set; }
            public ReaderArgs(NodeListItem[] nodes, SellezoClusterIds[] clusters)
            {
                this.Clusters = clusters;
                this.Nodes = nodes;
                // Example: 3 nodes and 4 clusters give 12 progress steps.
                this.Total = nodes.Length * clusters.Length;
            }
        }

        /// <summary>
        /// Adds the parsed write data, one entry per node, where null means the row was unticked
        /// when Set was pressed.
        /// </summary>
        class WriterArgs : ReaderArgs
        {
            public WriterArgs(NodeListItem[] nodes, SellezoClusterIds[] clusters, List<byte[][]> afDatas) : base(nodes, clusters)
            {
                this.AfDatas = afDatas;
            }
            public List<byte[][]> AfDatas { get; private set; }
        }

        /// <summary>
        /// Write counterpart of ReadParams_DoWork, with the same per-cell reports, error handling
        /// and cancel handling. The difference is that each request carries the byte array for that
        /// column.
        /// </summary>
        private void WriteParams_DoWork(object sender, DoWorkEventArgs e)
        {
            WriterArgs args = e.Argument as WriterArgs;
            BackgroundWorker bwk = sender as BackgroundWorker;
            InteractionTelvaNixParamSet interaction = new InteractionTelvaNixParamSet();
            ReportProgressMessageArgs rpArgsMsg;
            int timeoutms = 1500;

            for(int rowIndex = 0; rowIndex < args.Nodes.Length; rowIndex++)
            {
                // The data list was built from the check boxes when Set was pressed, while Attended
                // is read live here. A row ticked after that point has a null entry and is skipped.
                if(args.Nodes[rowIndex].Attended && args.AfDatas[rowIndex] != null)
                {
                    byte[][] afDatas = args.AfDatas[rowIndex];
                    for(int colIndex = 0; colIndex < args.Clusters.Length; colIndex++)
                    {
                        string message = String.Format("Node {0:X4} CID {1:X4}...", args.Nodes[rowIndex].NetworkAddress, (ushort)args.Clusters[colIndex]);
                        rpArgsMsg = new ReportProgressMessageArgs(rowIndex, args.Clusters[colIndex], message);
                        bwk.ReportProgress((int)ProgressState.Request, rpArgsMsg);
                        // The reply is ignored. Success is judged only by ErrorText.
                        interaction.Go(_sellezoPort, args.Nodes[rowIndex].NetworkAddress, args.Clusters[colIndex], afDatas[colIndex], timeoutms);
                        if(bwk.CancellationPending)
                        {
                            break;
                        }
                        if(interaction.ErrorText.Length > 0)
                        {
                            rpArgsMsg = new ReportProgressMessageArgs(rowIndex, args.Clusters[colIndex], interaction.ErrorText);
                            bwk.ReportProgress((int)ProgressState.Error, rpArgsMsg);
                            break;
                        }
                        // A write returns no data, so the report only names the cell to restore.
                        ReportProgressArgs reportArgs = new ReportProgressArgs(rowIndex, args.Clusters[colIndex]);
                        bwk.ReportProgress((int)ProgressState.DoneCell, reportArgs);
                    }
                    if(bwk.CancellationPending)
                    {
                        break;
                    }
                    // DoneRow is sent only if the row's last request left no error text.
                    if(interaction.ErrorText.Length == 0)
                    {
                        bwk.ReportProgress((int)ProgressState.DoneRow, rowIndex);
                    }
                }
                else // skipped
                {
                    bwk.ReportProgress((int)ProgressState.Skipped, rowIndex);
                }
            }
            // Same completion contract as the read worker: a cancel flag, or the last error text
            // as the result.
            e.Cancel = bwk.CancellationPending;
            e.Result = interaction.ErrorText;
        }

        /// <summary>
        /// UI-thread handler for write reports. It works like the read handler, but on success it
        /// only restores the cell colour because the text already holds the written value.
        /// </summary>
        private void WriteParams_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TextBoxBase tbx = null;
            switch((ProgressState)e.ProgressPercentage)
            {
            case ProgressState.Request:
            {
                ReportProgressMessageArgs rpArgs = e.UserState as ReportProgressMessageArgs;
                tbx = GetTbxByClusterId(rpArgs);
                tbx.BackColor = ColorScheme.InteractionBack;
                _rows[rpArgs.RowIndex].LblResult.Text = "Set...";
                RefreshStatus(rpArgs.Message);
                break;
            }
            // Colour is restored from the row's current check state, since the box may have been
            // toggled during the run.
            case ProgressState.DoneCell:
            {
                ReportProgressArgs rpArgs = e.UserState as ReportProgressArgs;
                tbx = GetTbxByClusterId(rpArgs);
                tbx.BackColor = _rows[rpArgs.RowIndex].ChkAttended.Checked ? ColorScheme.CheckedBack : ColorScheme.UnCheckedBack;
                tspProgress.PerformStep();
                break;
            }
            case ProgressState.DoneRow:
            {
                int rowIndex = (int)e.UserState;
                _rows[rowIndex].LblResult.Text = "Passed";
                break;
            }
            case ProgressState.Skipped:
            {
                int rowIndex = (int)e.UserState;
                _rows[rowIndex].LblResult.Text = "Skipped";
                tspProgress.Increment(_writerClusters.Length);
                break;
            }
            case ProgressState.Error:
            {
                ReportProgressMessageArgs rpArgs = e.UserState as ReportProgressMessageArgs;
                tbx = GetTbxByClusterId(rpArgs);
                tbx.BackColor = ColorScheme.ErrorBack;
                _rows[rpArgs.RowIndex].LblResult.Text = "Error";
                RefreshStatus(rpArgs.Message);
                tspProgress.PerformStep();
                break;
            }
            default:
            {
                throw new NotImplementedException("ProgressPercentage " + e.ProgressPercentage);
            }
            }

        }

        /// <summary>
        /// Restores the grid after a write in the same way as after a read. It also makes Set
        /// available again.
        /// </summary>
        private void WriteParams_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Error != null)
            {
                tspProgress.Value = 0;
                foreach(RowControlsListItem item in _rows)
                {
                    item.LblResult.Text = "Error";
                }
                RefreshStatus(e.Error.Message, ColorScheme.ErrorBack);
            }
            else if(e.Cancelled)
            {
                tspProgress.Value = 0;
                foreach(RowControlsListItem item in _rows)
                {
                    item.LblResult.Text = "Canceled";
                }
                RefreshStatus("Canceled", ColorScheme.ErrorBack);
            }
            else
            {
                string msg = e.Result as string;
                if(msg.Length > 0)
                {
                    tspProgress.Value = 0;
                    RefreshStatus(msg, ColorScheme.ErrorBack);
                }
                else
                {
                    tspProgress.Visible = false;
                    RefreshStatus("Done");
                }
            }
            // Both buttons return to the check-box state, and the caption resets so clicks start a
            // new write again.
            bool enable = IsSomethingChecked;
            btnGet.Enabled = enable;
            btnSet.Enabled = enable;
            btnSet.Text = "Set";
        }

        /// <summary>
        /// One node as given by the caller. Attended is the only field the dialog changes.
        /// </summary>
        public class NodeListItem
        {
            public bool Attended { get; set; }
            public int IconIndex { get; private set; }
            public ushort NetworkAddress { get; private set; }
            public NodeListItem(ushort na, int iconIndex, bool attended)
            {
                Attended = attended;
                IconIndex = iconIndex;
                NetworkAddress = na;
            }
        }
        /// <summary>
        /// Groups one row's controls with its node. TextBoxes lists the editable cells for bulk
        /// colour and lock changes.
        /// </summary>
        private class RowControlsListItem
        {
            public NodeListItem Node { get; private set; }
            public CheckBox ChkAttended { get; private set; }
            public Label LblNetAddr { get; private set; }
            public Label LblResult { get; private set; }
            public IeeeTextBox TbxIeee { get; private set; }
            /// <summary>
            /// Order is IEEE, sampling, poll, temperature, the same as the cluster columns.
            /// </summary>
            public TextBoxBase[] TextBoxes { get; private set; }
            public NumericTextBox TbxSamplePeriod { get; private set; }
            public NumericTextBox TbxPollRate { get; private set; }
            public NumericTextBox TbxTmprAdjust { get; private set; }
            /// <summary>
            /// Wraps the designer's row-0 controls instead of creating new ones.
            /// </summary>
            public RowControlsListItem(NodeListItem node, FormRemoteParam frm)
            {
                Node = node;
                ChkAttended = frm.chkUsed0;
                LblNetAddr = frm.lblNetAddr0;
                LblResult = frm.lblResult0;
                TbxIeee = frm.tbxIeeeAggr0;
                TbxSamplePeriod = frm.tbxSampling0;
                TbxPollRate = frm.tbxPollRate0;
                TbxTmprAdjust = frm.tbxTmprAdjust0;
                TextBoxes = new TextBoxBase[]
                {
                    TbxIeee,
                    TbxSamplePeriod,
                    TbxPollRate,
                    TbxTmprAdjust
                };
            }
            /// <summary>
            /// Creates empty controls. The indexed AppendRow styles, places and adds them to the
            /// form.
            /// </summary>
            public RowControlsListItem(NodeListItem node)
            {
                Node = node;
                ChkAttended = new CheckBox();
                LblNetAddr = new Label();
                LblResult = new Label();
                TbxIeee = new IeeeTextBox();
                TbxSamplePeriod = new NumericTextBox();
                TbxPollRate = new NumericTextBox();
                TbxTmprAdjust = new NumericTextBox();
                TextBoxes = new TextBoxBase[]
                {
                    TbxIeee,
                    TbxSamplePeriod,
                    TbxPollRate,
                    TbxTmprAdjust
                };
            }
        }
    }
}
