// Stand-in for the sheet side of the Spread grid (FarPoint.Win.Spread.SheetView, Cell, Column, Row, headers, styles):
// values live in the sheet's DefaultSheetDataModel, styles per cell/row/column/default, resolved in that order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Imitates the sheet side of the Spread grid. An Area keeps a block's values in a data model,
    /// plus sparse style records for each cell and each row. A cell's style comes from the first
    /// layer with a set value, checked in the order cell, row, column (header cells skip this) and
    /// sheet or header default. Cells, rows and columns are light views over these records. Writes
    /// of styles and values reach each item a view covers, and most writes repaint the owning
    /// control.
    /// </summary>
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum GridLineType { None, Flat }
    public enum SelectionStyles { None, SelectionColors, SelectionRenderer, Both }

    public class GridLine
    {
        public GridLine(GridLineType type, Color color) { Type = type; Color = color; }
        public GridLine(GridLineType type) : this(type, Color.FromArgb(208, 215, 229)) { }
        public GridLineType Type { get; }
        public Color Color { get; }
    }

    /// <summary>Style settings; unset values fall through to the row, column and default style.</summary>
    public class StyleInfo
    {
        internal bool? locked, canFocus;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public BaseCellType CellType { get; set; }
        public IBorder Border { get; set; }
        public ImeMode ImeMode { get; set; } = ImeMode.NoControl;
        public Color NoteIndicatorColor { get; set; }
        /// <summary>
        /// Parent is only stored, and the style layers never consult it. In Spread it names a named
        /// style whose settings the style inherits.
        /// </summary>
        public string Parent { get; set; }
        public IFormatProvider ParseFormatInfo { get; set; }
        public string ParseFormatString { get; set; }
        public bool Locked { get => locked ?? false; set => locked = value; }
        public bool CanFocus { get => canFocus ?? true; set => canFocus = value; }
    }

    internal sealed class CellInfo : StyleInfo
    {
        internal int RowSpan = 1, ColumnSpan = 1;
        internal string ErrorText = "";
    }

    internal sealed class AxisInfo
    {
        internal readonly StyleInfo Style = new StyleInfo();
        internal bool Visible = true, Resizable = true;
        internal float Size = -1;
        internal string Label;
    }

    /// <summary>A block of cells (data area or column header) with its own values, cell styles and rows.</summary>
    internal sealed class Area
    {
        internal readonly SheetView Sheet;
        internal readonly bool IsHeader;
        internal DefaultSheetDataModel Data;
        internal readonly Dictionary<(int, int), CellInfo> Infos = new Dictionary<(int, int), CellInfo>();
        internal readonly Dictionary<int, AxisInfo> RowInfos = new Dictionary<int, AxisInfo>();

        internal Area(SheetView sheet, bool header, int rows)
        {
            Sheet = sheet; IsHeader = header; Data = new DefaultSheetDataModel(rows, 0);
        }

        internal int RowCount => Data.RowCount;

        internal CellInfo Info(int r, int c, bool create)
        {
            if (!Infos.TryGetValue((r, c), out var i) && create) Infos[(r, c)] = i = new CellInfo();
            return i;
        }

        internal AxisInfo RowInfo(int r, bool create)
        {
            if (!RowInfos.TryGetValue(r, out var i) && create) RowInfos[r] = i = new AxisInfo();
            return i;
        }

        internal float RowHeight(int r)
        {
            var i = RowInfo(r, false);
            if (i != null && !i.Visible) return 0;
            return i != null && i.Size >= 0 ? i.Size : 20;
        }

        /// <summary>Style layers of a cell, most specific first.</summary>
        internal IEnumerable<StyleInfo> Layers(int r, int c)
        {
            var ci = Info(r, c, false);
            if (ci != null) yield return ci;
            var ri = RowInfo(r, false);
            if (ri != null) yield return ri.Style;
            if (IsHeader) { yield return Sheet.ColumnHeader.DefaultStyle; yield break; }
            var co = Sheet.ColumnInfo(c, false);
            if (co != null) yield return co.Style;
            yield return Sheet.DefaultStyle;
        }

        internal T Pick<T>(int r, int c, Func<StyleInfo, T> get, T unset)
        {
            foreach (var s in Layers(r, c))
            {
                var v = get(s);
                if (!Equals(v, unset)) return v;
            }
            return unset;
        }

        internal bool IsLocked(int r, int c) => Pick(r, c, s => s.locked, null) ?? false;
        internal bool CanFocus(int r, int c) => Pick(r, c, s => s.canFocus, null) ?? true;
        internal BaseCellType CellTypeAt(int r, int c) => Pick(r, c, s => s.CellType, null) ?? SheetView.General;

        internal Color BackColorAt(int r, int c)
        {
            foreach (var s in Layers(r, c))
            {
                if (!IsHeader && s == Sheet.DefaultStyle && !Sheet.LockBackColor.IsEmpty && IsLocked(r, c)) return Sheet.LockBackColor;
                if (!s.BackColor.IsEmpty) return s.BackColor;
            }
            return IsHeader ? SystemColors.Control : SystemColors.Window;
        }

        internal string TextAt(int r, int c)
        {
            object v = Data.GetValue(r, c);
            if (v == null && IsHeader && r == RowCount - 1) return Sheet.ColumnInfo(c, false)?.Label ?? "";
            var type = CellTypeAt(r, c);
            string format = Pick(r, c, s => s.ParseFormatString, null);
            if (type is GeneralCellType && format != null && v is IFormattable f && !(v is string))
                return f.ToString(format, Pick(r, c, s => s.ParseFormatInfo, null));
            return type.Format(v);
        }

        internal void SetText(int r, int c, string text)
        {
            Data.SetValue(r, c, CellTypeAt(r, c).TryParse(text, out object v) ? v : text);
        }

        internal void Changed() => Sheet.Owner?.Invalidate();
    }

    /// <summary>Shared property set of cells, columns and rows; writes go to every item of the range.</summary>
    public abstract class StyledRange
    {
        internal abstract IEnumerable<StyleInfo> Styles();
        internal abstract T Read<T>(Func<StyleInfo, T> get, T unset);
        internal abstract void Touched();

        private void Write(Action<StyleInfo> set)
        {
            foreach (var s in Styles()) set(s);
            Touched();
        }

        public Color BackColor { get => Read(s => s.BackColor, Color.Empty); set => Write(s => s.BackColor = value); }
        public Color ForeColor { get => Read(s => s.ForeColor, Color.Empty); set => Write(s => s.ForeColor = value); }
        public Font Font { get => Read(s => s.Font, null); set => Write(s => s.Font = value); }
        public CellHorizontalAlignment HorizontalAlignment { get => Read(s => s.HorizontalAlignment, CellHorizontalAlignment.General); set => Write(s => s.HorizontalAlignment = value); }
        public CellVerticalAlignment VerticalAlignment { get => Read(s => s.VerticalAlignment, CellVerticalAlignment.General); set => Write(s => s.VerticalAlignment = value); }
        public BaseCellType CellType { get => Read(s => s.CellType, null); set => Write(s => s.CellType = value); }
        public IBorder Border { get => Read(s => s.Border, null); set => Write(s => s.Border = value); }
        public ImeMode ImeMode { get => Read(s => s.ImeMode, ImeMode.NoControl); set => Write(s => s.ImeMode = value); }
        public IFormatProvider ParseFormatInfo { get => Read(s => s.ParseFormatInfo, null); set => Write(s => s.ParseFormatInfo = value); }
        public string ParseFormatString { get => Read(s => s.ParseFormatString, null); set => Write(s => s.ParseFormatString = value); }
        public bool Locked { get => Read(s => s.locked, null) ?? false; set => Write(s => s.locked = value); }
        public bool CanFocus { get => Read(s => s.canFocus, null) ?? true; set => Write(s => s.canFocus = value); }
    }

    /// <summary>One cell or a block of cells; reads come from the first cell and take inherited styles into account.</summary>
    public class Cell : StyledRange
    {
        private readonly Area _a;
        private readonly int _r1, _c1, _r2, _c2;

        internal Cell(Area area, int r1, int c1, int r2, int c2) { _a = area; _r1 = r1; _c1 = c1; _r2 = r2; _c2 = c2; }

        private IEnumerable<(int, int)> All()
        {
            for (int r = _r1; r <= _r2; r++)
                for (int c = _c1; c <= _c2; c++) yield return (r, c);
        }

        internal override IEnumerable<StyleInfo> Styles()
        {
            foreach (var (r, c) in All()) yield return _a.Info(r, c, true);
        }

        internal override T Read<T>(Func<StyleInfo, T> get, T unset) => _a.Pick(_r1, _c1, get, unset);
        internal override void Touched() => _a.Changed();

        public object Value
        {
            get => _a.Data.GetValue(_r1, _c1);
            set { foreach (var (r, c) in All()) _a.Data.SetValue(r, c, value); _a.Changed(); }
        }

        public string Text
        {
            get => _a.TextAt(_r1, _c1);
            set { foreach (var (r, c) in All()) _a.SetText(r, c, value); _a.Changed(); }
        }

        public void ResetValue() => Value = null;

        public string ErrorText
        {
            get => _a.Info(_r1, _c1, false)?.ErrorText ?? "";
            set { _a.Info(_r1, _c1, true).ErrorText = value ?? ""; }
        }

        public int ColumnSpan
        {
            get => _a.Info(_r1, _c1, false)?.ColumnSpan ?? 1;
            set { _a.Info(_r1, _c1, true).ColumnSpan = Math.Max(1, value); _a.Changed(); }
        }

        public int RowSpan
        {
            get => _a.Info(_r1, _c1, false)?.RowSpan ?? 1;
            set { _a.Info(_r1, _c1, true).RowSpan = Math.Max(1, value); _a.Changed(); }
        }
    }

    public class Cells
    {
        private readonly Area _a;
        internal Cells(Area a) { _a = a; }
        public Cell this[int row, int column] => Get(row, column);
        public Cell this[int row, int column, int row2, int column2] => new Cell(_a, row, column, row2, column2);
        public Cell Get(int row, int column) => new Cell(_a, row, column, row, column);
    }

    /// <summary>Rows or columns index..index2 of an area.</summary>
    public abstract class Axis : StyledRange
    {
        internal readonly int First, Last;
        internal Axis(int first, int last) { First = first; Last = last; }
        internal abstract AxisInfo Info(int i, bool create);
        internal abstract float DefaultSize { get; }

        private IEnumerable<AxisInfo> Infos()
        {
            for (int i = First; i <= Last; i++) yield return Info(i, true);
        }

        internal override IEnumerable<StyleInfo> Styles()
        {
            foreach (var i in Infos()) yield return i.Style;
        }

        internal override T Read<T>(Func<StyleInfo, T> get, T unset)
        {
            var i = Info(First, false);
            return i == null ? unset : get(i.Style);
        }

        public bool Visible
        {
            get => Info(First, false)?.Visible ?? true;
            set { foreach (var i in Infos()) i.Visible = value; Touched(); }
        }

        public bool Resizable
        {
            get => Info(First, false)?.Resizable ?? true;
            set { foreach (var i in Infos()) i.Resizable = value; }
        }

        internal float Size
        {
            get { var i = Info(First, false); return i != null && i.Size >= 0 ? i.Size : DefaultSize; }
            set { foreach (var i in Infos()) i.Size = value; Touched(); }
        }
    }

    public class Column : Axis
    {
        private readonly SheetView _s;
        private AxisInfo _own;
        internal Column(SheetView s, int c1, int c2) : base(c1, c2) { _s = s; }
        internal override AxisInfo Info(int i, bool create) => _s != null ? _s.ColumnInfo(i, create) : _own ?? (_own = new AxisInfo());
        internal override float DefaultSize => 60;
        internal override void Touched() => _s?.Owner?.Invalidate();
        public float Width { get => Size; set => Size = value; }

        public string Label
        {
            get => Info(First, false)?.Label;
            set { for (int i = First; i <= Last; i++) Info(i, true).Label = value; Touched(); }
        }
    }

    public class Row : Axis
    {
        private readonly Area _a;
        internal Row(Area a, int r1, int r2) : base(r1, r2) { _a = a; }
        internal override AxisInfo Info(int i, bool create) => _a.RowInfo(i, create);
        internal override float DefaultSize => 20;
        internal override void Touched() => _a?.Changed();
        public float Height { get => Size; set => Size = value; }
    }

    public class Columns : IEnumerable<Column>
    {
        private readonly SheetView _s;
        internal Columns(SheetView s) { _s = s; }
        public Column this[int column] => Get(column);
        public Column this[int column, int column2] => new Column(_s, column, column2);
        public Column Get(int column) => new Column(_s, column, column);
        public int Count => _s?.ColumnCount ?? 0;
        /// <summary>Settings for the columns of a header (kept only).</summary>
        public Column Default { get; } = new Column(null, 0, 0);
        public IEnumerator<Column> GetEnumerator() { for (int i = 0; i < Count; i++) yield return Get(i); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Rows : IEnumerable<Row>
    {
        private readonly Area _a;
        internal Rows(Area a) { _a = a; }
        public Row this[int row] => Get(row);
        public Row this[int row, int row2] => new Row(_a, row, row2);
        public Row Get(int row) => new Row(_a, row, row);
        public int Count => _a.RowCount;
        public IEnumerator<Row> GetEnumerator() { for (int i = 0; i < Count; i++) yield return Get(i); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnHeader
    {
        internal readonly Area Area;
        internal ColumnHeader(SheetView s, int columns)
        {
            Area = new Area(s, true, 1);
            Area.Data.ColumnCount = columns;
            Cells = new Cells(Area);
            Rows = new Rows(Area);
        }
        public bool Visible { get; set; } = true;
        public int RowCount { get => Area.Data.RowCount; set { Area.Data.RowCount = value; Area.Changed(); } }
        public Cells Cells { get; }
        public Rows Rows { get; }
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }

    public class RowHeader
    {
        internal RowHeader() { }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// This collection has no sheet, so its Count is always 0 and only Default keeps settings.
        /// Spread's row header has one column by default.
        /// </summary>
        public Columns Columns { get; } = new Columns(null);
        internal int Width => Visible ? 35 : 0;
    }

    /// <summary>One sheet of an FpSpread.</summary>
    public class SheetView : ISupportInitialize
    {
        internal static readonly BaseCellType General = new GeneralCellType();
        internal FpSpread Owner;
        internal Area Data;
        private Dictionary<int, AxisInfo> _columns;
        internal Dictionary<CellRange, IBorder> Outlines;
        private int _activeRow, _activeColumn;

        public SheetView() { Reset(); }

        public class DocumentModels
        {
            public DefaultSheetDataModel Data { get; set; }
        }

        public void Reset()
        {
            Data = new Area(this, false, 500) { Data = new DefaultSheetDataModel(500, 26) };
            _columns = new Dictionary<int, AxisInfo>();
            Outlines = new Dictionary<CellRange, IBorder>();
            Cells = new Cells(Data);
            Rows = new Rows(Data);
            Columns = new Columns(this);
            ColumnHeader = new ColumnHeader(this, 26);
            RowHeader = new RowHeader();
            DefaultStyle = new StyleInfo();
            ColumnFooterSheetCornerStyle = new StyleInfo();
            FilterBarHeaderStyle = new StyleInfo();
            LockBackColor = Color.Empty;
            _activeRow = _activeColumn = 0;
            Owner?.Invalidate();
        }

        internal AxisInfo ColumnInfo(int c, bool create)
        {
            if (!_columns.TryGetValue(c, out var i) && create) _columns[c] = i = new AxisInfo();
            return i;
        }

        internal float ColumnWidth(int c)
        {
            var i = ColumnInfo(c, false);
            if (i != null && !i.Visible) return 0;
            return i != null && i.Size >= 0 ? i.Size : 60;
        }

        public string SheetName { get; set; } = "Sheet1";
        public ReferenceStyle ReferenceStyle { get; set; }
        public SelectionStyles SelectionStyle { get; set; } = SelectionStyles.Both;
        public SelectionPolicy SelectionPolicy { get; set; } = SelectionPolicy.MultiRange;
        public GridLine HorizontalGridLine { get; set; } = new GridLine(GridLineType.Flat);
        public GridLine VerticalGridLine { get; set; } = new GridLine(GridLineType.Flat);
        public Color LockBackColor { get; set; }
        public StyleInfo DefaultStyle { get; private set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; }
        public StyleInfo FilterBarHeaderStyle { get; private set; }
        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public ColumnHeader ColumnHeader { get; private set; }
        public RowHeader RowHeader { get; private set; }

        /// <summary>
        /// Only the data model is carried here. Spread's Models also exposes other models, such as
        /// those for selection, spans and styles.
        /// </summary>
        public DocumentModels Models
        {
            get => new DocumentModels { Data = Data.Data };
            set { if (value?.Data != null) { Data.Data = value.Data; Owner?.Invalidate(); } }
        }

        public int RowCount { get => Data.Data.RowCount; set { Data.Data.RowCount = value; Owner?.Invalidate(); } }

        public int ColumnCount
        {
            get => Data.Data.ColumnCount;
            set { Data.Data.ColumnCount = value; ColumnHeader.Area.Data.ColumnCount = value; Owner?.Invalidate(); }
        }

        public int ActiveRowIndex => _activeRow;
        public int ActiveColumnIndex => _activeColumn;
        public Cell ActiveCell => Cells[_activeRow, _activeColumn];

        public void SetActiveCell(int row, int column)
        {
            _activeRow = row; _activeColumn = column;
            Owner?.Invalidate();
        }

        /// <summary>Draws <paramref name="border"/> around the range (replacing the one set for the same range).</summary>
        public void SetOutlineBorder(CellRange range, IBorder border)
        {
            Outlines[range] = border;
            Owner?.Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() => Owner?.Invalidate();
    }
}
