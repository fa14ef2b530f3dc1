/*
 * Holds a grid of DrawingCell objects grouped into DrawingRow lists, plus one ColHeader per column
 * and the brushes, pens and fonts used to paint the table. The constructor builds all rows and
 * headers first and then calls init to create the drawing resources, so every property is non-null
 * once construction finishes. Callers reach individual cells through the two-index indexer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Billboard
{
    /// <summary>
    /// DrawingPanelに表示する表を表現するクラス。
    /// </summary>
    public class DrawingTable
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="rowCount">行数。</param>
        /// <param name="columnCount">列数。</param>
        public DrawingTable(int rowCount, int columnCount)
        {
            // 初期化。
            Rows = new System.Collections.Generic.List<DrawingRow>();
            // Each of the rowCount rows gets columnCount fresh cells, so a 3 by 4 table holds 12
            // distinct cells; a zero or negative count skips the loop and leaves Rows empty.
            for (int r = 0; r < rowCount; r++)
            {
                // 行を作成する。
                DrawingRow row = new DrawingRow();

                // 列を追加する。
                for (int c = 0; c < columnCount; c++)
                {
                    row.Cells.Add(new DrawingCell());
                }

                // 行を追加する。
                Rows.Add(row);
            }

            // 複数のヘッダを追加する。
            ColHeaders = new System.Collections.Generic.List<ColHeader>();
            // Headers are created one per column with argument 0, independent of rowCount, so even
            // a table with no rows has columnCount headers.
            for (int c = 0; c < columnCount; c++)
            {
                ColHeaders.Add(new ColHeader(0));
            }

            init();
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void init()
        {
            // テーブルのの背景ブラシ。
            TableBackBrush = new SolidBrush(Color.FromArgb(150, 200, 230, 255));

            // テーブルの境界線色。
            TableBorderPen = new Pen(Color.FromArgb(50, 0, 0, 100));

            // テーブルの外枠線色。
            TableOutlinePen = new Pen(Color.FromArgb(100, 0, 0, 100), 2);

            // フォント。
            Fonts = new System.Collections.Generic.List<System.Drawing.Font>();
            // Fonts and Brushes each start with exactly one entry at index 0: the regular 10-point
            // font and the opaque black text brush.
            Fonts.Add(new System.Drawing.Font("ＭＳ ゴシック", 10, System.Drawing.FontStyle.Regular));

            // フォント描画用黒ブラシ。
            Brushes = new System.Collections.Generic.List<Brush>();
            Brushes.Add(new SolidBrush(Color.FromArgb(255, 0, 0, 0)));
        }

        /// <summary>
        /// 指定したインデックスのセルを返すインデクサ。
        /// </summary>
        /// <param name="row">行インデックス。</param>
        /// <param name="column">列インデックス。</param>
        /// <returns></returns>
        public DrawingCell this[int row, int column]
        {
            get
            {
                // Looks up the row first and then the cell, so an out-of-range row or column
                // throws ArgumentOutOfRangeException from List; the cell object itself is
                // returned, so changes made to it alter the table.
                return Rows[row].Cells[column];
            }
        }

        /// <summary>
        /// テーブルの背景色。
        /// </summary>
        public Brush TableBackBrush
        {
            get; set;
        }

        /// <summary>
        /// テーブルの境界線色。
        /// </summary>
        public Pen TableBorderPen
        {
            get; set;
        }

        /// <summary>
        /// テーブルの外枠線色。
        /// </summary>
        public Pen TableOutlinePen
        {
            get; set;
        }

        /// <summary>
        /// フォントのリスト。
        /// </summary>
        public List<System.Drawing.Font> Fonts
        {
            get; set;
        }

        /// <summary>
        /// ブラシのリスト。
        /// </summary>
        public List<Brush> Brushes
        {
            get; set;
        }

        /// <summary>
        /// ヘッダーのリスト。
        /// </summary>
        public List<ColHeader> ColHeaders
        {
            // There is no setter, so the list object is fixed at construction, though its contents
            // can still be changed through the list.
            get;
        }

        /// <summary>
        /// テーブルが持つ行。
        /// </summary>
        public List<DrawingRow> Rows
        {
            get;
        }

        /// <summary>
        /// テーブルの行数。
        /// </summary>
        public int RowCount
        {
            // Counts hidden rows as well, unlike RowCountOfVisible.
            get {return Rows.Count;}
        }

        /// <summary>
        /// 表示可能な行数。
        /// </summary>
        public int RowCountOfVisible
        {
            get
            {
                // Each visible row maps to 1 and the ones are summed, giving the number of rows
                // whose Visible is true; for example, 5 rows with 2 hidden gives 3, and an empty
                // table gives 0.
                return Rows.Where(x => x.Visible).Select(x => 1).Sum();
            }
        }
    }
}
