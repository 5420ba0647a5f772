/*
 * Draws a paged table of label and value rows on top of the KitPanel base. Labels come from the
 * caller of DrawRows and values from a list of string-array pages, of which only the page at
 * PageIndex is shown. _rowsBody does the layout and page bookkeeping, and this class paints from
 * the rectangles and row height it reports. In the Values view mode, scroll state and page moves
 * go to the row body; in other modes they go to the base class.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Sellezo.TelvaNix.Vissup
{
    public partial class KitPanelKangaroo : KitPanel
    {
        #region Local Section

        private RowsBodyKangaroo _rowsBody = new RowsBodyKangaroo();
        /// <summary>
        /// Each element is one page: one value string per label row, drawn top to bottom.
        /// </summary>
        private List<string[]> _pages = new List<string[]>();

        #endregion

        #region Constructor
        public KitPanelKangaroo()
        {
            // User painting with double buffering and a redraw on resize, so the whole table is
            // repainted through DrawRows without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }
        #endregion

        protected override bool ScrollDownEnabled
        {
            get
            {
                bool res = false;
                if(this.ViewMode == ViewModes.Values)
                    res = _rowsBody.ScrollDownEnabled;
                else
                    res = base.ScrollDownEnabled;

                return res;
            }
        }

        protected override bool ScrollUpEnabled
        {
            get
            {                
                bool res = false;
                if(this.ViewMode == ViewModes.Values)
                    res = _rowsBody.ScrollUpEnabled;
                else
                    res = base.ScrollUpEnabled;

                return res;
            }
        }

        public int PageIndex
        {
            get
            {
                return _rowsBody.PageIndex;
            }
        }

        /// <summary>
        /// Appends without moving PageIndex, so the page on screen stays the same.
        /// </summary>
        public void AppendRowRange(List<string[]> pages)
        {
            _pages.AddRange(pages);
            Invalidate();
        }

        /// <summary>
        /// удаление и вывод пустой панели.
        /// </summary>
        public void ClearValues()
        {
            _pages.Clear();
            // Resetting to 0 keeps PageIndex valid for the now empty list, and the next appended
            // pages start from the first.
            _rowsBody.PageIndex = 0;
            Invalidate();
        }


        protected override void DrawRows(Graphics g, RectangleF rect, string[] labels)
        {
            using(Font font = this.StringFont)
            {
                // Measure must run before any drawing. It sets LabelsRect, ValuesRect, RowHeight
                // and VisibleRowsCount for this rectangle, font and page list.
                _rowsBody.Measure(g, rect, font, labels, _pages);
                if (_rowsBody.VisibleRowsCount > 0)
                {
                    // Labels use the fore colour at alpha 180 of 255, so they look dimmer than the
                    // values.
                    using (Brush labelBrush = new SolidBrush(Color.FromArgb(180, ForeColor)))
                    {
                        if ((labels != null) && (labels.Length > 0))
                        {
                            DrawLabels(g, labelBrush, font, labels, _rowsBody.LabelsRect.X, _rowsBody.LabelsRect.Y, _rowsBody.RowHeight);
                        }
                    }
                                
                    using (Brush valueBrush = new SolidBrush(ForeColor))
                    {
                        // PageIndex must lie within _pages whenever the list has pages. A null or
                        // empty page falls through to the dash rows.
                        if ((_pages.Count > 0) && (_pages[_rowsBody.PageIndex] != null) && (_pages[_rowsBody.PageIndex].Length > 0))
                        {
                            DrawValues(g, valueBrush, font, _pages[_rowsBody.PageIndex], _rowsBody.ValuesRect.X, _rowsBody.ValuesRect.Y, _rowsBody.RowHeight);
                        }
                        else
                        if ((labels != null) && (labels.Length > 0))
                            DrawEmptyValues(g, valueBrush, font, labels.Length, _rowsBody.ValuesRect.X, _rowsBody.ValuesRect.Y, _rowsBody.RowHeight);                 
                    }
                }
            }
        }

        private void DrawLabels(Graphics g, Brush brush, Font font, string[] labels, float x, float y, float stringHeight)
        {
            for (int k = 0; k < labels.Length; k++)
            {
                g.DrawString(labels[k], font, brush, x, y, _rowsBody.LabelsFormat);
                y += stringHeight;
            }
        }

        private void DrawValues(Graphics g, Brush brush, Font font, string[] values, float x, float y, float stringHeight)
        {
            for (int k = 0; k < values.Length; k++)
            {
                g.DrawString(values[k], font, brush, x, y);
                y += stringHeight;
            }
        }

        /// <summary>
        /// Draws one dash per label, so an empty table keeps the same row layout.
        /// </summary>
        private void DrawEmptyValues(Graphics g, Brush brush, Font font, int length, float x, float y, float stringHeight)
        {
            for (int k = 0; k < length; k++)
            {
                g.DrawString("-", font, brush, x, y);
                y += stringHeight;
            }
        }


        #region Event Handle

        //в зависимости от состояния срабатывает только один из этих случаев
        protected override void MovePageDown()
        {
            // The row body's page index changes before the base method runs.
            if (this.ViewMode == ViewModes.Values)
                _rowsBody.PageIndex += 1;

            base.MovePageDown();
        }

        //в зависимости от состояния срабатывает только один из этих случаев
        protected override void MovePageUp()
        {
            if (this.ViewMode == ViewModes.Values)
                _rowsBody.PageIndex -= 1;

            base.MovePageUp();
        }

        #endregion
    }
}
