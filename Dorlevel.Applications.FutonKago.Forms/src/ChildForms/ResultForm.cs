/*
 * Shows the calculation results for the input flow. On show it calculates, then fills one list
 * with each check's value, limit and verdict plus an overall verdict. For reference books that
 * have an estimate, it fills a second list with cost rows and the total. The two buttons open the
 * material-table settings and the unit price settings. After each dialog the lists are rebuilt,
 * and an OK from the price settings also marks the input as changed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 計算結果フォーム: 照査ごとの値・許容値・判定と総合判定、積算のある基準書では工事費を表示する。
    /// 材料表設定と単価・歩掛設定をここから開く。
    /// </summary>
    public class ResultForm : ChildForm
    {
        /// <summary>
        /// newList takes header/width pairs, so this list gets four columns.
        /// </summary>
        private readonly ListView _checkList = newList(new Rectangle(8, 32, 484, 230), "照査項目", 150, "値", 100, "許容値", 120, "判定", 80);
        private readonly ListView _estyList = newList(new Rectangle(8, 294, 484, 190), "名称", 170, "規格", 100, "数量", 60, "単位", 40, "金額(円)", 90);
        private readonly Label _totalLabel = new Label { Location = new Point(8, 270), Size = new Size(484, 20) };
        private readonly Label _estyLabel = new Label { Location = new Point(8, 490), Size = new Size(484, 20) };

        public ResultForm()
        {
            Text = "計算結果";
            OkAndCancelButtonVisible = true;
            ClientSize = new Size(500, 554);
            var cadButton = new Button { Text = "材料表設定", Location = new Point(8, 521), Size = new Size(100, 25) };
            var tankaButton = new Button { Text = "単価・歩掛設定", Location = new Point(114, 521), Size = new Size(110, 25) };
            // Results are rebuilt however the settings dialog was closed.
            cadButton.Click += (s, e) =>
            {
                using (var form = new CadSettingForm())
                {
                    // The form passes itself so the settings dialog's OK can call save().
                    form.setData(_tempolaryAppData, _tempolaryResultData, this);
                    form.ShowDialog(this);
                }
                showResults();
            };
            tankaButton.Click += (s, e) =>
            {
                using (var form = new TankaForm(_tempolaryAppData))
                {
                    // Cancel leaves the data and display untouched; only OK marks the input
                    // changed and refreshes.
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                }
                HasChangedInputData = true;
                showResults();
            };
            Controls.AddRange(new Control[] { _checkList, _totalLabel, _estyList, _estyLabel, cadButton, tankaButton });
        }

        private static ListView newList(Rectangle bounds, params object[] columns)
        {
            var list = new ListView { Bounds = bounds, View = View.Details, FullRowSelect = true, GridLines = true };
            // Pairs are read two at a time: ("値", 100) adds a column headed 値 that is 100 pixels
            // wide.
            for (int i = 0; i < columns.Length; i += 2) list.Columns.Add((string)columns[i], (int)columns[i + 1]);
            return list;
        }

        /// <summary>
        /// 材料表設定の OK から呼ばれる: 一時データを保存 (マスターへ反映) する。
        /// </summary>
        public void save()
        {
            Save();
        }

        /// <summary>
        /// 表示した時点のデータで計算する。結果工程での計算により入力フローは計算済みとなる。
        /// </summary>
        protected override void onShow()
        {
            // Calculates before displaying, so showResults sees HasCalculated for the current
            // data.
            onRequestCalculate();
            showResults();
        }

        private void showResults()
        {
            // Everything is cleared first, so repeated calls don't append duplicate rows.
            _checkList.Items.Clear();
            _estyList.Items.Clear();
            _totalLabel.Text = _estyLabel.Text = "";
            // With no result or no completed calculation, only the message is shown and both lists
            // stay empty.
            if (_tempolaryResultData == null || !_tempolaryResultData.HasCalculated)
            {
                _totalLabel.Text = "計算できません。入力を見直してください。";
                return;
            }
            var checks = getChecks(_tempolaryAppData, _tempolaryResultData);
            foreach (var c in checks)
                _checkList.Items.Add(new ListViewItem(new[] { c.Name, c.Value, c.Limit, verdict(c.Safe) }) { ForeColor = c.Safe ? Color.Black : Color.Red });
            // OUT if any single check fails. An empty check list counts as OK because All is true
            // on an empty sequence.
            _totalLabel.Text = "総合判定: " + verdict(checks.All(c => c.Safe));

            // 積算のない基準書 (道路土工) では表が空のまま
            var esty = new EstyCalc().Calc(_tempolaryAppData);
            if (esty.Table.Rows.Count == 0) return;
            foreach (var row in esty.Table.Rows)
                _estyList.Items.Add(new ListViewItem(new[] { row.Name, row.Kikaku, row.IsTanka() ? "" : row.Quantity.ToString("#,0.###"), row.Tani, row.IsTanka() ? "" : row.Money.ToString("#,0") }));
            _estyLabel.Text = string.Format("工事費 合計: {0:#,0} 円", esty.GetEstyMoney());
        }

        private static string verdict(bool safe)
        {
            return safe ? "OK" : "OUT";
        }

        /// <summary>
        /// 照査1行: 項目、値、許容値、判定。
        /// </summary>
        private class Check
        {
            public string Name, Value, Limit;
            public bool Safe;
            /// <summary>
            /// The value is kept as text with three decimals; for example 1.5 becomes "1.500".
            /// </summary>
            public Check(string name, double value, string limit, bool safe) { Name = name; Value = value.ToString("0.000"); Limit = limit; Safe = safe; }
        }

        /// <summary>
        /// 計算が行った照査の一覧 (段ごとの滑動・転倒、支持力、圧縮、掃流力)。判定は計算結果の Safe に従う。
        /// </summary>
        private static List<Check> getChecks(FutonKagoApplicationData data, FutonKagoApplicationResultData result)
        {
            var list = new List<Check>();
            // One set of checks per tier. The "(n段目)" suffix appears only when there is more than
            // one tier.
            for (int i = 0; i < result.EachRow.Count; i++)
            {
                string row = result.EachRow.Count > 1 ? string.Format(" ({0}段目)", i + 1) : "";
                var r = result.EachRow[i];
                list.Add(new Check("滑動 Fs" + row, r.Sliding.Fs, "≧ " + data.SlidingSafetyFactor.ToString("0.00"), r.Sliding.Safe));
                var o = r.Overturning;
                // Under the road earthwork method with a negative Alpha, the check is labelled d
                // with a ">" limit; otherwise it is e with a "≦" limit.
                bool d = data.OverturningEvaluateMethod == ReferencesBookType.Dourodokou && r.Alpha < 0;
                list.Add(new Check("転倒 " + (d ? "d" : "e") + row, o.DorE, (d ? "> " : "≦ ") + o.ToleranceDorE.ToString("0.000"), o.SafeDorE));
                // The じゃかご method adds an overturning safety factor check on top of the d/e check.
                if (data.OverturningEvaluateMethod == ReferencesBookType.Jakago)
                    list.Add(new Check("転倒 Fs" + row, o.Fs, "≧ " + data.OverturningSafetyFactor.ToString("0.00"), o.SafeFs));
            }
            var b = result.Bearing;
            // The 土のう and ラブルネット methods check bearing as a safety factor; every other method
            // compares qmax with qa.
            if (data.BearingCapacityEvaluateMethod == ReferencesBookType.Donou || data.BearingCapacityEvaluateMethod == ReferencesBookType.Rubblenet)
                list.Add(new Check("支持力 Fs", b.Fs, "≧ " + data.BearingSafetyFactor.ToString("0.00"), b.Safe));
            else
                list.Add(new Check("支持力 qmax [kN/m²]", b.QMax, "≦ " + data.SmallQa.ToString("0.0"), b.Safe));
            // Compression is listed only for the 土のう and ラブルネット methods.
            if (data.CompressiveEvaluateMethod == ReferencesBookType.Donou || data.CompressiveEvaluateMethod == ReferencesBookType.Rubblenet)
                list.Add(new Check("圧縮 Fs", result.Compressive.Fs, "≧ " + data.CompressiveSafetyFactor.ToString("0.00"), result.Compressive.Safe));
            if (data.CalculatesTractive)
            {
                var t = result.Tractive;
                // The verdict is computed here, not taken from a Safe flag. With Dm = 0.5 and Dm1
                // = 0.42 the check is OK.
                list.Add(new Check("掃流力 Dm [m] (前面)", data.Dm, "≧ " + t.Dm1.ToString("0.000"), data.Dm >= t.Dm1));
                // The back-face check appears only when Dm2 has a value.
                if (t.Dm2 != null)
                    list.Add(new Check("掃流力 Dm [m] (背面)", data.Dm, "≧ " + t.Dm2.Value.ToString("0.000"), data.Dm >= t.Dm2.Value));
            }
            return list;
        }
    }
}
