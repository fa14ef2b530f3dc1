using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 単価・歩掛の設定一式: 共通単価 (作業員・燃料・クレーン・遮水シート) と基準書別の歩掛.
    /// </summary>
    [Serializable]
    public class TankaSetting
    {
        /// <summary>
        /// 共通単価. The values are row positions in the common table, so they follow the order of Init.
        /// </summary>
        public enum ETanka
        {
            Sewayaku = 0,               // 世話役
            WorkerSpecial,              // 特殊作業員
            WorkerGeneral,              // 普通作業員
            DriverSpecial,              // 特殊運転手
            Fuel,                       // 軽油
            RoughTerrainCraneRental,    // ラフテレーンクレーン賃料
            WaterShield,                // 遮水シート
        }

        private TankaTable _common;

        public BugaDonou Donou { get; set; }
        public BugaRubblenet Rubblenet { get; set; }
        public BugaJakago Jakago { get; set; }

        public TankaSetting()
        {
            Init();
        }

        /// <summary>
        /// 標準の単価・歩掛に戻します.
        /// </summary>
        public void Init()
        {
            _common = new TankaTable();
            _common.Add("世話役", 25000.0, "円/人", ETankaType.All);
            _common.Add("特殊作業員", 23000.0, "円/人", ETankaType.All);
            _common.Add("普通作業員", 20000.0, "円/人", ETankaType.All);
            _common.Add("特殊運転手", 23000.0, "円/人", ETankaType.All);
            _common.Add("軽油", 130.0, "円/リットル", ETankaType.Tanka);
            _common.Add("ラフテレーンクレーン賃料", 40000.0, "円/日", ETankaType.Tanka);
            _common.Add("遮水シート", 1000.0, "円/m2", ETankaType.Tanka);
            Donou = new BugaDonou();
            Rubblenet = new BugaRubblenet();
            Jakago = new BugaJakago();
        }

        public double GetTanka(ETanka eTanka)
        {
            TankaRow row = _common.GetAt((int)eTanka);
            return row == null ? 0.0 : row.Tanka;
        }

        /// <summary>
        /// 表示用の単価表. Common holds the labour rates; a book's table holds its own prices followed by the other
        /// common prices. The rows are shared with the setting, so changing a row's Tanka changes the setting.
        /// </summary>
        public TankaTable GetTable(ETankaCategory category)
        {
            var ret = new TankaTable();
            switch (category)
            {
                case ETankaCategory.Common:
                    ret.AddRange(_common.Rows.Where(r => r.Category == TankaTable.CategoryOf(ETankaType.All)));
                    return ret;
                case ETankaCategory.Donou: ret.AddRange(Donou.Tanka.Rows); break;
                case ETankaCategory.Rubblenet: ret.AddRange(Rubblenet.Tanka.Rows); break;
                case ETankaCategory.Jakago: ret.AddRange(Jakago.Tanka.Rows); break;
            }
            ret.AddRange(_common.Rows.Where(r => r.Category == TankaTable.CategoryOf(ETankaType.Tanka)));
            return ret;
        }
    }

    /// <summary>
    /// 単価の並び. Rows keep the order in which they were added.
    /// </summary>
    [Serializable]
    public class TankaTable
    {
        private readonly List<TankaRow> _rows = new List<TankaRow>();

        internal IEnumerable<TankaRow> Rows => _rows;

        public int Count => _rows.Count;

        /// <summary>
        /// 行 (範囲外は null).
        /// </summary>
        public TankaRow GetAt(int index) => 0 <= index && index < _rows.Count ? _rows[index] : null;

        public void AddDonou(string name, double tanka, string unit) => Add(name, tanka, unit, ETankaType.Donou);
        public void AddRubblenet(string name, double tanka, string unit) => Add(name, tanka, unit, ETankaType.Rubblenet);
        public void AddJakago(string name, double tanka, string unit) => Add(name, tanka, unit, ETankaType.Jakago);

        internal void Add(string name, double tanka, string unit, ETankaType type) =>
            _rows.Add(new TankaRow { Name = name, Tanka = tanka, Unit = unit, Category = CategoryOf(type) });

        internal void AddRange(IEnumerable<TankaRow> rows) => _rows.AddRange(rows);

        /// <summary>
        /// 種類の bit (All 1, Tanka 2, Donou 4, Rubblenet 8, Jakago 16).
        /// </summary>
        internal static int CategoryOf(ETankaType type) => 1 << (int)type;
    }

    [Serializable]
    public class TankaRow
    {
        public string Name { get; set; }
        public double Tanka { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// 単価の種類の bit (TankaTable.CategoryOf).
        /// </summary>
        public int Category { get; set; }
    }

    /// <summary>
    /// 積算条件のパラメータの並び (index = EPrm* の値).
    /// </summary>
    [Serializable]
    public class PrmTable
    {
        private readonly List<PrmRow> _rows = new List<PrmRow>();

        public int Count => _rows.Count;

        public PrmRow GetAt(int index) => 0 <= index && index < _rows.Count ? _rows[index] : null;

        /// <summary>
        /// 値 (範囲外は 0).
        /// </summary>
        public double GetValue(int index) => GetAt(index)?.Value ?? 0.0;

        public void Add(string name, double value, int decimalPlaces, string unit, string note) =>
            _rows.Add(new PrmRow { Name = name, Value = value, DecimalPlaces = decimalPlaces, Unit = unit, Note = note });
    }

    [Serializable]
    public class PrmRow
    {
        public string Name { get; set; }
        public double Value { get; set; }
        /// <summary>
        /// 表示する小数桁 (負は既定).
        /// </summary>
        public int DecimalPlaces { get; set; }
        public string Unit { get; set; }
        public string Note { get; set; }
    }
}
