// Stand-in for FarPoint.Win.Spread.Model of the Spread grid: the cell value store with its Changed event, and cell ranges.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionPolicy { Single, Range, MultiRange }
    public enum SheetDataModelEventType { CellsUpdated, RowsAdded, RowsRemoved, ColumnsAdded, ColumnsRemoved }

    /// <summary>A block of cells given by its first row/column and its row/column counts.</summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
        public override bool Equals(object obj) => obj is CellRange o && o.Row == Row && o.Column == Column && o.RowCount == RowCount && o.ColumnCount == ColumnCount;
        public override int GetHashCode() => (Row * 31 + Column) * 31 + RowCount * 7 + ColumnCount;
    }

    public class SheetDataModelEventArgs : EventArgs
    {
        public SheetDataModelEventArgs(SheetDataModelEventType type, int row, int column, int rowCount, int columnCount)
        {
            Type = type; Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }
        public SheetDataModelEventType Type { get; }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }

    public delegate void SheetDataModelEventHandler(object sender, SheetDataModelEventArgs e);

    /// <summary>Cell values of a sheet; raises <see cref="Changed"/> on every write and count change.</summary>
    public class DefaultSheetDataModel
    {
        private readonly Dictionary<(int, int), object> _values = new Dictionary<(int, int), object>();
        private int _rowCount, _columnCount;

        public DefaultSheetDataModel() { }
        public DefaultSheetDataModel(int rowCount, int columnCount) { _rowCount = rowCount; _columnCount = columnCount; }

        public event SheetDataModelEventHandler Changed;

        public int RowCount
        {
            get => _rowCount;
            set
            {
                int old = _rowCount;
                if (old == value) return;
                _rowCount = value;
                Trim();
                Changed?.Invoke(this, value > old
                    ? new SheetDataModelEventArgs(SheetDataModelEventType.RowsAdded, old, -1, value - old, -1)
                    : new SheetDataModelEventArgs(SheetDataModelEventType.RowsRemoved, value, -1, old - value, -1));
            }
        }

        public int ColumnCount
        {
            get => _columnCount;
            set
            {
                int old = _columnCount;
                if (old == value) return;
                _columnCount = value;
                Trim();
                Changed?.Invoke(this, value > old
                    ? new SheetDataModelEventArgs(SheetDataModelEventType.ColumnsAdded, -1, old, -1, value - old)
                    : new SheetDataModelEventArgs(SheetDataModelEventType.ColumnsRemoved, -1, value, -1, old - value));
            }
        }

        public object GetValue(int row, int column) => _values.TryGetValue((row, column), out var v) ? v : null;

        public void SetValue(int row, int column, object value)
        {
            if (value == null) _values.Remove((row, column)); else _values[(row, column)] = value;
            Changed?.Invoke(this, new SheetDataModelEventArgs(SheetDataModelEventType.CellsUpdated, row, column, 1, 1));
        }

        private void Trim()
        {
            foreach (var k in _values.Keys.Where(k => k.Item1 >= _rowCount || k.Item2 >= _columnCount).ToList()) _values.Remove(k);
        }
    }
}
