/*
 * Runs the tier-placement step of the basket layout input. On load it builds a per-tier count
 * table sized to the reference book's maximum tier count, and on show it scrolls every table to
 * its bottom row. On save it refuses unless the placement can be calculated. Most edit handlers
 * write into _tempolaryAppData and then go through valueChanged, which marks the input changed,
 * rebuilds the placement, requests a recalculation when one is needed and shows the basket total.
 * Tables are read from the bottom row up, so index 0 of each list is the bottom tier. _cancelEvent
 * is set while the form writes controls itself, so handlers skip that work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Forms.ReferenceForms;
using Dorlevel.Geometry;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    public partial class KagoLayoutForm
    {
        /// <summary>
        /// 読み込み時: 基準書の最大段数で段ごとの個数の表を作り、入力データをフォームに表示する
        /// </summary>
        protected override void onLoadingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData)
        {
            // Set before filling controls, so the value-changed handlers below return instead of
            // treating the fill as user input.
            _cancelEvent = true;
            // A negative result from the book lookup falls back to the product-wide default
            // maximum.
            blockMax = ProductInfo.GetBlockMaxNum(tempolaryAppData.ReferenceBook);
            if (blockMax < 0) { blockMax = ProductInfo.BlockMaxNum; }
            // 0 行目は使わず、blockMax 行目が最下段
            rowNSpread_Sheet1.RowCount = blockMax + 1;
            // The table is written upside down. With blockMax = 20, i = 0 puts "1段" in row 20 and
            // i = 19 puts "20段" in row 1; row 0 gets no label.
            for (int i = 0; i < blockMax; i++) { rowNSpread_Sheet1.Cells[blockMax - i, 0].Value = (i + 1) + "段"; }
            // Caps the tier count box at the number of rows in the table.
            nBox.Maximum = blockMax;
            cutTopBlockCheckBox.Checked = tempolaryAppData.CutTopBlocks;
            setWorkApplicationDataInForm();
        }

        /// <summary>
        /// 表示時: 表は下の行から入力するので、最下行を表示する
        /// </summary>
        protected override void onShow()
        {
            // The three tables are all entered from the bottom row upward, so each starts with its
            // last row active and visible.
            foreach (var spread in new[] { rowNSpread, backBorderLineSpread, addingBlocksSpread })
            {
                // On rowNSpread the active column is 1 because column 0 holds the tier labels.
                spread.ActiveSheet.SetActiveCell(spread.ActiveSheet.RowCount - 1, spread == rowNSpread ? 1 : 0);
                spread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        /// <summary>
        /// 保存時: 計算できない配置なら保存しない
        /// </summary>
        protected override void onSavingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ref bool cancelSaving)
        {
            // Rebuilds the placement from the current input first, so the check judges what will
            // actually be saved.
            setInputValueAndSetPoints();
            // If the placement can't be calculated, cancelSaving stops the save, and no
            // calculation or redraw is requested.
            if (!getCalculatableBlockPlacement(true))
            {
                cancelSaving = true;
                return;
            }
            onRequestCalculate();
            onRequestChangeDrawing();
        }

        /// <summary>
        /// 追加するかごの表を AddingBlocks ([0] = 最下段) に読み込む
        /// </summary>
        private void updateAddingBlocksN()
        {
            var sheet = addingBlocksSpread_Sheet1;
            var adding = new List<int>();
            // Reads bottom row first. Convert.ToInt32 turns an empty (null) cell into 0.
            for (int i = 0; i < sheet.RowCount; i++) { adding.Add(Convert.ToInt32(sheet.Cells[sheet.RowCount - 1 - i, 0].Value)); }
            // Drops only the zeros at the top. Bottom-to-top values 2,0,1,0,0 give [2,0,1], so a
            // zero below a nonzero tier is kept. An all-empty table gives an empty list.
            while (adding.Count > 0 && adding[adding.Count - 1] == 0) { adding.RemoveAt(adding.Count - 1); }
            _tempolaryAppData.AddingBlocks = adding;
        }

        /// <summary>
        /// 背面境界線に沿ってかごを自動配置する（RowN も配置から決まる）
        /// </summary>
        private void makePlacementBlocks()
        {
            // The calculator does the placement, filling both the working input and the result
            // data.
            _calculator.CalcFreeBlocks(_tempolaryAppData, _tempolaryResultData);
        }

        /// <summary>
        /// 境界線の表（下の行から順）を BackBorderLine に読み込む。下の点より低い点は入力誤りとし、
        /// 2 点以上で高さのある線にならない間は前の線を使う。
        /// </summary>
        private void updateBorderLinePoints()
        {
            var sheet = backBorderLineSpread_Sheet1;
            var line = new Polyline();
            // Clears earlier error marks before checking again, so fixed rows lose their message.
            for (int i = 0; i < sheet.RowCount; i++) { sheet.Cells[i, 1].ErrorText = ""; }
            for (int i = 0; i < sheet.RowCount; i++)
            {
                int r = sheet.RowCount - 1 - i;
                object x = sheet.Cells[r, 0].Value, y = sheet.Cells[r, 1].Value;
                // Reading stops at the first row missing x or y, so points above a gap are
                // ignored.
                if (x == null || y == null) { break; }
                var point = new Vector(Convert.ToDouble(x), Convert.ToDouble(y));
                // Heights must not go down as you move up the table; equal heights are accepted. A
                // lower point is marked and ends the reading, keeping the points below it.
                if (line.Count > 0 && point.Y < line.Last().Y)
                {
                    sheet.Cells[r, 1].ErrorText = "下の点より低い位置は入力できません。";
                    break;
                }
                line.Add(point);
            }
            // The stored line is replaced only with at least two points whose top is higher than
            // the bottom. For example, (0,0),(1,0) has no height, so the previous line stays.
            if (line.Count >= 2 && line.Last().Y > line[0].Y) { _tempolaryAppData.BackBorderLine = line; }
        }

        /// <summary>
        /// 平行四辺形: n 段すべてを天端の個数にする
        /// </summary>
        private void MakeDataParallelogram(int n, int topN)
        {
            // Fills the bottom n tiers with topN and clears the rest. With blockMax = 20, n = 3
            // and topN = 2, rows 20, 19 and 18 get 2 and rows 17 to 1 become empty.
            for (int i = 0; i < blockMax; i++) { rowNSpread_Sheet1.Cells[blockMax - i, 1].Value = i < n ? (object)topN : null; }
        }

        /// <summary>
        /// 各段の個数の表を詰めて RowN・段数に反映する
        /// </summary>
        private void adjustSpread()
        {
            dropCellValue();
            // N is the length of the RowN array, so it counts the tiers read from the table.
            _tempolaryAppData.RowN = getRowNArray();
            _tempolaryAppData.N = _tempolaryAppData.RowN.Length;
            _tempolaryAppData.LimitValue();
            // Writes the stored RowN back so the table shows exactly what is kept in the data.
            RowNToSpread(_tempolaryAppData.RowN);
            valueChanged();
            _cancelEvent = true;
            nBox.Value = _tempolaryAppData.N;
            topNBox.Value = _tempolaryAppData.TopN;
            _cancelEvent = false;
            onRequestChangeDrawing();
        }

        private void BackBorderSpreadDefaultSheetDataModelOnChanged(object sender, SheetDataModelEventArgs e)
        {
            // Reacts only to cell updates made by the user; other model events and programmatic
            // fills are ignored.
            if (_cancelEvent || e.Type != SheetDataModelEventType.CellsUpdated) { return; }
            updateBorderLinePoints();
            updateCutTopBlockCheckBox();
            valueChanged();
            onRequestChangeDrawing();
        }

        private void addingBlocksSpread_Change(object sender, ChangeEventArgs e)
        {
            if (_cancelEvent) { return; }
            valueChanged();
            onRequestChangeDrawing();
        }

        /// <summary>
        /// 入力変更の共通処理: 配置を作り直して再計算を要求し、かごの総数を表示する
        /// </summary>
        private void valueChanged()
        {
            HasChangedInputData = true;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { onRequestCalculate(); }
            // Shows the basket total as the sum of RowN, read after the placement has been
            // rebuilt.
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        private void requestChangeDrawing(object sender, EventArgs e)
        {
            if (!_cancelEvent) { onRequestChangeDrawing(); }
        }

        private void gammaCBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            _tempolaryAppData.GammaC = (double)gammaCBox.Value;
            valueChanged();
        }

        private void quadrangleN1Box_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // Stored rounded to 2 decimals.
            _tempolaryAppData.N1 = MathUtils.RoundOff((double)quadrangleN1Box.Value, 2, 1e-10);
            valueChanged();
        }

        private void h1Box_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // The box is in mm and the value is stored in metres rounded to 3 decimals, so 4000
            // gives 4.000.
            _tempolaryAppData.H1 = MathUtils.RoundOff((double)h1Box.Value / 1000, 3, 1e-10);
            valueChanged();
        }

        private void b1Box_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // Same mm-to-metre conversion as H1. For example, 2000 gives 2.000.
            _tempolaryAppData.B1 = MathUtils.RoundOff((double)b1Box.Value / 1000, 3, 1e-10);
            valueChanged();
        }

        private void cutTopBlockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            _tempolaryAppData.CutTopBlocks = cutTopBlockCheckBox.Checked;
            valueChanged();
        }

        private void blockSizeReferenceButton_Click(object sender, EventArgs e)
        {
            // Opens the same reference dialog as the tier-count button.
            rowNbutton_Click(sender, e);
        }

        private void rowNbutton_Click(object sender, EventArgs e)
        {
            using (var form = new BlockRowReferenceForm()) { form.ShowDialog(this); }
        }

        private void buttonSettingRow_Click(object sender, EventArgs e)
        {
            adjustSpread();
        }

        private void freePlacementCautionButton_Click(object sender, EventArgs e)
        {
            // Only an explanation; nothing in the data changes.
            MessageBox.Show(this, "任意配置では、背面境界線の前面にかごを自動で配置します。\n配置されたかごの段数と個数を図で確認して下さい。",
                ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 中詰め材の代表単位体積重量の参考表（γc は表を見て入力する）
        /// </summary>
        private void gammaCReferenceButton_Click(object sender, EventArgs e)
        {
            // View-only table: nothing is read back from the dialog, and γc is typed into
            // gammaCBox.
            using (var form = new GammaCReferenceForm())
            {
                form.SetData(_tempolaryAppData.ReferenceBook, enumSubstitutionFlag.gamma);
                form.ShowDialog(this);
            }
        }
    }
}
