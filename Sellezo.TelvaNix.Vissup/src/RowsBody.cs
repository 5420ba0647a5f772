/*
 * Lays out a block of text rows inside a rectangle so a caller can draw and scroll them. Measure
 * takes the row height from the font's height for "0" and works out how many whole rows fit. It
 * then sets VisibleRowsCount and the rectangles the rows are drawn into. The scroll properties
 * read TopRowIndex and the count stored by the last Measure, so they only hold after a Measure
 * call. RowsBodyKangaroo instead treats each list entry as one page of values beside a shared
 * column of labels, with TopRowIndex serving as the page number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Sellezo.TelvaNix.Vissup {
	class RowsBody {

		#region Attributes
		protected int _rowsCount;
		#endregion

		#region Properties

		public RectangleF LabelsRect {
			get { return _labelsRect; }
		} protected RectangleF _labelsRect = new RectangleF();

		public int RowsPerPage { get; protected set; }

		public float RowHeight { get; protected set; }

		/// <summary>
		/// True while rows remain below the page: with 10 rows, TopRowIndex 4 and 6 rows per page,
		/// 4 + 6 &lt; 10 fails because the last row is already shown.
		/// </summary>
		public virtual bool ScrollDownEnabled {
			get {
				return TopRowIndex + RowsPerPage < _rowsCount;
			}
		}

		public bool ScrollUpEnabled {
			get {
				return TopRowIndex > 0;
			}
		}

		public int TopRowIndex { get; set; }

		public RectangleF ValuesRect {
			get { return _valuesRect; }
		} protected RectangleF _valuesRect = new RectangleF();

		public int VisibleRowsCount { get; protected set; }
		#endregion

		#region Methods implementation
		public void Measure(Graphics g, RectangleF rect, Font font, string[] rows) {
			Measure(g, rect, font, rows.Length);

			if (rows.Length > 0) {
				// Rows left from the top row on, capped at one page: 10 rows, TopRowIndex 7 and 6
				// per page give 3. With no rows the count stays at the 0 set by the overload.
				int rest = rows.Length - TopRowIndex;
				if (rest > RowsPerPage) {
					VisibleRowsCount = RowsPerPage;
				} else {
					VisibleRowsCount = rest;
				}
			}


			// Centres the visible rows' box in rect; when nothing is visible, ValuesRect keeps its
			// values from an earlier call.
			if (VisibleRowsCount > 0) {
				_valuesRect.Width = GetBroadest(g, font, rows, TopRowIndex, TopRowIndex + VisibleRowsCount);
				_valuesRect.Height = RowHeight * VisibleRowsCount;
				_valuesRect.X = rect.X + (rect.Width - _valuesRect.Width) / 2;
				_valuesRect.Y = rect.Y + (rect.Height - _valuesRect.Height) / 2;
			}
		}

		protected void Measure(Graphics g, RectangleF rect, Font font, int len) {
			VisibleRowsCount = 0;
			_rowsCount = len;
			SizeF size = g.MeasureString("0", font);
			RowHeight = size.Height;
			// Truncates to whole rows: a 100 px rect with 15 px rows gives 6.
			RowsPerPage = (int)(rect.Height / RowHeight);
		}

		protected static float GetBroadest(Graphics g, Font font, string[] arr) {
			return GetBroadest(g, font, arr, 0, arr.Length);
		}

		/// <summary>
		/// Returns the widest string in arr[first..end) plus 1 px, or 0 for an empty range. The
		/// comparison uses the padded width, so a string less than 1 px wider than the current best
		/// does not replace it.
		/// </summary>
		protected static float GetBroadest(Graphics g, Font font, string[] arr, int first, int end) {
			float width = 0;
			for (int i = first; i < end; i++) {
				SizeF size = g.MeasureString(arr[i], font);
				if (width < size.Width)
					width = size.Width + 1.0f;
			}
			return width;
		}
		#endregion
	}

	class RowsBodyKangaroo : RowsBody {
		private const float _VAL_X_OFFSET = 10;
		public RowsBodyKangaroo()
			: base() {
			LabelsFormat = new StringFormat();
			LabelsFormat.Alignment = StringAlignment.Far;
		}

		#region Properties
		public StringFormat LabelsFormat { get; private set; }

		public int PageIndex {
			get { return TopRowIndex; }
			set { TopRowIndex = value; }
		}

		public override bool ScrollDownEnabled {
			get {
				// Each valueList entry is a page, so scrolling down stops at the last page.
				return PageIndex < _rowsCount - 1;
			}
		}
		#endregion

		#region Methods implementation
		public void Measure(Graphics g, RectangleF rect, Font font, string[] labels, List<string[]> valueList) {
			base.Measure(g, rect, font, valueList.Count);
			// Adds 1 px of spacing between rows; the page then holds rows of that height.
			RowHeight += 1;
			RowsPerPage = (int)(rect.Height / RowHeight);

			// Labels end at the centre line and values start _VAL_X_OFFSET px to its right;
			// LabelsFormat right-aligns the labels against that line.
			_labelsRect.X = rect.X + rect.Width / 2;
			_valuesRect.X = rect.X + rect.Width / 2 + _VAL_X_OFFSET;

			if (labels != null && labels.Length > 0) {
				// The width is negative, so the label box extends leftward from its X.
				_labelsRect.Width = GetBroadest(g, font, labels) * -1;
				_labelsRect.Height = RowHeight * labels.Length;
				VisibleRowsCount = labels.Length;
			}

			// PageIndex must be below valueList.Count here, or the indexing throws.
			// VisibleRowsCount becomes the larger of the label count and this page's value count,
			// then is capped at RowsPerPage below.
			if (valueList.Count > 0 && valueList[PageIndex] != null && valueList[PageIndex].Length > 0) {
				_valuesRect.Width = GetBroadest(g, font, valueList[PageIndex]);
				_valuesRect.Height = RowHeight * valueList[PageIndex].Length;
				if (VisibleRowsCount < valueList[PageIndex].Length) {
					VisibleRowsCount = valueList[PageIndex].Length;
				}
			}

			if (VisibleRowsCount > RowsPerPage) {
				VisibleRowsCount = RowsPerPage;
			}

			if (VisibleRowsCount > 0) {
				// Both columns share one top edge that centres the visible rows vertically; the
				// heights set above are not capped.
				_labelsRect.Y = rect.Y + (rect.Height - RowHeight * VisibleRowsCount) / 2;
				_valuesRect.Y = _labelsRect.Y;
			}
		}
		#endregion
	}
}
