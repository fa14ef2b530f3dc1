/*
 * Lays out and paints a DrawingTable on a Graphics surface. SetTableLayout measures the visible
 * cell texts to fix column widths, row height and total size, and Draw paints from those cached
 * values. SetTableLayout must therefore run before the first Draw and again whenever texts or row
 * visibility change.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Forms.Billboard
{
    /// <summary>
    /// DrawingTable を描画パネルの上に描くクラス。
    /// </summary>
    public class TableDrawer
    {
        /// <summary>
        /// セル内の余白。
        /// </summary>
        private const int Padding = 4;

        /// <summary>
        /// Widths from the last SetTableLayout; Draw paints at most this many columns.
        /// </summary>
        private int[] _columnWidths = new int[0];

        private int _rowHeight;

        /// <summary>
        /// 描画する表。
        /// </summary>
        public DrawingTable DrawingTable { get; set; }

        /// <summary>
        /// 最後に描いた表の領域。
        /// </summary>
        public Rectangle TableRectangle { get; private set; }

        /// <summary>
        /// SetTableLayout で求めた表全体の大きさ。
        /// </summary>
        public Size DrawingRectangleSize { get; private set; }

        /// <summary>
        /// 表示する行の文字列から列幅と行の高さを求める。
        /// </summary>
        public void SetTableLayout(DrawingTable table)
        {
            DrawingTable = table;
            _columnWidths = new int[table.ColHeaders.Count];
            // Every row is as tall as the tallest font plus padding above and below. Example: font
            // heights 16 and 18 give 34.
            _rowHeight = table.Fonts.Max(f => f.Height) + Padding * 2;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int c = 0; c < _columnWidths.Length; c++)
                {
                    // The width is written back to the header below, so a column never gets
                    // narrower on later layouts.
                    int width = table.ColHeaders[c].Width;
                    foreach (DrawingRow row in table.Rows.Where(r => r.Visible))
                    {
                        // Each visible row must hold a cell for every header column.
                        DrawingCell cell = row.Cells[c];
                        width = Math.Max(width, (int)Math.Ceiling(
                            g.MeasureString(cell.Text, table.Fonts[cell.FontIndex]).Width) + Padding * 2);
                    }
                    _columnWidths[c] = width;
                    table.ColHeaders[c].Width = width;
                }
            }
            DrawingRectangleSize = new Size(_columnWidths.Sum(), _rowHeight * table.RowCountOfVisible);
        }

        /// <summary>
        /// 指定した位置を左上として表を描く。
        /// </summary>
        public void Draw(Graphics g, Point location)
        {
            DrawingTable table = DrawingTable;
            TableRectangle = new Rectangle(location, DrawingRectangleSize);
            g.FillRectangle(table.TableBackBrush, TableRectangle);

            StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center };
            int y = location.Y;
            foreach (DrawingRow row in table.Rows.Where(r => r.Visible))
            {
                int x = location.X;
                for (int c = 0; c < _columnWidths.Length && c < row.Cells.Count; c++)
                {
                    DrawingCell cell = row.Cells[c];
                    Rectangle rect = new Rectangle(x, y, _columnWidths[c], _rowHeight);
                    format.Alignment = cell.Alignment;
                    // Text is inset horizontally by the padding and centred vertically in the full
                    // row height.
                    rect.Inflate(-Padding, 0);
                    g.DrawString(cell.Text, table.Fonts[cell.FontIndex], table.Brushes[cell.BrushIndex], rect, format);
                    x += _columnWidths[c];
                    // Line at each column's left edge; the first column is skipped because the
                    // outline runs there.
                    if (c > 0)
                        g.DrawLine(table.TableBorderPen, x - _columnWidths[c], y, x - _columnWidths[c], y + _rowHeight);
                }
                y += _rowHeight;
                // No separator under the last row, where the outline lies.
                if (y < TableRectangle.Bottom)
                    g.DrawLine(table.TableBorderPen, location.X, y, TableRectangle.Right, y);
            }
            // Outline drawn last so it stays on top of the cell lines.
            g.DrawRectangle(table.TableOutlinePen, TableRectangle);
        }
    }
}
