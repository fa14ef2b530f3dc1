using System.Collections.Generic;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Billboard
{
    /// <summary>
    /// DrawingTableの行。
    /// </summary>
    public class DrawingRow
    {
        /// <summary>
        /// 行のセル。
        /// </summary>
        public List<DrawingCell> Cells { get; } = new List<DrawingCell>();

        /// <summary>
        /// 行を表示するかどうか。
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// 行が表す内容 (表を作ったクラスが値を更新するときに使う)。
        /// </summary>
        public object Tag { get; set; }
    }

    /// <summary>
    /// DrawingTableのセル。
    /// </summary>
    public class DrawingCell
    {
        /// <summary>
        /// 表示する文字列。
        /// </summary>
        public string Text { get; set; } = "";

        /// <summary>
        /// DrawingTable.Fonts のインデックス。
        /// </summary>
        public int FontIndex { get; set; }

        /// <summary>
        /// DrawingTable.Brushes のインデックス。
        /// </summary>
        public int BrushIndex { get; set; }

        /// <summary>
        /// 横方向の配置。
        /// </summary>
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
    }

    /// <summary>
    /// DrawingTableの列ヘッダー。
    /// </summary>
    public class ColHeader
    {
        public ColHeader(int width)
        {
            Width = width;
        }

        /// <summary>
        /// 列の幅。
        /// </summary>
        public int Width { get; set; }
    }
}
