/*
 * Draws a black status panel for one device: a logo, its IEEE and network addresses, two rotating
 * voltage dials, digital input and output lamps, a battery icon and a temperature icon, each with
 * a small value caption. Values arrive through the property setters or through Update, and each of
 * them calls Invalidate to trigger a repaint. OnResize calls ResizeElements to work out where
 * every element sits, and the paint handlers read those rectangles. When Update brings a new IEEE
 * address, a timer slides the address text up from the bottom edge, and only that text is drawn
 * until the slide ends. While the address is zero, only the logo and its caption are shown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Sellezo.TelvaNix.Vissup.Properties;

namespace Sellezo.TelvaNix.Vissup
{
    /// <summary>
    /// Information panel.
    /// </summary>
    public class LogoPanel : UserControl
    {
        #region Fields

        private const int _PADDING = 14;
        private const string _LOGO_TEXT = "Tool Kit";
        private Image _logo;
        private ulong _ie = 0;
        private ushort _na = 0;
        private bool _dead = false;
        private float _adcRight = 0;
        private float _adcLeft = 0;
        private ushort _dio = 0;
        private byte _rssi = 0;
        private float _vbat = 0;
        private float _vtpr = 0;
        private int _rowIconIndex;
        private Rectangle _rcAdcRight = new Rectangle();
        private Rectangle _rcAdcLeft = new Rectangle();
        private Rectangle _rcDinp = new Rectangle();
        private Rectangle _rcDout = new Rectangle();
        private Rectangle _rcVBat = new Rectangle();
        private Rectangle _rcVTpr = new Rectangle();
        private Point _ptLogo = new Point();
        /// <summary>
        /// Anchor for the address text: the right edge, because the text is drawn right-aligned,
        /// and the top of the first row.
        /// </summary>
        private PointF _ptIe = new Point();
        private Color _lightTextColor = Color.FromArgb(255, 229, 229, 229);
        private Color _grayTextColor = Color.FromArgb(255, 143, 143, 143);
        private System.ComponentModel.IContainer components;
        private Timer _timer;
        /// <summary>
        /// Milliseconds per animation tick, so about 25 steps per second.
        /// </summary>
        private readonly int _timerInterval = 40;
        /// <summary>
        /// Current position of the sliding address text, moved by TimerCallback.
        /// </summary>
        private PointF _ptIeAnimation = new Point();
        private ImageList imlRssi;
        private ImageList imlDinp;
        private ImageList imlVBat;
        /// <summary>
        /// Builds a new Font on every read, one point smaller than the control font, so each caller
        /// must dispose it, as the using blocks here do.
        /// </summary>
        private Font AddressFont
        {
            get
            {
                return new Font(Font.FontFamily,
                    Font.Size - 1, FontStyle.Regular);
            }
        }
        private ImageList imlAdcRot;
        private ImageList imlRowIcons;
        private ImageList imlVTpr;
        private ImageList imlDout;
        #endregion

        #region Properties

        private float AdcRightAngle
        {
            get { return GetAdcAngle(_adcRight); }
        }

        private float AdcLeftAngle
        {
            get { return GetAdcAngle(_adcLeft); }
        }

        /// <summary>
        /// Bit 0 of the digital word gives 0 or 1; for example _dio = 3 gives 1.
        /// </summary>
        private int DinpImgIndex
        {
            get
            {
                return 1 & _dio;
            }
        }

        /// <summary>
        /// Bit 1 is masked and shifted down to 0 or 1; for example _dio = 2 gives 2 &gt;&gt; 1 = 1,
        /// and _dio = 1 gives 0.
        /// </summary>
        private int DoutImgIndex
        {
            get
            {
                int imgIdx = 2 & _dio;
                imgIdx >>= 1;
                return imgIdx;
            }
        }

        private int RssiImgIndex
        {
            get
            {
                int imgIdx = 0;
                if (_dead == false)
                {
                    imgIdx = _rssi/50;
                    imgIdx += 1;

                    if (imgIdx >= imlRssi.Images.Count)
                    {
                        imgIdx = imlRssi.Images.Count -1;
                    }
                }
                return imgIdx;
            }
        }

        /// <summary>
        /// Three bands: up to 0.6 V gives 0, above 0.6 and below 1.0 gives 1, and 1.0 or more gives
        /// 2; for example 0.8 V picks image 1.
        /// </summary>
        private int VBatImgIndex
        {
            get
            {
                int imgIdx = 0;
                if (_vbat > 0.6f)
                {
                    if (_vbat < 1.0f)
                        imgIdx = 1;
                    else
                        imgIdx = 2;
                }
                return imgIdx;
            }
        }

        /// <summary>
        /// Index 0 is kept for a dead device, and indexes 1 to 8 are temperature bands; for example
        /// 15 fails every test below 10 but passes &lt; 22, so it gives 6, and 50 or more gives 8.
        /// </summary>
        private int VTprImgIndex
        {
            get
            {
                int imgIdx = 0;
                if (_dead == false)
                {
                    if (_vtpr < -10)
                        imgIdx = 1;
                    else if (_vtpr < -5)
                        imgIdx = 2;
                    else if (_vtpr < 0)
                        imgIdx = 3;
                    else if (_vtpr < 5)
                        imgIdx = 4;
                    else if (_vtpr < 10)
                        imgIdx = 5;
                    else if (_vtpr < 22)
                        imgIdx = 6;
                    else if (_vtpr < 50)
                        imgIdx = 7;
                    else
                        imgIdx = 8;
                }
                return imgIdx;
            }
        }

        public bool Dead
        {
            get
            {
                return _dead;
            }
            set
            {
                _dead = value;
                Invalidate();
            }
        }

        public ulong IeeeAddress
        {
            get
            {
                return _ie;
            }
            set
            {
                _ie = value;
                Invalidate();
            }
        }

        public ushort NetworkAddress
        {
            get
            {
                return _na;
            }
            set
            {
                _na = value;
                Invalidate();
            }
        }

        public float AdcLeft
        {
            get
            {
                return _adcLeft;
            }
            set
            {
                _adcLeft = value;
                Invalidate();
            }
        }

        public float AdcRight
        {
            get
            {
                return _adcRight;
            }
            set
            {
                _adcRight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the whole digital word, so both the input bit and the output bit come from this
        /// value.
        /// </summary>
        public ushort Dinp
        {
            get
            {
                return _dio;
            }
            set
            {
                _dio = value;
                Invalidate();
            }
        }

        public byte Rssi
        {
            get
            {
                return _rssi;
            }
            set
            {
                _rssi = value;
                Invalidate();
            }
        }

        public float VBat
        {
            get
            {
                return _vbat;
            }
            set
            {
                _vbat = value;
                Invalidate();
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Double buffering plus a repaint on resize avoids flicker from the frequent invalidations
        /// of the animation. The timer is added to components so that Dispose releases it with the
        /// image lists.
        /// </summary>
        public LogoPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            _logo = Resources.toolkit_logo;
            _timer = new Timer(components);
            _timer.Interval = _timerInterval;
            _timer.Tick += TimerCallback;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Only the address, row icon and dead flag are reset; the other readings stay, but nothing
        /// draws them while the address is zero.
        /// </summary>
        public void ClearValues()
        {
            _ie = 0;
            _rowIconIndex = 0;
            _dead = false;
            Invalidate();
        }
        public void Update(
            ulong ie, ushort na, 
            float adcLeft, float adcRight, 
            ushort dinp, byte rssi, 
            float vbat, float tmpr,
            int rowIconIndex, bool dead)
        {
            // The comparison must run before _ie is overwritten, because the animation should play
            // only when the address actually changes.
            bool anim = _ie != ie;
            _ie = ie;
            _na = na;
            _adcLeft = adcLeft;
            _adcRight = adcRight;
            _dio = dinp;
            _rssi = rssi;
            _vbat = vbat;
            _vtpr = tmpr;
            _rowIconIndex = rowIconIndex;
            _dead = dead;
            if (anim == true)
            {
                BeginAnimation();
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeElements();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The background paint draws the logo too, so the logo shows even when OnPaint draws
            // nothing because the control is disabled.
            e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
            e.Graphics.DrawImageUnscaled(_logo, _ptLogo);

            using (Font font = AddressFont)
            {
                // The caption appears only while no address is set, 110 px right of the logo and
                // centred on the logo's height.
                if (_ie == 0)
                {
                    SizeF sf = e.Graphics.MeasureString(_LOGO_TEXT, font);
                    float x = _ptLogo.X + 110;
                    float y = _ptLogo.Y + (_logo.Height - sf.Height)/2;

                    using (Brush textBrush = new SolidBrush(_lightTextColor))
                    {
                        e.Graphics.DrawString(_LOGO_TEXT, font, textBrush, x, y);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While the timer runs, only the moving address is drawn. After the last tick stops
            // the timer, the next paint shows the full layout.
            if (Enabled)
            {
                if (_timer.Enabled)
                {
                    DrawAnimation(e.Graphics);
                }
                else
                {
                    if (_ie != 0)
                    {
                        DrawImages(e.Graphics);
                        // Anti-aliasing is set after the images and before any text, so it only
                        // affects the text.
                        e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                        DrawAddress(e.Graphics);

                        if (_dead == false)
                        {
                            DrawValues(e.Graphics);
                        }
                    }
                }
            }
        }
        #endregion

        private void TimerCallback(object sender, EventArgs e)
        {
            // The text moves up 14 px per tick until it reaches the row anchor or goes past it.
            // With a height of 200, it starts at 186 and needs 13 ticks, about 520 ms, to reach 14
            // or less.
            _ptIeAnimation.Y -= 14;
            if (_ptIeAnimation.Y <= _ptIe.Y)
            {
                _timer.Stop();
            }
            Invalidate();
        }

        private void BeginAnimation()
        {
            _ptIeAnimation.X = _ptIe.X;
            // Calling this again during a slide restarts the text from the bottom, and the timer
            // that is already running keeps going.
            _ptIeAnimation.Y = ClientRectangle.Height - _PADDING;

            if (!_timer.Enabled)
            {
                _timer.Start();
            }
        }

        private static float GetAdcAngle(float adcV)
        {
            // Maps volts to degrees so that 1.1 V turns the needle 90 degrees; for example 0.55 V
            // gives 45 degrees.
            return adcV * (90 / 1.1f);
        }

        private void DrawAnimation(Graphics g)
        {
            // Far alignment makes _ptIeAnimation the right edge of the text, the same anchor that
            // DrawAddress uses.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;

            using (Font font = AddressFont)
            {
                using (SolidBrush textBrush = new SolidBrush(_lightTextColor))
                {
                    string text = string.Format("{0:X16}", _ie);
                    g.DrawString(text, font, textBrush, _ptIeAnimation, sf);
                }
            }
        }

        private void DrawAddress(Graphics g)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;

            using (Font font = AddressFont)
            {
                string text = string.Format("IEEE {0:X16}", _ie);
                // The width of the labelled string sets the label column: the gray labels start
                // that far left of the right edge, plus a 4 px gap, so the longest value always
                // fits between label and edge.
                SizeF sfRow = g.MeasureString(text, font);

                text = string.Format("{0:X16}", _ie);
                float x = _ptLogo.X;
                float y = _ptLogo.Y;

                using (SolidBrush textBrush = new SolidBrush(_lightTextColor))
                {
                    // The IEEE value goes on the first row and the four-digit network address one
                    // text height below it, both right-aligned on _ptIe.X.
                    g.DrawString(text, font, textBrush, _ptIe, sf);

                    x = _ptIe.X;
                    y = _ptIe.Y + sfRow.Height;

                    text = string.Format("{0:X4}", _na);
                    g.DrawString(text, font, textBrush, x, y, sf);
                }

                using (SolidBrush textBrush = new SolidBrush(_grayTextColor))
                {
                    x = _ptIe.X - (sfRow.Width + 4);
                    y = _ptIe.Y;

                    g.DrawString("IEEE", font, textBrush, x, y);

                    y = _ptIe.Y + sfRow.Height;
                    g.DrawString("NetworkAddress", font, textBrush, x, y);
                }

                // After this line x is the left edge of the labels. The row icon is placed 2 px
                // past the end of the "NetworkAddress" label and 2 px lower, on the second row.
                sfRow = g.MeasureString("NetworkAddress", font);
                x += sfRow.Width + 2;
                y += 2;
                imlRowIcons.Draw(g, (int)x, (int)y, _rowIconIndex);
            }
        }

        private void DrawImages(Graphics g)
        {
            imlAdcRot.Draw(g, _rcAdcLeft.Location, 0);
            // The background dial is drawn first, then a rotated copy of the needle image on top.
            // The copy is disposed right away because a new bitmap is made on every paint.
            // The needle read from the image list is a copy as well.
            using (Image needle = imlAdcRot.Images[1])
            {
                Image imgAdc = RotateImage(needle, AdcLeftAngle);
                g.DrawImage(imgAdc, _rcAdcLeft.Location);
                imgAdc.Dispose();

                imlAdcRot.Draw(g, _rcAdcRight.Location, 0);
                imgAdc = RotateImage(needle, AdcRightAngle);
                g.DrawImage(imgAdc, _rcAdcRight.Location);
                imgAdc.Dispose();
            }

            // Each index property turns the current reading into an image slot, so the slot order
            // in InitializeComponent must match these mappings.
            imlDinp.Draw(g, _rcDinp.Location, DinpImgIndex);
            imlDout.Draw(g, _rcDout.Location, DoutImgIndex);
            imlVBat.Draw(g, _rcVBat.Location, VBatImgIndex);
            imlVTpr.Draw(g, _rcVTpr.Location, VTprImgIndex);
        }

        /// <summary>
        /// Captions are centred over each icon and lifted by 1.8 text heights. They use the full
        /// control font, not AddressFont, and are skipped for a dead device.
        /// </summary>
        private void DrawValues(Graphics g)
        {
            using (SolidBrush textBrush = new SolidBrush(_grayTextColor))
            {
                string text;
                SizeF sf;
                PointF pt = new PointF();

                // ADC Left
                text = string.Format("{0:0.##}V", _adcLeft);
                sf = g.MeasureString(text, Font);
                pt.X = _rcAdcLeft.X + (_rcAdcLeft.Width - sf.Width)/2;
                pt.Y = _rcAdcLeft.Y - sf.Height * 1.8f;
                g.DrawString(text, Font, textBrush, pt);

                // ADC Right
                text = string.Format("{0:0.##}V", _adcRight);
                sf = g.MeasureString(text, Font);
                pt = new PointF();
                pt.X = _rcAdcRight.X + (_rcAdcRight.Width - sf.Width)/2;
                pt.Y = _rcAdcRight.Y - sf.Height * 1.8f;
                g.DrawString(text, Font, textBrush, pt);

                // DIN
                text = DinpImgIndex > 0 ? "High" : "Low";
                sf = g.MeasureString(text, Font);
                pt.X = _rcDinp.X + (_rcDinp.Width - sf.Width) / 2;
                pt.Y = _rcDinp.Y - sf.Height * 1.8f;
                g.DrawString(text, Font, textBrush, pt);

                // DOUT
                text = DoutImgIndex > 0 ? "High" : "Low";
                sf = g.MeasureString(text, Font);
                pt.X = _rcDout.X + (_rcDout.Width - sf.Width) / 2;
                pt.Y = _rcDout.Y - sf.Height * 1.8f;
                g.DrawString(text, Font, textBrush, pt);

                // VBat
                text = string.Format("{0:0.##}V", _vbat);
                sf = g.MeasureString(text, Font);
                pt.X = _rcVBat.X + (_rcVBat.Width - sf.Width) / 2;
                pt.Y = _rcVBat.Y - sf.Height * 1.8f;
                g.DrawString(text, Font, textBrush, pt);

                // Temperature
                text = string.Format("{0:0}", _vtpr);
                sf = g.MeasureString(text, Font);
                pt.X = _rcVTpr.X + (_rcVTpr.Width - sf.Width) / 2;
                pt.Y = _rcVTpr.Y - sf.Height * 1.8f;
                g.DrawString(text + "°", Font, textBrush, pt);
            }
        }

        /// <summary>
        /// Lays out six icons in one row along the bottom, with their tops set by the dial height
        /// plus padding. The spare width, found by integer division by 6, goes between the icons.
        /// For example, a width of 300 with 240 px of icons gives a 10 px gap. The last three gaps
        /// are 2 px narrower. If the icons are wider than the control, the gap is negative and the
        /// icons overlap.
        /// </summary>
        private void ResizeElements()
        {
            _ptIe.X = ClientRectangle.Width - _PADDING;
            _ptIe.Y = _PADDING;

            _ptLogo.X = _PADDING;
            _ptLogo.Y = _PADDING;
            int pixelsBetween = (ClientRectangle.Width - (imlAdcRot.ImageSize.Width * 2 + imlDinp.ImageSize.Width +
                imlDout.ImageSize.Width + imlVBat.ImageSize.Width + imlVTpr.ImageSize.Width)) / 6;

            int x = ClientRectangle.X + pixelsBetween;
            int y = ClientRectangle.Y + ClientRectangle.Height - (imlAdcRot.ImageSize.Height + _PADDING);
            _rcAdcRight.X = x;
            _rcAdcRight.Y = y;
            _rcAdcRight.Size = imlAdcRot.ImageSize;

            x += _rcAdcRight.Width + pixelsBetween;
            _rcAdcLeft.X = x;
            _rcAdcLeft.Y = y;
            _rcAdcLeft.Size = imlAdcRot.ImageSize;

            x += _rcAdcLeft.Width + pixelsBetween;
            _rcDinp.X = x;
            _rcDinp.Y = y;
            _rcDinp.Size = imlDinp.ImageSize;

            x += _rcDinp.Width + pixelsBetween - 2;
            _rcDout.X = x;
            _rcDout.Y = y;
            _rcDout.Size = imlDout.ImageSize;

            x += _rcDout.Width + pixelsBetween - 2;
            _rcVBat.X = x;
            _rcVBat.Y = y;
            _rcVBat.Size = imlVBat.ImageSize;

            x += _rcVBat.Width + pixelsBetween - 2;
            _rcVTpr.X = x;
            _rcVTpr.Y = y;
            _rcVTpr.Size = imlVTpr.ImageSize;
        }

        /// <summary>
        /// The rotation happens about the centre inside a bitmap of the same size, so corners that
        /// turn past the edges are clipped. The caller owns the returned bitmap and must dispose
        /// it.
        /// </summary>
        private static Image RotateImage(Image img, float rotationAngle)
        {
            //create an empty Bitmap image
            Bitmap bmp = new Bitmap(img.Width, img.Height);

            //turn the Bitmap into a Graphics object
            Graphics gfx = Graphics.FromImage(bmp);
            
            //now we set the rotation point to the center of our image
            gfx.TranslateTransform((float)bmp.Width / 2, (float)bmp.Height / 2);

            //now rotate the image
            gfx.RotateTransform(rotationAngle);

            // Moving back by half the size makes the drawing at (0,0) below turn about the image
            // centre and not about its corner.
            gfx.TranslateTransform(-(float)bmp.Width / 2, -(float)bmp.Height / 2);

            //set the InterpolationMode to HighQualityBicubic so to ensure a high
            //quality image once it is transformed to the specified size
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;

            //now draw our new image onto the graphics object
            gfx.DrawImage(img, new Point(0, 0));

            //dispose of our Graphics object
            gfx.Dispose();

            //return the image
            return bmp;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the timer and all the image lists, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoPanel));
            this.imlRssi = new System.Windows.Forms.ImageList(this.components);
            this.imlDinp = new System.Windows.Forms.ImageList(this.components);
            this.imlVBat = new System.Windows.Forms.ImageList(this.components);
            this.imlAdcRot = new System.Windows.Forms.ImageList(this.components);
            this.imlRowIcons = new System.Windows.Forms.ImageList(this.components);
            this.imlVTpr = new System.Windows.Forms.ImageList(this.components);
            this.imlDout = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imlRssi
            // 
            this.imlRssi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRssi.ImageStream")));
            this.imlRssi.TransparentColor = System.Drawing.Color.Transparent;
            this.imlRssi.Images.SetKeyName(0, "sv-rssi-1.png");
            this.imlRssi.Images.SetKeyName(1, "sv-rssi-2.png");
            this.imlRssi.Images.SetKeyName(2, "sv-rssi-3.png");
            this.imlRssi.Images.SetKeyName(3, "sv-rssi-4.png");
            this.imlRssi.Images.SetKeyName(4, "sv-rssi-5.png");
            this.imlRssi.Images.SetKeyName(5, "sv-rssi-6.png");
            // 
            // imlDinp
            // 
            this.imlDinp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDinp.ImageStream")));
            this.imlDinp.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDinp.Images.SetKeyName(0, "sv-din-on.png");
            this.imlDinp.Images.SetKeyName(1, "sv-din-off.png");
            // 
            // imlVBat
            // 
            this.imlVBat.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlVBat.ImageStream")));
            this.imlVBat.TransparentColor = System.Drawing.Color.Transparent;
            this.imlVBat.Images.SetKeyName(0, "sv-bat-1.png");
            this.imlVBat.Images.SetKeyName(1, "sv-bat-2.png");
            this.imlVBat.Images.SetKeyName(2, "sv-bat-3.png");
            // 
            // imlAdcRot
            // 
            this.imlAdcRot.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlAdcRot.ImageStream")));
            this.imlAdcRot.TransparentColor = System.Drawing.Color.Transparent;
            this.imlAdcRot.Images.SetKeyName(0, "sv-adc-back.png");
            this.imlAdcRot.Images.SetKeyName(1, "sv-adc-top.png");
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
            // imlVTpr
            // 
            this.imlVTpr.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlVTpr.ImageStream")));
            this.imlVTpr.TransparentColor = System.Drawing.Color.Transparent;
            this.imlVTpr.Images.SetKeyName(0, "temper-0.png");
            this.imlVTpr.Images.SetKeyName(1, "temper-1.png");
            this.imlVTpr.Images.SetKeyName(2, "temper-2.png");
            this.imlVTpr.Images.SetKeyName(3, "temper-3.png");
            this.imlVTpr.Images.SetKeyName(4, "temper-4.png");
            this.imlVTpr.Images.SetKeyName(5, "temper-5.png");
            this.imlVTpr.Images.SetKeyName(6, "temper-6.png");
            this.imlVTpr.Images.SetKeyName(7, "temper-7.png");
            this.imlVTpr.Images.SetKeyName(8, "temper-8.png");
            // 
            // imlDout
            // 
            this.imlDout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDout.ImageStream")));
            this.imlDout.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDout.Images.SetKeyName(0, "led-dout-off.png");
            this.imlDout.Images.SetKeyName(1, "led-dout-on.png");
            // 
            // LogoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Font = new System.Drawing.Font("Segoe UI", 12.22642F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "LogoPanel";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);

        }
    }
}
