/*
 * A user control that shows radio readings: two level gauges for LQI and RSSI, labels for address,
 * time, counts and averages, ADC samples, and a header strip painted along the bottom. Update
 * pushes each sample into an IndicatorPanelCache and then copies the cache's values into the
 * labels. The cache's IeeeAddressChanged and CounterOverflow events recolour the IEEE labels
 * through ShowWarning. Clear, run by double-click or the "Clear View" menu item, resets labels,
 * cache, error text and gauges. ResizeElements computes _headerRect and places the gauges at
 * construction and on every resize, and painting depends on that rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
	public partial class IndicatorPanel : UserControl
	{
		/// <summary>
		/// Gap in pixels between the client edge and both the header strip and the gauges.
		/// </summary>
		private const int MARGIN = 10;

		/// <summary>
		/// HeaderErrorGrad1 is used both as the error banner fill and as the warning colour of the
		/// IEEE labels.
		/// </summary>
		private static class ColorScheme
		{
			internal static Color HeaderCurve = Color.FromArgb (0xff, 0x60, 0x5b, 0x54) ;
			internal static Color HeaderNormalText = Color.FromArgb (0xff, 0x68, 0x65, 0x60) ;
			internal static Color HeaderErrorText = Color.FromArgb (0xff, 0xe0, 0xe0, 0xe0) ;
			internal static Color HeaderErrorGrad1 = Color.FromArgb (0xff, 0xe0, 0x5e, 0x44) ;
		};

		/// <summary>
		/// Builds a new Font on each call, so every caller wraps it in using.
		/// </summary>
		private Font HeaderFont
		{
			get
			{
				return new Font (Font.FontFamily, Font.Size, FontStyle.Regular);
			}
		} //HeaderFont

		/// <summary>
		/// Drawn in the header strip and also measured to decide the strip's height.
		/// </summary>
		string _header = "C O N T O S O";
		string _error = String.Empty;
		IndicatorPanelCache _cache = new IndicatorPanelCache ();

		public IndicatorPanel ()
		{
			// ResizeRedraw makes the painted header follow size changes, and double buffering
			// avoids flicker while painting.
			SetStyle (ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			InitializeComponent ();

			// Must follow InitializeComponent because it moves levelLqi and levelRssi, which only
			// exist after that call.
			ResizeElements ();

			Resize += IndicatorPanel_Resize;
			DoubleClick += IndicatorPanel_DoubleClick;

			tsmiClearView.Click += tsmiClearView_Click;

			_cache.IeeeAddressChanged += ShowWarning;
			_cache.CounterOverflow += ShowWarning;
		}  //IndicatorPanel

		[Description("Текст сообщения об ошибке."), Browsable(true), Category("LevelPanel")]
		public string ErrorText
		{
			get	{ return _error; }
			set
			{
				_error = value;

				// Repaints only the header area, grown by 6 px above and below; a 16 px strip at y
				// 394 becomes y 388 with height 28.
				Rectangle rect = _headerRect;
				rect.Inflate (0, 6);

				Invalidate (rect);
			}
		}  //ErrorText

		public void Clear ()
		{
			lblHdrIeee.ForeColor = this.ForeColor;
			lblIeee.ForeColor = this.ForeColor;

			foreach (Control o in groupBox1.Controls)
			{
				// Every non-header label is reset, including lblDigital, which then reads "-"
				// instead of "not used".
				if (o is Label && !o.Name.StartsWith ("lblHdr"))
					o.Text = "-";
			}

			foreach (Control o in groupBox2.Controls)
			{
				if (o is Label && !o.Name.StartsWith ("lblHdr"))
					o.Text = "-";
			}

			_cache.Clear ();
			ErrorText = String.Empty;

			levelLqi.Clear ();
			levelRssi.Clear ();
		}  //Clear

		public void Update (ulong ie, ushort na,byte lqi, int rssi, byte amask, ushort adc0, ushort adc1, ushort adc2, ushort adc3)
		{
			_cache.Update (ie, na, lqi, rssi);
			RedrawTextLabels (_cache);

			levelLqi.Value = lqi;
			levelRssi.Value = rssi;

			// Bits 0 to 3 of amask select ADC0 to ADC3, so amask 0x05 shows adc0 and adc2 and
			// marks the others "not used"; higher bits are ignored.
			if ((amask & 0x01) == 0)
				lblAdc0.Text = "not used";
			else
				lblAdc0.Text = adc0.ToString ();

			if ((amask & 0x02) == 0)
				lblAdc1.Text = "not used";
			else
				lblAdc1.Text = adc1.ToString ();

			if ((amask & 0x04) == 0)
				lblAdc2.Text = "not used";
			else
				lblAdc2.Text = adc2.ToString ();

			if ((amask & 0x08) == 0)
				lblAdc3.Text = "not used";
			else
				lblAdc3.Text = adc3.ToString ();
		}  //Update

		#region Rendering

		protected override void OnPaintBackground (PaintEventArgs e)
		{
			Rectangle bounds = ClientRectangle;

			// An angle of 90 gives a vertical gradient from BackColor at the top to near-black at
			// the bottom.
			using (LinearGradientBrush brush = new LinearGradientBrush (bounds, BackColor, Color.FromArgb (0xff, 0x1a, 0x1a, 0x1a), 90F))
				e.Graphics.FillRectangle (brush, bounds);

			// The header or error banner is painted as background, so child controls stay on top
			// of it.
			if (_error.Length == 0)
			{
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				DrawHeader (_header, _headerRect, e);
			}
			else
				DrawError (_error, _headerRect, e);
		}  //OnPaintBackground

		protected override void OnPaint (PaintEventArgs e)
		{
			base.OnPaint (e);
		}  //OnPaint

		#endregion

		#region Private Events

		private void IndicatorPanel_DoubleClick (object sender, EventArgs e)
		{
			Clear ();
		}  //IndicatorPanel_DoubleClick

		private void IndicatorPanel_Resize (object sender, EventArgs e)
		{
			ResizeElements ();
		}  //IndicatorPanel_Resize

		private void tsmiClearView_Click (object sender, EventArgs e)
		{
			Clear ();
		}  //tsmiClearView_Click

		#endregion

		#region Рисование элементов

		private void DrawHeader (string s, Rectangle rect, PaintEventArgs e)
		{
			// For X 10 and width 459, x1 is 377.2; the line peaks at 382.2, dips at 387.2 and
			// returns to mid-height at 392.2.
			float x1 = rect.X + rect.Width / 1.25F;
			PointF[] pts = new PointF[]
			{
				new PointF (rect.X, rect.Y + rect.Height / 2F),
				new PointF (x1, rect.Y + rect.Height / 2F),
				new PointF (x1 + 5, rect.Y),
				new PointF (x1 + 5 + 5, rect.Y + rect.Height),
				new PointF (x1 + 5 + 5 + 5, rect.Y + rect.Height / 2F),
				new PointF (rect.X + rect.Width, rect.Y + rect.Height / 2F)
			};
			using (Pen pen = new Pen (ColorScheme.HeaderCurve, 1.2F))
				e.Graphics.DrawLines (pen, pts);

			using (Font f = HeaderFont) 
			{
				e.Graphics.MeasureString (s, f);

				// The text starts 10 px right of the point where the zigzag ends and 2 px below
				// mid-height.
				float x = pts[4].X + 3 + 7;
				float y = pts[4].Y + 2;
				using (SolidBrush brush = new SolidBrush (ColorScheme.HeaderNormalText))
					e.Graphics.DrawString (s, f, brush, x, y);
			}
		} //DrawHeader

		private void DrawError (string s, Rectangle rect, PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush (ColorScheme.HeaderErrorGrad1))
				e.Graphics.FillRectangle (brush, rect);

			using (Font f = HeaderFont)
			{
				SizeF size = e.Graphics.MeasureString (s, f);
				// Centred horizontally and aligned to the top of the strip.
				float x = rect.X + (rect.Width - size.Width) / 2;

				using (SolidBrush brush = new SolidBrush (ColorScheme.HeaderErrorText))
					e.Graphics.DrawString (s, f, brush, x, rect.Y);
			}
		} //DrawError
		#endregion

		#region Redraw elements

		void RedrawTextLabels (IndicatorPanelCache cache)
		{
			lblIeee.Text = cache.IeeeAddress.ToString ("X16");
			lblNetAddr.Text = cache.NetAddress.ToString ("X4");
			// Shows the local clock when the labels are redrawn, not a time taken from the cache.
			lblLastTime.Text = DateTime.Now.ToString ("HH:mm:ss.fff");
			lblLqi.Text = cache.Lqi.ToString ();
			lblRssi.Text = cache.Rssi.ToString ();
			lblCounter.Text = cache.Count.ToString ();
			lblAvrgLqi.Text = cache.AvrgLqi.ToString ();
			lblAvrgRssi.Text = cache.AvrgRssi.ToString ();
		}  //RedrawTextLabels

		void ResizeElements ()
		{
			// вычисление высоты "шапки"
			SizeF headerSize;
			using (Graphics gr = Graphics.FromHwnd (Handle))
			{
				using (Font f = HeaderFont) 
					headerSize = gr.MeasureString (_header, f);
			}

			int x0 = MARGIN, y0;
			int width, height;

			// HEADER
			width = ClientRectangle.Width - MARGIN * 2 - 1;
			// A measured text height of 13.6 gives a 16 px strip; in a 420 px tall client it sits
			// at y 394.
			height = (int)(headerSize.Height * 1.2F);
			y0 = ClientRectangle.Y + ClientRectangle.Height - (MARGIN + height);
			_headerRect = new Rectangle (x0, y0, width, height); // высота шапки


			// level controls
			y0 = y0 - 20;

			levelLqi.Left = MARGIN;
			levelLqi.Top = MARGIN;
			levelLqi.Height = y0;

			// Right-aligns the RSSI gauge, MARGIN in from the right edge.
			x0 = ClientRectangle.Width - (MARGIN + levelRssi.Width);
			levelRssi.Left = x0;
			levelRssi.Top = MARGIN;
			levelRssi.Height = y0;
		}  //ResizeElements

		void ShowWarning ()
		{
			// The colour stays until Clear restores ForeColor.
			lblHdrIeee.ForeColor = ColorScheme.HeaderErrorGrad1;
			lblIeee.ForeColor = ColorScheme.HeaderErrorGrad1;
		} //ShowWarning

		#endregion

	} //IndicatorPanel
}
