/*
 * Shows a read-only, self-painted panel of local node properties: a title, a column of labels, a
 * column of values beside them, and the associated device addresses as hex text. Update stores
 * formatted strings and requests a repaint, while OnPaint only draws what the arrays hold. OnPaint
 * draws at positions that ResizeElements computes from font measurements and the client width.
 * ResizeElements runs once in the constructor and again on each resize, so the stored points
 * follow the current size. Escape closes the form, and the context menu item copies the IEEE value
 * string to the clipboard.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace Sellezo.TelvaNix.Vissup
{
    public partial class FormDeviceInfo : Form
    {
        private const string _title = "Local Node Properties";

        /// <summary>
        /// There are six labels but five values. The sixth label's row holds either the word Empty
        /// in the value column or, when there are devices, nothing beside it, with the list drawn
        /// below all labels.
        /// </summary>
        private string[] _labels = new string[] { "IEEE Address", "Network Address", "Device Build Type", "Device State",  "Assoc Devices Count", "Assoc Devices List" };
        private string[] _devInfos = new string[] { "-", "-", "-", "-", "-"  };
        /// <summary>
        /// Hex lines built by SplitDevList; an empty array paints as the word Empty.
        /// </summary>
        private string[] _devList = new string[0];
        private PointF _titlePointf;
        private PointF _lblPointf;
        private PointF _valPointf;
        private SizeF _textSizef;

        /// <summary>
        /// Returns a new bold font 1.3 times the form font on each call, so every caller must
        /// dispose it, as the using blocks in OnPaint and ResizeElements do.
        /// </summary>
        private Font TitleFont
        {
            get
            {
                return new Font(this.Font.FontFamily, this.Font.Size * 1.3f, FontStyle.Bold);
            }
        }




        public FormDeviceInfo()
        {
            InitializeComponent();
            // Must follow InitializeComponent so the font and client size are set; it reads
            // Handle, which creates the window handle here in the constructor.
            ResizeElements();

            this.Resize += Form_Resize;
            this.KeyUp += FormDeviceInfo_KeyUp;
            this.tsmiCopyIeee.Click += tsmiCopyIeee_Click;
        }





        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle bkRectangle = this.ClientRectangle;
            
            using(SolidBrush brush = new SolidBrush(Color.FromArgb(32,32,32)))
                e.Graphics.FillRectangle(brush, bkRectangle);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Drawn during the background pass, so anything OnPaint draws lands on top of this
            // decoration.
            DrawCyritixHeader(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                using (Font titleFont = this.TitleFont)
                {
                    e.Graphics.DrawString(_title, titleFont, brush, _titlePointf);
                }

                float xl = _lblPointf.X;
                float yl = _lblPointf.Y;
                // Row pitch is 1.4 times the height of the longest label, so labels, values and
                // list lines share one line spacing.
                float stringHeight = _textSizef.Height * 1.4f;

                foreach (string s in _labels)
                {
                    e.Graphics.DrawString(s, this.Font, brush, xl, yl);
                    yl += stringHeight;
                }
                // yz is the first row below all six labels; the device list starts there.
                float yz = yl;
                float xv = _valPointf.X;
                float yv = _valPointf.Y;
                foreach (string s in _devInfos)
                {
                    e.Graphics.DrawString(s, this.Font, brush, xv, yv);
                    yv += stringHeight;
                }

                // After five values yv sits on the sixth label's row, so Empty appears beside the
                // list label.
                if (_devList.Length == 0)
                {
                    e.Graphics.DrawString("Empty", this.Font, brush, xv, yv);
                }
                else
                {
                    // The list lines go in the label column, under the labels, not in the value
                    // column.
                    xl = _lblPointf.X;
                    yl = yz;
                    foreach (string s in _devList)
                    {
                        e.Graphics.DrawString(s, this.Font, brush, xl, yl);
                        yl += stringHeight;
                    }
                }
            }
        }


        /// <summary>
        /// Does not call Invalidate, so the dashes show on the next repaint.
        /// </summary>
        public void Clear()
        {
            _devInfos[0] = "-";
            _devInfos[1] = "-";
            _devInfos[2] = "-";
            _devInfos[3] = "-";
            _devInfos[4] = "-";
            _devList = new string[0];
        }

        public void Update(UInt64 ie, ushort na, string deviceBuildType, string deviceState, ushort[] assocDevList)
        {
            // X16 pads to 16 hex digits and X4 to 4; a network address of 0x1A2 becomes 01A2.
            _devInfos[0] = ie.ToString("X16");
            _devInfos[1] = na.ToString("X4");
            _devInfos[2] = deviceBuildType;
            _devInfos[3] = deviceState;
            _devInfos[4] = assocDevList.Length.ToString();
            // Eight addresses per line; assocDevList must not be null, since its Length is read
            // above.
            _devList = SplitDevList(assocDevList, 8);

            Invalidate();
        }


        private void FormDeviceInfo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormDeviceInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            ResizeElements();
        }


        private void tsmiCopyIeee_Click(object sender, EventArgs e)
        {
            // Copies the formatted 16-digit string, or a dash after Clear.
            Clipboard.SetText(_devInfos[0]);
        }

        private void DrawCyritixHeader(PaintEventArgs e)
        {
            RectangleF rect;
            SizeF textSize;
            Color penColor = Color.FromArgb(96, 96, 96);
            // Only the height of this measurement is used, to size the decoration strip.
            textSize = e.Graphics.MeasureString("N O R T E X", this.Font);

            float x = 5;
            float y;
            float w = this.ClientRectangle.Width - 10 - 1;
            // The strip is 1.2 caption heights tall, truncated to whole pixels, and sits 10 pixels
            // above the bottom edge.
            float h = (int)(textSize.Height * 1.2f);

            y = this.ClientRectangle.Y + this.ClientRectangle.Height - (10 + h);
            rect = new RectangleF(x, y, w, h);

            // The notch starts at 80% of the strip width: with a client width of 354 the strip is
            // 343 wide from x 5, so the notch begins near x 279.
            float xn = rect.X + rect.Width / 1.25f;
            // Six points give a line at mid-height that jumps up to the top edge, down to the
            // bottom, back to the middle, then runs on to the right end.
            PointF[] pointfs = new PointF[6];
            pointfs[0] = new PointF(rect.X, rect.Y + rect.Height / 2);
            pointfs[1] = new PointF(xn, pointfs[0].Y);
            pointfs[2] = new PointF(pointfs[1].X + 2.5F, rect.Y);
            pointfs[3] = new PointF(pointfs[2].X + 2, rect.Y + rect.Height);
            pointfs[4] = new PointF(pointfs[3].X + 2, pointfs[0].Y);
            pointfs[5] = new PointF(rect.X + rect.Width, pointfs[4].Y);

            using (Pen pen = new Pen(penColor, 1.2f))
                e.Graphics.DrawLines(pen, pointfs);

            // The caption starts 5 pixels right of where the zigzag returns to the middle, 2
            // pixels below the line.
            x = pointfs[4].X + 5f;
            y = pointfs[4].Y + 2;

            using (SolidBrush brush = new SolidBrush(penColor))
                e.Graphics.DrawString("N O R T E X", this.Font, brush, x, y);
        }

        /// <summary>
        /// Picks by character count, not drawn width; on a tie the first one wins, and an empty
        /// array yields an empty string.
        /// </summary>
        string FindLongest(string[] arr)
        {
            string res = string.Empty;

            int length = 0;
            foreach (string s in arr)
            {
                if (length < s.Length)
                {
                    length = s.Length;
                    res = s;
                }
            }
            return res;
        }


        private void ResizeElements()
        {
            string longest = FindLongest(_labels);
            SizeF titleSizef;
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                using (Font f = TitleFont)
                    titleSizef = g.MeasureString(_title, f);
                _textSizef = g.MeasureString(longest, this.Font);
            }
            float x = titleSizef.Height * 2f;
            float y = titleSizef.Height;

            _titlePointf = new PointF(x, y);

            // The label column ends at the horizontal centre. With a client width of 354 and a
            // 100-wide longest label, labels start at x 77 and values start 1.2 label widths
            // later, at x 197.
            x = this.ClientRectangle.Width / 2f - _textSizef.Width;
            y += titleSizef.Height * 2;
            _lblPointf = new PointF(x, y);

            x = x + _textSizef.Width * 1.2f;
            _valPointf = new PointF(x, y);
        }


        /// <summary>
        /// Each value becomes four hex digits and a space. A line is closed after every perLine
        /// values, and the remainder forms a last, shorter line, so ten values with perLine 8 give
        /// lines of 8 and 2. An empty input gives an empty array.
        /// </summary>
        private string[] SplitDevList(ushort[] assocDevList, int perLine)
        {
            List<string> lines = new List<string>();

            int count = 0;
            StringBuilder dumb = new StringBuilder();
            foreach (ushort ushortValue in assocDevList)
            {
                count++;

                dumb.AppendFormat("{0:X4} ", ushortValue);
                if (count == perLine)
                {
                    count = 0;
                    lines.Add(dumb.ToString());
                    // Setting Length to zero reuses the builder for the next line.
                    dumb.Length = 0;
                }
            }
            if (dumb.Length > 0)
                lines.Add(dumb.ToString());


            return lines.ToArray();
        }
    }
}
