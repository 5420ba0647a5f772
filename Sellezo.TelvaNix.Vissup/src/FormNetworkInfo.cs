using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
    /// <summary>
    /// Show network info form.
    /// </summary>
    public partial class FormNetworkInfo : Form
    {
        private const string _title = "Network Properties";
        private PointF _titlePointf;        // Master position of title.
        private PointF _lblPointf;          // Master position of labels
        private PointF _valPointf;          // Master position of values
        private SizeF _textSizef;           // Size of longest text.

        /// <summary>
        /// Labels and values are matched by index when painted, so both arrays must stay the same
        /// length and in the same order.
        /// </summary>
        private string[] _labels = new[] { "PAN ID", "Ext PAN ID", "ZStack Profile", "ZigBee Version", 
                                           "Beacon Order", "Super Frame Order", "Logical Channel", "Permit Joining" };

        /// <summary>
        /// A dash marks a field with no data yet; Clear puts it back.
        /// </summary>
        private string[] _values = new[] { "-", "-", "-", "-", "-", "-", "-", "-" };

        /// <summary>
        /// Each call creates a new Font, so callers must dispose it, as the using blocks in OnPaint
        /// and ResizeElements do.
        /// </summary>
        private Font TitleFont
        {
            get
            {
                // Title font will be 1.3 times larger than the form.
                return new Font(Font.FontFamily, Font.Size * 1.3f, FontStyle.Bold);
            }
        }

        //---------------------------------------------------------------------
        public FormNetworkInfo()
        {
            InitializeComponent();
            // ResizeElements reads Handle, which creates the window handle here, before the form
            // is shown.
            ResizeElements();

            Resize += Form_Resize;
            KeyUp += FormNetworkInfo_KeyUp;
        }

        //---------------------------------------------------------------------
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;

            // Color background.
            using (SolidBrush br = new SolidBrush(Color.FromArgb(32, 32, 32)))
            {
                e.Graphics.FillRectangle(br, rect);
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The header is drawn during the background pass, so the title, labels and values
            // painted in OnPaint always sit on top of it.
            DrawCyritixHeader(e);
        } // OnPaintBackground

        //---------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            using (SolidBrush br = new SolidBrush(ForeColor))
            {
                // Title
                using (Font fnt = TitleFont)
                    e.Graphics.DrawString(_title, fnt, br, _titlePointf);

                // Labels
                {
                    float x = _lblPointf.X;
                    float y = _lblPointf.Y;
                    // Rows are spaced at 1.4 times the measured text height; with a 13 px line
                    // that gives about 18 px per row.
                    float lineSpacing = _textSizef.Height * 1.4f;

                    foreach (string lbl in _labels)
                    {
                        e.Graphics.DrawString(lbl, Font, br, x, y);
                        y += lineSpacing;
                    }
                }

                // Values.
                {
                    float x = _valPointf.X;
                    float y = _valPointf.Y;
                    // This must match the label spacing so each value stays on the same row as its
                    // label.
                    float lineSpacing = _textSizef.Height * 1.4f;

                    foreach (string val in _values)
                    {
                        e.Graphics.DrawString(val, Font, br, x, y);
                        y += lineSpacing;
                    }
                }
            } // using brush
        } // OnPaint

        //---------------------------------------------------------------------
        /// <summary>
        /// Clear the display.
        /// </summary>
        public void Clear()
        {
            _values[0] = "-";
            _values[1] = "-";
            _values[2] = "-";
            _values[3] = "-";
            _values[4] = "-";
            _values[5] = "-";
            _values[6] = "-";
            _values[7] = "-";
            Invalidate();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Update form contents.
        /// </summary>
        public void Update(ushort panId, ulong extPanId, byte stackProfile, byte zigBeeVersion,
                            byte beaconOrder, byte superFrameOrder, byte logicalChannel, bool permitJoining)
        {
            // Numbers are shown as zero-padded hex at their full type width, e.g. a PAN ID of
            // 0x1A2B becomes "1A2B" and a byte of 11 becomes "0B".
            _values[0] = panId.ToString("X4");
            _values[1] = extPanId.ToString("X16");
            _values[2] = stackProfile.ToString("X2");
            _values[3] = zigBeeVersion.ToString("X2");
            _values[4] = beaconOrder.ToString("X2");
            _values[5] = superFrameOrder.ToString("X2");
            _values[6] = logicalChannel.ToString("X2");
            _values[7] = permitJoining ? "Open" : "Closed";
            Invalidate();
        }

        //**************************************************************************************************
        #region Event Handlers

        // Close when user clicks anywhere.
        private void FormNetworkInfo_Click(object sender, EventArgs e)
        {
            Close();
        } // FormNetworkInfo_Click
        
        /// <summary>
        /// This fires for Escape even when a child control has focus, because KeyPreview is set in
        /// the designer.
        /// </summary>
        private void FormNetworkInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        // Handle resize of the form.
        private void Form_Resize(object sender, EventArgs e)
        {
            ResizeElements();
        } // Form_Resize

        #endregion Event Handlers

        //**************************************************************************************************
        #region Private Helpers

        /// <summary>
        /// Draw a stylized header.
        /// </summary>
        /// <param name="e"></param>
        private void DrawCyritixHeader(PaintEventArgs e)
        {
            const int BORDER = 10;
            const int OFFSET = 5;

            RectangleF rectf;
            Color clr = Color.FromArgb(96, 96, 96);

            SizeF sizef = e.Graphics.MeasureString("N O D E S", Font);

            // Draw a frame.
            float x = OFFSET;
            // The frame starts at OFFSET (5) and ends BORDER (10) from the right edge, so on a 352
            // px client area it spans 5 to about 346.
            float width = ClientRectangle.Width - (BORDER) - 1;
            float height = (int)(sizef.Height * 1.2f);
            // The frame sits BORDER pixels above the bottom of the client area.
            float y = ClientRectangle.Y + ClientRectangle.Height - (BORDER + height);

            rectf = new RectangleF(x, y, width, height);

            // The notch starts at 80% of the frame width (1 / 1.25).
            float dx = rectf.X + rectf.Width / 1.25f;
            PointF[] pa = new PointF[6];
            pa[0] = new PointF(rectf.X, rectf.Y + rectf.Height / 2.0f);
            pa[1] = new PointF(dx, pa[0].Y);
            pa[2] = new PointF(pa[1].X + 2.5f, rectf.Y);
            pa[3] = new PointF(pa[2].X + 2.0f, rectf.Y + rectf.Height);
            pa[4] = new PointF(pa[3].X + 2.0f, pa[0].Y);
            pa[5] = new PointF(rectf.X + rectf.Width, pa[4].Y);

            using (Pen pen = new Pen(clr, 1.2f))
                e.Graphics.DrawLines(pen, pa);

            // Locate the header text.
            x = pa[4].X + OFFSET;
            // The header text begins just after the notch, slightly below the frame's middle line.
            y = pa[4].Y + 2.0f;

            // Draw the header text after the graphic.
            using (SolidBrush brush = new SolidBrush(clr))
                e.Graphics.DrawString("N O D E S", Font, brush, x, y);
        } // DrawCyritixHeader

        //---------------------------------------------------------------------
        /// <summary>
        /// Find the longest string in the input array.
        /// </summary>
        /// <param name="arr">Array of strings.</param>
        /// <returns>Longest string</returns>
        private string FindLongest(string[] arr)
        {
            string found = String.Empty;
            int maxLength = 0;

            foreach (string s in arr)
            {
                // Strict less-than keeps the first string when several share the longest length;
                // an empty array gives an empty string.
                if (maxLength < s.Length)
                {
                    maxLength = s.Length;
                    found = s;
                }
            }

            return found;
        } // FindLongest

        //---------------------------------------------------------------------
        private void ResizeElements()
        {
            // Determine longest label and assume this is the longest string.
            string longestStr = FindLongest(_labels);

            // Size of title. 
            SizeF titleSizef;

            using (Graphics gfx = Graphics.FromHwnd(this.Handle))
            {
                // Size of title text.
                using (Font fnt = TitleFont)
                {
                    titleSizef = gfx.MeasureString(_title, fnt);
                }

                // Size of max width and fixed height.
                _textSizef = gfx.MeasureString(longestStr, Font);
            }

            // Title full location.
            float x = titleSizef.Height * 2.0f;
            // The title is indented by twice its own height and sits one title height below the
            // top.
            float y = titleSizef.Height;
            _titlePointf = new PointF(x, y);

            // Label/Value locations.
            // Labels end at the horizontal center of the form.
            x = (this.ClientRectangle.Width / 2.0f) - _textSizef.Width;

            // First line is below the title text by twice its height.
            y += titleSizef.Height * 2;

            // Location of labels.
            _lblPointf = new PointF(x, y);

            // Values are close to labels, but go on a new column.
            x += _textSizef.Width * 1.2f;

            // Location of values.
            _valPointf = new PointF(x, y);
        } // ResizeElements
        
        #endregion Private Helpers
    }
}
