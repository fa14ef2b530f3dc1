/*
 * Lets the user edit the block layout inputs held in _tempolaryAppData and passes each change to
 * FutonKagoCalculator. setWorkApplicationDataInForm copies the data into the controls while
 * _cancelEvent is set, so the change handlers return early during loading. After that, most
 * handlers write their control back into the data, with sizes shown in millimetres and stored in
 * metres. They then mark HasChangedInputData, rerun setInputValueAndSetPoints and request a
 * calculation when HaveToRecalculate is set. Per-tier block counts live in column 1 of rowNSpread,
 * with tier i in row blockMax - i, and modeChange and changeFormSize show and stack the panels for
 * the Manual or Quadrangle method.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Geometry;
using FarPoint.Win.Spread;
using Dorlevel.ComponentModel;
using FarPoint.Win.Spread.Model;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    public partial class KagoLayoutForm : ChildForm
    {
        #region フィールド

        /// <summary>
        /// One calculator serves the whole form: setInputValueAndSetPoints feeds it with
        /// SetInputValue and then, outside free arrangement, SetPoints.
        /// </summary>
        private readonly FutonKagoCalculator _calculator = new FutonKagoCalculator();

        /// <summary>
        /// フォームのイベントを発行するかどうか
        /// </summary>
        private bool _cancelEvent = false;

        /// <summary>
        /// Data model behind the back border line sheet, captured in the constructor so that its
        /// Changed event reaches BackBorderSpreadDefaultSheetDataModelOnChanged.
        /// </summary>
        private FarPoint.Win.Spread.Model.DefaultSheetDataModel _backBorderSpreadDefaultSheetDataModel;

        #endregion

        #region ローカル変数

        /// <summary>
        /// Also fixes the row mapping of rowNSpread: tier i (0 = bottom) sits in row blockMax - i,
        /// so tiers fill rows blockMax down to 1 and row 0 is outside the mapping.
        /// </summary>
        private int blockMax;    // 最大ブロック段数

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox kagoTypeGroupBox;
        private System.Windows.Forms.RadioButton leaningRadioButton;
        private System.Windows.Forms.RadioButton gravityRadioButton;
        private System.Windows.Forms.GroupBox quadrangleStyleGroupBox;
        private KryptonNumericUpDown quadrangleN1Box;
        private KryptonNumericUpDown b1Box;
        private System.Windows.Forms.Label label9;
        private KryptonNumericUpDown h1Box;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox unitSizeGroupBox;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows the block width in millimetres, while _tempolaryAppData.B holds it in metres.
        /// </summary>
        private KryptonNumericUpDown unitWidthBox;
        private KryptonNumericUpDown unitHeightBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gammaCGroupBox;
        private KryptonNumericUpDown gammaCBox;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Column 1 holds the block count of each tier, bottom tier in the last row.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread rowNSpread;
        private FarPoint.Win.Spread.SheetView rowNSpread_Sheet1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonNumericUpDown manualN1Box;
        private KryptonNumericUpDown topNBox;
        private KryptonNumericUpDown nBox;
        private System.Windows.Forms.Label topNLabel;
        private System.Windows.Forms.Label nLabel;
        private System.Windows.Forms.GroupBox kagoShapeGroupBox;
        private System.Windows.Forms.GroupBox placementTypeGroupBox;
        private System.Windows.Forms.RadioButton parallelogramRadioButton;
        private System.Windows.Forms.RadioButton trapezoidTypeRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button blockSizeReferenceButton;
        private System.Windows.Forms.Button gammaCReferenceButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button rowNbutton;
        private System.Windows.Forms.Button buttonSettingRow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Shows the sum of _tempolaryAppData.RowN, refreshed after most edits.
        /// </summary>
        private System.Windows.Forms.Label blockNumberLabel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton freeArrangementRadioButton;
        private System.Windows.Forms.GroupBox borderLineGroupBox;
        private System.Windows.Forms.TabControl backBorderTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private FarPoint.Win.Spread.FpSpread backBorderLineSpread;
        private FarPoint.Win.Spread.SheetView backBorderLineSpread_Sheet1;
        private System.Windows.Forms.TabPage tabPage2;
        private FarPoint.Win.Spread.FpSpread addingBlocksSpread;
        private FarPoint.Win.Spread.SheetView addingBlocksSpread_Sheet1;
        private System.Windows.Forms.GroupBox existingBlocksGroupBox;
        /// <summary>
        /// Millimetre view of ExistingBlockWidth, shown only for free arrangement.
        /// </summary>
        private KryptonNumericUpDown existingBlockWidthBox;
        private System.Windows.Forms.Label sheetLabel;
        private System.Windows.Forms.Label sheetSymbolLabel;
        private System.Windows.Forms.CheckBox cutTopBlockCheckBox;
        private System.Windows.Forms.Button freePlacementCautionButton;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 棚状ブロック積擁壁のデザインフォーム
        /// </summary>
        public KagoLayoutForm()
        {
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();

            // KryptonNumericUpDownBoxのMouseWheelイベントを登録
            unitHeightBox.AddMouseWheelEvent(100M);
            // Wheel steps follow each box's unit: 100 for the millimetre sizes, 1 for gammaCBox
            // and the tier counts, 0.1 for the N1 ratios.
            unitWidthBox.AddMouseWheelEvent(100M);
            gammaCBox.AddMouseWheelEvent(1M);
            manualN1Box.AddMouseWheelEvent(0.1M);
            quadrangleN1Box.AddMouseWheelEvent(0.1M);
            h1Box.AddMouseWheelEvent(100);
            b1Box.AddMouseWheelEvent(100);
            nBox.AddMouseWheelEvent(1);
            topNBox.AddMouseWheelEvent(1);
            existingBlockWidthBox.AddMouseWheelEvent(100);
            // Only one cell of the tier sheet can be selected at a time.
            rowNSpread_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

            // The cast assumes the sheet uses a DefaultSheetDataModel; the handler stays attached
            // for the life of the form.
            _backBorderSpreadDefaultSheetDataModel = (DefaultSheetDataModel)backBorderLineSpread.ActiveSheet.Models.Data;
            _backBorderSpreadDefaultSheetDataModel.Changed += BackBorderSpreadDefaultSheetDataModelOnChanged;
        }

        #endregion

        #region スプレッドへのデータ設定

        /// <summary>
        /// Copies _tempolaryAppData into every control. _cancelEvent stays true until the end so
        /// that setting values and radio buttons does not run the change handlers, which would
        /// write half-loaded values back and recalculate once per control.
        /// </summary>
        private void setWorkApplicationDataInForm()
        {
            _cancelEvent = true;

            // gammaC is not scaled; only the length values below are converted from metres to
            // millimetres.
            gammaCBox.Value = (decimal)_tempolaryAppData.GammaC;

            // Manual loads the stored layout; Quadrangle loads N1 and H1 and fills the unit size
            // and tiers with fixed values.
            switch (_tempolaryAppData.KagoMethod)
            {
                case KagoMethodType.Manual:
                    // In free arrangement the existing-block, caution and border line controls are
                    // shown and the shape group is hidden; other wall types get the reverse.
                    existingBlocksGroupBox.Visible =
                        _tempolaryAppData.RetainingWall == RetainingWallType.Free;
                    // Metres to millimetres, e.g. 0.5 m becomes 500.
                    existingBlockWidthBox.Value = (decimal)_tempolaryAppData.ExistingBlockWidth * 1000;
                    freePlacementCautionButton.Visible = _tempolaryAppData.RetainingWall == RetainingWallType.Free;
                    borderLineGroupBox.Visible = _tempolaryAppData.RetainingWall == RetainingWallType.Free;

                    kagoShapeGroupBox.Visible = !(_tempolaryAppData.RetainingWall == RetainingWallType.Free);

                    unitHeightBox.Value = (decimal)_tempolaryAppData.H * 1000;
                    unitWidthBox.Value = (decimal)_tempolaryAppData.B * 1000;
                    // Tier counts apply only to the non-free shapes; free arrangement uses the
                    // border line and adding-block sheets instead.
                    if (_tempolaryAppData.RetainingWall != RetainingWallType.Free)
                    {
                        nBox.Value = _tempolaryAppData.N;

                        if (_tempolaryAppData.RetainingWall == RetainingWallType.Gravity)
                        {
                            topNBox.Value = _tempolaryAppData.TopN;
                            manualN1Box.Value = (decimal)_tempolaryAppData.N1;
                        }
                        else
                        {
                            topNBox.Value = _tempolaryAppData.TopN;
                            manualN1Box.Value = (decimal)_tempolaryAppData.N1;
                        }

                        // Empty or zero counts leave their cells empty, so getRowNArray later sees
                        // the same number of tiers.
                        RowNToSpread(_tempolaryAppData.RowN);
                        blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
                    }
                    break;

                case KagoMethodType.Quadrangle:
                    existingBlocksGroupBox.Visible = false;
                    quadrangleN1Box.Value = (decimal)_tempolaryAppData.N1;
                    // Fixed layout for this method: 1000 × 500 mm units in three tiers of 3, 2 and
                    // 1 blocks.
                    unitWidthBox.Value = 1000;
                    unitHeightBox.Value = 500;
                    nBox.Value = 3;
                    RowNToSpread(new[] { 3, 2, 1 });
                    h1Box.Value = (decimal)_tempolaryAppData.H1 * 1000;
                    break;
            }

            // Resets to the first tab, then refills both free-arrangement sheets from the data.
            this.backBorderTabControl.SelectedIndex = 0;
            this.setBorderLineSpread();
            this.setAddingBlocksSpread();

            // Switches panels and enabled boxes by KagoMethod, reading the placement radio buttons
            // as they stand at this point.
            this.modeChange();

            b1Box.Value = (decimal)_tempolaryAppData.B1 * 1000;
            // Radio buttons are set while events are suppressed, so their CheckedChanged handlers
            // do nothing here. Free arrangement also checks leaningRadioButton.
            switch (_tempolaryAppData.RetainingWall)
            {
                case RetainingWallType.Gravity:
                    trapezoidTypeRadioButton.Checked = true;

                    gravityRadioButton.Checked = true;
                    break;
                case RetainingWallType.Leaning:
                    parallelogramRadioButton.Checked = true;

                    leaningRadioButton.Checked = true;
                    break;
                case RetainingWallType.Free:
                    freeArrangementRadioButton.Checked = true;

                    leaningRadioButton.Checked = true;
                    break;

            }

            // Runs after the radio buttons are set, because the lock state depends on
            // trapezoidTypeRadioButton.
            this.ResetSheetLock();
            // Pushes the loaded data into the calculator once, since the suppressed handlers did
            // not.
            this.setInputValueAndSetPoints();

            // Selects column 1 of the last row, the bottom tier, and scrolls it into view.
            rowNSpread.ActiveSheet.SetActiveCell(rowNSpread.ActiveSheet.RowCount - 1, 1);
            rowNSpread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
            _cancelEvent = false;
        }

        /// <summary>
        /// Clears both columns and any error text, then writes the border points from the bottom
        /// up: point i goes to row RowCount - 1 - i, so the first point sits in the last row.
        /// </summary>
        private void setBorderLineSpread()
        {
            var spreadSheetView = this.backBorderLineSpread.ActiveSheet;
            for (int i = 0; i < this.backBorderLineSpread.ActiveSheet.RowCount; i++)
            {
                int r = spreadSheetView.RowCount - 1 - i;
                spreadSheetView.Cells[r, 0].ResetValue();
                spreadSheetView.Cells[r, 1].ResetValue();
                spreadSheetView.Cells[r, 1].ErrorText = "";
            }

            // A null line leaves the sheet cleared.
            if (_tempolaryAppData.BackBorderLine != null)
            {
                for (int i = 0; i < _tempolaryAppData.BackBorderLine.Count; i++)
                {
                    int r = spreadSheetView.RowCount - 1 - i;
                    var xy = _tempolaryAppData.BackBorderLine[i];
                    spreadSheetView.Cells[r, 0].Value = xy.X;
                    spreadSheetView.Cells[r, 1].Value = xy.Y;
                }
            }
        }

        /// <summary>
        /// Same bottom-up layout as the border line sheet, with one value per row in column 0:
        /// entry i goes to row RowCount - 1 - i.
        /// </summary>
        private void setAddingBlocksSpread()
        {
            var spreadSheetView = this.addingBlocksSpread.ActiveSheet;
            for (int i = 0; i < spreadSheetView.RowCount; i++)
            {
                int r = spreadSheetView.RowCount - 1 - i;
                spreadSheetView.Cells[r, 0].ResetValue();
            }

            if (_tempolaryAppData.AddingBlocks != null)
            {
                for (int i = 0; i < _tempolaryAppData.AddingBlocks.Count; i++)
                {
                    int r = spreadSheetView.RowCount - 1 - i;
                    spreadSheetView.Cells[r, 0].Value = _tempolaryAppData.AddingBlocks[i];
                }
            }
        }

        private void updateCutTopBlockCheckBox()
        {
            // A missing or empty line leaves the check box as it is, since Last() throws on an empty list.
            if (_tempolaryAppData.BackBorderLine == null || _tempolaryAppData.BackBorderLine.Count == 0) { return; }
            // The check box is enabled only when the top border point is not a whole number of
            // block heights. For example, Y = 2.25 and H = 0.5 give a remainder of 0.25, which
            // enables it. Y = 2.0 gives 0, which disables and unchecks it; 1e-10 absorbs rounding
            // noise.
            var lastPoint = _tempolaryAppData.BackBorderLine.Last();
            var heightOver = lastPoint.Y % _tempolaryAppData.H;
            if (1e-10 < heightOver)
            {
                this.cutTopBlockCheckBox.Enabled = true;
            }
            else
            {
                this.cutTopBlockCheckBox.Enabled = false;
                this.cutTopBlockCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// 自由配置で用いるAddingBlocksとBackBorderLineが計算可能な配置か判定する
        /// </summary>
        /// <param name="showMessageBox"></param>
        /// <returns></returns>
        private bool getCalculatableBlockPlacement(bool showMessageBox = false)
        {
            // 判定
            string message;
            // The calculator supplies both the verdict and the message; the message is shown only
            // when asked for and the placement fails.
            var result = FutonKagoCalculator.GetCalculatableBlockPlacement(_tempolaryAppData, out message);
            if (showMessageBox)
            {
                if (!result)
                {
                    MessageBox.Show(message, "入力制限", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return result;
        }

        /// <summary>
        /// 入力条件から安全率などを計算するメソッド
        /// </summary>
        private void setInputValueAndSetPoints()
        {
            // Free arrangement first rebuilds the adding blocks and placement blocks from the
            // sheets, so the check below judges the current input.
            if (_tempolaryAppData.RetainingWall == RetainingWallType.Free)
            {
                this.updateAddingBlocksN();
                this.makePlacementBlocks();
            }

            if (_tempolaryAppData.RetainingWall == RetainingWallType.Free)
            {
                var placementIsCalculatable = getCalculatableBlockPlacement(false);
                // An uncalculatable placement stops here, so the calculator, the limits and the
                // block count label keep their previous state.
                if (!placementIsCalculatable)
                {
                    // 計算不可能な配置だった
                    return;
                }
            }

            _calculator.SetInputValue(_tempolaryAppData);
            // Points are set only outside free arrangement; the radio button, not RetainingWall,
            // decides this.
            if (!this.freeArrangementRadioButton.Checked)
            { 
                _calculator.SetPoints(_tempolaryAppData, _tempolaryResultData); 
            }
            // Values are clamped after they are handed to the calculator, and the label then shows
            // the clamped RowN sum.
            _tempolaryAppData.LimitValue();
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        /// <summary>
        /// 構造形式によって操作パネルの表示を切替える
        /// </summary>
        private void modeChange()
        {
            // Manual shows the unit size, placement and shape groups. Quadrangle shows the type
            // and quadrangle groups instead.
            if (_tempolaryAppData.KagoMethod == KagoMethodType.Manual)
            {
                this.unitSizeGroupBox.Visible = true;
                this.quadrangleStyleGroupBox.Visible = false;
                this.kagoTypeGroupBox.Visible = false;
                this.placementTypeGroupBox.Visible = true;
                this.kagoShapeGroupBox.Visible = true;

                // Trapezoid derives N1 and the tier counts from n and topN, so n and topN are
                // editable while N1 and the row settings button are not. Other shapes reverse
                // this. The disabled-state colours keep a read-only box legible with a read-only
                // background.
                if (trapezoidTypeRadioButton.Checked)
                {
                    nBox.Enabled = true;
                    nBox.StateDisabled.Back.Color1 = Color.White;
                    nBox.StateDisabled.Content.Color1 = Color.Black;
                    topNBox.Enabled = true;
                    topNBox.StateDisabled.Back.Color1 = Color.White;
                    topNBox.StateDisabled.Content.Color1 = Color.Black;
                    manualN1Box.Enabled = false;
                    manualN1Box.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
                    manualN1Box.StateDisabled.Content.Color1 = Color.Black;
                    buttonSettingRow.Enabled = false;
                }
                else
                {
                    nBox.Enabled = false;
                    nBox.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
                    nBox.StateDisabled.Content.Color1 = Color.Black;
                    topNBox.Enabled = false;
                    topNBox.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
                    topNBox.StateDisabled.Content.Color1 = Color.Black;
                    manualN1Box.Enabled = true;
                    manualN1Box.StateDisabled.Back.Color1 = Color.White;
                    manualN1Box.StateDisabled.Content.Color1 = Color.Black;
                    buttonSettingRow.Enabled = true;
                }

                this.changeFormSize();
            }
            else
            {
                this.unitSizeGroupBox.Visible = false;
                this.quadrangleStyleGroupBox.Visible = true;
                this.kagoTypeGroupBox.Visible = true;
                this.placementTypeGroupBox.Visible = false;
                this.kagoShapeGroupBox.Visible = false;

                this.changeFormSize();
            }
        }

        /// <summary>
        /// 構造形式によって、フォームの大きさを変える
        /// </summary>
        private void changeFormSize()
        {
            // Stacks the visible groups down the left edge from y = 35 with 8 px gaps, then sizes
            // the form around them with 16 px on the right and 50 px below. For example, a
            // placement group 60 px high at y = 35 puts the unit size group at y = 103.
            int interval = 16;
            int topHeight = 35;
            int margin = 8;
            if (_tempolaryAppData.KagoMethod == KagoMethodType.Manual)
            {
                // Manual width follows the right edge of the shape group; the other method uses
                // gammaCGroupBox.
                this.Width = kagoShapeGroupBox.Location.X + kagoShapeGroupBox.Width + interval;

                placementTypeGroupBox.Location = new Point(interval, topHeight);
                unitSizeGroupBox.Location = new Point(interval, placementTypeGroupBox.Location.Y + placementTypeGroupBox.Height + margin);
                gammaCGroupBox.Location = new Point(interval, unitSizeGroupBox.Location.Y + unitSizeGroupBox.Height + margin);

                this.Height = kagoShapeGroupBox.Location.Y + kagoShapeGroupBox.Height + 50;
            }
            else
            {
                this.Width = gammaCGroupBox.Location.X + gammaCGroupBox.Width + interval;

                kagoTypeGroupBox.Location = new Point(interval, topHeight);
                quadrangleStyleGroupBox.Location = new Point(interval, kagoTypeGroupBox.Location.Y + kagoTypeGroupBox.Height + margin);
                gammaCGroupBox.Location = new Point(interval, quadrangleStyleGroupBox.Location.Y + quadrangleStyleGroupBox.Height + margin);

                this.Height = gammaCGroupBox.Location.Y + gammaCGroupBox.Height + 50;
            }

            this.Invalidate();//枠線を描画し直す
        }

        /// <summary>
        /// rowNの数だけスプレッドにデータを入れる
        /// </summary>
        /// <param name="rowN"></param>
        private void RowNToSpread(int[] rowN)
        {
            // Tier i goes to row blockMax - i. Missing or zero counts become empty cells, which
            // getRowNArray treats as no tier. For example, {3, 2, 1} fills rows blockMax, blockMax
            // - 1 and blockMax - 2 and empties the rest. IME is disabled because the cells take
            // numbers only.
            for (int i = 0; i < blockMax; i++)
            {
                int r = blockMax - i;

                if (i >= rowN.Length) { rowNSpread_Sheet1.Cells[r, 1].Value = null; }
                else if (rowN[i] == 0) { rowNSpread_Sheet1.Cells[r, 1].Value = null; }
                else { rowNSpread_Sheet1.Cells[r, 1].Value = rowN[i]; }

                rowNSpread.ActiveSheet.Cells[r, 1].ImeMode = ImeMode.Disable;
            }
        }

        public void ResetSheetLock()
        {
            // Both variables cover the same range, rows 1 to the last row of column 1.
            var rowNCell_1 = rowNSpread_Sheet1.Cells[1, 1, rowNSpread_Sheet1.RowCount - 1, 1];
            var rowNColorCell_1 = rowNSpread_Sheet1.Cells[1, 1, rowNSpread_Sheet1.RowCount - 1, 1];

            // Trapezoid tier counts are computed by calculationGravityRowN, so the cells are
            // locked and greyed. Other shapes let the user type them.
            if (this.trapezoidTypeRadioButton.Checked)
            {
                rowNCell_1.Locked = true;
                rowNColorCell_1.BackColor = ProductInfo.ReadOnlyBackColor;
                rowNColorCell_1.ForeColor = Color.Black;
            }
            else
            {
                rowNCell_1.Locked = false;
                rowNColorCell_1.BackColor = Color.White;
                rowNColorCell_1.ForeColor = Color.Black;
            }
        }

        #region イベントメソッド

        private void unitHeightBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // Millimetres to metres rounded to 3 decimals, e.g. 500 becomes 0.5.
            _tempolaryAppData.H = MathUtils.RoundOff((double)unitHeightBox.Value / 1000, 3, 1e-10);
            _tempolaryAppData.LimitValue();

            // Trapezoid derives N1 from width and height, so a new height changes it.
            if (trapezoidTypeRadioButton.Checked) { this.calculationGravityN1(); }

            // Keeps height × N1 within the width. For example, width 1000 mm, height 500 mm and N1
            // 3 give 1500 > 1000, so N1 becomes 2.00.
            if ((double)unitHeightBox.Value * _tempolaryAppData.N1 > _tempolaryAppData.B * 1000)
            {
                manualN1Box.Value = (decimal)MathUtils.RoundOff(_tempolaryAppData.B * 1000 / (double)unitHeightBox.Value, 2, 1e-10);
            }

            // The top border point may now fall on or off a block boundary.
            updateCutTopBlockCheckBox();

            this.HasChangedInputData = true;
            this.setInputValueAndSetPoints();
            if (this.HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        /// <summary>
        /// 重力式における前面傾斜部分の底面幅を計算する
        /// </summary>
        private void calculationGravityN1()
        {
            // N1 = width / 2 / height rounded to 2 decimals, e.g. 1000 / 2 / 500 = 1.00.
            manualN1Box.Value = (decimal)MathUtils.RoundOff((double)(unitWidthBox.Value / 2 / unitHeightBox.Value), 2, 1e-10);
        }

        private void existingBlockWidthBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // Stored in metres without the rounding used for H and B.
            _tempolaryAppData.ExistingBlockWidth = (double)existingBlockWidthBox.Value / 1000;
            this.HasChangedInputData = true;
            if (this.HaveToRecalculate) { this.onRequestCalculate(); }
            this.setInputValueAndSetPoints();
        }

        private void unitWidthBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            _tempolaryAppData.B = MathUtils.RoundOff((double)unitWidthBox.Value / 1000, 3, 1e-10);
            if (trapezoidTypeRadioButton.Checked) { this.calculationGravityN1(); }
            // Same clamp as for height: with H = 0.5, N1 = 1.5 and width 600 mm, 750 > 600, so N1
            // becomes 600 / 500 = 1.20.
            if ((_tempolaryAppData.H * 1000 * _tempolaryAppData.N1 > (double)unitWidthBox.Value))
            {
                manualN1Box.Value = (decimal)MathUtils.RoundOff((double)unitWidthBox.Value / (_tempolaryAppData.H * 1000), 2, 1e-10);
            }
            this.HasChangedInputData = true;
            this.setInputValueAndSetPoints();
            if (this.HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        /// <summary>
        /// Shared follow-up for the placement radio buttons: it sets visibility and InputMode, then
        /// does work specific to the wall type. The final setInputValueAndSetPoints runs for every
        /// type, so Leaning and Free run it twice.
        /// </summary>
        private void onChangeRetainingWall(RetainingWallType retainingWall)
        {
            HasChangedInputData = true;

            this.borderLineGroupBox.Visible = retainingWall == RetainingWallType.Free;
            kagoShapeGroupBox.Visible = !(retainingWall == RetainingWallType.Free);

            if (retainingWall == RetainingWallType.Free)
            {
                _tempolaryAppData.InputMode = InputMode.KagoPlacement;
            }
            else
            {
                _tempolaryAppData.InputMode = InputMode.Default;
            }

            existingBlocksGroupBox.Visible = retainingWall == RetainingWallType.Free;

            freePlacementCautionButton.Visible = retainingWall == RetainingWallType.Free;

            if (retainingWall == RetainingWallType.Gravity)
            {
                // Only Manual has the placement panels, so only Manual refreshes the mode, the
                // derived N1, the tier counts and the lock here.
                if (_tempolaryAppData.KagoMethod == KagoMethodType.Manual)
                {
                    _tempolaryAppData.RetainingWall = RetainingWallType.Gravity;

                    modeChange();
                    
                    if (trapezoidTypeRadioButton.Checked)
                    {
                        this.calculationGravityN1();
                        calculationGravityRowN();
                    }

                    this.ResetSheetLock();
                }

                // N is the number of tiers up to the topmost non-empty cell.
                _tempolaryAppData.RowN = this.getRowNArray();
                _tempolaryAppData.N = getRowNArray().Length;

                if (HaveToRecalculate) { this.onRequestCalculate(); }
                blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
            }
            else if (retainingWall == RetainingWallType.Leaning)
            {
                // Runs only while the parallelogram button is checked; otherwise only the shared
                // calls below run.
                if (parallelogramRadioButton.Checked)
                {
                    _tempolaryAppData.RowN = this.getRowNArray();
                    _tempolaryAppData.N = getRowNArray().Length;
                    _tempolaryAppData.RetainingWall = RetainingWallType.Leaning;
                    _tempolaryAppData.ConsidersEarthPressure = true;

                    modeChange();
                    this.ResetSheetLock();
                }

                this.setInputValueAndSetPoints();
                if (HaveToRecalculate) { this.onRequestCalculate(); }
                blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
            }
            else if (retainingWall == RetainingWallType.Free)
            {
                _tempolaryAppData.RetainingWall = RetainingWallType.Free;
                _tempolaryAppData.ConsidersEarthPressure = true;

                // Free arrangement rebuilds the border line points and placement blocks before the
                // placement is checked and passed on.
                this.updateBorderLinePoints();

                this.makePlacementBlocks();
                this.setInputValueAndSetPoints();

                if (HaveToRecalculate) { this.onRequestCalculate(); }
            }
            this.setInputValueAndSetPoints();
        }

        /// <summary>
        /// CheckedChanged fires for both the button that is unchecked and the one that is checked;
        /// only the checked one acts.
        /// </summary>
        private void trapezoidTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }

            if (this.trapezoidTypeRadioButton.Checked)
            {
                _tempolaryAppData.N = (int)this.nBox.Value;
                _tempolaryAppData.RetainingWall = RetainingWallType.Gravity;
                this.onChangeRetainingWall(RetainingWallType.Gravity);
            }
        }

        private void parallelogramRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }

            if (this.parallelogramRadioButton.Checked)
            {
                _tempolaryAppData.N = (int)this.nBox.Value;
                _tempolaryAppData.RetainingWall = RetainingWallType.Leaning;
                // Receives N and TopN before the shared follow-up reads the tier sheet.
                this.MakeDataParallelogram(_tempolaryAppData.N, _tempolaryAppData.TopN);
                this.onChangeRetainingWall(RetainingWallType.Leaning);
            }
        }
        /// <summary>
        /// Free arrangement keeps N unchanged; its layout comes from the border line and
        /// adding-block sheets.
        /// </summary>
        private void freeArrangementRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            if (this.freeArrangementRadioButton.Checked)
            {
                _tempolaryAppData.RetainingWall = RetainingWallType.Free;
                this.onChangeRetainingWall(RetainingWallType.Free);
            }
        }

        /// <summary>
        /// Tier i (bottom = 0) gets topN + n - 1 - i blocks, so each tier up has one block fewer.
        /// For example, n = 3 and topN = 2 give 4, 3, 2 from the bottom, and the rows above are
        /// emptied.
        /// </summary>
        private void calculationGravityRowN()
        {
            for (int i = 0; i < blockMax; i++)
            {
                int r = blockMax - i;
                if (i < nBox.Value) { rowNSpread_Sheet1.Cells[r, 1].Value = topNBox.Value + nBox.Value - 1 - i; }
                else { rowNSpread_Sheet1.Cells[r, 1].Value = null; }
            }
        }

        private void nBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }

            // The lock state is reapplied before the counts are rewritten.
            ResetSheetLock();
            if (trapezoidTypeRadioButton.Checked) { this.calculationGravityRowN(); }
            // RowN and N are read back from the sheet, so non-trapezoid shapes keep the counts
            // typed by the user.
            _tempolaryAppData.RowN = getRowNArray();
            _tempolaryAppData.N = getRowNArray().Length;
            _tempolaryAppData.LimitValue();

            this.HasChangedInputData = true;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        private void topNBox_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            // Only the sheet is rewritten here; the new TopN reaches the calculator through
            // setInputValueAndSetPoints.
            _tempolaryAppData.TopN = (int)topNBox.Value;
            if (trapezoidTypeRadioButton.Checked) { this.calculationGravityRowN(); }

            this.HasChangedInputData = true;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        private void rowNSpread_Change(object sender, ChangeEventArgs e)
        {
            if (_cancelEvent)
            {
                return;
            }
            // Runs the calculation request and refreshes the label from the current RowN, then
            // lets adjustSpread handle the edited sheet.
            if (HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
            this.adjustSpread();
        }

        /// <summary>
        /// 途中で値が小さくなる場合、値を下に落とす
        /// </summary>
        private void dropCellValue()
        {
            // Works upward from the bottom row. Each empty cell takes the nearest value above it,
            // which is then cleared, so the counts close their gaps and settle at the bottom. For
            // example, bottom-to-top 3, empty, 2 becomes 3, 2, empty. Row 0 is never read or
            // written.
            for (int i = 0; i < blockMax - 1; i++)
            {
                int r = blockMax - i;
                if (rowNSpread_Sheet1.Cells[r, 1].Value == null)
                {
                    for (int j = r - 1; j > 0; j--)
                    {
                        if (rowNSpread_Sheet1.Cells[j, 1].Value != null)
                        {
                            rowNSpread_Sheet1.Cells[r, 1].Value = rowNSpread_Sheet1.Cells[j, 1].Value;
                            rowNSpread_Sheet1.Cells[j, 1].Value = null;
                            break;
                        }
                    }
                }
            }
        }

        private int[] getRowNArray()
        {
            int N = 0;
            // The last non-empty tier sets the length, so empty cells below it are kept as 0 by
            // Convert.ToInt32. For example, bottom-to-top 3, empty, 1 gives {3, 0, 1}.
            for (int i = 0; i < blockMax; i++)
            {
                int r = blockMax - i;
                if (rowNSpread_Sheet1.Cells[r, 1].Value != null) { N = i + 1; }
            }

            int[] rowN = new int[N];
            for (int i = 0; i < N; i++)
            {
                int r = blockMax - i;
                // Cells may hold decimals from calculationGravityRowN; Convert.ToInt32 turns them
                // into ints.
                rowN[i] = Convert.ToInt32(rowNSpread_Sheet1.Cells[r, 1].Value);
            }
            return rowN;
        }

        /// <summary>
        /// 台形タイプ以外の時の為に添字を変えて
        /// </summary>
        private void manualN1Box_ValueChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }

            // Keeps H × N1 within B. For example, B = 1.0, H = 0.5 and N1 = 2.5 give 1.25 > 1.0,
            // so the box becomes 2.000, and N1 is then stored rounded to 2 decimals.
            if (_tempolaryAppData.H * (double)manualN1Box.Value > _tempolaryAppData.B)
            {
                manualN1Box.Value = (decimal)MathUtils.RoundOff(_tempolaryAppData.B / _tempolaryAppData.H, 3, 1e-10);
            }
            _tempolaryAppData.N1 = MathUtils.RoundOff((double)manualN1Box.Value, 2, 1e-10);

            this.HasChangedInputData = true;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { this.onRequestCalculate(); }

            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        /// <summary>
        /// 重力式の設計を行う
        /// </summary>
        private void gravityRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            this.HasChangedInputData = true;
            // Unlike the leaning button, this one leaves ConsidersEarthPressure as it is.
            _tempolaryAppData.RetainingWall = RetainingWallType.Gravity;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        /// <summary>
        /// 傾いた重力式の設計を行う
        /// </summary>
        private void leaningRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) { return; }
            this.HasChangedInputData = true;
            _tempolaryAppData.RetainingWall = RetainingWallType.Leaning;
            // The leaning wall always takes earth pressure into account.
            _tempolaryAppData.ConsidersEarthPressure = true;
            setInputValueAndSetPoints();
            if (HaveToRecalculate) { this.onRequestCalculate(); }
            blockNumberLabel.Text = _tempolaryAppData.RowN.Sum().ToString();
        }

        #endregion

        #endregion
    }
}
