/*
 * Vertical level meter. A bar rises inside a bordered well in proportion to Value between MinRange
 * and MaxRange, and a marker line records the highest value set since the last reset. A header
 * strip holding the Header text sits under the well. ResizeElements derives the well rectangle
 * from the client size and the header's text height at construction and on each resize.
 * OnPaintBackground draws the well, its side borders and the header; OnPaint draws the bar and the
 * peak marker, each with its number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Sellezo.TelvaNix.Vissup
{
    public class LevelControl : UserControl
    {
        #region Global Section

        /// <summary>
        /// Default range 0 to 255, copied into the instance range fields.
        /// </summary>
        protected const int _MAX_RANGE = 255;
        protected const int _MIN_RANGE = 0;

        #endregion

        #region Local Section
        /// <summary>
        /// Well rectangle set by ResizeElements; every drawing position is derived from it.
        /// </summary>
        private Rectangle _levelRect;
        /// <summary>
        /// Height of the Header text, used as the height of the header strip and as the margin
        /// above and below the well.
        /// </summary>
        private float _textHeight;
        private string _header = "HDR";
        private int _maxRange = _MAX_RANGE;
        private int _minRange = _MIN_RANGE;
        /// <summary>
        /// Highest value set since the last reset. It only rises through Value and drops back only
        /// when MinRange is assigned or Clear runs.
        /// </summary>
        private int _peakValue;
        private int _value;
        private IContainer components;
        #endregion


        #region Public Methods Section

        [Category("LevelPanel"),
            Description("Заголовок уровня."),
            Browsable(true)]
        public string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                Invalidate();
            }
        }

        [Browsable(true),
            Description("Максимальное допустимое значение уровня."),
            Category("LevelPanel")]
        public int MaxRange
        {
            get { return _maxRange; }
            // Unlike Header and Value, this setter does not invalidate, so the new scale shows on
            // the next repaint.
            set { _maxRange = value; }
        }

        [Browsable(true),
            Description("Минимальное допустимое значение уровня."),
            Category("LevelPanel")]
        public int MinRange
        {
            get { return _minRange; }
            set
            {
                // Also resets value and peak to the new minimum, so the meter starts empty at the
                // new floor.
                _minRange = value;
                _peakValue = value;
                _value = value;
            }
        }

        [Browsable(true),
            Description("Текущее значение уровня."),
            Category("LevelPanel")]
        public int Value
        {
            get { return _value; }
            set
            {
                // The value is stored unclamped. Clamping happens only when CalculateHeight
                // converts it to pixels, and the printed number shows the raw value.
                _value = value;
                if (_peakValue < _value)
                    _peakValue = _value;
                Invalidate();
            }
        }

        #endregion




        public LevelControl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Reads Handle, which creates the window handle inside the constructor.
            ResizeElements();

            this.Resize += LevelControl_Resize;
            this.DoubleClick += LevelControl_DoubleClick;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The darker gradient fill of the well appears only while the current value is above
            // zero; otherwise only the side borders and header show.
            if (_value > 0)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush levelBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this._levelRect, this.BackColor, Color.FromArgb(255, 26, 26, 26), 270f))
                    e.Graphics.FillRectangle(levelBrush, _levelRect);
            }
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this._levelRect, ColorScheme.IndyTinyBorder, Color.FromArgb(255, 26, 26, 26), 90f))
            using (Pen pen = new Pen(brush, 2f))
            {
                int x, y1, y2;

                x = _levelRect.X;
                y1 = _levelRect.Y + 1;
                y2 = _levelRect.Y + _levelRect.Height - 1;

                // The border lines run one pixel inside the well's top and bottom, and the right
                // one stands one pixel past the well's right edge.
                e.Graphics.DrawLine(pen, x, y1, x, y2);

                x = _levelRect.X + _levelRect.Width + 1;
                e.Graphics.DrawLine(pen, x, y1, x, y2);
            }
            DrawHeader(this._header, this._levelRect, e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The bar is drawn first, so the peak marker and its number lie on top of it.
            DrawLevel(_levelRect, _value, e);
            DrawPeakLevel(_levelRect, _peakValue, e);
        }

        #region Event Handle Section

        private void LevelControl_DoubleClick(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void LevelControl_Resize(object sender, EventArgs e)
        {
            ResizeElements();
        }

        #endregion

        #region Local Section
        private void DrawPeakLevel(Rectangle rect, int val, PaintEventArgs e)
        {
            string sb = GetFormattedValueText(val);
            SizeF textSize = e.Graphics.MeasureString(sb, this.Font);

            float x = rect.X;
            // xr is an absolute x coordinate, the label width plus 8, so the marker line runs from
            // the well's left edge to just past the width of its number.
            float xr = textSize.Width + 8;
            float h = 0f;
            float y = rect.Y + rect.Height;

            h = CalculateHeight(rect, val);

            y -= h;
            using (Pen pen = new Pen(ColorScheme.IndyPeakLevel, 1.5f))
                e.Graphics.DrawLine(pen, x, y, xr, y);

            x += 4;
            // The number sits above the line, 4 pixels right of the left edge, over a box in the
            // back colour so the bar does not show through the digits.
            y -= textSize.Height * 1.2f;
            using (SolidBrush brush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(brush, x + 1, y + 1, textSize.Width - 2, textSize.Height - 2);
            e.Graphics.DrawString(sb, this.Font, ColorScheme.IndyTopText, x, y);
        }

        private void DrawLevel(Rectangle rect, int val, PaintEventArgs e)
        {
            string sb = GetFormattedValueText(val);
            SizeF textSize = e.Graphics.MeasureString(sb, this.Font);

            float x = rect.X + 1;
            float w = rect.Width - 1;
            float h = 0f;
            float y = rect.Y + rect.Height;

            h = CalculateHeight(rect, val);

            y -= h;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, ColorScheme.IndyGradient1, ColorScheme.IndyGradient2, 90f))
                e.Graphics.FillRectangle(brush, x, y, w, h);

            // The current value's number sits 1.2 text widths in from the well's right side, just
            // above the top of the bar.
            x = x + rect.Width - textSize.Width * 1.2f;
            y -= textSize.Height * 1.2f;
            using (SolidBrush brush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(brush, x + 1, y + 1, textSize.Width - 2, textSize.Height - 2);
            e.Graphics.DrawString(sb, this.Font, ColorScheme.IndyTopText, x, y);
        }

        private void DrawHeader(string s, Rectangle rect, PaintEventArgs e)
        {
            float h = _textHeight;
            float w = rect.Width - 1;
            float x = rect.X + 1;
            // The header strip starts one pixel below the well and is one text height tall.
            float y = rect.Y + rect.Height + 1;
            RectangleF labelBounds = new RectangleF(x, y, w, h);
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(labelBounds, ColorScheme.LabelGradient1, ColorScheme.LabelGradient2, 90f))
                e.Graphics.FillRectangle(brush, x, y, w, h);
            e.Graphics.DrawRectangle(ColorScheme.LabelBorder, x, y, w, h);

            //draw first char
            e.Graphics.DrawString("P", this.Font, ColorScheme.LabelTextShadow, x + 1, y + 1);
            e.Graphics.DrawString("P", this.Font, ColorScheme.LabelText, x, y);

            {
                SizeF textSize = e.Graphics.MeasureString(s, this.Font);
                // Centred horizontally under the well.
                x = rect.X + (rect.Width - textSize.Width) / 2;
                e.Graphics.DrawString(s, this.Font, ColorScheme.LabelTextShadow, x + 1, y + 1);
                e.Graphics.DrawString(s, this.Font, ColorScheme.LabelText, x, y);
            }
            {
                SizeF textSize = e.Graphics.MeasureString("L", this.Font);
                // Placed 1.2 text widths in from the well's right edge.
                x = rect.X + rect.Width - textSize.Width * 1.2f;
                e.Graphics.DrawString("L", this.Font, ColorScheme.LabelTextShadow, x + 1, y + 1);
                e.Graphics.DrawString("L", this.Font, ColorScheme.LabelText, x, y);
            }
        }

        private string GetFormattedValueText(int val)
        {
            // Invariant culture keeps the digits free of locale-specific formatting.
            return string.Format(CultureInfo.InvariantCulture, "{0}", val);
        }

        /// <summary>
        /// Clamps v into MinRange to MaxRange and scales it to rect.Height minus 1 pixels. With the
        /// default 0 to 255 range and a well 155 high, 128 gives 154 × 128 / 255 ≈ 77.3 pixels, and
        /// 300 clamps to 255 and fills all 154. When MaxRange equals MinRange the height stays 0
        /// instead of dividing by zero.
        /// </summary>
        private float CalculateHeight(Rectangle rect, int v)
        {
            int value = v;
            if (v < this.MinRange)
                value = this.MinRange;
            else
            if (v > MaxRange)
                value = this.MaxRange;

            float h = 0f;
            float maxValue = this.MaxRange - this.MinRange;

            if (maxValue != 0)
            {
                // maxValue is a float, so this is a floating-point fraction from 0 to 1, not an
                // integer division.
                float k = (value - this.MinRange) / maxValue;
                h = (rect.Height - 1) * k;
            }
            return h;
        }

        #endregion

        #region Public Methods Section
        /// <summary>
        /// Unlike the MinRange setter, this also invalidates, so the reset shows at once.
        /// </summary>
        public void Clear()
        {
            _peakValue = MinRange;
            _value = MinRange;
            Invalidate();
        }
        #endregion

        #region Local Section
        private void ResizeElements()
        {
            SizeF textSize;

            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                textSize = g.MeasureString(this._header, this.Font);
            }

            this._textHeight = textSize.Height;


            int bkX;
            int bkY;
            int bkWidth;
            int bkHeight;
            bkX = this.ClientRectangle.X + 5;
            // The well is inset 5 pixels left and right and leaves 5 plus the text height above
            // and below. For the default 100 by 192 size with a 13-pixel text height, it is at (5,
            // 18), 89 wide and 155 high, and the header fills rows 174 to 187.
            bkY = this.ClientRectangle.Y + 5 + (int)this._textHeight;
            bkWidth = this.ClientRectangle.Width - 1 - 10;
            bkHeight = this.ClientRectangle.Height - 1 - (5 + (int)this._textHeight) * 2;

            this._levelRect = new Rectangle(bkX, bkY, bkWidth, bkHeight);
        }
        #endregion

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
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(100, 192);
            this.Name = "LevelControl";
            this.Size = new System.Drawing.Size(100, 192);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Static colours, brushes and pens shared by every instance; the paint methods use them
        /// directly and never dispose them.
        /// </summary>
        private static class ColorScheme
        {
            internal static Color IndyGradient1 = Color.Navy;
            internal static Color IndyGradient2 = Color.CornflowerBlue;
            internal static Color IndyTinyBorder = Color.FromArgb(0xff, 0xae, 0xae, 0xae);
            internal static Color IndyPeakLevel = Color.FromArgb(0xff, 0xcc, 0x68, 0x24);

            internal static Brush IndyWideBorder = Brushes.LightSlateGray;
            internal static Brush IndyTopText = new SolidBrush(Color.FromArgb(0xff, 0xe0, 0xe0, 0xe0));
            internal static Color LabelGradient1 = Color.SandyBrown;
            internal static Color LabelGradient2 = Color.FromArgb(0xff, 0xcc, 0x68, 0x24);
            internal static Brush LabelFill = Brushes.SandyBrown;
            internal static Pen LabelBorder = Pens.DimGray;
            internal static Brush LabelText = Brushes.WhiteSmoke;
            internal static Brush LabelTextShadow = Brushes.DimGray;
        }
    }
}
