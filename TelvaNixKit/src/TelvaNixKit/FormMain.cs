/*
 * Main window of a desktop tool that drives a TelvaNix radio through a SellezoPort serial
 * connection. It fills five panels: local node properties, network discovery, network map, device
 * announces and incoming I/O samples, plus a logo panel for one chosen sample node. Frames the
 * port pushes arrive in SellezoPort_FrameReceived and reach the panels through BeginInvoke, after
 * a check that the target control is not disposed and has a handle. Each user request disables its
 * controls and starts an Interaction task with GoAsync; the task's callback ends the delegate and
 * BeginInvokes a matching ...Done method that shows the result and re-enables the controls. A
 * one-second UI timer marks sample nodes dead, WndProc tracks serial ports being plugged in or
 * removed, and settings keep window geometry, port name and view mode between runs.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using Sellezo.TelvaNix;
using Sellezo.TelvaNix.Vissup;
using Sellezo.TelvaNix.AggregatorLists;

namespace TelvaNixKit
{
    public class FormMain : Form
    {
        /// <summary>
        /// Replaced rather than reopened after its device is removed: CreateNewPort disposes the
        /// old instance and builds a new one. Forms opened from the context menus are given the
        /// instance that is current when they open.
        /// </summary>
        private SellezoPort _sellezoPort;

        private System.ComponentModel.IContainer components;
        protected ToolStripEx mnuMain;
        private ToolStripLabel lblPort;
        /// <summary>
        /// Its text is the name OpenPort assigns to the port. EnableControls disables it while the
        /// port is open, so the selected name cannot change under an open connection.
        /// </summary>
        private ToolStripComboBox cboSerialPort;
        /// <summary>
        /// Toggles between OpenPort and ClosePort according to IsOpen; EnableControls sets its text
        /// to match.
        /// </summary>
        private ToolStripButton btnOpenClosePort;
        protected StatusStrip stsBar;
        protected ToolStripProgressBar tspProgress;
        /// <summary>
        /// RefreshStatus writes text and back colour here; clicking the label clears the text.
        /// </summary>
        private ToolStripStatusLabel lblStatus;
        private KitPanelKangaroo kplNetDiscovery;
        /// <summary>
        /// Row i of this panel shows _ioSampleList[i]; the row-based menu handlers index the list
        /// with this panel's row indexes.
        /// </summary>
        private KitPanelZebra kplIoSamples;
        /// <summary>
        /// Row i of this panel shows _netMap[i], because NetMapReqDone appends the rows in list
        /// order.
        /// </summary>
        private KitPanelZebra kplNetMap;
        /// <summary>
        /// Row indexes match _announcesList, because Dispatch_DevAnnounceReceived writes each row
        /// at the index that Update returns.
        /// </summary>
        private KitPanelZebra kplAnnounces;
        private KitPanelKangaroo kplLocalProps;
        /// <summary>
        /// Shows one sample node, chosen through Show on Top or a double click. RefreshIoSample and
        /// DeadNodeTimerCallback compare its IeeeAddress with each node's address.
        /// </summary>
        private LogoPanel logoPanel1;
        private ContextMenuStrip cmsIoSamples;
        private ToolStripMenuItem tsmiIoSampleClear;
        /// <summary>
        /// The position of each drop-down item is cast to IoSampleColumnsViewMode, so the item
        /// order must match the enum order.
        /// </summary>
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiIoSampleViewIntervals;
        private ToolStripMenuItem tsmiIoSampleViewIoDataHex;
        private ToolStripMenuItem tsmiIoSampleCopyIeeeAddress;
        private ToolStripMenuItem tsmiIoSampleCopyNetworkAddress;
        private ToolStripMenuItem tsmiIoSampleViewIoDataDec;
        private ToolStripMenuItem tsmiIoSampleViewIoDataVlt;
        private ContextMenuStrip cmsNetDisc;
        private ToolStripMenuItem tsmiPermitJoining;
        /// <summary>
        /// The Tag strings of this item and the next two are parsed as the permit-joining duration
        /// in tsmiPermitJoiningItem_Click.
        /// </summary>
        private ToolStripMenuItem tsmiAllow120;
        private ToolStripMenuItem tsmiAlwAllow;
        private ToolStripMenuItem tsmiDisallow;
        private ToolStripMenuItem tsmiDscQuick;
        private ToolStripMenuItem tsmiDscAllCh;
        private ToolStripMenuItem tsmiShowOnTop;
        private ContextMenuStrip cmsLocalProps;
        private ToolStripMenuItem tsmiLocalPropsRefresh;
        private ContextMenuStrip cmsNetMap;
        private ToolStripMenuItem tsmiNetMapRefresh;
        private ContextMenuStrip cmsNodeAnnounces;
        private ToolStripMenuItem tsmiAnnouncesClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiAdjustSettings;
        private ToolStripMenuItem tsmiToggleDio;
        private ToolStripMenuItem tsmiFwVersion;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiNetMapAdjustNodeSettings;
        private ToolStripMenuItem tsmiNetMapFwVersion;
        private ToolStripMenuItem tsmiNetMapCopyIeeeAddress;
        private ToolStripMenuItem tsmiNetMapCopyNetworkAddress;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lblAbout;

        /// <summary>
        /// One label per column of the row built by ConvertToRow(DevAnnounceListItem), in the same
        /// order.
        /// </summary>
        private readonly string[] _announcesRowLabels = new string[]{"Cn", "Date", "IEEE", "Addr", "DevType" };
        /// <summary>
        /// Seven labels that match, in order, the seven strings from ConvertToRow(NetworkListItem,
        /// int, int).
        /// </summary>
        private readonly string[] _netDiscryRowLabels = new string[] { "Network", "PAN ID", "Ext PAN ID", "ZStack Profile", "ZigBee Version", "Logical Channel", "Permit Joining" };
        /// <summary>
        /// Six labels that match the six columns of ConvertToRow(ZigBeeNode).
        /// </summary>
        private readonly string[] _netwrkMapRowLabels = new string[] { "D", "IEEE", "Addr", "Parn", "DevType", "Link"};
        /// <summary>
        /// Base labels for the local properties panel; ConvertToRow(TimtRxFrameDevInfo) copies them
        /// and adds entries for associated devices.
        /// </summary>
        private readonly string[] _localPropRowLabels = new string[] { "IEEE Address", "Network Address", "Device Build Type", "Device State", "Assoc Devices Count" };
        /// <summary>
        /// Used in place of the base labels when a SYS_RESET_IND frame arrives; label i names
        /// row[i] in Dispatch_SysResetIndReceived.
        /// </summary>
        private readonly string[] _localResetIndRowLabels = new string[] { "Reset Reason", "TransportRev", "TxPowerId", "ProjectId", "MinorRel", "TelvaNixHwRev" };
        /// <summary>
        /// Two labels for the one-row table that Dispatch_ZdoStateChangeReceived builds.
        /// </summary>
        private readonly string[] _localZdoStateRowLabels = new string[] { "ZDO State", "Current State" };
        /// <summary>
        /// Indexed by (int)IoSampleColumnsViewMode. The first set has four labels for the
        /// NetStatistic row. The other three sets each have seven labels, for the count, DIO, three
        /// ADC, Vdd and temperature columns.
        /// </summary>
        private readonly string[][] _ioSamplesRowLabels = new string[][] {
                                                                    new string[]{"Span", "IEEE", "Addr", "RSSI"},
                                                                    new string[]{"Cn", "DIO", "ADC", "ADC", "VBat", "VDD", "Temp"},
                                                                    new string[]{"Cn", "DIO", "ADC", "ADC", "VBat", "VDD", "Temp"},
                                                                    new string[]{"Cn", "DIO", "ADC", "ADC", "VBat", "VDD", "tC°"}
                                                                 };
        /// <summary>
        /// Members are used as indexes into _ioSamplesRowLabels and tsmiView.DropDownItems and are
        /// saved as an int in settings. Reordering them changes all three mappings.
        /// </summary>
        private enum IoSampleColumnsViewMode
        {
            NetStatistic,
            DioAndAdcDec,
            DioAndAdcHex,
            DioAndAdcVlt
        }

        /// <summary>
        /// Back colour of the status label for failures; RefreshStatus(string) uses Transparent
        /// instead.
        /// </summary>
        private Color _ERROR_COLOR = Color.DarkOrange;

        /// <summary>
        /// ConvertToRow(IoSampleListItem) reads this on every call, so SwitchIoSampleViewMode
        /// rebuilds all rows whenever it changes.
        /// </summary>
        private IoSampleColumnsViewMode _ioSampleColumnsViewMode;
        /// <summary>
        /// NetMapReq empties it when a request starts, and NetMapReqDone replaces it only on
        /// success. After a failed request it stays empty.
        /// </summary>
        private ZigBeeNodeList _netMap = new ZigBeeNodeList();
        /// <summary>
        /// Dispatch_DevAnnounceReceived updates it from the FrameReceived handler;
        /// tsmiAnnouncesClear_Click clears it together with its panel.
        /// </summary>
        private DevAnnounceList _announcesList = new DevAnnounceList();
        /// <summary>
        /// Updated in RefreshIoSample on the UI thread. Each entry carries the last sample, RSSI,
        /// LastStamp, counters and the Dead flag that the timer sets.
        /// </summary>
        private IoSampleList _ioSampleList = new IoSampleList();
        /// <summary>
        /// Resolves to System.Windows.Forms.Timer, because only that namespace among the imports
        /// has a Timer. Its ticks therefore run on the UI thread and can touch the panels directly.
        /// </summary>
        private Timer _deadNodeTimer;
        /// <summary>
        /// A node is seen as dead at most about one second after its sampling period runs out.
        /// </summary>
        private readonly int _deadNodeCheckInterval = 1000; //millisec.

        /// <summary>
        /// The order of steps matters. InitializeComponent must create the controls first, and the
        /// view mode must be restored before the panel labels are chosen. CreateNewPort must run
        /// before RefreshPortCombo, which reads _sellezoPort.PortName. The timer is created here
        /// but started in OnLoad.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // The stored int must be 0 to 3, because it indexes both the View drop-down and
            // _ioSamplesRowLabels.
            _ioSampleColumnsViewMode = (FormMain.IoSampleColumnsViewMode) Properties.Settings.Default.IoSampleColumnsViewMode;
            ((ToolStripMenuItem)this.tsmiView.DropDownItems[(int)_ioSampleColumnsViewMode]).Checked = true;

            kplLocalProps.Labels = _localPropRowLabels;
            kplNetDiscovery.Labels = _netDiscryRowLabels;
            kplNetMap.Labels = _netwrkMapRowLabels;
            kplAnnounces.Labels = _announcesRowLabels;
            // The sample panel starts with the label set of the restored mode, so its columns
            // match the rows ConvertToRow will produce.
            kplIoSamples.Labels = _ioSamplesRowLabels[(int) _ioSampleColumnsViewMode];

            // Manual start position is needed for the saved Location to be used; otherwise Windows
            // chooses the placement.
            StartPosition = FormStartPosition.Manual;
            Location = Properties.Settings.Default.FormMainLocation;
            Size = Properties.Settings.Default.FormMainSize;

            // CreateNewPort applies the saved port name and baud rate. RefreshPortCombo then
            // selects that name if it is still present, else the first port.
            CreateNewPort();
            RefreshPortCombo(cboSerialPort, _sellezoPort.PortName);

            _deadNodeTimer = new Timer();
            _deadNodeTimer.Interval = _deadNodeCheckInterval;
            _deadNodeTimer.Tick += new EventHandler(DeadNodeTimerCallback);

            // Handlers are wired here in code, apart from lblAbout, which InitializeComponent
            // wires.
            this.lblStatus.Click += new EventHandler(lblStatus_Click);
            this.btnOpenClosePort.Click += new EventHandler(btnOpenClosePort_Click);
            this.kplLocalProps.RefreshButtonClick += new EventHandler(kplLocalProps_RefreshButtonClick);
            this.kplNetDiscovery.MouseUp += new MouseEventHandler(kplNetDiscovery_MouseUp);
            this.kplNetDiscovery.RefreshButtonClick += new EventHandler(kplNetDiscovery_RefreshButtonClick);
            this.kplNetMap.MouseUp += new MouseEventHandler(this.kplNetMap_MouseUp);
            this.kplNetMap.RefreshButtonClick += new EventHandler(kplNetMap_RefreshButtonClick);
            this.kplIoSamples.MouseUp += new MouseEventHandler(kplIoSamples_MouseUp);
            this.kplIoSamples.MouseDoubleClick += new MouseEventHandler(kplIoSamples_MouseDoubleClick);
            this.kplAnnounces.MouseUp += new MouseEventHandler(this.kplAnnounces_MouseUp);

            this.tsmiLocalPropsRefresh.Click += new EventHandler(tsmiLocalPropsRefresh_Click);
            this.tsmiDscQuick.Click += new EventHandler(tsmiDscQuick_Click);
            this.tsmiDscAllCh.Click += new EventHandler(tsmiDscAllCh_Click);
            // Three items share one handler that reads the duration from each item's Tag.
            this.tsmiAllow120.Click += new EventHandler(tsmiPermitJoiningItem_Click);
            this.tsmiAlwAllow.Click += new EventHandler(tsmiPermitJoiningItem_Click);
            this.tsmiDisallow.Click += new EventHandler(tsmiPermitJoiningItem_Click);
            this.tsmiNetMapRefresh.Click += new EventHandler(tsmiNetMapRefresh_Click);
            this.tsmiNetMapAdjustNodeSettings.Click += new EventHandler(tsmiNetMapAdjustNodeSettings_Click);
            this.tsmiNetMapFwVersion.Click += new EventHandler(tsmiNetMapFwVersion_Click);
            this.tsmiNetMapCopyIeeeAddress.Click += new EventHandler(tsmiNetMapCopyIeeeAddress_Click);
            this.tsmiNetMapCopyNetworkAddress.Click += new EventHandler(tsmiNetMapCopyNetworkAddress_Click);
            this.tsmiAdjustSettings.Click += new EventHandler(tsmiIoSamplingAdjustSettings_Click);
            this.tsmiAnnouncesClear.Click += new EventHandler(tsmiAnnouncesClear_Click);
            this.tsmiIoSampleClear.Click += new EventHandler(tsmiIoSampleClear_Click);
            // Four items share one handler that picks the view mode from the clicked item's
            // position in the drop-down.
            this.tsmiIoSampleViewIntervals.Click += new EventHandler(tsmiIoSampleViewItem_Click);
            this.tsmiIoSampleViewIoDataDec.Click += new EventHandler(tsmiIoSampleViewItem_Click);
            this.tsmiIoSampleViewIoDataHex.Click += new EventHandler(tsmiIoSampleViewItem_Click);
            this.tsmiIoSampleViewIoDataVlt.Click += new EventHandler(tsmiIoSampleViewItem_Click);
            this.tsmiShowOnTop.Click += new EventHandler(tsmiShowOnTop_Click);
            this.tsmiIoSampleCopyIeeeAddress.Click += new EventHandler(tsmiIoSampleCopyIeeeAddress_Click);
            this.tsmiIoSampleCopyNetworkAddress.Click += new EventHandler(tsmiIoSampleCopyNetworkAddress_Click);
            this.tsmiFwVersion.Click += new EventHandler(tsmiFwVersion_Click);
            this.tsmiToggleDio.Click += new EventHandler(tsmiToggleDio_Click);
        }
        
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            this.DeviceChangeHook(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Mirrors the three leading 32-bit fields of the header that Windows passes in LParam with
        /// WM_DEVICECHANGE. Its marshalled size, 12 bytes, is the offset where a port
        /// notification's name begins.
        /// </summary>
        private struct DEV_BROADCAST_HDR
        {
            public uint dbch_Size;
            public uint dbch_DeviceType;
            public uint dbch_Reserved;
        }
        /// <summary>
        /// Turns port arrival and removal notifications into PortStateChanged calls; other device
        /// types and other events are ignored.
        /// </summary>
        private void DeviceChangeHook(ref Message m)
        {
            // WM_DEVICECHANGE == 0x0219
            if (m.Msg == 0x0219) // we are interested in this message only
            {
                // For WM_DEVICECHANGE the event code is carried in WParam.
                int e = m.WParam.ToInt32();
                
                // check DBT_DEVICEARRIVAL = 32768 and DBT_DEVICEREMOVECOMPLETE = 32772
                if ((e == 32768) || (e == 32772))
                {
                    // Only the common header is read first, because the layout of the rest of the
                    // buffer depends on the device type.
                    DEV_BROADCAST_HDR _dbh = (DEV_BROADCAST_HDR)Marshal.
                        PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                    // check DBT_DEVTYP_PORT = 3 a serial or parallel port device
                    if (_dbh.dbch_DeviceType == 3)
                    {
                        // The name follows the header as a null-terminated UTF-16 string, so
                        // adding the header size to the LParam address reaches it; for example, a
                        // header at 0x1000 puts the name at 0x100C. ToInt64 keeps full 64-bit
                        // pointers.
                        string portName = Marshal.PtrToStringUni((IntPtr)(m.LParam.ToInt64() + Marshal.SizeOf(typeof(DEV_BROADCAST_HDR))));
                        // Because of the outer check, any code other than 32768 here is 32772, a
                        // removal.
                        this.PortStateChanged(portName, e == 32768);
                    }               
                }
            }
        }
        /// <summary>
        /// Saves window geometry, port name and view mode, then stops the dead-node timer and
        /// disposes the port.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
       
            // Geometry is saved only in Normal state, so a minimised window's off-screen location
            // is never written as the position to restore.
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.FormMainLocation = Location;
                Properties.Settings.Default.FormMainSize = Size;
            }
            // PortName holds the name last assigned: the saved one from CreateNewPort, or the
            // combo text from OpenPort.
            Properties.Settings.Default.SerialPortName = _sellezoPort.PortName;
            Properties.Settings.Default.IoSampleColumnsViewMode = (int)this._ioSampleColumnsViewMode;
            Properties.Settings.Default.Save();

            _deadNodeTimer.Stop();

            if (_sellezoPort != null)
            {
                _sellezoPort.Dispose();
            }
        }

        /// <summary>
        /// The timer starts once the form loads. The Enabled check keeps a repeated load from
        /// calling Start again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!_deadNodeTimer.Enabled)
            {
                _deadNodeTimer.Start();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }


        /// <summary>
        /// A node counts as dead when its SamplingPeriod is positive and more time than that has
        /// passed since LastStamp. Example: period 10 s and last sample at 12:00:00; the tick at
        /// 12:00:11 marks it dead. A zero period never expires. Entries already dead are skipped,
        /// so RefreshDeadRow runs once per transition.
        /// </summary>
        private void DeadNodeTimerCallback(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            for (int i = 0; i < _ioSampleList.Count; i++)
            {
                if (!_ioSampleList[i].Dead)
                {
                    if ((_ioSampleList[i].IoSample.SamplingPeriod.TotalSeconds > 0) && (now - _ioSampleList[i].LastStamp > _ioSampleList[i].IoSample.SamplingPeriod))
                    {
                        _ioSampleList[i].Dead = true;
                        kplIoSamples.RefreshDeadRow(i);
                        // The logo panel mirrors one node, so it is marked dead only when it is
                        // showing this node.
                        if (logoPanel1.IeeeAddress == _ioSampleList[i].IoSample.IeeeAddress)
                        {
                            logoPanel1.Dead = true;
                        }
                    }
                }
            }
        }

        #region \\ EVENT HANDLERS OF SELLEZO_PORT //

        /// <summary>
        /// Only reports the error; RefreshStatus posts itself to the UI thread when needed.
        /// </summary>
        private void SellezoPort_FrameCorrupted(object sender, EventArgs e)
        {
            RefreshStatus("Unrecognized Data", _ERROR_COLOR); /* packet is corrupted */
        }

        /// <summary>
        /// Routes frames by CommandId after dropping every SRES frame. The I/O sample branch sends
        /// the whole update to the UI thread. The Dispatch_ methods build their rows here and
        /// BeginInvoke only the panel refresh. Command ids not listed are ignored.
        /// </summary>
        private void SellezoPort_FrameReceived(object sender, FrameReceivedEventArgs e)
        {
            if (e.Frame.CommandType == TimtCodeTypes.SRES)
            {
                return; /* heart beats are not for poining out */
            }
            switch (e.Frame.CommandId)
            {
                case TimtCodes.SellezoDataFrameReceived: /* Process an I/O sample frame */
                    // A frame with this id that is not a TimtRxFrameIoSample is dropped without a
                    // status message.
                    if (e.Frame is TimtRxFrameIoSample) 
                    {
                        TimtRxFrameIoSample timtRxIoSmpl = e.Frame as TimtRxFrameIoSample;
                        RefreshIoSampleDelegate d = new RefreshIoSampleDelegate(this.RefreshIoSample);
                        // BeginInvoke on a disposed control, or on one without a handle, throws,
                        // so samples that arrive during shutdown or before the panel exists are
                        // dropped.
                        if (!this.kplIoSamples.IsDisposed && this.kplIoSamples.IsHandleCreated)
                        {
                            this.kplIoSamples.BeginInvoke(d, timtRxIoSmpl);
                        }
                    }
                    break;
                case TimtCodes.SYS_RESET_IND: /* Process a reset indicator frame */
                       // The Dispatch_ methods read rx without a null check, so each expects a
                       // frame of the matching class for its id.
                       Dispatch_SysResetIndReceived(e.Frame as TimtRxFrameResetInd);
                    break;
                case TimtCodes.ZDO_END_DEVICE_ANNCE_IND:
                    Dispatch_DevAnnounceReceived(e.Frame as TimtRxFrameDevAnnounce);
                    break;
                case TimtCodes.ZDO_STATE_CHANGE_IND:
                    Dispatch_ZdoStateChangeReceived(e.Frame as TimtRxFrameZdoStateChange);
                    break;
            }
        }

        /// <summary>
        /// Reported when sample data cannot be read; the sample list is left unchanged.
        /// </summary>
        private void SellezoPort_IoSampleCorrupted(object sender, EventArgs e)
        {
            RefreshStatus("Incompatible IO Data", _ERROR_COLOR);
        }

        #endregion

        /// <summary>
        /// Handles a port arrival or removal. If the open port is the one removed, it is closed and
        /// a fresh SellezoPort is created. The combo is always rebuilt, keeping the current port name
        /// selected when it is still listed.
        /// </summary>
        private PortState PortStateChanged(string portName, bool isArrival)
        {
            // DeviceChangeHook discards the returned state; only the side effects below matter to
            // it.
            PortState state = PortState.Unknown;

            if (isArrival)
            {
                state = PortState.Arrival;
                RefreshStatus(String.Format("Port '{0}' is arrived", portName));
            }
            else if (_sellezoPort != null)
            {
                // String.Equals compares ordinally, so the removed name must match the current
                // port name exactly, including case.
                if (portName.Equals(_sellezoPort.PortName))
                {
                    state = PortState.RemovedCurrent;
                    // ClosePort runs first so EnableControls shows the closed state and disables
                    // the panels before the port is replaced.
                    ClosePort();
                    RefreshStatus(String.Format("'{0}' removed. Connection lost.",portName));
                    // _sellezoPort is still valid but NOT suitable to open port anymore.
                    // it should be recreated.
                    CreateNewPort();
                }
                else
                {
                    state = PortState.Removed;
                    RefreshStatus(String.Format("Port '{0}' is removed", portName));
                }

            }
            // Runs for every notification, including ports other than the current one, so the
            // combo always reflects the ports present now.
            RefreshPortCombo(this.cboSerialPort, this._sellezoPort.PortName);
            return state;
        }
        
        #region \\ CONTEXT MENU'S EVENT HANDLERS //

        private void tsmiNetMapRefresh_Click(object sender, EventArgs e)
        {
            this.NetMapReq();
        }

        /// <summary>
        /// Gives every node in the map to FormRemoteParam with icon index 0 (N/A), because map
        /// entries carry no board id. Only the entry at the row index found below has its flag set
        /// to true.
        /// </summary>
        private void tsmiNetMapAdjustNodeSettings_Click(object sender, EventArgs e)
        {
            int indexOfRowWhereMoveTheMouse = this.kplNetMap.MoveredRowIndex;

            if (indexOfRowWhereMoveTheMouse == KitPanelZebra.UnknownIndex)
            {
                indexOfRowWhereMoveTheMouse = this.kplNetMap.SelectedRowIndex; // we can get Unknown id for MoveredRowIndex in case we call directly from GUI
            }

            // One entry per map node, in map order, so entry i matches panel row i.
            var nodeList = new FormRemoteParam.NodeListItem[_netMap.Count];
            for (int i = 0; i < _netMap.Count; i++)
            {
                nodeList[i] = new FormRemoteParam.NodeListItem(_netMap[i].NetworkAddress, 0, indexOfRowWhereMoveTheMouse == i);
            }

            // Shown without blocking and owned by this form; it is handed the port instance
            // current at this moment.
            var f2 = new FormRemoteParam(this._sellezoPort, nodeList);
            f2.Show(this);
        }

        /// <summary>
        /// Same pattern as the settings dialog, but each entry also carries the IEEE address for
        /// FormVersionInfo.
        /// </summary>
        private void tsmiNetMapFwVersion_Click(object sender, EventArgs e)
        {
            int indexOfRowWhereMoveTheMouse = this.kplNetMap.MoveredRowIndex;

            if (indexOfRowWhereMoveTheMouse == KitPanelZebra.UnknownIndex)
            {
                indexOfRowWhereMoveTheMouse = this.kplNetMap.SelectedRowIndex; // we can get Unknown id for MoveredRowIndex in case we call directly from GUI
            }

            var nodeList = new FormVersionInfo.NodeListItem[_netMap.Count];
            for (int i = 0; i < _netMap.Count; i++)
            {
                nodeList[i] = new FormVersionInfo.NodeListItem(_netMap[i].IeeeAddress, _netMap[i].NetworkAddress, 0, indexOfRowWhereMoveTheMouse == i );
            }

            var f2 = new FormVersionInfo(this._sellezoPort, nodeList);
            f2.Show(this);
        }

        /// <summary>
        /// Enabled by kplNetMap_MouseUp only when a row is under the mouse. X16 pads to sixteen hex
        /// digits; for example 0x1A2B becomes "0000000000001A2B".
        /// </summary>
        private void tsmiNetMapCopyIeeeAddress_Click(object sender, EventArgs e)
        {
            ZigBeeNode item = _netMap[kplNetMap.MoveredRowIndex];
            Clipboard.SetText(item.IeeeAddress.ToString("X16"));
        }

        /// <summary>
        /// X4 pads to four hex digits; for example 0x1A becomes "001A".
        /// </summary>
        private void tsmiNetMapCopyNetworkAddress_Click(object sender, EventArgs e)
        {
            ZigBeeNode item = _netMap[kplNetMap.MoveredRowIndex];
            Clipboard.SetText(item.NetworkAddress.ToString("X4"));
        }

        /// <summary>
        /// Builds the same node list as the map's settings item, but from the sample list, with an
        /// icon index derived from each sample's board id.
        /// </summary>
        private void tsmiIoSamplingAdjustSettings_Click(object sender, EventArgs e)
        {
            int indexOfRowWhereMoveTheMouse = kplIoSamples.MoveredRowIndex;
            if (indexOfRowWhereMoveTheMouse == KitPanelZebra.UnknownIndex)
            {
                indexOfRowWhereMoveTheMouse = kplIoSamples.SelectedRowIndex; // we can get Unknown id for MoveredRowIndex in case we call directly from GUI
            }
            var nodeList = new FormRemoteParam.NodeListItem[_ioSampleList.Count];

            for (int i = 0; i < _ioSampleList.Count; i++)
            {
                var item = new FormRemoteParam.NodeListItem(_ioSampleList[i].IoSample.NetworkAddress, ConvertMtVersionToIconIndex(_ioSampleList[i].IoSample.MtVersion.TelvaNixBoardId), indexOfRowWhereMoveTheMouse == i);
                nodeList[i] = item;
            }
            FormRemoteParam f2 = new FormRemoteParam(this._sellezoPort, nodeList);
            f2.Show(this);
        }

        /// <summary>
        /// The panel and the list are cleared together so list indexes keep matching panel rows.
        /// </summary>
        private void tsmiAnnouncesClear_Click(object sender, EventArgs e)
        {
            kplAnnounces.ClearValues();
            _announcesList.Clear();
        }

        /// <summary>
        /// Uses MoveredRowIndex directly. kplIoSamples_MouseUp enables this item only when a row is
        /// under the mouse.
        /// </summary>
        private void tsmiIoSampleCopyIeeeAddress_Click(object sender, EventArgs e)
        {
            IoSampleListItem item = _ioSampleList[kplIoSamples.MoveredRowIndex];
            Clipboard.SetText(item.IoSample.IeeeAddress.ToString("X16"));
        }

        private void tsmiIoSampleCopyNetworkAddress_Click(object sender, EventArgs e)
        {
            IoSampleListItem item = _ioSampleList[kplIoSamples.MoveredRowIndex];
            Clipboard.SetText(item.IoSample.NetworkAddress.ToString("X4"));
        }

        /// <summary>
        /// The quick item passes ScanChannels.None and the all-channel item passes AllChannels;
        /// both results end in NetwDescReqDone.
        /// </summary>
        private void tsmiDscQuick_Click(object sender, EventArgs e)
        {
            NetwDescReq(ScanChannels.None);
        }

        private void tsmiDscAllCh_Click(object sender, EventArgs e)
        {
            NetwDescReq(ScanChannels.AllChannels);
        }

        /// <summary>
        /// Same list as Adjust Settings, plus IEEE addresses, for FormVersionInfo.
        /// </summary>
        private void tsmiFwVersion_Click(object sender, EventArgs e)
        {
            int indexOfRowWhereMoveTheMouse = this.kplIoSamples.MoveredRowIndex;
            if (indexOfRowWhereMoveTheMouse == KitPanelZebra.UnknownIndex)
            {
                indexOfRowWhereMoveTheMouse = this.kplIoSamples.SelectedRowIndex; // we can get Unknown id for MoveredRowIndex in case we call directly from GUI
            }

            var nodeList = new FormVersionInfo.NodeListItem[_ioSampleList.Count];

            for (int i = 0; i < _ioSampleList.Count; i++)
            {
                var item = new FormVersionInfo.NodeListItem(_ioSampleList[i].IoSample.IeeeAddress, _ioSampleList[i].IoSample.NetworkAddress,ConvertMtVersionToIconIndex(_ioSampleList[i].IoSample.MtVersion.TelvaNixBoardId), indexOfRowWhereMoveTheMouse == i);
                nodeList[i] = item;
            }

            var f2 = new FormVersionInfo(this._sellezoPort, nodeList);
            f2.Show(this);
        }

        /// <summary>
        /// The logo panel is cleared as well, since it shows a node from this list.
        /// </summary>
        private void tsmiIoSampleClear_Click(object sender, EventArgs e)
        {
            logoPanel1.ClearValues();
            kplIoSamples.ClearValues();
            _ioSampleList.Clear();
        }

        /// <summary>
        /// Works like a radio group: clicking the checked item does nothing; otherwise the check
        /// moves to the clicked item and its position becomes the mode. For example, clicking the
        /// third item (index 2) selects DioAndAdcHex. The foreach casts every drop-down entry, so
        /// the View drop-down may hold only menu items.
        /// </summary>
        private void tsmiIoSampleViewItem_Click(object sender, EventArgs e)
        {
            var mi = (sender as ToolStripMenuItem);
            if (!mi.Checked)
            {
                // find the current checked item and uncheck it
                foreach (ToolStripMenuItem item in tsmiView.DropDownItems)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                        break;
                    }
                }
                mi.Checked = true;
                // OwnerItem is tsmiView, so this index is the same one the constructor uses to
                // restore the check.
                int menuIndex = (mi.OwnerItem as ToolStripMenuItem).DropDownItems.IndexOf(mi);
             
                SwitchIoSampleViewMode((IoSampleColumnsViewMode)menuIndex);
            }
        }

        private void tsmiLocalPropsRefresh_Click(object sender, EventArgs e)
        {
            LocalPropsReq();
        }

        /// <summary>
        /// The Tag must be a string that parses as a byte. InitializeComponent sets "120", "255"
        /// and "0" for the 120-second, always-allow and close items. A null Tag or a value above
        /// 255 throws. The request goes to TimtFrame.AnyNetworkAddress.
        /// </summary>
        private void tsmiPermitJoiningItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            byte duration = byte.Parse(mi.Tag.ToString());
            PermitJoiningReq(TimtFrame.AnyNetworkAddress, duration);
        }

        private void tsmiShowOnTop_Click(object sender, EventArgs e)
        {
            ShowIoSampleOnSingleView();
        }

        /// <summary>
        /// Sends the opposite of the last reported state of DIO bit 1 to the node under the mouse,
        /// or to the selected row when no row is under the mouse.
        /// </summary>
        private void tsmiToggleDio_Click(object sender, EventArgs e)
        {
            int indexOfRowWhereMoveTheMouse = this.kplIoSamples.MoveredRowIndex;
            if (indexOfRowWhereMoveTheMouse == KitPanelZebra.UnknownIndex)
            {
                indexOfRowWhereMoveTheMouse = this.kplIoSamples.SelectedRowIndex; // we can get Unknown id for MoveredRowIndex in case we call directly from GUI
            }
            ushort na = _ioSampleList[indexOfRowWhereMoveTheMouse].IoSample.NetworkAddress;
            // Example: DigitalData 0b011 gives 0x02 (output on), so BinaryOutOff1 is sent; 0b001
            // gives 0, so BinaryOutOn1 is sent.
            int dio = _ioSampleList[indexOfRowWhereMoveTheMouse].IoSample.DigitalData & 0x02;
            SellezoClusterIds cid = (dio > 0) ? SellezoClusterIds.BinaryOutOff1 : SellezoClusterIds.BinaryOutOn1;
            this.ToggleDioReq(na, cid);
        }
        #endregion

        #region \\ CONTROL EVENT HANDLERS //

        void lblStatus_Click(object sender, EventArgs e)
        {
            lblStatus.Text = String.Empty;
        }

        /// <summary>
        /// The action follows the port's IsOpen, not the button text.
        /// </summary>
        private void btnOpenClosePort_Click(object sender, EventArgs e)
        {
            if (_sellezoPort.IsOpen)
            {
                ClosePort();
            }
            else
            {
                OpenPort();
            }
        }

        #region \\ LOCAL NODE PROPERTIES WINDOW //

        private void kplLocalProps_RefreshButtonClick(object sender, EventArgs e)
        {
            LocalPropsReq();
        }
        #endregion

        #region \\ NETWORK DESCRIPTION WINDOW //

        /// <summary>
        /// The panel's refresh button always runs the quick scan with ScanChannels.None.
        /// </summary>
        private void kplNetDiscovery_RefreshButtonClick(object sender, EventArgs e)
        {
            NetwDescReq(ScanChannels.None);
        }

        /// <summary>
        /// While quick help is showing, permit joining is disabled for any button. Otherwise a
        /// right click enables it only when PageIndex is 0, and other buttons leave it unchanged.
        /// </summary>
        private void kplNetDiscovery_MouseUp(object sender, MouseEventArgs e)
        {
            if (kplNetDiscovery.IsQuickHelp)
            {
                tsmiPermitJoining.Enabled = false;
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // allow if main window is selected
                tsmiPermitJoining.Enabled = (kplNetDiscovery.PageIndex == 0);
            }
        }

        #endregion

        #region \\ NODE ANNOUNCES //

        /// <summary>
        /// Clearing is allowed only when values are shown and at least one announce is held.
        /// </summary>
        private void kplAnnounces_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // allow if main window is selected
                bool allow = !kplAnnounces.IsQuickHelp && _announcesList.Count > 0;
                tsmiAnnouncesClear.Enabled = allow;
            }
        }
        #endregion

        #region \\ NETWORK MAP //

        /// <summary>
        /// The dialogs need at least one node. The copy items also need a row under the mouse,
        /// because their handlers index _netMap with MoveredRowIndex and have no fallback.
        /// </summary>
        private void kplNetMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool allow = !kplNetMap.IsQuickHelp && _netMap.Count > 0;

                tsmiNetMapAdjustNodeSettings.Enabled = allow;
                tsmiNetMapFwVersion.Enabled = allow;

                allow = allow && (kplNetMap.MoveredRowIndex != KitPanelZebra.UnknownIndex); // check if we moved into a row

                tsmiNetMapCopyIeeeAddress.Enabled = allow;
                tsmiNetMapCopyNetworkAddress.Enabled = allow;
            }   
        }

        private void kplNetMap_RefreshButtonClick(object sender, EventArgs e)
        {
            NetMapReq();
        }
        #endregion

        #region \\ IO SAMPLE PANEL //

        /// <summary>
        /// While quick help is showing or the list is empty, the whole menu is disabled, including
        /// View and Clear. Otherwise the row-specific items need a row under the mouse. Adjust
        /// Settings and FW Version stay enabled because their handlers fall back to
        /// SelectedRowIndex.
        /// </summary>
        private void kplIoSamples_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (kplIoSamples.IsQuickHelp || _ioSampleList.Count == 0)
                {
                    cmsIoSamples.Enabled = false;
                    return;
                }
                else
                {
                    cmsIoSamples.Enabled = true;
                }
                bool isNone = (kplIoSamples.MoveredRowIndex == KitPanelZebra.UnknownIndex);
                tsmiShowOnTop.Enabled = !isNone;
                tsmiIoSampleCopyIeeeAddress.Enabled = !isNone;
                tsmiIoSampleCopyNetworkAddress.Enabled = !isNone;
                tsmiToggleDio.Enabled = !isNone;
            }
        }

        /// <summary>
        /// A double click does the same as the Show on Top item.
        /// </summary>
        private void kplIoSamples_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowIoSampleOnSingleView();
        }
        #endregion

        #endregion

        #region \\ REQUESTS AND RESPONSES //

        /// <summary>
        /// Same sequence as the other ...Req methods: disable the triggers, show the wait screen,
        /// clear the panel, post "Request..." and start the task. GoAsync returns before the reply
        /// arrives. LocalPropsReqDone re-enables everything when the callback posts the result.
        /// </summary>
        private void LocalPropsReq()
        {
            this.tsmiLocalPropsRefresh.Enabled = false;
            this.kplLocalProps.RefreshButtonEnabled = false;
            this.kplLocalProps.Cursor = Cursors.WaitCursor;
            this.kplLocalProps.WaitScreenVisible = true;
            kplLocalProps.ClearValues();
            RefreshStatus("Request...");
            InteractionUtilGetDevInfo taskDevInfo = new InteractionUtilGetDevInfo();
            taskDevInfo.GoAsync(LocalPropsReqCallback, _sellezoPort);
        }

        /// <summary>
        /// Runs as the completion callback of an asynchronous delegate call. The AsyncResult gives
        /// back the delegate GoAsync started, and EndInvoke returns its result or rethrows what the
        /// task threw. The cast expects AsyncState to be the task, which supplies ErrorText.
        /// </summary>
        private void LocalPropsReqCallback(IAsyncResult ar)
        {
            AsyncResult asyncResult = ar as AsyncResult;
            InteractionUtilGetDevInfo.GoAsyncDelegate func;
            func = (InteractionUtilGetDevInfo.GoAsyncDelegate)asyncResult.AsyncDelegate;
            TimtRxFrameDevInfo result = func.EndInvoke(ar);
            String errorText = (asyncResult.AsyncState as InteractionBase).ErrorText;
            // If the panel is gone, the result is dropped, since there is nothing left to show it
            // on.
            if (!this.kplLocalProps.IsDisposed && this.kplLocalProps.IsHandleCreated)
            {
                RefreshLocalNodePropsDelegate d = new RefreshLocalNodePropsDelegate(LocalPropsReqDone);
                this.kplLocalProps.BeginInvoke(d, result, errorText);
            }
        }

        /// <summary>
        /// errorText must not be null: an empty string means success, and any other text means
        /// failure, in which case rx is not read. The cleanup after the if runs in both cases.
        /// </summary>
        private void LocalPropsReqDone(TimtRxFrameDevInfo rx, String errorText)
        {
            if (errorText.Length > 0)
            {
                this.RefreshStatus(String.Format("Failed: {0}", errorText), _ERROR_COLOR);
            }
            else
            {
                this.RefreshStatus("Done");
                string[] propsLabels;
                var rows = new List<string[]>();
                // ConvertToRow also returns labels, because associated device lines add entries to
                // the labels column.
                rows.Add(ConvertToRow(rx, out propsLabels));
                this.RefreshLocalNodePanel(propsLabels, rows);
            }

            this.kplLocalProps.Cursor = Cursors.Default;
            this.kplLocalProps.RefreshButtonEnabled = true;
            this.kplLocalProps.WaitScreenVisible = false;
            this.tsmiLocalPropsRefresh.Enabled = true;
        }

        /// <summary>
        /// The panel is cleared before the request, so a failed scan leaves it empty.
        /// NetwDescReqDone restores the refresh button, tsmiDscQuick and the wait screen.
        /// </summary>
        private void NetwDescReq(ScanChannels channels)
        {
            this.kplNetDiscovery.RefreshButtonEnabled = false;
            this.tsmiDscQuick.Enabled = false;
            kplNetDiscovery.ClearValues();
            this.kplNetDiscovery.Cursor = Cursors.WaitCursor;
            this.kplNetDiscovery.WaitScreenVisible = true;
            this.RefreshStatus("Request...");
            InteractionZdoMgmtNwkDiscReq task = new InteractionZdoMgmtNwkDiscReq();
            task.GoAsync(NetwDescReqCallback, _sellezoPort, TimtFrame.AnyNetworkAddress, channels, 0, 0);
        }

        /// <summary>
        /// Same callback pattern as LocalPropsReqCallback; EndInvoke returns the array of
        /// discovered networks.
        /// </summary>
        private void NetwDescReqCallback(IAsyncResult ar)
        {
            AsyncResult asyncResult = ar as AsyncResult;
            InteractionZdoMgmtNwkDiscReq.GoAsyncDelegate func;
            func = (InteractionZdoMgmtNwkDiscReq.GoAsyncDelegate)asyncResult.AsyncDelegate;
            NetworkListItem[] networks = func.EndInvoke(ar);
            String errorText = (asyncResult.AsyncState as InteractionBase).ErrorText;
            if (!this.kplNetDiscovery.IsDisposed && this.kplNetDiscovery.IsHandleCreated)
            {
                RefreshNetworkDiscoveryDelegate d = new RefreshNetworkDiscoveryDelegate(NetwDescReqDone);
                this.kplNetDiscovery.BeginInvoke(d, networks, errorText);
            }
        }

        /// <summary>
        /// Each network becomes one row labelled "n of total"; for example, three networks give "1
        /// of 3", "2 of 3" and "3 of 3". With no networks the panel switches to an empty values
        /// view. Drawing is held off while rows are added and the view is switched.
        /// </summary>
        private void NetwDescReqDone(NetworkListItem[] networks, string errorText)
        {
            if (errorText.Length > 0)
            {
                this.RefreshStatus(String.Format("Failed: {0}", errorText), _ERROR_COLOR);
            }
            else
            {
                this.RefreshStatus("Done");

                var list = new List<string[]>();
                for (int i = 0; i < networks.Length; i++)
                {
                    list.Add(ConvertToRow(networks[i], i, networks.Length));
                }
                this.kplNetDiscovery.SuppressDraw();
                this.kplNetDiscovery.AppendRowRange(list);
                this.kplNetDiscovery.ViewMode = KitPanel.ViewModes.Values;
                this.kplNetDiscovery.ResumeDraw();
            }
            this.kplNetDiscovery.Cursor = Cursors.Default;
            this.kplNetDiscovery.RefreshButtonEnabled = true;
            this.tsmiDscQuick.Enabled = true;
            this.kplNetDiscovery.WaitScreenVisible = false;
        }

        /// <summary>
        /// _netMap is emptied before the request, so the row-based map handlers see no nodes while
        /// discovery runs.
        /// </summary>
        private void NetMapReq()
        {
            _netMap.Clear();
            this.tsmiNetMapRefresh.Enabled = false;
            this.kplNetMap.RefreshButtonEnabled = false;
            this.kplNetMap.ClearValues();
            this.kplNetMap.Cursor = Cursors.WaitCursor;
            this.kplNetMap.WaitScreenVisible = true;
            this.RefreshStatus("Request...");
            InteractionNetworkMapDiscovery task = new InteractionNetworkMapDiscovery();
            task.GoAsync(NetMapReqCallback, _sellezoPort);
        }

        /// <summary>
        /// Unlike the other callbacks, this one casts AsyncState to the concrete task type to read
        /// ErrorText.
        /// </summary>
        private void NetMapReqCallback(IAsyncResult ar)
        {
            AsyncResult asyncResult = ar as AsyncResult;
            InteractionNetworkMapDiscovery.GoAsyncDelegate func;
            func = (InteractionNetworkMapDiscovery.GoAsyncDelegate)asyncResult.AsyncDelegate;
            ZigBeeNodeList netMap = func.EndInvoke(ar);
            String errorText = (asyncResult.AsyncState as InteractionNetworkMapDiscovery).ErrorText;
            if (!this.kplNetMap.IsDisposed && this.kplNetMap.IsHandleCreated)
            {
                RefreshNetworkMapDelegate d = new RefreshNetworkMapDelegate(NetMapReqDone);
                this.kplNetMap.BeginInvoke(d, netMap, errorText);
            }
        }

        /// <summary>
        /// On success the returned list replaces _netMap, so panel row i is netMap[i]. On failure
        /// _netMap stays empty from NetMapReq while the panel shows no rows.
        /// </summary>
        private void NetMapReqDone(ZigBeeNodeList netMap, string errorText)
        {
            if (errorText.Length > 0)
            {
                this.RefreshStatus(String.Format("Failed: {0}", errorText), _ERROR_COLOR);
            }
            else
            {
                this._netMap = netMap;
                this.RefreshStatus("Done");

                var list = new List<ZebraRowsItem>();
                for (int i = 0; i < netMap.Count; i++)
                {
                    list.Add(ConvertToRow(netMap[i]));
                }

                this.kplNetMap.SuppressDraw();
                this.kplNetMap.AppendRowRange(list);
                this.kplNetMap.SwitchToValues();
                this.kplNetMap.ResumeDraw();
            }
            this.kplNetMap.WaitScreenVisible = false;
            this.kplNetMap.Cursor = Cursors.Default;
            this.kplNetMap.RefreshButtonEnabled = true;
            tsmiNetMapRefresh.Enabled = true;
        }

        /// <summary>
        /// Disables permit joining and the discovery refresh button. PermitJoiningReqDone then
        /// starts a quick discovery, whose NetwDescReqDone re-enables the button and hides the wait
        /// screen.
        /// </summary>
        private void PermitJoiningReq(ushort na, byte duration)
        {
            this.tsmiPermitJoining.Enabled = false;
            this.kplNetDiscovery.RefreshButtonEnabled = false;
            this.kplNetDiscovery.Cursor = Cursors.WaitCursor;
            this.kplNetDiscovery.WaitScreenVisible = true;
            this.RefreshStatus("Request...");
            InteractionZdoMgmtPermitJoinReq task = new InteractionZdoMgmtPermitJoinReq();
            task.GoAsync(PermitJoiningReqCallback, _sellezoPort, na, duration, 0);
        }

        /// <summary>
        /// For this task EndInvoke returns the error text directly; an empty string means success.
        /// </summary>
        private void PermitJoiningReqCallback(IAsyncResult ar)
        {
            AsyncResult asyncResult = ar as AsyncResult;
            InteractionZdoMgmtPermitJoinReq.GoAsyncDelegate func;
            func = (InteractionZdoMgmtPermitJoinReq.GoAsyncDelegate)asyncResult.AsyncDelegate;
            String errorText = func.EndInvoke(ar);
            if (!this.kplNetDiscovery.IsDisposed && this.kplNetDiscovery.IsHandleCreated)
            {
                RefreshStringDelegate d = new RefreshStringDelegate(PermitJoiningReqDone);
                this.kplNetDiscovery.BeginInvoke(d, errorText);
            }
        }

        /// <summary>
        /// Leaves the refresh button and the wait screen to the follow-up NetwDescReq, which
        /// reloads the discovery rows, including the Permit Joining field.
        /// </summary>
        private void PermitJoiningReqDone(String errorText)
        {
            if (errorText.Length > 0)
            {
                this.RefreshStatus(String.Format("Failed: {0}", errorText), _ERROR_COLOR);
            }
            else
            {
                this.RefreshStatus("Done");
            }
            this.kplNetDiscovery.Cursor = Cursors.Default;
            this.tsmiPermitJoining.Enabled = true;
            this.NetwDescReq(ScanChannels.None);
        }

        /// <summary>
        /// tsmiToggleDio is not re-enabled in ToggleDioReqDone; kplIoSamples_MouseUp sets it on the
        /// next right click.
        /// </summary>
        private void ToggleDioReq(ushort na, SellezoClusterIds cid)
        {
            this.tsmiToggleDio.Enabled = false;
            this.kplIoSamples.Cursor = Cursors.WaitCursor;
            this.RefreshStatus("Request...");
            InteractionSwitchDioAndGetIo task = new InteractionSwitchDioAndGetIo();
            task.GoAsync(ToggleDioReqCallback, _sellezoPort, na, cid);
        }

        /// <summary>
        /// Same callback pattern; EndInvoke returns the error text directly.
        /// </summary>
        private void ToggleDioReqCallback(IAsyncResult ar)
        {
            AsyncResult asyncResult = ar as AsyncResult;
            InteractionSwitchDioAndGetIo.GoAsyncDelegate func;
            func = (InteractionSwitchDioAndGetIo.GoAsyncDelegate)asyncResult.AsyncDelegate;
            String errorText = func.EndInvoke(ar);
            if (!this.kplIoSamples.IsDisposed && this.kplIoSamples.IsHandleCreated)
            {
                RefreshStringDelegate d = new RefreshStringDelegate(ToggleDioReqDone);
                this.kplIoSamples.BeginInvoke(d, errorText);
            }
        }

        /// <summary>
        /// Only resets the status and the cursor. The panel shows a new DIO state only when a later
        /// I/O sample from the node arrives through FrameReceived.
        /// </summary>
        private void ToggleDioReqDone(String errorText)
        {
            if (errorText.Length > 0)
            {
                this.RefreshStatus(String.Format("Failed: {0}", errorText), _ERROR_COLOR);
            }
            else
            {
                this.RefreshStatus("Done");
            }
            this.kplIoSamples.Cursor = Cursors.Default;
        }
        #endregion

        #region \\ GUI HELPER METHODS //

        /// <summary>
        /// Disposes any previous port, then applies the saved name and baud rate and subscribes the
        /// three handlers to the new instance. The new port carries the saved name, not the combo
        /// text, until OpenPort assigns the combo text. The constructor and PortStateChanged both
        /// call RefreshPortCombo with its name right after this.
        /// </summary>
        private void CreateNewPort()
        {
            if (_sellezoPort != null)
            {
                _sellezoPort.Dispose();
            }

            _sellezoPort = new SellezoPort();
            _sellezoPort.PortName = Properties.Settings.Default.SerialPortName;
            _sellezoPort.BaudRate = Properties.Settings.Default.SerialBuadRate;
            _sellezoPort.FrameReceived += new EventHandler<FrameReceivedEventArgs>(SellezoPort_FrameReceived);
            _sellezoPort.FrameCorrupted += new EventHandler<EventArgs>(SellezoPort_FrameCorrupted);
            _sellezoPort.IoSampleCorrupted += new EventHandler<EventArgs>(SellezoPort_IoSampleCorrupted);
        }


        /// <summary>
        /// Brings the UI in line with IsOpen: sets the button text, locks the combo while open, and
        /// enables each KitPanel among the form's direct controls, plus the logo panel, only while
        /// open. An empty errorText reports the open or closed state. Otherwise the error is shown
        /// in the error colour with trailing newlines removed; for example, "Access denied.\r\n"
        /// shows as "Access denied.". Callers ignore the returned flag.
        /// </summary>
        private bool EnableControls(string errorText)
        {
            bool portIsOpen = _sellezoPort.IsOpen;
            btnOpenClosePort.Text = (portIsOpen ? "Close" : "Open");
            cboSerialPort.Enabled = !portIsOpen;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is KitPanel)
                {
                    KitPanel panel = ctrl as KitPanel;
                    panel.Enabled = portIsOpen;
                }
            }
            logoPanel1.Enabled = portIsOpen;

            if (errorText.Length == 0)
            {
                string state = (portIsOpen? "Opened" : "Closed");
                RefreshStatus(String.Format("Port '{0}' is {1}", _sellezoPort.PortName, state));
            }
            else
            {
                RefreshStatus(errorText.TrimEnd('\n', '\r'), _ERROR_COLOR);
            }
            return portIsOpen;
        }

        private bool EnableControls()
        {
            return EnableControls(String.Empty);
        }

        /// <summary>
        /// Two overloads map two different device type enums to the same short labels; any other
        /// value gives "Unkn".
        /// </summary>
        private string GetShortDevName(ZigBeeDeviceType dt) 
        { 
            string res = String.Empty; 
            switch (dt) 
            { 
                case ZigBeeDeviceType.Coordinator: res = "Coord"; break; 
                case ZigBeeDeviceType.EndDevice: res = "EndDev"; break; 
                case ZigBeeDeviceType.Router: res = "Router"; break;
                default: res = "Unkn"; break;
            } 
            return res; 
        }

        private string GetShortDevName(TiDeviceBuildTypes dt)
        {
            
            string res = String.Empty;
            switch (dt)
            {
                case TiDeviceBuildTypes.Coordinator: res = "Coord"; break;
                case TiDeviceBuildTypes.EndDevice: res = "EndDev"; break;
                case TiDeviceBuildTypes.Router: res = "Router"; break;
                default: res = "Unkn"; break;
            }
            return res;
        }

        /// <summary>
        /// Takes the port name from the combo at open time. LocalPropsReq is issued only after Open
        /// returns without throwing. Any exception's message is shown by EnableControls, which runs
        /// whether or not the open succeeded.
        /// </summary>
        private void OpenPort()
        {
            String errorText = string.Empty;
            if (!_sellezoPort.IsOpen)
            {
                try
                {
                    _sellezoPort.PortName = cboSerialPort.Text;
                    _sellezoPort.Open();
                    LocalPropsReq();
                }
                catch (Exception ex)
                {
                    errorText = ex.Message;
                }
            }
            EnableControls(errorText);
        }

        /// <summary>
        /// Closes only when the port is open, but always refreshes the controls, so it also serves
        /// as a plain UI refresh.
        /// </summary>
        private void ClosePort()
        {
            String errorText = string.Empty;
            if (_sellezoPort.IsOpen)
            {
                try
                {
                    _sellezoPort.Close();
                }
                catch (Exception ex)
                {
                    errorText = ex.Message;
                }
            }
            EnableControls(errorText);
        }

        /// <summary>
        /// The index that Update returns is the row RefreshRow writes to on the UI thread, which
        /// keeps panel rows in line with _announcesList.
        /// </summary>
        private void Dispatch_DevAnnounceReceived(TimtRxFrameDevAnnounce rx)
        {
            int index = _announcesList.Update(rx.DevAnnounce);
            DevAnnounceListItem item = _announcesList[index];
            ZebraRowsItem row = ConvertToRow(item);
            if (!this.kplAnnounces.IsDisposed && this.kplAnnounces.IsHandleCreated)
            {
                RefreshZebraRowDelegate d = new RefreshZebraRowDelegate(RefreshRow);
                this.kplAnnounces.BeginInvoke(d, this.kplAnnounces, row, index);
            }
        }

        /// <summary>
        /// Replaces the local properties panel with a one-row table of reset data and the reset
        /// labels. The six values follow the order of _localResetIndRowLabels.
        /// </summary>
        private void Dispatch_SysResetIndReceived(TimtRxFrameResetInd rx)
        {
            string[] labels = this._localResetIndRowLabels;
            List<string[]> rows = new List<string[]>();
            {
                String[] row = new String[]{
                                rx.Reason.ToString(),
                                rx.MtVersion.Transport.ToString(), 
                                rx.MtVersion.TxPowerId.ToString(), 
                                rx.MtVersion.ProjectId.ToString(), 
                                rx.MtVersion.ZStackDevBuild.ToString(),
                                rx.MtVersion.TelvaNixBoardId.ToString()
                                };
                rows.Add(row);
            }
            RefreshPanelDelegate d = new RefreshPanelDelegate(RefreshLocalNodePanel);
            if (!this.kplLocalProps.IsDisposed && this.kplLocalProps.IsHandleCreated)
            {
                this.kplLocalProps.BeginInvoke(d, labels, rows);
            }
        }

        /// <summary>
        /// Also replaces the local properties panel; the first value is the fixed text "Changed"
        /// and the second is the new device state.
        /// </summary>
        private void Dispatch_ZdoStateChangeReceived(TimtRxFrameZdoStateChange rx)
        {
            string[] labels = this._localZdoStateRowLabels;
            List<string[]> rows = new List<string[]>();
            {
                String[] row = new String[]{
                                "Changed", 
                                rx.DeviceState.ToString()
                                };
                rows.Add(row);
            }
            RefreshPanelDelegate d = new RefreshPanelDelegate(RefreshLocalNodePanel);
            if (!this.kplLocalProps.IsDisposed && this.kplLocalProps.IsHandleCreated)
            {
                this.kplLocalProps.BeginInvoke(d, labels, rows);
            }
        }

        /// <summary>
        /// Coordinator maps to 1, end device to 2 and router to 3; any other board id gives 0. Used
        /// for the sample rows' icons and for the dialog node lists.
        /// </summary>
        public static int ConvertMtVersionToIconIndex(SellezoTelvaNixBoardId ver)
        {
            int iconIndex = 0; // 0 means N/A (Not Available)

            switch (ver)
            {
                case SellezoTelvaNixBoardId.CoordinatorV1:
                    iconIndex = 1;
                    break;
                case SellezoTelvaNixBoardId.RouterV1:
                    iconIndex = 3;
                    break;
                case SellezoTelvaNixBoardId.EndDeviceV1:
                    iconIndex = 2;
                    break;
            }

            return iconIndex;
        }

        private delegate void RefreshIoSampleDelegate(TimtRxFrameIoSample rx);

        /// <summary>
        /// Arguments are passed by position, so their order must match LogoPanel.Update's
        /// parameters. The temperature is converted with TemperAdcToCelsius, and the node's Dead
        /// flag is passed through.
        /// </summary>
        private void RefreshLogoPanel(IoSampleListItem item)
        {
            int ic = ConvertMtVersionToIconIndex(item.IoSample.MtVersion.TelvaNixBoardId);
            logoPanel1.Update(item.IoSample.IeeeAddress, item.IoSample.NetworkAddress, 
                item.IoSample.AdV[1], item.IoSample.AdV[7],
                item.IoSample.DigitalData, item.Rssi, item.IoSample.AdV[0],
                TelvaNixIoSample.TemperAdcToCelsius(item.IoSample.Tmpr), ic, item.Dead);
        }

        /// <summary>
        /// Runs on the UI thread via BeginInvoke from SellezoPort_FrameReceived.
        /// </summary>
        private void RefreshIoSample(TimtRxFrameIoSample rx)
        {
            // The returned index is used as the panel row, so list and panel stay in the same
            // order.
            int indexOfRow = _ioSampleList.Update(rx.IoSample, rx.RxHeader.Rssi);
            IoSampleListItem item = _ioSampleList[indexOfRow];
            ZebraRowsItem row = ConvertToRow(item);
            RefreshRow(this.kplIoSamples, row, indexOfRow);
            // The logo panel updates only when it is showing this same node.
            if (logoPanel1.IeeeAddress == item.IoSample.IeeeAddress)
            {
                this.RefreshLogoPanel(item);
            }
        }

        /// <summary>
        /// With an empty name, the first listed port is selected.
        /// </summary>
        bool RefreshPortCombo(ToolStripComboBox combo)
        {
            return RefreshPortCombo(combo, String.Empty);
        }

        /// <summary>
        /// Rebuilds the list from SerialPort.GetPortNames. With no ports it returns false and
        /// leaves the combo empty. The given name is selected if listed, else the first entry.
        /// Example: if GetPortNames returns COM1 and COM3, the name COM3 selects index 1 and COM7
        /// selects COM1. Nothing is done while the form is disposing.
        /// </summary>
        bool RefreshPortCombo(ToolStripComboBox combo, string serialPortName)
        {
            bool rst = false;
            if (this.Disposing) return rst;
            combo.Items.Clear();
            string[] list = SerialPort.GetPortNames();
            rst = (list.Length > 0);

            if (rst)
            {
                int pos = 0;
                combo.Items.AddRange(list);
                if ((serialPortName != null) && (serialPortName.Length > 0))
                {
                    pos = combo.Items.IndexOf(serialPortName);
                    if (pos < 0) pos = 0;
                }
                combo.SelectedIndex = pos;
            }
            return rst;
        }
        
        /// <summary>
        /// Switches out of quick-help view first so the row becomes visible. The list index is
        /// passed so the row matches its list entry.
        /// </summary>
        private void RefreshRow(KitPanelZebra kpl, ZebraRowsItem row, int rowIndex)
        {
            if (kpl.IsQuickHelp)
            {
                kpl.SwitchToValues();
            }

            kpl.AppendRow(row, rowIndex);
        }

        /// <summary>
        /// Each delegate matches the method a BeginInvoke call targets. BeginInvoke checks the
        /// argument count and types only when the UI thread runs the call.
        /// </summary>
        private delegate void RefreshZebraRowDelegate(KitPanelZebra kpl, ZebraRowsItem row, int rowIndex);
        private delegate void RefreshLocalNodePropsDelegate(TimtRxFrameDevInfo rx, String errorText);
        private delegate void RefreshNetworkDiscoveryDelegate(NetworkListItem[] networks, String errorText);
        private delegate void RefreshNetworkMapDelegate(ZigBeeNodeList netMap, String errorText);
        private delegate void RefreshStringDelegate(String s);
        
        
        /// <summary>
        /// Shared by the local properties reply and the reset and ZDO indications, so the last one
        /// to arrive fills the panel; each call clears the previous values.
        /// </summary>
        private void RefreshLocalNodePanel(string[] labels, List<string[]> rows)
        {
            this.kplLocalProps.SuppressDraw();
            kplLocalProps.ClearValues();
            kplLocalProps.AppendRowRange(rows);
            kplLocalProps.Labels = labels; // labels should be set after rows
            kplLocalProps.ViewMode = KitPanel.ViewModes.Values;
            this.kplLocalProps.ResumeDraw();
        }
        private delegate void RefreshPanelDelegate(string[] labels, List<string[]> rows);
        
        /// <summary>
        /// Transparent removes any earlier error highlight from the status label.
        /// </summary>
        void RefreshStatus(string message)
        {
            RefreshStatus(message, Color.FromKnownColor(KnownColor.Transparent));
        }
        
        private delegate void RefreshStatusDelegate(string message, Color color);
        
        /// <summary>
        /// Can be called from any thread. Off the UI thread it posts itself to the status strip and
        /// returns at once, dropping the message if the strip is disposed or has no handle. On the
        /// UI thread it sets colour and text and calls Refresh, so the strip repaints immediately.
        /// </summary>
        void RefreshStatus(string message, Color color)
        {
            if (this.stsBar.InvokeRequired)
            {
                RefreshStatusDelegate d = new RefreshStatusDelegate(RefreshStatus);
                if (!this.stsBar.IsDisposed && this.stsBar.IsHandleCreated)
                {
                    this.stsBar.BeginInvoke(d, message, color);
                }
            }
            else
            {
                this.lblStatus.BackColor = color;
                this.lblStatus.Text = message;
                this.stsBar.Refresh();
            }
        }

        /// <summary>
        /// Acts only when a row is under the mouse; that row becomes selected and its node is shown
        /// in the logo panel.
        /// </summary>
        private void ShowIoSampleOnSingleView()
        {
            if (this.kplIoSamples.MoveredRowIndex != KitPanelZebra.UnknownIndex)
            {
                this.kplIoSamples.SelectedRowIndex = this.kplIoSamples.MoveredRowIndex;
                IoSampleListItem item = _ioSampleList[this.kplIoSamples.MoveredRowIndex];
                RefreshLogoPanel(item);
            }
        }

        /// <summary>
        /// Does nothing when the mode is unchanged. Otherwise every row is rebuilt from
        /// _ioSampleList, because ConvertToRow output and the column count (four or seven) depend
        /// on the mode. The field is set before ConvertToRow runs, and the previous selection index
        /// is restored afterwards.
        /// </summary>
        private void SwitchIoSampleViewMode(IoSampleColumnsViewMode mode)
        {
            if (_ioSampleColumnsViewMode != mode)
            {
                this._ioSampleColumnsViewMode = mode;
                int index = kplIoSamples.SelectedRowIndex;
                this.kplIoSamples.SuppressDraw();
                    kplIoSamples.ClearValues();
                    kplIoSamples.Labels = this._ioSamplesRowLabels[(int)this._ioSampleColumnsViewMode];
                    List<ZebraRowsItem> rows = new List<ZebraRowsItem>();
                    for (int i = 0; i < _ioSampleList.Count; i++)
                    {
                        var row = ConvertToRow(_ioSampleList[i]);
                        rows.Add(row);
                    }
                    kplIoSamples.AppendRowRange(rows);
                    this.kplIoSamples.SwitchToValues();
                    kplIoSamples.SelectedRowIndex = index;
                this.kplIoSamples.ResumeDraw();
            }
        }
        #endregion

        #region \\ CONVERTING METHODS //

        /// <summary>
        /// A device is shown as Router only when the IsRouter capability bit is set; otherwise it
        /// is EndDev. The time uses the 24-hour HH:mm:ss format.
        /// </summary>
        private ZebraRowsItem ConvertToRow(DevAnnounceListItem item)
        {
            String[] row = new string[]{
                            item.TotalStamps.ToString(),
                            item.LastStamp.ToString("HH:mm:ss"),
                            item.IeeeAddress.ToString("X16"),
                            item.NetworkAddress.ToString("X4"),
                            ((byte)item.Capabilities & (byte)ZigBeeCapabilities.IsRouter) > 0 ? "Router" : "EndDev"
                            };

            return new ZebraRowsItem(row);
        }

        /// <summary>
        /// The columns depend on _ioSampleColumnsViewMode. Every mode adds the icon index from the
        /// board id, a flag that is true only for button-triggered samples, and the node's Dead
        /// flag.
        /// </summary>
        private ZebraRowsItem ConvertToRow(IoSampleListItem item)
        {
            List<string> row = new List<string>();
            switch (this._ioSampleColumnsViewMode)
            {
                case IoSampleColumnsViewMode.NetStatistic:
                    // Only the Hours, Minutes and Seconds components are used, so days are
                    // dropped; for example, 1 day 2 h 3 min 4 s shows as 02:03:04.
                    string t = String.Format("{0:D2}:{1:D2}:{2:D2}", item.Interval.Hours,
                        item.Interval.Minutes, item.Interval.Seconds);
                    row.Add(t);
                    row.Add(item.IoSample.IeeeAddress.ToString("X16"));
                    row.Add(item.IoSample.NetworkAddress.ToString("X4"));
                    row.Add(item.Rssi.ToString());
                    break;
                case IoSampleColumnsViewMode.DioAndAdcDec:
                case IoSampleColumnsViewMode.DioAndAdcHex:
                    // An empty format prints decimal, and X4 prints four hex digits; for example,
                    // 1000 becomes "03E8".
                    string fmt = String.Empty;
                    if (this._ioSampleColumnsViewMode == IoSampleColumnsViewMode.DioAndAdcHex)
                    {
                        fmt = "X4";
                    }

                    row.Add(item.TotalStamps.ToString());
                    // DIO is shown in binary padded to three digits, so 5 becomes "101" and 2
                    // becomes "010"; values above 7 print more digits.
                    row.Add(System.Convert.ToString((int)item.IoSample.DigitalData, 2).PadLeft(3, '0'));

                    // Each ADC column is filled only when its bit in AnalogMask is set, else "na";
                    // the column order is Ad7, Ad1, Ad0.
                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad7) > 0)
                    {
                        row.Add(item.IoSample.Ad[7].ToString(fmt));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad1) > 0)
                    {
                        row.Add(item.IoSample.Ad[1].ToString(fmt));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad0) > 0)
                    {
                        row.Add(item.IoSample.Ad[0].ToString(fmt));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    // EXT MASK
                    if ((byte)(item.IoSample.ExtMask & TelvaNixIoSample.ExtMaskBit.Vdd) > 0)
                    {
                        row.Add(item.IoSample.Vdd.ToString(fmt));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.ExtMask & TelvaNixIoSample.ExtMaskBit.Tmpr) > 0)
                    {
                        row.Add(item.IoSample.Tmpr.ToString(fmt));
                    }
                    else
                    {
                        row.Add("na");
                    }
                    break;
                case IoSampleColumnsViewMode.DioAndAdcVlt:
                    row.Add(item.TotalStamps.ToString());
                    row.Add(System.Convert.ToString((int)item.IoSample.DigitalData, 2).PadLeft(3, '0'));

                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad7) > 0)
                    {
                        // "0.##" keeps at most two decimals and drops trailing zeros: 3.30 shows
                        // as "3.3" and 1.256 as "1.26".
                        row.Add(item.IoSample.AdV[7].ToString("0.##"));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad1) > 0)
                    {
                        row.Add(item.IoSample.AdV[1].ToString("0.##"));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.AnalogMask & (byte)SellezoAdcChannels.Ad0) > 0)
                    {
                        row.Add(item.IoSample.AdV[0].ToString("0.##"));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    // EXT MASK
                    if ((byte)(item.IoSample.ExtMask & TelvaNixIoSample.ExtMaskBit.Vdd) > 0)
                    {
                        row.Add(item.IoSample.VddV.ToString("0.##"));
                    }
                    else
                    {
                        row.Add("na");
                    }

                    if ((byte)(item.IoSample.ExtMask & TelvaNixIoSample.ExtMaskBit.Tmpr) > 0)
                    {
                        // "0" rounds to whole degrees; for example, 24.6 shows as "25".
                        float tCelsius = TelvaNixIoSample.TemperAdcToCelsius(item.IoSample.Tmpr);
                        row.Add(tCelsius.ToString("0"));
                    }
                    else
                    {
                        row.Add("na");
                    }
                    break;
                    // Reached only for a mode value outside the four members.
                    default: throw new NotImplementedException("unsupported enum val " + this._ioSampleColumnsViewMode);
            }

            int ic = ConvertMtVersionToIconIndex(item.IoSample.MtVersion.TelvaNixBoardId);
            bool activate = (item.IoSample.SourceEvent == IoSampleSourceEvent.Button);
            return new ZebraRowsItem(row.ToArray(), ic, activate, item.Dead);
        }

        /// <summary>
        /// Builds one discovery row. For example, the second of three networks gives "2 of 3", and
        /// channel 15 gives "15 (0F hex)". Permit joining shows as Opened or Closed.
        /// </summary>
        private string[] ConvertToRow(NetworkListItem item, int index, int networksLength)
        {
            string[] row = new string[]{
                            String.Format("{0} of {1}",index + 1, networksLength),
                            item.PanId.ToString("X4"),
                            item.ExtendedPanID.ToString("X16"),
                            item.StackProfile.ToString(),
                            item.ZigBeeVersion.ToString(),
                            String.Format("{0} ({0:X2} hex)",item.LogicalChannel),
                            item.PermitJoining ? "Opened" : "Closed"
                            };
            return row;
        }

        /// <summary>
        /// Returns the values column and, through outLabels, the labels column. Both start with
        /// five fixed entries; when devices are associated, a "Assoc Devices List" label follows,
        /// then the device addresses as four-digit hex, four per line. AssocDevList is read for
        /// every index below AssocDevCount.
        /// </summary>
        private string[] ConvertToRow(TimtRxFrameDevInfo rx, out string[] outLabels)
        {
            List<string> labels = new List<string>();
            labels.AddRange(this._localPropRowLabels);
            List<string> rows = new List<string>();
            rows.Add(rx.IeeeAddress.ToString("X16"));
            rows.Add(rx.NetworkAddress.ToString("X4"));
            rows.Add(rx.DeviceBuildType.ToString());
            rows.Add(rx.DeviceState.ToString());
            rows.Add(rx.AssocDevCount.ToString());
            if (rx.AssocDevCount > 0)
            {
                // Each address takes five characters ("XXXX "), so a full line of four is twenty
                // characters.
                int rowsAtLine1 = 0, rowsAtLine2 = 0; int rowsInLine = 4;
                String str1 = String.Empty, str2 = String.Empty;
                labels.Add("Assoc Devices List");
                for (int i = 0; i < rx.AssocDevCount; i++)
                {
                    // Indexes 0 to 7 and 16 to 19 go to the values column in lines of four. The
                    // rest go to the labels column, also in lines of four. Example: with
                    // 10 devices, indexes 0 to 7 give two value lines and 8 and 9 give one label
                    // line.
                    if (i < 8 || (i > 15 && i < 20))
                    {
                        rowsAtLine1++;
                        str1 += String.Format("{0:X4} ", rx.AssocDevList[i]);
                        if (rowsAtLine1 == rowsInLine)
                        {
                            rows.Add(str1);
                            rowsAtLine1 = 0;
                            str1 = String.Empty;
                        }
                    }
                    else
                    {
                        rowsAtLine2++;
                        str2 += String.Format("{0:X4} ", rx.AssocDevList[i]);
                        if (rowsAtLine2 == rowsInLine)
                        {
                            labels.Add(str2);
                            rowsAtLine2 = 0;
                            str2 = String.Empty;
                        }
                    }
                }
                // Partial lines are added at the end; for example, six devices give one full value
                // line of four and one value line of two, and add nothing to the labels.
                if (str1.Length > 0) rows.Add(str1);
                if (str2.Length > 0) labels.Add(str2);
            }
            outLabels = labels.ToArray();
            return rows.ToArray();
        }

        /// <summary>
        /// The coordinator's parent column shows "none"; other nodes show the parent address as
        /// four hex digits.
        /// </summary>
        private ZebraRowsItem ConvertToRow(ZigBeeNode item)
        {
            string shortDevName = GetShortDevName(item.DeviceType);
            string naParent = string.Empty;
            if (item.DeviceType == ZigBeeDeviceType.Coordinator)
                naParent = "none";
            else
                naParent = item.ParentAddress.ToString("X4");
            string activeStatus = String.Empty;
            // A link status outside Alive and NotResponded shows as "-".
            switch (item.NodeLinkStatus)
            {
                case NetworkMapNodeLinkStatus.Alive: activeStatus = "A"; break;
                case NetworkMapNodeLinkStatus.NotResponded: activeStatus = "X"; break;
                default: activeStatus = "-"; break;
            }
            String[] row = new string[]{
                            item.Depth.ToString(),
                            item.IeeeAddress.ToString("X16"),
                            item.NetworkAddress.ToString("X4"),
                            naParent,
                            shortDevName,
                            activeStatus
                            };

            return new ZebraRowsItem(row);
        }
        #endregion

        #region \\ ABOUT FORM //

        private void button1_Click_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the about dialog modally, owned by this form; InitializeComponent wires this
        /// handler.
        /// </summary>
        private void lblAbout_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout();
            f.ShowDialog(this);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container, which owns the context menus created with it. The
        /// port is disposed in OnFormClosing, not here.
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
        /// Every KitPanel starts disabled and in QuickHelp view until EnableControls and the first
        /// replies change that. The permit-joining Tag strings and the order of the View items are
        /// read by handlers, so they must stay in step with that code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.tspProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsIoSamples = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleViewIntervals = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleViewIoDataDec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleViewIoDataHex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleViewIoDataVlt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiIoSampleCopyIeeeAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIoSampleCopyNetworkAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAdjustSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFwVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToggleDio = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNetDisc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDscQuick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDscAllCh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPermitJoining = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllow120 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlwAllow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisallow = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNetMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNetMapRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNetMapCopyIeeeAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetMapCopyNetworkAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNetMapAdjustNodeSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetMapFwVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLocalProps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLocalPropsRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNodeAnnounces = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAnnouncesClear = new System.Windows.Forms.ToolStripMenuItem();
            this.kplNetDiscovery = new Sellezo.TelvaNix.Vissup.KitPanelKangaroo();
            this.kplNetMap = new Sellezo.TelvaNix.Vissup.KitPanelZebra();
            this.kplLocalProps = new Sellezo.TelvaNix.Vissup.KitPanelKangaroo();
            this.logoPanel1 = new Sellezo.TelvaNix.Vissup.LogoPanel();
            this.kplAnnounces = new Sellezo.TelvaNix.Vissup.KitPanelZebra();
            this.kplIoSamples = new Sellezo.TelvaNix.Vissup.KitPanelZebra();
            this.mnuMain = new System.Windows.Forms.ToolStripEx();
            this.lblPort = new System.Windows.Forms.ToolStripLabel();
            this.cboSerialPort = new System.Windows.Forms.ToolStripComboBox();
            this.btnOpenClosePort = new System.Windows.Forms.ToolStripButton();
            this.lblAbout = new System.Windows.Forms.ToolStripLabel();
            this.stsBar.SuspendLayout();
            this.cmsIoSamples.SuspendLayout();
            this.cmsNetDisc.SuspendLayout();
            this.cmsNetMap.SuspendLayout();
            this.cmsLocalProps.SuspendLayout();
            this.cmsNodeAnnounces.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // stsBar
            // 
            this.stsBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stsBar.BackgroundImage")));
            this.stsBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspProgress,
            this.lblStatus});
            this.stsBar.Location = new System.Drawing.Point(0, 656);
            this.stsBar.Name = "stsBar";
            this.stsBar.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.stsBar.Size = new System.Drawing.Size(667, 22);
            this.stsBar.TabIndex = 19;
            // 
            // tspProgress
            // 
            this.tspProgress.Name = "tspProgress";
            this.tspProgress.Size = new System.Drawing.Size(80, 16);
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
            // cmsIoSamples
            // 
            this.cmsIoSamples.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiView,
            this.tsmiIoSampleClear,
            this.toolStripSeparator1,
            this.tsmiIoSampleCopyIeeeAddress,
            this.tsmiIoSampleCopyNetworkAddress,
            this.tsmiShowOnTop,
            this.toolStripSeparator2,
            this.tsmiAdjustSettings,
            this.tsmiFwVersion,
            this.tsmiToggleDio});
            this.cmsIoSamples.Name = "cmsIoSamples";
            this.cmsIoSamples.Size = new System.Drawing.Size(196, 192);
            // 
            // tsmiView
            // 
            this.tsmiView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiIoSampleViewIntervals,
            this.tsmiIoSampleViewIoDataDec,
            this.tsmiIoSampleViewIoDataHex,
            this.tsmiIoSampleViewIoDataVlt});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(195, 22);
            this.tsmiView.Text = "View";
            // 
            // tsmiIoSampleViewIntervals
            // 
            this.tsmiIoSampleViewIntervals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleViewIntervals.Name = "tsmiIoSampleViewIntervals";
            this.tsmiIoSampleViewIntervals.Size = new System.Drawing.Size(216, 22);
            this.tsmiIoSampleViewIntervals.Text = "Address, Interval and RSSI";
            // 
            // tsmiIoSampleViewIoDataDec
            // 
            this.tsmiIoSampleViewIoDataDec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleViewIoDataDec.Name = "tsmiIoSampleViewIoDataDec";
            this.tsmiIoSampleViewIoDataDec.Size = new System.Drawing.Size(216, 22);
            this.tsmiIoSampleViewIoDataDec.Text = "DIO and ADC (Decimal)";
            // 
            // tsmiIoSampleViewIoDataHex
            // 
            this.tsmiIoSampleViewIoDataHex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleViewIoDataHex.Name = "tsmiIoSampleViewIoDataHex";
            this.tsmiIoSampleViewIoDataHex.Size = new System.Drawing.Size(216, 22);
            this.tsmiIoSampleViewIoDataHex.Text = "DIO and ADC (Hex)";
            // 
            // tsmiIoSampleViewIoDataVlt
            // 
            this.tsmiIoSampleViewIoDataVlt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleViewIoDataVlt.Name = "tsmiIoSampleViewIoDataVlt";
            this.tsmiIoSampleViewIoDataVlt.Size = new System.Drawing.Size(216, 22);
            this.tsmiIoSampleViewIoDataVlt.Text = "DIO and ADC (Voltage)";
            // 
            // tsmiIoSampleClear
            // 
            this.tsmiIoSampleClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleClear.Name = "tsmiIoSampleClear";
            this.tsmiIoSampleClear.Size = new System.Drawing.Size(195, 22);
            this.tsmiIoSampleClear.Text = "Clear Window";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmiIoSampleCopyIeeeAddress
            // 
            this.tsmiIoSampleCopyIeeeAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleCopyIeeeAddress.Enabled = false;
            this.tsmiIoSampleCopyIeeeAddress.Name = "tsmiIoSampleCopyIeeeAddress";
            this.tsmiIoSampleCopyIeeeAddress.Size = new System.Drawing.Size(195, 22);
            this.tsmiIoSampleCopyIeeeAddress.Text = "Copy IEEE Address";
            // 
            // tsmiIoSampleCopyNetworkAddress
            // 
            this.tsmiIoSampleCopyNetworkAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiIoSampleCopyNetworkAddress.Enabled = false;
            this.tsmiIoSampleCopyNetworkAddress.Name = "tsmiIoSampleCopyNetworkAddress";
            this.tsmiIoSampleCopyNetworkAddress.Size = new System.Drawing.Size(195, 22);
            this.tsmiIoSampleCopyNetworkAddress.Text = "Copy Network Address";
            // 
            // tsmiShowOnTop
            // 
            this.tsmiShowOnTop.Enabled = false;
            this.tsmiShowOnTop.Name = "tsmiShowOnTop";
            this.tsmiShowOnTop.Size = new System.Drawing.Size(195, 22);
            this.tsmiShowOnTop.Text = "Show on Top Window";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmiAdjustSettings
            // 
            this.tsmiAdjustSettings.Name = "tsmiAdjustSettings";
            this.tsmiAdjustSettings.Size = new System.Drawing.Size(195, 22);
            this.tsmiAdjustSettings.Text = "Adjust Settings...";
            // 
            // tsmiFwVersion
            // 
            this.tsmiFwVersion.Name = "tsmiFwVersion";
            this.tsmiFwVersion.Size = new System.Drawing.Size(195, 22);
            this.tsmiFwVersion.Text = "FW Version...";
            // 
            // tsmiToggleDio
            // 
            this.tsmiToggleDio.Name = "tsmiToggleDio";
            this.tsmiToggleDio.Size = new System.Drawing.Size(195, 22);
            this.tsmiToggleDio.Text = "Toggle DIO1";
            // 
            // cmsNetDisc
            // 
            this.cmsNetDisc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDscQuick,
            this.tsmiDscAllCh,
            this.tsmiPermitJoining});
            this.cmsNetDisc.Name = "cmsNetDisc";
            this.cmsNetDisc.ShowImageMargin = false;
            this.cmsNetDisc.Size = new System.Drawing.Size(195, 70);
            // 
            // tsmiDscQuick
            // 
            this.tsmiDscQuick.Name = "tsmiDscQuick";
            this.tsmiDscQuick.Size = new System.Drawing.Size(194, 22);
            this.tsmiDscQuick.Text = "Refresh (None Channels)";
            // 
            // tsmiDscAllCh
            // 
            this.tsmiDscAllCh.Name = "tsmiDscAllCh";
            this.tsmiDscAllCh.Size = new System.Drawing.Size(194, 22);
            this.tsmiDscAllCh.Text = "Refresh (All Channels)";
            // 
            // tsmiPermitJoining
            // 
            this.tsmiPermitJoining.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllow120,
            this.tsmiAlwAllow,
            this.tsmiDisallow});
            this.tsmiPermitJoining.Name = "tsmiPermitJoining";
            this.tsmiPermitJoining.Size = new System.Drawing.Size(194, 22);
            this.tsmiPermitJoining.Text = "Permit Joining of Local Node";
            // 
            // tsmiAllow120
            // 
            this.tsmiAllow120.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiAllow120.Name = "tsmiAllow120";
            this.tsmiAllow120.Size = new System.Drawing.Size(170, 22);
            this.tsmiAllow120.Tag = "120";
            this.tsmiAllow120.Text = "120 seconds";
            // 
            // tsmiAlwAllow
            // 
            this.tsmiAlwAllow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiAlwAllow.Name = "tsmiAlwAllow";
            this.tsmiAlwAllow.Size = new System.Drawing.Size(170, 22);
            this.tsmiAlwAllow.Tag = "255";
            this.tsmiAlwAllow.Text = "Always allow";
            // 
            // tsmiDisallow
            // 
            this.tsmiDisallow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiDisallow.Name = "tsmiDisallow";
            this.tsmiDisallow.Size = new System.Drawing.Size(170, 22);
            this.tsmiDisallow.Tag = "0";
            this.tsmiDisallow.Text = "Close immediately";
            // 
            // cmsNetMap
            // 
            this.cmsNetMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNetMapRefresh,
            this.toolStripSeparator3,
            this.tsmiNetMapCopyIeeeAddress,
            this.tsmiNetMapCopyNetworkAddress,
            this.toolStripSeparator4,
            this.tsmiNetMapAdjustNodeSettings,
            this.tsmiNetMapFwVersion});
            this.cmsNetMap.Name = "cmsLocalProps";
            this.cmsNetMap.ShowImageMargin = false;
            this.cmsNetMap.Size = new System.Drawing.Size(171, 126);
            // 
            // tsmiNetMapRefresh
            // 
            this.tsmiNetMapRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiNetMapRefresh.Name = "tsmiNetMapRefresh";
            this.tsmiNetMapRefresh.Size = new System.Drawing.Size(170, 22);
            this.tsmiNetMapRefresh.Text = "Refresh";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiNetMapCopyIeeeAddress
            // 
            this.tsmiNetMapCopyIeeeAddress.Enabled = false;
            this.tsmiNetMapCopyIeeeAddress.Name = "tsmiNetMapCopyIeeeAddress";
            this.tsmiNetMapCopyIeeeAddress.Size = new System.Drawing.Size(170, 22);
            this.tsmiNetMapCopyIeeeAddress.Text = "Copy IEEE Address";
            // 
            // tsmiNetMapCopyNetworkAddress
            // 
            this.tsmiNetMapCopyNetworkAddress.Enabled = false;
            this.tsmiNetMapCopyNetworkAddress.Name = "tsmiNetMapCopyNetworkAddress";
            this.tsmiNetMapCopyNetworkAddress.Size = new System.Drawing.Size(170, 22);
            this.tsmiNetMapCopyNetworkAddress.Text = "Copy Network Address";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiNetMapAdjustNodeSettings
            // 
            this.tsmiNetMapAdjustNodeSettings.Enabled = false;
            this.tsmiNetMapAdjustNodeSettings.Name = "tsmiNetMapAdjustNodeSettings";
            this.tsmiNetMapAdjustNodeSettings.Size = new System.Drawing.Size(170, 22);
            this.tsmiNetMapAdjustNodeSettings.Text = "Adjust Settings...";
            // 
            // tsmiNetMapFwVersion
            // 
            this.tsmiNetMapFwVersion.Enabled = false;
            this.tsmiNetMapFwVersion.Name = "tsmiNetMapFwVersion";
            this.tsmiNetMapFwVersion.Size = new System.Drawing.Size(170, 22);
            this.tsmiNetMapFwVersion.Text = "FW Version...";
            // 
            // cmsLocalProps
            // 
            this.cmsLocalProps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLocalPropsRefresh});
            this.cmsLocalProps.Name = "cmsLocalProps";
            this.cmsLocalProps.ShowImageMargin = false;
            this.cmsLocalProps.Size = new System.Drawing.Size(99, 26);
            // 
            // tsmiLocalPropsRefresh
            // 
            this.tsmiLocalPropsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiLocalPropsRefresh.Name = "tsmiLocalPropsRefresh";
            this.tsmiLocalPropsRefresh.Size = new System.Drawing.Size(98, 22);
            this.tsmiLocalPropsRefresh.Text = "Refresh";
            // 
            // cmsNodeAnnounces
            // 
            this.cmsNodeAnnounces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAnnouncesClear});
            this.cmsNodeAnnounces.Name = "cmsLocalProps";
            this.cmsNodeAnnounces.ShowImageMargin = false;
            this.cmsNodeAnnounces.Size = new System.Drawing.Size(127, 26);
            // 
            // tsmiAnnouncesClear
            // 
            this.tsmiAnnouncesClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiAnnouncesClear.Name = "tsmiAnnouncesClear";
            this.tsmiAnnouncesClear.Size = new System.Drawing.Size(126, 22);
            this.tsmiAnnouncesClear.Text = "Clear Window";
            // 
            // kplNetDiscovery
            // 
            this.kplNetDiscovery.AllowDrop = true;
            this.kplNetDiscovery.AlternateSketch = false;
            this.kplNetDiscovery.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.kplNetDiscovery.ContextMenuStrip = this.cmsNetDisc;
            this.kplNetDiscovery.Enabled = false;
            this.kplNetDiscovery.Font = new System.Drawing.Font("Tahoma", 10.86792F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kplNetDiscovery.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.kplNetDiscovery.HeaderBackColor = System.Drawing.Color.FromArgb(0, 110, 220);
            this.kplNetDiscovery.HeaderForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.kplNetDiscovery.HeaderText = "Network Discovery";
            this.kplNetDiscovery.Labels = null;
            this.kplNetDiscovery.Location = new System.Drawing.Point(10, 241);
            this.kplNetDiscovery.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.kplNetDiscovery.MinimumSize = new System.Drawing.Size(320, 200);
            this.kplNetDiscovery.Name = "kplNetDiscovery";
            this.kplNetDiscovery.QuickHelp = new string[] {
        "Click 'Refresh' button to discover networks.",
        "",
        "In addition, you can take advantage ",
        "of context menu."};
            this.kplNetDiscovery.RefreshButtonEnabled = true;
            this.kplNetDiscovery.RefreshButtonVisible = true;
            this.kplNetDiscovery.Size = new System.Drawing.Size(320, 200);
            this.kplNetDiscovery.TabIndex = 2;
            this.kplNetDiscovery.ViewMode = Sellezo.TelvaNix.Vissup.KitPanel.ViewModes.QuickHelp;
            this.kplNetDiscovery.WaitScreenText = "Processing...";
            this.kplNetDiscovery.WaitScreenVisible = false;
            // 
            // kplNetMap
            // 
            this.kplNetMap.AlternateSketch = false;
            this.kplNetMap.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.kplNetMap.ContextMenuStrip = this.cmsNetMap;
            this.kplNetMap.Enabled = false;
            this.kplNetMap.Font = new System.Drawing.Font("Tahoma", 10.86792F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kplNetMap.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.kplNetMap.HeaderBackColor = System.Drawing.Color.FromArgb(0, 110, 220);
            this.kplNetMap.HeaderForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.kplNetMap.HeaderText = "Network Map";
            this.kplNetMap.Labels = null;
            this.kplNetMap.Location = new System.Drawing.Point(10, 448);
            this.kplNetMap.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.kplNetMap.MinimumSize = new System.Drawing.Size(320, 200);
            this.kplNetMap.MouseOverRowSupported = true;
            this.kplNetMap.Name = "kplNetMap";
            this.kplNetMap.QuickHelp = new string[] {
        "Click 'Refresh' button to search the nodes.",
        "",
        "In addition, you can take advantage ",
        "of context menu."};
            this.kplNetMap.RefreshButtonEnabled = true;
            this.kplNetMap.RefreshButtonVisible = true;
            this.kplNetMap.RowIconVisible = false;
            this.kplNetMap.SelectedRowIndex = -1;
            this.kplNetMap.Size = new System.Drawing.Size(320, 200);
            this.kplNetMap.TabIndex = 3;
            this.kplNetMap.ViewMode = Sellezo.TelvaNix.Vissup.KitPanel.ViewModes.QuickHelp;
            this.kplNetMap.WaitScreenText = "Processing...";
            this.kplNetMap.WaitScreenVisible = false;
            // 
            // kplLocalProps
            // 
            this.kplLocalProps.AllowDrop = true;
            this.kplLocalProps.AlternateSketch = false;
            this.kplLocalProps.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.kplLocalProps.ContextMenuStrip = this.cmsLocalProps;
            this.kplLocalProps.Enabled = false;
            this.kplLocalProps.Font = new System.Drawing.Font("Tahoma", 10.86792F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kplLocalProps.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.kplLocalProps.HeaderBackColor = System.Drawing.Color.FromArgb(189, 93, 0);
            this.kplLocalProps.HeaderForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.kplLocalProps.HeaderText = "Local Node Properties";
            this.kplLocalProps.Labels = null;
            this.kplLocalProps.Location = new System.Drawing.Point(10, 34);
            this.kplLocalProps.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.kplLocalProps.MinimumSize = new System.Drawing.Size(320, 200);
            this.kplLocalProps.Name = "kplLocalProps";
            this.kplLocalProps.QuickHelp = new string[] {
        "1. Power up the Coordinator or",
        "    Router has been attached onto PC.",
        "2. Select COM port and open it.",
        "3. Explore the other windows.",
        "",
        "If no properties are displayed check ",
        "the connection and click 'Refresh' button."};
            this.kplLocalProps.RefreshButtonEnabled = true;
            this.kplLocalProps.RefreshButtonVisible = true;
            this.kplLocalProps.Size = new System.Drawing.Size(320, 200);
            this.kplLocalProps.TabIndex = 1;
            this.kplLocalProps.ViewMode = Sellezo.TelvaNix.Vissup.KitPanel.ViewModes.QuickHelp;
            this.kplLocalProps.WaitScreenText = "Processing...";
            this.kplLocalProps.WaitScreenVisible = false;
            // 
            // logoPanel1
            // 
            this.logoPanel1.AdcLeft = 0F;
            this.logoPanel1.AdcRight = 0F;
            this.logoPanel1.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.logoPanel1.Dead = false;
            this.logoPanel1.Dinp = ((ushort)(0));
            this.logoPanel1.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.logoPanel1.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.logoPanel1.IeeeAddress = ((ulong)(0ul));
            this.logoPanel1.Location = new System.Drawing.Point(339, 34);
            this.logoPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.logoPanel1.MinimumSize = new System.Drawing.Size(320, 200);
            this.logoPanel1.Name = "logoPanel1";
            this.logoPanel1.NetworkAddress = ((ushort)(0));
            this.logoPanel1.Rssi = ((byte)(0));
            this.logoPanel1.Size = new System.Drawing.Size(320, 200);
            this.logoPanel1.TabIndex = 25;
            this.logoPanel1.VBat = 0F;
            // 
            // kplAnnounces
            // 
            this.kplAnnounces.AlternateSketch = false;
            this.kplAnnounces.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.kplAnnounces.ContextMenuStrip = this.cmsNodeAnnounces;
            this.kplAnnounces.Enabled = false;
            this.kplAnnounces.Font = new System.Drawing.Font("Tahoma", 10.86792F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kplAnnounces.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.kplAnnounces.HeaderBackColor = System.Drawing.Color.FromArgb(0, 89, 199);
            this.kplAnnounces.HeaderForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.kplAnnounces.HeaderText = "Node Announces";
            this.kplAnnounces.Labels = null;
            this.kplAnnounces.Location = new System.Drawing.Point(339, 448);
            this.kplAnnounces.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.kplAnnounces.MinimumSize = new System.Drawing.Size(320, 200);
            this.kplAnnounces.MouseOverRowSupported = false;
            this.kplAnnounces.Name = "kplAnnounces";
            this.kplAnnounces.QuickHelp = new string[] {
        "“Device announce” is typically ",
        "used by an end-device to announce ",
        "itself to the network. ",
        "",
        "This event happens after power ",
        "cycling and alternation of parents."};
            this.kplAnnounces.RefreshButtonEnabled = false;
            this.kplAnnounces.RefreshButtonVisible = false;
            this.kplAnnounces.RowIconVisible = false;
            this.kplAnnounces.SelectedRowIndex = -1;
            this.kplAnnounces.Size = new System.Drawing.Size(320, 200);
            this.kplAnnounces.TabIndex = 4;
            this.kplAnnounces.ViewMode = Sellezo.TelvaNix.Vissup.KitPanel.ViewModes.QuickHelp;
            this.kplAnnounces.WaitScreenText = "Processing...";
            this.kplAnnounces.WaitScreenVisible = false;
            // 
            // kplIoSamples
            // 
            this.kplIoSamples.AlternateSketch = false;
            this.kplIoSamples.BackColor = System.Drawing.Color.FromArgb(29, 29, 29);
            this.kplIoSamples.ContextMenuStrip = this.cmsIoSamples;
            this.kplIoSamples.Enabled = false;
            this.kplIoSamples.Font = new System.Drawing.Font("Tahoma", 10.86792F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kplIoSamples.ForeColor = System.Drawing.Color.FromArgb(183, 183, 183);
            this.kplIoSamples.HeaderBackColor = System.Drawing.Color.FromArgb(0, 89, 199);
            this.kplIoSamples.HeaderForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.kplIoSamples.HeaderText = "Incoming Data";
            this.kplIoSamples.Labels = null;
            this.kplIoSamples.Location = new System.Drawing.Point(339, 241);
            this.kplIoSamples.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.kplIoSamples.MinimumSize = new System.Drawing.Size(320, 200);
            this.kplIoSamples.MouseOverRowSupported = true;
            this.kplIoSamples.Name = "kplIoSamples";
            this.kplIoSamples.QuickHelp = new string[] {
        "Only TelvaNix device's have a reporting ",
        "data visible in this window.",
        "",
        "If no messages are displayed check ",
        "that network is opened and modules ",
        "are power on."};
            this.kplIoSamples.RefreshButtonEnabled = false;
            this.kplIoSamples.RefreshButtonVisible = false;
            this.kplIoSamples.RowIconVisible = true;
            this.kplIoSamples.SelectedRowIndex = -1;
            this.kplIoSamples.Size = new System.Drawing.Size(320, 200);
            this.kplIoSamples.TabIndex = 5;
            this.kplIoSamples.ViewMode = Sellezo.TelvaNix.Vissup.KitPanel.ViewModes.QuickHelp;
            this.kplIoSamples.WaitScreenText = "Processing...";
            this.kplIoSamples.WaitScreenVisible = false;
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnuMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mnuMain.Font = new System.Drawing.Font("Arial Narrow", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mnuMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPort,
            this.cboSerialPort,
            this.btnOpenClosePort,
            this.lblAbout});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Padding = new System.Windows.Forms.Padding(6, 0, 2, 0);
            this.mnuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mnuMain.Size = new System.Drawing.Size(667, 25);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.TabStop = true;
            this.mnuMain.Text = "toolStrip1";
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Segoe UI", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 22);
            this.lblPort.Text = "Port";
            // 
            // cboSerialPort
            // 
            this.cboSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSerialPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboSerialPort.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cboSerialPort.Name = "cboSerialPort";
            this.cboSerialPort.Size = new System.Drawing.Size(75, 25);
            this.cboSerialPort.ToolTipText = "Select available serial port";
            // 
            // btnOpenClosePort
            // 
            this.btnOpenClosePort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnOpenClosePort.Font = new System.Drawing.Font("Segoe UI", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOpenClosePort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOpenClosePort.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenClosePort.Image")));
            this.btnOpenClosePort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenClosePort.Name = "btnOpenClosePort";
            this.btnOpenClosePort.Size = new System.Drawing.Size(40, 22);
            this.btnOpenClosePort.Text = "Open";
            this.btnOpenClosePort.ToolTipText = "Open or Close communication port";
            // 
            // lblAbout
            // 
            this.lblAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblAbout.Font = new System.Drawing.Font("Segoe UI", 8.830189F);
            this.lblAbout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(40, 22);
            this.lblAbout.Text = "About";
            this.lblAbout.Click += new System.EventHandler(this.lblAbout_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(667, 678);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.kplLocalProps);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.logoPanel1);
            this.Controls.Add(this.kplNetDiscovery);
            this.Controls.Add(this.kplIoSamples);
            this.Controls.Add(this.kplAnnounces);
            this.Controls.Add(this.kplNetMap);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(562, 406);
            this.Name = "FormMain";
            this.Text = "TelvaNixKit";
            this.stsBar.ResumeLayout(false);
            this.stsBar.PerformLayout();
            this.cmsIoSamples.ResumeLayout(false);
            this.cmsNetDisc.ResumeLayout(false);
            this.cmsNetMap.ResumeLayout(false);
            this.cmsLocalProps.ResumeLayout(false);
            this.cmsNodeAnnounces.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
