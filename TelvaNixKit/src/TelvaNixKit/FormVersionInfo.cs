/*
 * Shows a table of nodes, one row per NodeListItem, and reads two parameters from each checked
 * node on a BackgroundWorker, filling that row's cells as answers arrive. The constructor builds
 * the rows. Row 0 reuses the designer controls, and later rows are copies placed below them. Each
 * row's checkbox writes back into its node's Attended flag. Pressing Get wraps the node list and
 * cluster list in a ReaderArgs and starts the worker, which walks nodes and clusters, sends each
 * request through the port and reports Request, DoneCell, Error, DoneRow or Skipped states. The
 * progress handler turns those states into cell colours, text and progress steps, and the
 * completion handler sets the status line. The button text serves as run state: "Get" when idle,
 * "Cancel" while running, "Wait" after a cancel request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.TelvaNix;

namespace TelvaNixKit
{
    /// <summary>
    /// A dialog whose row count is fixed at construction; the window grows by one row height for
    /// every node after the first.
    /// </summary>
    public class FormVersionInfo : Form
    {
        /// <summary>
        /// Builds the form with no port and no nodes. No rows are bound, so the designer's sample
        /// row stays on screen and Get starts disabled.
        /// </summary>
        public FormVersionInfo()
            : this(null, new NodeListItem[] { })
        {
        }

        /// <summary>
        /// The nodes array must not be null, because its Length is read at once. The same
        /// NodeListItem objects are later handed to the worker, so the checkbox handler and the
        /// worker share their Attended flags.
        /// </summary>
        public FormVersionInfo(SellezoPort sellezoPort, NodeListItem[] nodes)
        {
            InitializeComponent();
            _sellezoPort = sellezoPort;
            _nodes = nodes;

            _rows = new RowControlsListItem[_nodes.Length];
            // Row 0 is bound to the designer's template controls and only needs values; the layout
            // is already in place.
            if (_nodes.Length > 0)
            {
                _rows[0] = new RowControlsListItem(_nodes[0], this);
                AppendRow(_nodes[0], _rows[0]);
            }
            // Later rows get new controls that AppendRow sizes and positions from the row 0
            // templates, offset by the row index.
            for (int i = 1; i < _nodes.Length; i++)
            {
                _rows[i] = new RowControlsListItem(_nodes[i]);
                AppendRow(_nodes[i], _rows[i], i);
            }

            // With no node checked this disables Get, because the button text is still "Get" and
            // its Enabled state differs.
            EnableControls(IsSomethingChecked);

            // Progress reports carry the ProgressState cast to int, and cancellation is polled by
            // the worker between requests.
            _bwRead.WorkerReportsProgress = true;
            _bwRead.WorkerSupportsCancellation = true;
            _bwRead.DoWork += new DoWorkEventHandler(ReadParams_DoWork);
            _bwRead.ProgressChanged += new ProgressChangedEventHandler(ReadParams_ProgressChanged);
            _bwRead.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadParams_RunWorkerCompleted);

            btnGet.Click += new EventHandler(btnGet_Click);
        }

        /// <summary>
        /// One button both starts and cancels a run. The branch is chosen by its current text, not
        /// by the worker state.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            if (btnGet.Text.Equals("Cancel", StringComparison.Ordinal))
            {
                // The button stays disabled as "Wait" until RunWorkerCompleted sets it back. The
                // worker only sees the request after its current call to Go returns.
                btnGet.Enabled = false;
                btnGet.Text = "Wait";
                _bwRead.CancelAsync();
            }
            else if (!_bwRead.IsBusy)
            {
                ReadParams();
            }
        }

        /// <summary>
        /// Row 0's Tag is the designer string "0" and later rows store an int index; parsing
        /// Tag.ToString() handles both.
        /// </summary>
        private void Row_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            int j = int.Parse( cb.Tag.ToString() );
            // Updates the shared node flag, which the worker reads through ReaderArgs when it
            // reaches this row.
            _rows[j].Node.Attended = cb.Checked;
            foreach (var tb in _rows[j].TextBoxes)
            {
                if (cb.Checked)
                {
                    tb.BackColor = ColorScheme.CheckedBack;
                    tb.ForeColor = ColorScheme.CheckedFore;
                }
                else
                {
                    tb.BackColor = ColorScheme.UnCheckedBack;
                    tb.ForeColor = ColorScheme.UnCheckedFore;
                }
            }
            EnableControls(IsSomethingChecked);
        }

        /// <summary>
        /// Enter moves focus to the next tab stop, including nested controls, and wraps from the
        /// last control back to the first.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Fills the designer-built row 0 with the node's state, hooks its events, and clears the
        /// sample text left by the designer.
        /// </summary>
        private void AppendRow(NodeListItem node, RowControlsListItem row)
        {
            Color backColor, foreColor;
            if (node.Attended)
            {
                backColor = ColorScheme.CheckedBack;
                foreColor = ColorScheme.CheckedFore;
            }
            else
            {
                backColor = ColorScheme.UnCheckedBack;
                foreColor = ColorScheme.UnCheckedFore;
            }

            row.ChkAttended.Checked = node.Attended;
            row.ChkAttended.CheckStateChanged += new EventHandler(Row_CheckedChanged);
            row.ChkAttended.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.LblNetAddr.ImageIndex = node.IconIndex;
            // The address is printed as four upper-case hex digits and left-padded to 13
            // characters. For example, 0x00A3 becomes "00A3" preceded by nine spaces.
            row.LblNetAddr.Text = node.NetworkAddress.ToString("X4").PadLeft(13);

            foreach (var tb in row.TextBoxes)
            {
                tb.BackColor = backColor;
                tb.ForeColor = foreColor;
                tb.ReadOnly = true;
                tb.Text = string.Empty;
                tb.KeyUp += new KeyEventHandler(TextBox_KeyUp);
            }

            row.LblResult.Text = string.Empty;
        }

        /// <summary>
        /// Copies every layout property of a later row from its row 0 template and moves it down by
        /// index times the row step. It also enlarges the form and moves Get down, so the button
        /// stays below the last row.
        /// </summary>
        private void AppendRow(NodeListItem node, RowControlsListItem row, int index)
        {
            // The row step is the header label height plus 5. With a 16-pixel header the step is
            // 21, so row 2 sits 42 pixels below row 0 and the form grows 21 pixels for each added
            // row.
            int shiftY = lblNaHeader.Height + 5;
            int topBase = shiftY * index;

            Height += shiftY;
            btnGet.Top += shiftY;

            Color backColor, foreColor;
            if (node.Attended)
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
            row.ChkAttended.Location = new Point(chkUsed0.Left, chkUsed0.Top + topBase);
            row.ChkAttended.Name = "chkUsed" + index;
            row.ChkAttended.Size = chkUsed0.Size;
            // An int index here is what Row_CheckedChanged parses back to find the row.
            row.ChkAttended.Tag = index;
            row.ChkAttended.UseVisualStyleBackColor = false;
            row.ChkAttended.CheckStateChanged += new EventHandler(Row_CheckedChanged);
            row.ChkAttended.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.LblNetAddr.AutoSize = lblNetAddr0.AutoSize;
            row.LblNetAddr.BackColor = lblNetAddr0.BackColor;
            row.LblNetAddr.ForeColor = lblNetAddr0.ForeColor;
            row.LblNetAddr.ImageAlign = ContentAlignment.TopLeft;
            row.LblNetAddr.ImageIndex = node.IconIndex;
            row.LblNetAddr.ImageList = imlRowIcons;
            row.LblNetAddr.Location = new Point(lblNetAddr0.Left, lblNetAddr0.Top + topBase);
            row.LblNetAddr.Name = "lblNetAddr" + index;
            row.LblNetAddr.Padding = lblNetAddr0.Padding;
            row.LblNetAddr.Size = lblNetAddr0.Size;
            row.LblNetAddr.Tag = index;
            row.LblNetAddr.Text = node.NetworkAddress.ToString("X4").PadLeft(13);
            row.LblNetAddr.TextAlign = lblNetAddr0.TextAlign;

            row.TbxProjectId.BackColor = backColor;
            row.TbxProjectId.BorderStyle = tbxProjectId0.BorderStyle;
            row.TbxProjectId.ForeColor = foreColor;
            row.TbxProjectId.Location = new Point(tbxProjectId0.Left, tbxProjectId0.Top + topBase);
            row.TbxProjectId.MaxLength = tbxProjectId0.MaxLength;
            row.TbxProjectId.Name = "tbxProjectId" + index;
            row.TbxProjectId.ReadOnly = true;
            row.TbxProjectId.Size = tbxProjectId0.Size;
            row.TbxProjectId.Tag = index;
            row.TbxProjectId.TextAlign = tbxProjectId0.TextAlign;
            row.TbxProjectId.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.TbxPowerTx.BackColor = backColor;
            row.TbxPowerTx.BorderStyle = tbxPowerTx0.BorderStyle;
            row.TbxPowerTx.ForeColor = foreColor;
            row.TbxPowerTx.Location = new Point(tbxPowerTx0.Left, tbxPowerTx0.Top + topBase);
            row.TbxPowerTx.MaxLength = tbxPowerTx0.MaxLength;
            row.TbxPowerTx.Name = "tbxPowerTx" + index;
            row.TbxPowerTx.ReadOnly = true;
            row.TbxPowerTx.Size = tbxPowerTx0.Size;
            row.TbxPowerTx.Tag = index;
            row.TbxPowerTx.TextAlign = tbxPowerTx0.TextAlign;
            row.TbxPowerTx.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            // The cells the worker fills take the checked or unchecked colours.
            row.TbxFwVersion.BackColor = backColor;
            row.TbxFwVersion.BorderStyle = tbxFwVersion0.BorderStyle;
            row.TbxFwVersion.ForeColor = foreColor;
            row.TbxFwVersion.Location = new Point(tbxFwVersion0.Left, tbxFwVersion0.Top + topBase);
            row.TbxFwVersion.MaxLength = tbxFwVersion0.MaxLength;
            row.TbxFwVersion.Name = "tbxFwVersion" + index;
            row.TbxFwVersion.ReadOnly = true;
            row.TbxFwVersion.Size = tbxFwVersion0.Size;
            row.TbxFwVersion.Tag = index;
            row.TbxFwVersion.TextAlign = tbxFwVersion0.TextAlign;
            row.TbxFwVersion.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.TbxFwRevisionDate.BackColor = backColor;
            row.TbxFwRevisionDate.BorderStyle = tbxRevDate0.BorderStyle;
            row.TbxFwRevisionDate.ForeColor = foreColor;
            row.TbxFwRevisionDate.Location = new Point(tbxRevDate0.Left, tbxRevDate0.Top + topBase);
            row.TbxFwRevisionDate.MaxLength = tbxRevDate0.MaxLength;
            row.TbxFwRevisionDate.Name = "tbxFwRevDate" + index;
            row.TbxFwRevisionDate.ReadOnly = true;
            row.TbxFwRevisionDate.Size = tbxRevDate0.Size;
            row.TbxFwRevisionDate.Tag = index;
            row.TbxFwRevisionDate.TextAlign = tbxRevDate0.TextAlign;
            row.TbxFwRevisionDate.KeyUp += new KeyEventHandler(TextBox_KeyUp);

            row.LblResult.AutoSize = lblResult0.AutoSize;
            row.LblResult.BackColor = lblResult0.BackColor;
            row.LblResult.ForeColor = lblResult0.ForeColor;
            row.LblResult.Location = new Point(lblResult0.Left, lblResult0.Top + topBase);
            row.LblResult.Name = "lblResult" + index;
            row.LblResult.Padding = lblResult0.Padding;
            row.LblResult.Size = lblResult0.Size;
            row.LblResult.Tag = index;

            Controls.Add(row.ChkAttended);
            Controls.Add(row.LblNetAddr);
            Controls.Add(row.TbxProjectId);
            Controls.Add(row.TbxPowerTx);
            Controls.Add(row.TbxFwVersion);
            Controls.Add(row.TbxFwRevisionDate);
            Controls.Add(row.LblResult);
        }

        /// <summary>
        /// Reads the checkboxes rather than the nodes' Attended flags. It stops at the first
        /// checked row and returns false for an empty row list.
        /// </summary>
        private bool IsSomethingChecked
        {
            get
            {
                bool result = false;
                foreach (var row in _rows)
                {
                    if (row.ChkAttended.Checked)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Leaves the button alone while its text is "Cancel", so toggling rows during a run cannot
        /// disable the cancel action.
        /// </summary>
        private void EnableControls(bool enable)
        {
            if (!btnGet.Text.Equals("Cancel", StringComparison.Ordinal) &&
                btnGet.Enabled != enable)
            {
                btnGet.Enabled = enable;
            }
        }

        /// <summary>
        /// Maps a cluster id to the row cell it fills. Any id outside the two handled ones throws,
        /// so a new entry in _readerClusters needs a case here and in ConvertAfDataToText.
        /// </summary>
        private TextBoxBase GetTbxByClusterId(ReportProgressArgs rpArgs)
        {
            TextBoxBase tb = null;
            switch (rpArgs.ClusterId)
            {
                case SellezoClusterIds.MtVersionGet:
                    tb = _rows[rpArgs.RowIndex].TbxFwVersion;
                    break;
                case SellezoClusterIds.FwRevisionDateGet:
                    tb = _rows[rpArgs.RowIndex].TbxFwRevisionDate;
                    break;
                default:
                    throw new NotImplementedException("GetTbxByClusterId for  " + rpArgs.ClusterId);
            }

            return tb;
        }

        /// <summary>
        /// Turns the raw response bytes into the cell text for the given cluster.
        /// </summary>
        private string ConvertAfDataToText(ReportProgressReaderArgs rprArgs)
        {
            string result = string.Empty;
            switch (rprArgs.ClusterId)
            {
                case SellezoClusterIds.MtVersionGet:
                    // Prints the first five bytes as two-digit hex separated by dots. For example,
                    // bytes 2, 15, 3, 3, 1 give "02.0F.03.03.01", so AfData needs at least five
                    // bytes.
                    result = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}.{4:X2}", 
                        rprArgs.AfData[0], rprArgs.AfData[1], rprArgs.AfData[2], rprArgs.AfData[3], rprArgs.AfData[4]);
                    break;
                case SellezoClusterIds.FwRevisionDateGet:
                    // Reads the first four bytes as an unsigned 32-bit value in the machine's byte
                    // order, then formats the date that BuildStamp derives from it.
                    uint buildStamp = BitConverter.ToUInt32(rprArgs.AfData, 0);
                    BuildStamp bldStmp = new BuildStamp(buildStamp);
                    result = bldStmp.BuildDate.ToString();
                    break;
                default:
                    throw new NotImplementedException("ConvertAfDataToText for " + rprArgs.ClusterId);
            }

            return result;
        }

        /// <summary>
        /// Uses a transparent status background, the normal non-error look.
        /// </summary>
        private void RefreshStatus(string message)
        {
            RefreshStatus(message, Color.FromKnownColor(KnownColor.Transparent));
        }

        /// <summary>
        /// May be called from any thread. Off the status bar's thread it re-posts itself with
        /// BeginInvoke, and it drops the update if the bar is disposed or has no window handle yet.
        /// </summary>
        private void RefreshStatus(string message, Color color)
        {
            if (stsBar.InvokeRequired)
            {
                var rsd = new RefreshStatusDelegate(RefreshStatus);
                if (!stsBar.IsDisposed && stsBar.IsHandleCreated)
                    stsBar.BeginInvoke(rsd, message, color);
            }
            else
            {
                lblStatus.BackColor = color;
                lblStatus.Text = message;
                // Refresh repaints the status bar at once.
                stsBar.Refresh();
            }
        }

        /// <summary>
        /// Prepares the grid and progress bar for a run and starts the worker. It must only run
        /// when the worker is idle, which btnGet_Click checks.
        /// </summary>
        private void ReadParams()
        {
            ReaderArgs rpArgs = new ReaderArgs(_nodes, _readerClusters);
            foreach (var row in _rows)
            {
                row.LblResult.Text = string.Empty;
                foreach (var tb in row.TextBoxes)
                {
                    // Checked rows are blanked for fresh results. Unchecked rows keep their old
                    // text and are only greyed.
                    if (row.ChkAttended.Checked)
                    {
                        tb.Text = string.Empty;
                        tb.BackColor = ColorScheme.CheckedBack;
                    }
                    else
                    {
                        tb.BackColor = ColorScheme.UnCheckedBack;
                    }
                }
            }
            tspProgress.Value = 0;
            // Maximum counts every node, checked or not, times the clusters. For example, 3 nodes
            // and 2 clusters give 6, and skipped rows step the bar by the cluster count to match.
            tspProgress.Maximum = rpArgs.Total;
            tspProgress.Visible = true;

            RefreshStatus("Request...");
            // Switching the text to "Cancel" is what makes the next click cancel, and it also
            // locks EnableControls for the run.
            btnGet.Text = "Cancel";
            _bwRead.RunWorkerAsync(rpArgs);
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. All UI changes go through
        /// ReportProgress, with the row index and cluster id in the report object.
        /// </summary>
        private void ReadParams_DoWork(object sender, DoWorkEventArgs e)
        {
            ReaderArgs rpArgs = e.Argument as ReaderArgs;
            BackgroundWorker bw = sender as BackgroundWorker;

            InteractionTelvaNixParamGet iTelvaNixParamGet = new InteractionTelvaNixParamGet();
            // Timeout passed to each request; its unit is the one Go expects.
            int timeout = 1500;
            for (int rowIndex = 0; rowIndex < rpArgs.Nodes.Length; rowIndex++)
            {
                // Attended is read when the loop reaches the row, so a checkbox change during a
                // run affects rows not yet reached.
                if (rpArgs.Nodes[rowIndex].Attended)
                {
                    foreach (var clusterId in rpArgs.Clusters)
                    {
                        var requestString = string.Format("Node {0:X4} CID {1:X4}...", rpArgs.Nodes[rowIndex].NetworkAddress, (UInt16)clusterId); 
                        var rpMesArgs = new ReportProgressMessageArgs(rowIndex, clusterId, requestString);
                        bw.ReportProgress((int)ProgressState.Request, rpMesArgs);

                        // Blocks until the node answers or the timeout expires. Cancellation is
                        // checked after it returns, so a cancel never interrupts a request in
                        // progress.
                        TimtRxFrameSellezoData rxData = iTelvaNixParamGet.Go(_sellezoPort, rpArgs.Nodes[rowIndex].NetworkAddress, clusterId, timeout);
                        if (bw.CancellationPending)
                            break;

                        // A non-empty ErrorText stops the remaining clusters for this node only.
                        // The outer loop goes on to the next node.
                        if (iTelvaNixParamGet.ErrorText.Length > 0)
                        {
                            rpMesArgs = new ReportProgressMessageArgs(rowIndex, clusterId, iTelvaNixParamGet.ErrorText);
                            bw.ReportProgress((int)ProgressState.Error, rpMesArgs);
                            break;
                        }

                        // rxData is only used when ErrorText is empty.
                        var rpProgArgs = new ReportProgressReaderArgs(rowIndex, clusterId, rxData.AfData);
                        bw.ReportProgress((int)ProgressState.DoneCell, rpProgArgs);
                    }

                    // This inner break only leaves the cluster loop. The outer loop needs its own
                    // check so a cancel also stops further nodes.
                    if (bw.CancellationPending)
                        break;

                    // A row is reported "Passed" only when its last request left ErrorText empty.
                    if (iTelvaNixParamGet.ErrorText.Length == 0)
                        bw.ReportProgress((int)ProgressState.DoneRow, rowIndex);
                }
                else
                {
                    bw.ReportProgress((int)ProgressState.Skipped, rowIndex);
                }
            }

            // Cancelled and Result are both set, but RunWorkerCompleted reads Result only when
            // neither Error nor Cancelled is set. The Result text is the ErrorText left by the
            // last request sent.
            e.Cancel = bw.CancellationPending;
            e.Result = iTelvaNixParamGet.ErrorText;
        }

        /// <summary>
        /// Runs on the thread that owns the form and converts each reported state back from the int
        /// progress value into cell and status changes.
        /// </summary>
        private void ReadParams_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TextBoxBase tb = null;
            // The enum is only used as a tag. Its values 0 to 4 stay within the progress range,
            // and both sides cast through the same enum.
            switch ((ProgressState)e.ProgressPercentage)
            {
                case ProgressState.Request:
                {
                    var rpm = e.UserState as ReportProgressMessageArgs;
                    tb = GetTbxByClusterId(rpm);
                    tb.BackColor = ColorScheme.InteractionBack;
                    _rows[rpm.RowIndex].LblResult.Text = "Get...";
                    RefreshStatus(rpm.Message);
                    break;
                }
                case ProgressState.DoneCell:
                {
                    var rpMesArgs = e.UserState as ReportProgressReaderArgs;
                    tb = GetTbxByClusterId(rpMesArgs);
                    tb.Text = ConvertAfDataToText(rpMesArgs);
                    // The version response also feeds the icon, power and project columns, so one
                    // request fills three cells besides its own.
                    if (rpMesArgs.ClusterId == SellezoClusterIds.MtVersionGet)
                    {
                        MtVersion mtVersion = new MtVersion(rpMesArgs.AfData, 0);
                        _rows[rpMesArgs.RowIndex].LblNetAddr.ImageIndex = FormMain.ConvertMtVersionToIconIndex(mtVersion.TelvaNixBoardId);
                        _rows[rpMesArgs.RowIndex].TbxPowerTx.Text = string.Format("{0} dBm", MtVersion.TxToDbm(mtVersion));
                        _rows[rpMesArgs.RowIndex].TbxProjectId.Text = mtVersion.ProjectId.ToString();
                    }
                    // Restores the cell colour from the live checkbox, which may have changed
                    // while the request ran.
                    tb.BackColor = (_rows[rpMesArgs.RowIndex].ChkAttended.Checked ? ColorScheme.CheckedBack : ColorScheme.UnCheckedBack);
                    // Step is 1 in the designer, so each finished cell adds one to the bar.
                    tspProgress.PerformStep();
                    break;
                }
                case ProgressState.DoneRow:
                {
                    var rowIndex = (int)e.UserState;
                    _rows[rowIndex].LblResult.Text = "Passed";
                    break;
                }
                case ProgressState.Skipped:
                {
                    var rowIndex = (int)e.UserState;
                    _rows[rowIndex].LblResult.Text = "Skipped";
                    // Adds the cells this row would have taken, so the bar still lines up with
                    // Maximum.
                    tspProgress.Increment(_readerClusters.Length);
                    break;
                }
                case ProgressState.Error:
                {
                    var rpm = e.UserState as ReportProgressMessageArgs;
                    tb = GetTbxByClusterId(rpm);
                    tb.BackColor = ColorScheme.ErrorBack;
                    _rows[rpm.RowIndex].LblResult.Text = "Error";
                    RefreshStatus(rpm.Message);
                    // Only the failed cell is stepped. The row's remaining clusters are not
                    // counted, and the completion handler resets the bar when an error message
                    // comes back.
                    tspProgress.PerformStep();
                    break;
                }
                default:
                    throw new NotImplementedException("ProgressPercentage " + e.ProgressPercentage);
            }
        }

        /// <summary>
        /// Checks Error first, then Cancelled, then the worker's message. Reading e.Result when the
        /// run failed or was cancelled would throw, so the order matters.
        /// </summary>
        private void ReadParams_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                tspProgress.Value = 0;
                foreach (var row in _rows)
                {
                    row.LblResult.Text = "Error";
                }
                RefreshStatus(e.Error.Message, ColorScheme.ErrorBack);
            }
            else if (e.Cancelled)
            {
                tspProgress.Value = 0;
                foreach (var row in _rows)
                {
                    row.LblResult.Text = "Canceled";
                }
                RefreshStatus("Canceled", ColorScheme.ErrorBack);
            }
            else
            {
                var message = (string)e.Result;
                // A non-empty message means the last request failed. The bar is reset and kept
                // visible, and the message is shown in the error colour.
                if (message.Length > 0)
                {
                    tspProgress.Value = 0;
                    RefreshStatus(message, ColorScheme.ErrorBack);
                }
                else
                {
                    tspProgress.Visible = false;
                    RefreshStatus("Done");
                }
            }

            bool isSomethingChecked = IsSomethingChecked;
            // Sets Enabled directly because EnableControls would skip the change while the text is
            // still "Cancel" or reads "Wait".
            btnGet.Enabled = isSomethingChecked;
            btnGet.Text = "Get";
        }

        /// <summary>
        /// Shared cell colours. CheckedBack matches the designer colour of the template text boxes,
        /// so row 0 looks the same before and after binding.
        /// </summary>
        private static class ColorScheme
        {
            internal static Color CheckedBack = Color.FromArgb(62, 92, 125);
            internal static Color CheckedFore = Color.White;
            internal static Color UnCheckedBack = Color.FromArgb(64, 64, 64);
            internal static Color UnCheckedFore = Color.Gray;
            internal static Color ErrorBack = Color.DarkOrange;
            internal static Color InteractionBack = Color.FromArgb(122, 122, 64);
        }

        /// <summary>
        /// Progress states sent through the percentage argument of ReportProgress.
        /// </summary>
        private enum ProgressState
        {
            DoneCell,
            DoneRow,
            Error,
            Request,
            Skipped
        }

        /// <summary>
        /// Signature RefreshStatus uses to re-post itself through BeginInvoke.
        /// </summary>
        private delegate void RefreshStatusDelegate(string message, Color color);

        /// <summary>
        /// Disposes the designer component container, which owns the image list, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header row, one template row of controls at the top, the Get button
        /// and the status bar. Template texts are samples that AppendRow clears for a bound row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersionInfo));
            this.btnGet = new System.Windows.Forms.Button();
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.tspProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.imlRowIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblProjectIdHeader = new System.Windows.Forms.Label();
            this.lblFwRevisionDateHeader = new System.Windows.Forms.Label();
            this.lblResultHeader = new System.Windows.Forms.Label();
            this.lblNaHeader = new System.Windows.Forms.Label();
            this.lblFwVersionHeader = new System.Windows.Forms.Label();
            this.lblPowerTxHeader = new System.Windows.Forms.Label();
            this.tbxRevDate0 = new System.Windows.Forms.TextBox();
            this.chkUsed0 = new System.Windows.Forms.CheckBox();
            this.lblNetAddr0 = new System.Windows.Forms.Label();
            this.lblResult0 = new System.Windows.Forms.Label();
            this.tbxFwVersion0 = new System.Windows.Forms.TextBox();
            this.tbxPowerTx0 = new System.Windows.Forms.TextBox();
            this.tbxProjectId0 = new System.Windows.Forms.TextBox();
            this.stsBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGet
            // 
            this.btnGet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGet.Location = new System.Drawing.Point(238, 82);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(68, 21);
            this.btnGet.TabIndex = 0;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = false;
            // 
            // stsBar
            // 
            this.stsBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stsBar.BackgroundImage")));
            this.stsBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspProgress,
            this.lblStatus});
            this.stsBar.Location = new System.Drawing.Point(0, 117);
            this.stsBar.Name = "stsBar";
            this.stsBar.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.stsBar.Size = new System.Drawing.Size(534, 22);
            this.stsBar.TabIndex = 20;
            // 
            // tspProgress
            // 
            this.tspProgress.Name = "tspProgress";
            this.tspProgress.Size = new System.Drawing.Size(91, 16);
            this.tspProgress.Step = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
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
            // lblProjectIdHeader
            // 
            this.lblProjectIdHeader.AutoSize = true;
            this.lblProjectIdHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectIdHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblProjectIdHeader.Location = new System.Drawing.Point(121, 17);
            this.lblProjectIdHeader.Name = "lblProjectIdHeader";
            this.lblProjectIdHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblProjectIdHeader.Size = new System.Drawing.Size(54, 16);
            this.lblProjectIdHeader.TabIndex = 87;
            this.lblProjectIdHeader.Text = "Project ID";
            // 
            // lblFwRevisionDateHeader
            // 
            this.lblFwRevisionDateHeader.AutoSize = true;
            this.lblFwRevisionDateHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblFwRevisionDateHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblFwRevisionDateHeader.Location = new System.Drawing.Point(324, 17);
            this.lblFwRevisionDateHeader.Name = "lblFwRevisionDateHeader";
            this.lblFwRevisionDateHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblFwRevisionDateHeader.Size = new System.Drawing.Size(119, 16);
            this.lblFwRevisionDateHeader.TabIndex = 86;
            this.lblFwRevisionDateHeader.Text = "Firmware Revision Date";
            // 
            // lblResultHeader
            // 
            this.lblResultHeader.AutoSize = true;
            this.lblResultHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblResultHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblResultHeader.Location = new System.Drawing.Point(465, 17);
            this.lblResultHeader.Name = "lblResultHeader";
            this.lblResultHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblResultHeader.Size = new System.Drawing.Size(49, 16);
            this.lblResultHeader.TabIndex = 85;
            this.lblResultHeader.Text = "Result    ";
            // 
            // lblNaHeader
            // 
            this.lblNaHeader.AutoSize = true;
            this.lblNaHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblNaHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblNaHeader.Location = new System.Drawing.Point(44, 17);
            this.lblNaHeader.Name = "lblNaHeader";
            this.lblNaHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblNaHeader.Size = new System.Drawing.Size(65, 16);
            this.lblNaHeader.TabIndex = 84;
            this.lblNaHeader.Text = "Net Address";
            // 
            // lblFwVersionHeader
            // 
            this.lblFwVersionHeader.AutoSize = true;
            this.lblFwVersionHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblFwVersionHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblFwVersionHeader.Location = new System.Drawing.Point(238, 17);
            this.lblFwVersionHeader.Name = "lblFwVersionHeader";
            this.lblFwVersionHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblFwVersionHeader.Size = new System.Drawing.Size(80, 16);
            this.lblFwVersionHeader.TabIndex = 83;
            this.lblFwVersionHeader.Text = "FW Version      ";
            // 
            // lblPowerTxHeader
            // 
            this.lblPowerTxHeader.AutoSize = true;
            this.lblPowerTxHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerTxHeader.ForeColor = System.Drawing.Color.Silver;
            this.lblPowerTxHeader.Location = new System.Drawing.Point(181, 17);
            this.lblPowerTxHeader.Name = "lblPowerTxHeader";
            this.lblPowerTxHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblPowerTxHeader.Size = new System.Drawing.Size(52, 16);
            this.lblPowerTxHeader.TabIndex = 82;
            this.lblPowerTxHeader.Text = "Power Tx";
            // 
            // tbxRevDate0
            // 
            this.tbxRevDate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.tbxRevDate0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRevDate0.ForeColor = System.Drawing.Color.White;
            this.tbxRevDate0.Location = new System.Drawing.Point(324, 43);
            this.tbxRevDate0.MaxLength = 24;
            this.tbxRevDate0.Name = "tbxRevDate0";
            this.tbxRevDate0.ReadOnly = true;
            this.tbxRevDate0.Size = new System.Drawing.Size(132, 20);
            this.tbxRevDate0.TabIndex = 92;
            this.tbxRevDate0.Tag = "0";
            this.tbxRevDate0.Text = "22:01:15,244 12.01.2012";
            this.tbxRevDate0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkUsed0
            // 
            this.chkUsed0.AutoSize = true;
            this.chkUsed0.BackColor = System.Drawing.Color.Transparent;
            this.chkUsed0.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
            this.chkUsed0.Checked = true;
            this.chkUsed0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsed0.ImageIndex = 0;
            this.chkUsed0.Location = new System.Drawing.Point(21, 43);
            this.chkUsed0.Name = "chkUsed0";
            this.chkUsed0.Size = new System.Drawing.Size(15, 14);
            this.chkUsed0.TabIndex = 91;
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
            this.lblNetAddr0.Location = new System.Drawing.Point(44, 43);
            this.lblNetAddr0.Name = "lblNetAddr0";
            this.lblNetAddr0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblNetAddr0.Size = new System.Drawing.Size(62, 16);
            this.lblNetAddr0.TabIndex = 90;
            this.lblNetAddr0.Tag = "0";
            this.lblNetAddr0.Text = "         CD1A";
            this.lblNetAddr0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResult0
            // 
            this.lblResult0.AutoSize = true;
            this.lblResult0.BackColor = System.Drawing.Color.Transparent;
            this.lblResult0.ForeColor = System.Drawing.Color.Silver;
            this.lblResult0.Location = new System.Drawing.Point(465, 43);
            this.lblResult0.Name = "lblResult0";
            this.lblResult0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblResult0.Size = new System.Drawing.Size(45, 16);
            this.lblResult0.TabIndex = 89;
            this.lblResult0.Tag = "0";
            this.lblResult0.Text = "read Ok";
            // 
            // tbxFwVersion0
            // 
            this.tbxFwVersion0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.tbxFwVersion0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxFwVersion0.ForeColor = System.Drawing.Color.White;
            this.tbxFwVersion0.Location = new System.Drawing.Point(238, 43);
            this.tbxFwVersion0.MaxLength = 16;
            this.tbxFwVersion0.Name = "tbxFwVersion0";
            this.tbxFwVersion0.ReadOnly = true;
            this.tbxFwVersion0.Size = new System.Drawing.Size(84, 20);
            this.tbxFwVersion0.TabIndex = 88;
            this.tbxFwVersion0.Tag = "0";
            this.tbxFwVersion0.Text = "02.0F.03.03.01";
            this.tbxFwVersion0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxPowerTx0
            // 
            this.tbxPowerTx0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.tbxPowerTx0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPowerTx0.ForeColor = System.Drawing.Color.White;
            this.tbxPowerTx0.Location = new System.Drawing.Point(181, 43);
            this.tbxPowerTx0.MaxLength = 16;
            this.tbxPowerTx0.Name = "tbxPowerTx0";
            this.tbxPowerTx0.ReadOnly = true;
            this.tbxPowerTx0.Size = new System.Drawing.Size(55, 20);
            this.tbxPowerTx0.TabIndex = 93;
            this.tbxPowerTx0.Tag = "0";
            this.tbxPowerTx0.Text = "-22 dBm";
            this.tbxPowerTx0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxProjectId0
            // 
            this.tbxProjectId0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.tbxProjectId0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxProjectId0.ForeColor = System.Drawing.Color.White;
            this.tbxProjectId0.Location = new System.Drawing.Point(121, 43);
            this.tbxProjectId0.MaxLength = 16;
            this.tbxProjectId0.Name = "tbxProjectId0";
            this.tbxProjectId0.ReadOnly = true;
            this.tbxProjectId0.Size = new System.Drawing.Size(58, 20);
            this.tbxProjectId0.TabIndex = 94;
            this.tbxProjectId0.Tag = "0";
            this.tbxProjectId0.Text = "TelvaNixKit";
            this.tbxProjectId0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormVersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(534, 139);
            this.Controls.Add(this.tbxProjectId0);
            this.Controls.Add(this.tbxPowerTx0);
            this.Controls.Add(this.tbxRevDate0);
            this.Controls.Add(this.chkUsed0);
            this.Controls.Add(this.lblNetAddr0);
            this.Controls.Add(this.lblResult0);
            this.Controls.Add(this.tbxFwVersion0);
            this.Controls.Add(this.lblProjectIdHeader);
            this.Controls.Add(this.lblFwRevisionDateHeader);
            this.Controls.Add(this.lblResultHeader);
            this.Controls.Add(this.lblNaHeader);
            this.Controls.Add(this.lblFwVersionHeader);
            this.Controls.Add(this.lblPowerTxHeader);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.btnGet);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(535, 140);
            this.Name = "FormVersionInfo";
            this.Text = "Firmware Version Info";
            this.stsBar.ResumeLayout(false);
            this.stsBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Created at construction; its event handlers are attached in the constructor.
        /// </summary>
        private BackgroundWorker _bwRead = new BackgroundWorker();
        /// <summary>
        /// Order sets the request order per node. Its length also sets the progress total and the
        /// skip increment.
        /// </summary>
        private SellezoClusterIds[] _readerClusters = new SellezoClusterIds[] { SellezoClusterIds.MtVersionGet, SellezoClusterIds.FwRevisionDateGet };

        /// <summary>
        /// Nodes shown, one per row at the same index as _rows.
        /// </summary>
        private NodeListItem[] _nodes;
        /// <summary>
        /// One entry per node. Entry 0 wraps the designer controls and the rest wrap controls built
        /// at run time.
        /// </summary>
        private RowControlsListItem[] _rows;
        private SellezoPort _sellezoPort;

        private System.ComponentModel.IContainer components;
        private Button btnGet;
        protected StatusStrip stsBar;
        protected ToolStripProgressBar tspProgress;
        private ToolStripStatusLabel lblStatus;
        private ImageList imlRowIcons;
        private Label lblProjectIdHeader;
        private Label lblFwRevisionDateHeader;
        private Label lblResultHeader;
        private Label lblNaHeader;
        private Label lblFwVersionHeader;
        private Label lblPowerTxHeader;
        private TextBox tbxRevDate0;
        /// <summary>
        /// The row 0 controls below serve both as row 0 and as the layout template for every added
        /// row.
        /// </summary>
        private CheckBox chkUsed0;
        private Label lblNetAddr0;
        private Label lblResult0;
        private TextBox tbxFwVersion0;
        private TextBox tbxPowerTx0;
        private TextBox tbxProjectId0;

        /// <summary>
        /// Argument passed to the worker. It holds the same arrays the form uses, not copies.
        /// </summary>
        private class ReaderArgs
        {
            public SellezoClusterIds[] Clusters { get; private set; }
            public NodeListItem[] Nodes { get; private set; }
            public int Total { get; private set; }

            public ReaderArgs(NodeListItem[] nodes, SellezoClusterIds[] clusters)
            {
                Clusters = clusters;
                Nodes = nodes;
                // Cells expected for a full run: nodes times clusters.
                Total = (nodes.Length * clusters.Length);
            }
        }

        /// <summary>
        /// Node data supplied by the caller. Only Attended can change after construction, through
        /// the row checkbox.
        /// </summary>
        public class NodeListItem
        {
            public bool Attended { get; set; }
            public int IconIndex { get; private set; }
            public ulong IeeeAddress { get; private set; }
            public ushort NetworkAddress { get; private set; }

            public NodeListItem(ulong ie, ushort na, int iconIndex, bool attended)
            {
                this.Attended = attended;
                IconIndex = iconIndex;
                IeeeAddress = ie;
                NetworkAddress = na;
            }
        }

        /// <summary>
        /// Groups one row's controls with its node. TextBoxes lists the four data cells so colours
        /// and clearing can be applied to all of them in one loop.
        /// </summary>
        private class RowControlsListItem
        {
            public NodeListItem Node { get; private set; }

            public CheckBox ChkAttended { get; private set; }
            public Label LblNetAddr { get; private set; }
            public Label LblResult { get; private set; }
            public TextBoxBase[] TextBoxes { get; private set; }
            public TextBox TbxProjectId { get; private set; }
            public TextBox TbxPowerTx { get; private set; }
            public TextBox TbxFwVersion { get; private set; }
            public TextBox TbxFwRevisionDate { get; private set; }

            /// <summary>
            /// Binds row 0 to the form's designer controls instead of creating new ones.
            /// </summary>
            public RowControlsListItem(NodeListItem node, FormVersionInfo frm)
            {
                Node = node;

                ChkAttended = frm.chkUsed0;
                LblNetAddr = frm.lblNetAddr0;
                LblResult = frm.lblResult0;
                TbxProjectId = frm.tbxProjectId0;
                TbxPowerTx = frm.tbxPowerTx0;
                TbxFwVersion = frm.tbxFwVersion0;
                TbxFwRevisionDate = frm.tbxRevDate0;

                TextBoxes = new TextBoxBase[] { TbxProjectId, TbxPowerTx, TbxFwVersion, TbxFwRevisionDate };
            }

            /// <summary>
            /// Creates bare controls for a later row. AppendRow must still place them and add them
            /// to the form.
            /// </summary>
            public RowControlsListItem(NodeListItem node)
            {
                Node = node;
                ChkAttended = new CheckBox();
                LblNetAddr = new Label();
                LblResult = new Label();
                TbxProjectId = new TextBox();
                TbxPowerTx = new TextBox();
                TbxFwRevisionDate = new TextBox();
                TbxFwVersion = new TextBox();

                TextBoxes = new TextBoxBase[] { TbxProjectId, TbxPowerTx, TbxFwVersion, TbxFwRevisionDate };
            }
        }

        /// <summary>
        /// Base of progress reports: the row and cluster a report refers to, used by
        /// GetTbxByClusterId to find the cell.
        /// </summary>
        private class ReportProgressArgs
        {
            public SellezoClusterIds ClusterId { get; private set; }
            public int RowIndex { get; private set; }
            public ReportProgressArgs(int rowIndex, SellezoClusterIds cid)
            {
                RowIndex = rowIndex;
                ClusterId = cid;
            }
        }

        /// <summary>
        /// Report carrying text for the status line, used for Request and Error states.
        /// </summary>
        private class ReportProgressMessageArgs : ReportProgressArgs
        {
            public string Message { get; private set; }
            public ReportProgressMessageArgs(int rowIndex, SellezoClusterIds cid, string message)
                : base(rowIndex, cid)
            {
                Message = message;
            }
        }

        /// <summary>
        /// Report carrying the raw response bytes for a finished cell.
        /// </summary>
        private class ReportProgressReaderArgs : ReportProgressArgs
        {
            public byte[] AfData { get; private set; }
            public ReportProgressReaderArgs(int rowIndex, SellezoClusterIds cid, byte[] afData)
                : base(rowIndex, cid)
            {
                AfData = afData;
            }
        }
    }
}
