/*
 * Draws a custom-painted panel with a header, an optional refresh button and a body that shows
 * either quick-help lines or subclass-drawn values, with an animated wait overlay on top.
 * ResizeElements computes every rectangle and path from the client size, and the paint overrides
 * only read them, so it must run before painting and again after each resize. Mouse handlers move
 * the refresh button through a small state machine whose value is also its image index. Keys, the
 * wheel and clicks switch the view mode and page the quick-help rows through the shared RowsBody.
 * A timer steps the wait-screen frames, and SuppressDraw/ResumeDraw gate every repaint requested
 * through this class's Invalidate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
    public class KitPanel : UserControl
    {
        #region Constants
        /// <summary>
        /// Fallback quick-help content: the QuickHelp setter restores this one-line array when it
        /// is given null or an empty array, so the quick-help view always has at least one row.
        /// </summary>
        private static String[] _QUICK_HELP = new String[] { "Quick Help" };
        private static string _WAIT_SCREEN = "Processing...";
        /// <summary>
        /// Inset in pixels used as the header text's X position and as the margin on all four sides
        /// of the rows area in ResizeElements.
        /// </summary>
        protected const float _PADDING = 20.0f;
        #endregion

        #region ViewModes enum
        public enum ViewModes : int
        {
            QuickHelp = 0,
            Values = 1
        }
        #endregion

        #region ButtonState enum
        /// <summary>
        /// The numeric values are used directly as image indices into imlBtnRefresh, so they must
        /// stay in the same order as the keys set in InitializeComponent (normal, over, pressed,
        /// disabled).
        /// </summary>
        private enum MouseOverButtonState : int
        {
            Leave = 0,
            Over = 1,
            Pressed = 2,
            Disabled = 3
        }
        #endregion

        /// <summary>
        /// Side length of the square refresh button; ResizeElements uses it to right-align and
        /// vertically centre the button in the header.
        /// </summary>
        private int _BTN_SIZE = 21;

        #region Event stuff
        public event EventHandler RefreshButtonClick;
        public event EventHandler QuickHelpViewModeChanged;
        #endregion

        #region Painting stuff
        private GraphicsPath _body;
        private Rectangle _headerRect;
        private PointF _headerPoint;
        private Rectangle _scrollUpRect = new Rectangle();
        private Rectangle _scrollDownRect = new Rectangle();
        /// <summary>
        /// Protected so subclasses can lay out their rows; OnPaint passes it to DrawRows and
        /// DrawQuickHelp.
        /// </summary>
        protected Rectangle _rowsRect;
        private Point _waitScreenLocation = new Point();
        private Rectangle _btnRefreshRect;
        private GraphicsPath _scrollDownPath;
        private GraphicsPath _scrollUpPath;
        #endregion

        #region Sketch related
        private bool _altrnSketch = false;
        private Color _frameFocusedColor = Color.FromArgb(255, 183, 183, 183);
        private Color _frameUnFocusedColor = Color.FromArgb(255, 52, 52, 52);
        private Color _headerBackColor = Color.FromArgb(255, 0, 89, 199);
        private Color _headerForeColor = Color.FromArgb(255, 225, 225, 225);
        private Color _scrollColor = Color.FromArgb(255, 103, 103, 103);
        private string _header = "Header Text";
        /// <summary>
        /// While true, both Invalidate overloads below drop their requests; only ResumeDraw sets it
        /// back.
        /// </summary>
        private bool _suppressDraw = false;
        private bool _rfbnVisible = false;
        private bool _rfbnEnabled = false;
        private ViewModes _viewMode = ViewModes.Values;
        /// <summary>
        /// Current refresh-button state, changed only by the mouse and focus handlers;
        /// OnPaintBackground draws it as the image index.
        /// </summary>
        private MouseOverButtonState _refreshBtnMouseState = MouseOverButtonState.Leave;
        private String[] _quickHelps = _QUICK_HELP;
        /// <summary>
        /// Null by default and handed unchanged to DrawRows, so an override must handle a null
        /// array.
        /// </summary>
        private String[] _labels = null;
        #endregion

        #region Wait Screen stuff
        private bool _waitScreenVisible = false;
        private string _waitScreenText = _WAIT_SCREEN;
        private int _waitScreenIndex = 0;
        private readonly int _waitScreenTimerInterval = 100;
        private Timer _waitScreenTimer = null;
        #endregion

        private RowsBody _rowsBody = new RowsBody();
        private System.Windows.Forms.ImageList imlBtnRefresh;
        private System.Windows.Forms.ImageList imlWaitScreen;
        private System.ComponentModel.IContainer components;

        #region Properties

        /// <summary>
        /// Returns a new Font, two points smaller than Font, on every read; the caller owns it and
        /// must dispose it, as DrawQuickHelp does. With the default 11.25 pt font this gives 9.25
        /// pt.
        /// </summary>
        protected Font StringFont { get { return new Font(Font.FontFamily, Font.Size - 2, FontStyle.Regular); } }

        /// <summary>
        /// In the base class only quick-help mode can scroll; the value comes from RowsBody.
        /// Subclasses override this (and ScrollUpEnabled) to enable paging in values mode, and the
        /// keys, the wheel, clicks and arrow drawing all check it.
        /// </summary>
        protected virtual bool ScrollDownEnabled
        {
            get
            {
                bool result = false;

                if (ViewMode == ViewModes.QuickHelp)
                {
                    result = _rowsBody.ScrollDownEnabled;
                }

                return result;
            }
        }

        protected virtual bool ScrollUpEnabled
        {
            get
            {
                bool result = false;

                if (ViewMode == ViewModes.QuickHelp)
                {
                    result = _rowsBody.ScrollUpEnabled;
                }

                return result;
            }
        }

        #region Sketch related
        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Использовать градиентные заголовки.")]
        public Boolean AlternateSketch
        {
            get { return _altrnSketch; }
            set
            {
                _altrnSketch = value;
                Invalidate();
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Цвет фона заголовка.")]
        public Color HeaderBackColor
        {
            get { return _headerBackColor; }
            set
            {
                _headerBackColor = value;
                // Only the header area is repainted because the colour is used nowhere else.
                Invalidate(_headerRect);
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Цвет текста заголовка.")]
        public Color HeaderForeColor
        {
            get { return _headerForeColor; }
            set
            {
                _headerForeColor = value;
                Invalidate(_headerRect);
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Текст заголовка.")]
        public String HeaderText
        {
            get { return _header; }
            set
            {
                _header = value;
                Invalidate(_headerRect);
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Кнопка Refresh отвечает на действия пользователя.")]
        public Boolean RefreshButtonEnabled
        {
            get { return _rfbnEnabled; }
            set
            {
                _rfbnEnabled = value;
                Invalidate(_btnRefreshRect);
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Отображать кнопку Refresh.")]
        public Boolean RefreshButtonVisible
        {
            get { return _rfbnVisible; }
            set
            {
                _rfbnVisible = value;
                Invalidate(_btnRefreshRect);
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Заголовки строк.")]
        public String[] Labels
        {
            get { return _labels; }
            set
            {
                _labels = value;
                // Repaints the whole control because DrawRows reads the labels.
                Invalidate();
            }

        }
        #endregion

        #region View mode
        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Строки сообщений.")]
        public String[] QuickHelp
        {
            get { return _quickHelps; }
            set
            {
                // Null or empty input restores the default text rather than storing it, so
                // DrawQuickHelp never indexes an empty array.
                if (value != null && value.Length > 0)
                {
                    _quickHelps = value;
                }
                else
                {
                    _quickHelps = _QUICK_HELP;
                }
                // Paging restarts at the first row because the old top index may point past the
                // end of the new array.
                _rowsBody.TopRowIndex = 0;

                // In values mode the new text is not visible yet, so no repaint is requested; the
                // repaint comes with the next switch to quick-help mode.
                if (ViewMode == ViewModes.QuickHelp)
                {
                    Invalidate();
                }
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Включение отображения текста сообщений.")]
        public ViewModes ViewMode
        {
            get { return _viewMode; }
            set
            {
                // Setting the same mode again does nothing. This setter never raises
                // QuickHelpViewModeChanged; only the keyboard handler raises it.
                if (_viewMode != value)
                {
                    _viewMode = value;
                    Invalidate();
                }
            }
        }

        [Browsable(false)]
        public Boolean IsQuickHelp
        {
            get
            {
                return (ViewMode == ViewModes.QuickHelp);
            }
        }
        #endregion

        #region WaitScreen
        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Разрешает отображение WaitScreen-a.")]
        public Boolean WaitScreenVisible
        {
            get { return _waitScreenVisible; }
            set
            {
                // Starts or stops the frame timer only when the value actually changes, so a
                // repeated true does not restart the animation.
                if (_waitScreenVisible != value)
                {
                    _waitScreenVisible = value;
                    EnableWaitScreen();
                }
            }
        }

        [Category("SellezoPanel")]
        [Browsable(true)]
        [Description("Текст сообщения на WaitScreen-e.")]
        public String WaitScreenText
        {
            get { return _waitScreenText; }
            set
            {
                // As with QuickHelp, an empty or null value falls back to the default text. The
                // text is not repainted here; it appears on the next timer tick.
                if (value != null && value.Length > 0)
                {
                    _waitScreenText = value;
                }
                else
                {
                    _waitScreenText = _WAIT_SCREEN;
                }
            }
        }
        #endregion

        #endregion

        public KitPanel()
        {
            // Double-buffered user painting of the whole control; ResizeRedraw makes Windows
            // repaint fully on each size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
               ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,
               true);
            // Must run before ResizeElements, which reads Font and imlWaitScreen.ImageSize set up
            // here.
            InitializeComponent();
            ResizeElements();
            // Creating the timer inside components makes Dispose release it together with the
            // image lists.
            _waitScreenTimer = new Timer(components);
            _waitScreenTimer.Interval = _waitScreenTimerInterval;
            _waitScreenTimer.Tick += new EventHandler(WaitScreenTimerCallback);
        }

        #region Event handlers

        /// <summary>
        /// Pairs with SuppressDraw: one full repaint covers all the requests that were dropped
        /// while drawing was suppressed.
        /// </summary>
        public void ResumeDraw()
        {
            _suppressDraw = false;
            Invalidate();
        }

        public void SwitchToQuickHelp()
        {
            // передаётся управление панелью отображения быстрой подсказки
            ViewMode = ViewModes.QuickHelp;
        }

        public void SwitchToValues()
        {
            // передаётся управление панелью отображения данных
            ViewMode = ViewModes.Values;
        }

        /// <summary>
        /// Stops repaints requested through this class until ResumeDraw is called; it does not
        /// repaint or stop the wait-screen timer.
        /// </summary>
        public void SuppressDraw()
        {
            _suppressDraw = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The frame colour depends on Focused, so gaining or losing focus needs a repaint.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Focus loss clears any hover or press so the button is not drawn highlighted.
            _refreshBtnMouseState = MouseOverButtonState.Leave;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeElements();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // While the wait screen is shown, all of these keys are ignored.
            if (!_waitScreenVisible)
            {
                // F1 toggles between the two modes and raises QuickHelpViewModeChanged in both
                // directions; Escape below only leaves quick help.
                if (e.KeyCode == Keys.F1)
                {
                    if (ViewMode == ViewModes.Values)
                    {
                        ViewMode = ViewModes.QuickHelp;
                    }
                    else
                    {
                        ViewMode = ViewModes.Values;
                    }

                    if (QuickHelpViewModeChanged != null)
                    {
                        QuickHelpViewModeChanged(this, new EventArgs());
                    }
                }

                else if (e.KeyCode == Keys.Escape && ViewMode == ViewModes.QuickHelp)
                {
                    ViewMode = ViewModes.Values;

                    if (QuickHelpViewModeChanged != null)
                    {
                        QuickHelpViewModeChanged(this, new EventArgs());
                    }
                }

                else if (e.KeyCode == Keys.Next && ScrollDownEnabled)
                {
                    MovePageDown();
                }

                else if (e.KeyCode == Keys.Prior && ScrollUpEnabled)
                {
                    MovePageUp();
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // WinForms raises MouseClick before MouseUp, so a press that began on the button is
            // still in the Pressed state here; OnMouseUp then moves it back to Over.
            if (RefreshButtonVisible
                && RefreshButtonEnabled
                && e.Button == MouseButtons.Left
                && _refreshBtnMouseState == MouseOverButtonState.Pressed
                && RefreshButtonClick != null)
            {
                RefreshButtonClick(this, new EventArgs());
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Taking focus on hover lets the keyboard and wheel handlers receive input without a
            // click.
            if (!Focused)
            {
                Focus();
            }

            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (RefreshButtonVisible)
            {
                // A press counts only if the pointer was already over the button, so pressing
                // elsewhere and dragging onto it does not fire.
                if (_refreshBtnMouseState == MouseOverButtonState.Over)
                {
                    _refreshBtnMouseState = MouseOverButtonState.Pressed;
                    Invalidate(_btnRefreshRect);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (RefreshButtonVisible)
            {
                if (_refreshBtnMouseState != MouseOverButtonState.Leave)
                {
                    _refreshBtnMouseState = MouseOverButtonState.Leave;

                    // A disabled button is drawn with one fixed image, so state changes do not
                    // need a repaint.
                    if (RefreshButtonEnabled)
                    {
                        Invalidate(_btnRefreshRect);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (RefreshButtonVisible)
            {
                if (_btnRefreshRect.Contains(e.Location))
                {
                    // Keeps Pressed while the pointer moves inside the button; otherwise moving
                    // would cancel the press before the click.
                    if (
                        (_refreshBtnMouseState != MouseOverButtonState.Over)
                        &&
                            (_refreshBtnMouseState != MouseOverButtonState.Pressed)
                        )
                    {
                        _refreshBtnMouseState = MouseOverButtonState.Over;

                        if (RefreshButtonEnabled)
                        {
                            Invalidate(_btnRefreshRect);
                        }
                    }
                }

                else
                {
                    if (_refreshBtnMouseState != MouseOverButtonState.Leave)
                    {
                        _refreshBtnMouseState = MouseOverButtonState.Leave;

                        if (RefreshButtonEnabled)
                        {
                            Invalidate(_btnRefreshRect);
                        }
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                // Scroll arrows take priority over the refresh button; both respond on release
                // rather than on press.
                if ((!WaitScreenVisible) && ScrollDownEnabled && _scrollDownRect.Contains(e.Location))
                {
                    MovePageDown();
                }

                else if ((!WaitScreenVisible) && ScrollUpEnabled && _scrollUpRect.Contains(e.Location))
                {
                    MovePageUp();
                }

                else if (RefreshButtonVisible && _refreshBtnMouseState == MouseOverButtonState.Pressed)
                {
                    _refreshBtnMouseState = MouseOverButtonState.Over;

                    if (RefreshButtonEnabled)
                    {
                        Invalidate(_btnRefreshRect);
                    }
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!WaitScreenVisible)
            {
                // A positive Delta (wheel rolled away from the user) pages up, any other value
                // pages down; each notch turns one page.
                if (e.Delta > 0)
                {
                    if (ScrollUpEnabled)
                    {
                        MovePageUp();
                    }
                }

                else
                {
                    if (ScrollDownEnabled)
                    {
                        MovePageDown();
                    }
                }
            }
        }

        /// <summary>
        /// Hides Control.Invalidate so every repaint request from this class is dropped while
        /// SuppressDraw is in effect; calls made through a Control reference bypass this check.
        /// </summary>
        public new void Invalidate()
        {
            if (!_suppressDraw)
            {
                base.Invalidate();
            }
        }

        /// <summary>
        /// Same suppression as the overload above, for repainting one area.
        /// </summary>
        public new void Invalidate(Rectangle rc)
        {
            if (!_suppressDraw)
            {
                base.Invalidate(rc);
            }
        }
        #endregion

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Fills only inside _body, whose corners are cut by one pixel, so the corner pixels
            // keep whatever is painted behind the control.
            using (Brush backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(backBrush, _body);
            }

            Color brdColor = Focused ? _frameFocusedColor : _frameUnFocusedColor;
            using (Pen borderPen = new Pen(brdColor, 0.6f))
            {
                e.Graphics.DrawPath(borderPen, _body);
            }

            Brush headerBrush;

            // The solid header colour is used only when the control is enabled and the alternate
            // sketch is off; in every other case a fixed dark vertical gradient is used.
            if (Enabled && !AlternateSketch)
            {
                headerBrush = new SolidBrush(_headerBackColor);
            }
            else
            {
                headerBrush = new LinearGradientBrush(_headerRect,
                                    Color.FromArgb(255, 23, 23, 23),
                                    Color.FromArgb(255, 38, 38, 38),
                                    90.0f);
            }

            e.Graphics.FillRectangle(headerBrush, _headerRect);
            using (SolidBrush brush = new SolidBrush(_headerForeColor))
                e.Graphics.DrawString(_header, Font, brush, _headerPoint);

            if (RefreshButtonVisible)
            {
                // The state value is the image index, and the disabled image overrides it whenever
                // the button does not respond.
                int imgIndex = (int)_refreshBtnMouseState;

                if (!_rfbnEnabled)
                {
                    imgIndex = (int)MouseOverButtonState.Disabled;
                }

                imlBtnRefresh.Draw(e.Graphics, _btnRefreshRect.X, _btnRefreshRect.Y, imgIndex);
            }

            // Disposed by hand because the brush type is chosen in two branches above.
            headerBrush.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws the content first, then the scroll arrows, the wait overlay and the disabled
            // shading, each on top of the one before.
            switch (ViewMode)
            {
                case ViewModes.QuickHelp:
                    DrawQuickHelp(e.Graphics, _rowsRect, QuickHelp);
                    break;
                case ViewModes.Values:
                    DrawRows(e.Graphics, _rowsRect, Labels);
                    break;
            }

            using (Brush sb = new SolidBrush(_scrollColor))
            {
                if (ScrollDownEnabled)
                {
                    e.Graphics.FillPath(sb, _scrollDownPath);
                }

                if (ScrollUpEnabled)
                {
                    e.Graphics.FillPath(sb, _scrollUpPath);
                }
            }


            // The wait overlay is skipped when the control is disabled, where the dark shading
            // below covers everything.
            if (WaitScreenVisible && Enabled)
            {
                DrawWaitScreen(e.Graphics, _rowsRect, WaitScreenText);
            }

            if (!Enabled)
            {
                using (Brush disabledBrush =
                        new LinearGradientBrush(ClientRectangle,
                            Color.FromArgb(196, 0, 0, 0),
                            Color.FromArgb(18, 23, 23, 23),
                            90.0f))
                {
                    e.Graphics.FillRectangle(disabledBrush, ClientRectangle);
                }
            }
        }

        // обязана переопределяться обязательно
        protected virtual void DrawRows(Graphics g, RectangleF rect, String[] labels)
        {
        }

        /// <summary>
        /// Measures the rows with RowsBody first, because ValuesRect, TopRowIndex, VisibleRowsCount
        /// and RowHeight are read after that call; then draws the visible slice one RowHeight
        /// apart.
        /// </summary>
        private void DrawQuickHelp(Graphics g, RectangleF rect, String[] rows)
        {
            Font rowFont = StringFont;

            _rowsBody.Measure(g, rect, rowFont, rows);

            using (Brush foreBrush = new SolidBrush(ForeColor))
            {
                float currY = _rowsBody.ValuesRect.Y;

                for (int i = _rowsBody.TopRowIndex;
                        i < _rowsBody.TopRowIndex + _rowsBody.VisibleRowsCount;
                            i++)
                {
                    g.DrawString(rows[i], rowFont, foreBrush,
                        _rowsBody.ValuesRect.X, currY);
                    currY += _rowsBody.RowHeight;
                }

            } // foreBrush goes out of scope

            // These arrows are also drawn by OnPaint after this method returns.
            using (Brush sb = new SolidBrush(_scrollColor))
            {
                if (ScrollDownEnabled)
                {
                    g.FillPath(sb, _scrollDownPath);
                }

                if (ScrollUpEnabled)
                {
                    g.FillPath(sb, _scrollUpPath);
                }
            }


            rowFont.Dispose();
        }

        /// <summary>
        /// Darkens the client area inset by four pixels, draws the current animation frame at the
        /// position precomputed in ResizeElements, and places the text centred horizontally in
        /// rect, ending where the image starts.
        /// </summary>
        private void DrawWaitScreen(Graphics g, RectangleF rect, string progressState)
        {
            Rectangle backRect = Rectangle.Inflate(ClientRectangle, -4, -4);

            using (Brush topBrush = new LinearGradientBrush(
                backRect, Color.FromArgb(255, 0, 0, 0), Color.FromArgb(96, 0, 0, 0), -90.0f))
            {
                g.FillRectangle(topBrush, backRect);
            }
            
            imlWaitScreen.Draw(g, _waitScreenLocation, _waitScreenIndex);
            if (progressState != null && progressState.Length > 0)
            {
                SizeF progressSize = g.MeasureString(progressState, Font);
                float progressLeft = rect.X + (rect.Width - progressSize.Width)/2;
                // Subtracting the text height puts the text just above the animation image.
                float progressTop = _waitScreenLocation.Y - progressSize.Height;

                using (SolidBrush brush = new SolidBrush(_headerForeColor))
                    g.DrawString(progressState, Font,
                        brush,
                        progressLeft,
                        progressTop);
            }
        }

        /// <summary>
        /// Runs after WaitScreenVisible changes. Starting resets the animation to frame 0; stopping
        /// leaves the index as it is. Both cases repaint to show or remove the overlay.
        /// </summary>
        private void EnableWaitScreen()
        {
            if (_waitScreenVisible)
            {
                if (!_waitScreenTimer.Enabled)
                {
                    _waitScreenIndex = 0;
                    _waitScreenTimer.Start();
                }
            }
            else
            {
                _waitScreenTimer.Stop();
            }

            Invalidate();
        }

        /// <summary>
        /// Moves the top row one page (RowsPerPage) forward; it does not check the end of the rows
        /// here. Callers check ScrollDownEnabled first.
        /// </summary>
        protected virtual void MovePageDown()
        {
            if (ViewMode == ViewModes.QuickHelp)
            {
                _rowsBody.TopRowIndex += _rowsBody.RowsPerPage;
            }

            Invalidate();
        }

        protected virtual void MovePageUp()
        {
            if (ViewMode == ViewModes.QuickHelp)
            {
                _rowsBody.TopRowIndex -= _rowsBody.RowsPerPage;
            }

            Invalidate();
        }

        /// <summary>
        /// Recomputes every layout shape from the client size. Example for the default 300×200
        /// size, assuming a measured header height of 18: header (1,1,297,28); refresh button at
        /// (272,6); rows area (20,48,260,132); down arrow box at (281,181); up arrow box at
        /// (281,35).
        /// </summary>
        protected virtual void ResizeElements()
        {
            // инициализация основных размеров
            Point ul = new Point(ClientRectangle.X, ClientRectangle.Y);
            Point dr = new Point(ClientRectangle.X + ClientRectangle.Width - 2,
                ClientRectangle.Y + ClientRectangle.Height - 2);

            // The old path is disposed before it is replaced, because this runs on every resize.
            if (_body != null) _body.Dispose();
            _body = new GraphicsPath();
            // Four edges that skip the corner pixels, giving a frame with clipped corners.
            _body.AddLine(ul.X + 1, ul.Y, dr.X - 1, ul.Y);
            _body.AddLine(dr.X, ul.Y + 1, dr.X, dr.Y - 1);
            _body.AddLine(dr.X - 1, dr.Y, ul.X + 1, dr.Y);
            _body.AddLine(ul.X, dr.Y - 1, ul.X, ul.Y + 1);

            // Reading Handle creates the window handle if it does not exist yet, which is the case
            // when the constructor calls this.
            Graphics gr = Graphics.FromHwnd(Handle);

            SizeF hs = gr.MeasureString("Header", Font);

            gr.Dispose();

            // header rect - прямоугольник для отрисовки заголовка
            _headerRect = new Rectangle(
                ul.X + 1, ul.Y + 1, dr.X - ul.X - 1, (int)(hs.Height * 1.6f));

            _headerPoint = new PointF(_PADDING,
                ul.Y + hs.Height / 3);

            int tmpLeft = _headerRect.Width - _BTN_SIZE - 4;
            // Centres the button vertically in the header, shifted down two pixels: for a 28-pixel
            // header, 1 + 2 + (28 − 21) / 2 = 6.
            int tmpTop = _headerRect.Y + 2 + (_headerRect.Height - _BTN_SIZE) / 2;
            _btnRefreshRect = new Rectangle(tmpLeft, tmpTop, _BTN_SIZE, _BTN_SIZE);

            // rows rect - прямоугольник для отрисовки данных
            int tmpY = _headerRect.Height + (int)_PADDING;
            _rowsRect = new Rectangle(
                (int)_PADDING, tmpY,
                ClientRectangle.Width - (int)_PADDING * 2,
                ClientRectangle.Height - (tmpY + (int)_PADDING));

            #region Изменение позиций кнопок скроллинга
            // The arrows sit just outside the rows area on its right edge, the down arrow below
            // its bottom and the up arrow above its top.
            _scrollDownRect.X = _rowsRect.X + _rowsRect.Width + 1;
            _scrollDownRect.Y = _rowsRect.Y + _rowsRect.Height + 1;
            _scrollDownRect.Width = 13;
            _scrollDownRect.Height = 12;

            _scrollUpRect.X = _rowsRect.X + _rowsRect.Width + 1;
            _scrollUpRect.Y = _rowsRect.Y - 13;
            _scrollUpRect.Width = 13;
            _scrollUpRect.Height = 12;

            tmpLeft = _scrollDownRect.X + 2;
            tmpTop = _scrollDownRect.Y + 2;

            Point[] tmpPt = new Point[] {
                new Point(tmpLeft, tmpTop),
                new Point(tmpLeft + 4, tmpTop + 4),
                new Point(tmpLeft + 8, tmpTop),
                new Point(tmpLeft + 8, tmpTop + 3),
                new Point(tmpLeft + 4, tmpTop + 7),
                new Point(tmpLeft, tmpTop + 3)
            };

            // Both point arrays are shaped as chevrons, offset two pixels inside their arrow
            // boxes.
            Point[] p1 = (Point[])tmpPt.Clone();

            tmpLeft = _scrollUpRect.X + 2;
            tmpTop = _scrollUpRect.Y + 6;

            Point[] tmpPt1 = new Point[] {
                new Point(tmpLeft, tmpTop),
                new Point(tmpLeft + 4, tmpTop - 4),
                new Point(tmpLeft + 8, tmpTop),
                new Point(tmpLeft + 8, tmpTop + 3),
                new Point(tmpLeft + 4, tmpTop - 1),
                new Point(tmpLeft, tmpTop + 3)
            };

            Point[] p2 = (Point[])tmpPt1.Clone();

            Byte[] bt = new Byte[] { 0x00, 0x01, 0x01, 0x01, 0x01, 0x01 };

            if (_scrollDownPath != null) _scrollDownPath.Dispose();
            _scrollDownPath = new GraphicsPath(p1, bt);
            _scrollDownPath.CloseFigure();

            if (_scrollUpPath != null) _scrollUpPath.Dispose();
            _scrollUpPath = new GraphicsPath(p2, bt);
            _scrollUpPath.CloseFigure();
            #endregion

            // Centres the wait animation horizontally in the rows area and aligns its bottom edge
            // with the rows area's bottom.
            _waitScreenLocation.X = this._rowsRect.X
                    + (_rowsRect.Width - imlWaitScreen.ImageSize.Width) / 2;
            _waitScreenLocation.Y = _rowsRect.Y + _rowsRect.Height
                - imlWaitScreen.ImageSize.Height;
        }

        /// <summary>
        /// Splits on semicolons and keeps empty entries: "a;b;" gives three items, the last one
        /// empty. A null string throws NullReferenceException.
        /// </summary>
        protected String[] SplitValues(String s)
        {
            char[] chrSplits = new char[] { ';' };

            return s.Split(chrSplits);
        }

        #region Wait Screen methods

        /// <summary>
        /// Steps to the next wait frame and wraps to 0 after the last image. At 100 ms per tick and
        /// ten keyed frames, one cycle takes about one second.
        /// </summary>
        private void WaitScreenTimerCallback(object sender, EventArgs e)
        {
            _waitScreenIndex++;

            if (_waitScreenIndex >= imlWaitScreen.Images.Count)
            {
                _waitScreenIndex = 0;
            }

            Invalidate();
        }
        #endregion

        #region Dispose and InitializeComponent

        /// <summary>
        /// components holds the wait timer and both image lists, so disposing it stops the timer as
        /// well.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KitPanel));
            this.imlBtnRefresh = new System.Windows.Forms.ImageList(this.components);
            this.imlWaitScreen = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imlBtnRefresh
            // 
            this.imlBtnRefresh.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlBtnRefresh.ImageStream")));
            this.imlBtnRefresh.TransparentColor = System.Drawing.Color.Transparent;
            this.imlBtnRefresh.Images.SetKeyName(0, "refresh-normal.png");
            this.imlBtnRefresh.Images.SetKeyName(1, "refresh-over.png");
            this.imlBtnRefresh.Images.SetKeyName(2, "refresh-pressed.png");
            this.imlBtnRefresh.Images.SetKeyName(3, "refresh-disabled.png");
            // 
            // imlWaitScreen
            // 
            this.imlWaitScreen.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlWaitScreen.ImageStream")));
            this.imlWaitScreen.TransparentColor = System.Drawing.Color.Transparent;
            this.imlWaitScreen.Images.SetKeyName(0, "wait0.png");
            this.imlWaitScreen.Images.SetKeyName(1, "wait1.png");
            this.imlWaitScreen.Images.SetKeyName(2, "wait2.png");
            this.imlWaitScreen.Images.SetKeyName(3, "wait3.png");
            this.imlWaitScreen.Images.SetKeyName(4, "wait4.png");
            this.imlWaitScreen.Images.SetKeyName(5, "wait5.png");
            this.imlWaitScreen.Images.SetKeyName(6, "wait6.png");
            this.imlWaitScreen.Images.SetKeyName(7, "wait7.png");
            this.imlWaitScreen.Images.SetKeyName(8, "wait8.png");
            this.imlWaitScreen.Images.SetKeyName(9, "wait9.png");
            // 
            // KitPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29)))));
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "KitPanel";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
