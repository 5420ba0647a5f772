/*
 * Lays out a striped table of text rows, with an optional header line of labels. Measure runs the
 * base measurement first and then derives RowsPerPage, the visible row range, the column widths
 * and the centred values and labels rectangles. GetMousedRowIndex and GetRowRectangle read those
 * rectangles, so they give meaningful results only after Measure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Sellezo.TelvaNix.Vissup
{
    internal class RowsBodyZebra : RowsBody
    {
        public float[] ColumnsWidth { get; private set; }

        public RowsBodyZebra()
            : base()
        {
            
        }

        public void Measure(Graphics g, RectangleF rect, Font font, string[] labels, List<ZebraRowsItem>rows, int iconWidth)
        {
            this.ColumnsWidth = null;

            base.Measure(g, rect, font, rows.Count);

            if (labels != null && labels.Length > 0)
            {
                // The header takes one row slot from the page.
                this.RowsPerPage -= 1;
                this.ColumnsWidth = this.ColumnsAtLabels(g, font, labels);
            }

            if (rows.Count > 0)
            {
                int visibleRows = rows.Count - this.TopRowIndex;
                if (visibleRows > this.RowsPerPage)
                    this.VisibleRowsCount = this.RowsPerPage;
                else
                    this.VisibleRowsCount = visibleRows;
            }

            // Рассчет ширины колонок
            if (this.VisibleRowsCount > 0)
            {
                // The column count is taken from the first row. Label widths already measured are
                // kept, and the array is widened when rows have more cells.
                if (this.ColumnsWidth == null)
                    this.ColumnsWidth = new float[rows[0].Cells.Length];
                else if (rows[0].Cells.Length > this.ColumnsWidth.Length)
                {
                    float[] temp = new float[rows[0].Cells.Length];
                    Array.Copy(this.ColumnsWidth, temp, this.ColumnsWidth.Length);
                    this.ColumnsWidth = temp;
                }

                for (int i = this.TopRowIndex; i < (this.TopRowIndex + this.VisibleRowsCount); i++)
                {
                    string[] cellStrings = rows[i].Cells;

                    for (int j = 0; j < cellStrings.Length; j++)
                    {
                        SizeF size = g.MeasureString(cellStrings[j], font);

                        // A width is kept at the widest measurement plus 1. For example, a label
                        // of 40 stores 41, and a cell measuring 40.5 then raises it to 41.5.
                        if (this.ColumnsWidth[j] < size.Width)
                            this.ColumnsWidth[j] = size.Width + 1;
                    }
                }

                this._valuesRect.Width = iconWidth;

                for (int i = 0; i < this.ColumnsWidth.Length; i++)
                    this._valuesRect.Width += this.ColumnsWidth[i];

                float dif = rect.Width - this._valuesRect.Width;
                // Stretching happens only when the leftover exceeds one unit per column. For
                // example, with a width of 300, a total of 240 and 4 columns, dif is 60, the total
                // becomes 300 and each column gains 15.
                if (dif > this.ColumnsWidth.Length)
                {
                    this._valuesRect.Width += dif;

                    // Every column gets an equal share of the width added above.
                    dif /= this.ColumnsWidth.Length;

                    for (int i = 0; i < this.ColumnsWidth.Length; i++)
                        this.ColumnsWidth[i] += dif;
                }

                this._valuesRect.Height = this.RowHeight * this.VisibleRowsCount;
                // When no stretch happened, the remaining space is split evenly on both sides.
                this._valuesRect.X = rect.X + (rect.Width - this._valuesRect.Width) / 2.0F;
                this._valuesRect.Y = rect.Y;

                if (labels != null && labels.Length > 0)
                {
                    // The labels start after the icon area and sit 2 above the values, with a
                    // height of one row plus 2. The values then move down one row.
                    this._labelsRect.X = this._valuesRect.X + iconWidth;
                    this._labelsRect.Y = this._valuesRect.Y - 2;
                    this._labelsRect.Width = this._valuesRect.Width - iconWidth;
                    this._labelsRect.Height = this.RowHeight + 2;

                    this._valuesRect.Y += this.RowHeight;
                }
            }
        }

        public void Clear()
        {
            this._valuesRect.Width = 0;
            this._valuesRect.Height = 0;
            this._rowsCount = 0;

            this.TopRowIndex = 0;
        }

        public int GetMousedRowIndex(Point pt)
        {
            // Points outside the values rectangle give UnknownIndex.
            int index = KitPanelZebra.UnknownIndex;

            if (pt.X >= this._valuesRect.X && pt.X < (this._valuesRect.X + this._valuesRect.Width)
                && pt.Y >= this._valuesRect.Y && pt.Y < (this._valuesRect.Y + this._valuesRect.Height))
                index = (int)((pt.Y - this._valuesRect.Y) / this.RowHeight) + this.TopRowIndex;

            return index;
        }

        public Rectangle GetRowRectangle(int index)
        {
            Rectangle rect = new Rectangle();

            rect.X = (int)this.ValuesRect.X;
            // This is the inverse of GetMousedRowIndex: each row below TopRowIndex moves the Y
            // down by one RowHeight.
            rect.Y = (int)(this.ValuesRect.Y + (index - this.TopRowIndex) * this.RowHeight);
            rect.Width = (int)this.ValuesRect.Width;
            rect.Height = (int)this.RowHeight;

            return rect;
        }

        /// <summary>
        /// Gives one width per label, each measured plus 1 like the cells, or null for null labels.
        /// </summary>
        private float[] ColumnsAtLabels(Graphics g, Font font, string[] labels)
        {
            float[] widths = null;

            if (labels != null)
            {
                widths = new float[labels.Length];

                for (int i = 0; i < labels.Length; i++)
                    widths[i] = g.MeasureString(labels[i], font).Width + 1;
            }

            return widths;
        }
    }
}
