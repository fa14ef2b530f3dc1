/*
 * Shows six check boxes that choose which loads and conditions the calculation model includes, and
 * a picture of that model drawn from fixed sample dimensions. setWorkApplicationDataInForm copies
 * the flags from _tempolaryAppData into the boxes and sets which boxes are enabled, with
 * _cancelEvent raised so the handlers ignore those changes. DrawModel then builds the sample data,
 * recalculates it and renders it through drawFigure. Each handler writes its box to
 * _tempolaryAppData and marks the input as changed. It then asks for a recalculation when
 * HaveToRecalculate is set, asks for the main drawing to change and redraws the model. Unchecking
 * water or water pressure clears dependent boxes, which runs their own handlers in turn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dorlevel.Drawing;
using Dorlevel.Drawing.Figures;

using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Calc;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 検討モデル図からの入力フォーム
    /// </summary>
    public partial class CalculationModelForm : ChildForm
    {
        /// <summary>
        /// Setting Checked raises CheckedChanged whenever the value changes, and every handler
        /// returns at once while this is true. Loading data into the boxes therefore neither marks
        /// input as changed nor writes back, recalculates or redraws.
        /// </summary>
        private bool _cancelEvent = false;  // チェック変更イベントをキャンセルするフラグ

        /// <summary>
        /// データのディープコピー
        /// </summary>
        private FutonKagoApplicationData _appData;

        /// <summary>
        /// 結果データのディープコピー
        /// </summary>
        private FutonKagoApplicationResultData _resultData;


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CalculationModelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームに作業用のアプリケーションデータのパラメータを反映 
        /// </summary>
        private void setWorkApplicationDataInForm()
        {
            // Raised before any Checked assignment, so the CheckedChanged each assignment may
            // raise is ignored.
            _cancelEvent = true;

            // Each box mirrors one flag; sheetCheck shows ConsidersWaterShield, although its
            // handler also writes ConsidersBackWater.
            backSoilCheck.Checked = _tempolaryAppData.ConsidersEarthPressure;
            waterCheck.Checked = _tempolaryAppData.ConsidersFrontWater;
            sheetCheck.Checked = _tempolaryAppData.ConsidersWaterShield;
            waterPressureCheck.Checked = _tempolaryAppData.ConsidersWaterPressure;
            verticalForceCheck.Checked = _tempolaryAppData.ConsidersWaterPressureVerticalForce;
            fluidCheck.Checked = _tempolaryAppData.ConsidersFruid;

            // 背面土を考慮するかどうか設定
            backSoilCheck.Enabled = _tempolaryAppData.RetainingWall == RetainingWallType.Gravity;
            
            // 遮水シートは水位を考慮し、かつ工法がPairのときだけ設定できる
            sheetCheck.Enabled = _tempolaryAppData.ConsidersFrontWater &&
                _tempolaryAppData.KagoMethod == KagoMethodType.Manual;

            // 水位を考慮しないなら考慮しない
            waterPressureCheck.Enabled = _tempolaryAppData.ConsidersFrontWater;
            // Vertical force depends on water pressure rather than on front water directly, the
            // same rule the waterPressureCheck handler applies.
            verticalForceCheck.Enabled = _tempolaryAppData.ConsidersWaterPressure;
            fluidCheck.Enabled = _tempolaryAppData.ConsidersFrontWater;
            
            // Lowered only after every box and Enabled state is set, so later clicks reach the
            // handlers again.
            _cancelEvent = false;
        }

        /// <summary>
        /// 図を作成する
        /// </summary>
        private void DrawModel()
        {
            // ディープコピーを作成。
            _appData = DeepCopyUtils.DeepCopy(_tempolaryAppData);   
            // The sample values below are written to _appData and _resultData, not to
            // _tempolaryAppData; this _resultData is replaced further down by a fresh calculation.
            _resultData = DeepCopyUtils.DeepCopy(_tempolaryResultData);

            // Example: Manual with a Free wall is drawn as Leaning with H = B = 1000, N = 3 and
            // RowN {2, 2, 2}, and with Hd 1500 when front water is on.
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                // Free は Leaning として描画する
                if (_appData.RetainingWall == RetainingWallType.Free)
                {
                    _appData.RetainingWall = RetainingWallType.Leaning;
                    // Only the Manual branch maps Free to Leaning, so a Free wall under another
                    // method falls into the B1 = 1500 branch below.
                    _appData.SpecifyDoatsuRow = false;
                }

                // 検討モデル図用の寸法と段数を設定
                if (_appData.RetainingWall == RetainingWallType.Gravity)
                {
                    _appData.H = 1000;
                    _appData.B = 1000;
                    _appData.TopN = 2;
                    _appData.N = 3;
                    // RowN has one entry per row, three here to match N = 3, running 4, 3, 2; TopN
                    // is set only for Gravity.
                    this._appData.RowN = new int[] { 4, 3, 2 };
                }
                else
                {
                    _appData.H = 1000;
                    _appData.B = 1000;
                    _appData.N = 3;
                    // Every non-Gravity wall uses two for each of the three rows.
                    this._appData.RowN = new int[] { 2, 2, 2 };
                }

                _appData.N1 = 0.5;
                _appData.H0 = 1000;
                _appData.Bt = 1000;
                _appData.N2 = 1.5;
                // Hd is 1500 with front water and 0 without; the non-Manual branch uses 2000
                // instead.
                if (_appData.ConsidersFrontWater) { _appData.Hd = 1500; }
                else { _appData.Hd = 0; }
            }
            else
            {
                // The non-Manual method sets B1 and H1 instead of H, B, N and RowN.
                if (_appData.RetainingWall == RetainingWallType.Gravity)
                {
                    _appData.B1 = 1000;
                }
                else
                {
                    // Gravity gets B1 = 1000; every other type, Free included, gets 1500.
                    _appData.B1 = 1500;
                }

                _appData.H1 = 3000;

                // N1, H0, Bt and N2 take the same values as in the Manual branch.
                _appData.N1 = 0.5;
                _appData.H0 = 1000;
                _appData.Bt = 1000;
                _appData.N2 = 1.5;
                if (_appData.ConsidersFrontWater) { _appData.Hd = 2000; }
                else { _appData.Hd = 0; }

            }


            // Set for every method and wall type, after both branches.
            _appData.L2 = 5000;
            _appData.ConsidersL2 = true;
            _appData.Q = 10;


            // In this form ConsidersBackWater is written only by the sheetCheck handler, so H2 is
            // 2500 when the shield sheet box is checked and 0 otherwise.
            if (_appData.ConsidersBackWater) { _appData.H2 = 2500; }
            else { _appData.H2 = 0; }

            // Cleared in the sample whatever the user has set.
            _appData.ConsidersEarthPressureCutting = false;

            // データを再計算
            // The result is recomputed from the sample copy so that the drawn forces match the
            // sample dimensions, not the user's own result.
            _resultData = new FutonKagoCalculator().Calc(_appData);



            // 図面作成 
            drawFigure(
                new Drawers.CalculationModelsDrawer(
                    new SharedObject<FutonKagoApplicationData>(_appData),
                    new SharedObject<FutonKagoApplicationResultData>(_resultData),
                    new SharedObject<Files.ApplicationFileData>(_applicationFileData)));
        }

        /// <summary>
        /// 図面を表示する
        /// </summary>
        /// <param name="drawingDirector">図面作成</param>
        private void drawFigure(Drawers.IReportDrawingDirector drawingDirector)
        {
            // The director steps run in this order: old entities are removed, new ones are created
            // from the shared data, and they are updated before the view is fitted.
            drawingDirector.ClearEntities();        // エンティティをクリア
            drawingDirector.AddEntities();          // エンティティの作成
            drawingDirector.UpdateEntities();       // エンティティの更新

            drawingDirector.FitView(drawingDirector.GetDrawingScreenRectangle());
            // Rendering goes into OutputImage through a Graphics made on that image, with
            // high-quality smoothing set before Render.
            Graphics g = Graphics.FromImage(drawingDirector.OutputImage);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            drawingDirector.Render(g);

            // 画像取得
            this.drawingPictureBox.Image = drawingDirector.OutputImage;
        }


        /// <summary>
        /// データ読み込み時に表示パラメータを確認して表示しなおし
        /// </summary>
        /// <param name="tempolaryAppData"></param>
        protected override void onLoadingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData)
        {
            // パラメータ設定
            setWorkApplicationDataInForm();

            // 画像取得
            DrawModel();

        }


        /// <summary>
        /// 背面土圧を考慮するか否かクリック
        /// </summary>
        private void backSoilCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            // Only the flag changes here; whether this box is enabled depends on the wall type and
            // is set at load.
            _tempolaryAppData.ConsidersEarthPressure = backSoilCheck.Checked;

            // Every handler follows this order: write the flag, recalculate if HaveToRecalculate,
            // request the main drawing to change, then redraw this form's model from the updated
            // flags.
            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();
        }

        /// <summary>
        /// 水位を考慮して計算するかどうかクリック
        /// </summary>
        private void waterCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            // The Enabled states below are recomputed at once from the new value, by the same
            // rules setWorkApplicationDataInForm applies at load.
            _tempolaryAppData.ConsidersFrontWater = this.waterCheck.Checked;

            // 遮水シートは水位を考慮し、かつ工法がPairのときだけ設定できる
            sheetCheck.Enabled = _tempolaryAppData.ConsidersFrontWater &&
                _tempolaryAppData.KagoMethod == KagoMethodType.Manual;

            // 水位を考慮しないなら考慮しない
            waterPressureCheck.Enabled = this.waterCheck.Checked;
            // verticalForceCheck is not touched here; it follows waterPressureCheck through that
            // box's handler.
            fluidCheck.Enabled = this.waterCheck.Checked;

            // 水位を考慮するチェックが入っているときはチェック項目を変更
            if (this.waterCheck.Checked)
            {
                // Tractive calculation is switched on only for the Jakago reference book.
                // Unchecking water always switches it off.
                if (_tempolaryAppData.ReferenceBook == ReferencesBookType.Jakago)
                {
                    _tempolaryAppData.CalculatesTractive = true;
                }
            }
            else
            {
                // チェックを入れない。
                this.sheetCheck.Checked = false;
                // _cancelEvent is false here, so each assignment that changes a box runs that
                // box's handler, which writes its flag, recalculates and redraws. Unchecking water
                // with all three boxes checked draws the model four times in all, and clearing
                // waterPressureCheck also clears verticalForceCheck by the same chain.
                this.waterPressureCheck.Checked = false;
                this.fluidCheck.Checked = false;
                // Set after the cascade above, so the handlers it ran still saw the old
                // CalculatesTractive value.
                _tempolaryAppData.CalculatesTractive = false;
            }

            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();

        }

        /// <summary>
        /// 遮水シートを使って計算するかどうかクリック
        /// </summary>
        private void sheetCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            _tempolaryAppData.ConsidersWaterShield = this.sheetCheck.Checked;
            // Both flags follow this one box, and ConsidersBackWater decides H2 in DrawModel.
            _tempolaryAppData.ConsidersBackWater = this.sheetCheck.Checked;

            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();

        }

        /// <summary>
        /// 水圧を考慮して計算するかどうか
        /// </summary>
        private void waterPressureCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            _tempolaryAppData.ConsidersWaterPressure = this.waterPressureCheck.Checked;
            // Vertical force can be chosen only while water pressure is on.
            this.verticalForceCheck.Enabled = this.waterPressureCheck.Checked;
            if (!this.waterPressureCheck.Checked)
            {
                // This runs the verticalForceCheck handler, which writes
                // ConsidersWaterPressureVerticalForce as false and redraws before this handler
                // continues.
                this.verticalForceCheck.Checked = false;
            }

            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();

        }

        /// <summary>
        /// 水位逆転時の鉛直水圧を考慮するかどうかクリック
        /// </summary>
        private void verticalForceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            _tempolaryAppData.ConsidersWaterPressureVerticalForce = this.verticalForceCheck.Checked;

            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();

        }

        /// <summary>
        /// 流体力を考慮するかどうかクリック
        /// </summary>
        private void fluidCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent) return;

            // パラメータ書き込み
            HasChangedInputData = true;
            _tempolaryAppData.ConsidersFruid = this.fluidCheck.Checked;

            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }

            // 図面表示
            onRequestChangeDrawing();

            // 画像取得
            DrawModel();

        }


        /// <summary>
        /// 水位考慮の解説文を見る。
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Opens a modal reference dialog owned by this form; the designer wires this handler
            // to button2.
            Forms.ReferenceForms.SheetReferenceForm frm =
                new ReferenceForms.SheetReferenceForm();
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 鉛直力の解説文を見る。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Forms.ReferenceForms.VerticalWaterPressureReferenceForm frm =
                new ReferenceForms.VerticalWaterPressureReferenceForm();
            frm.ShowDialog(this);
        }


    }
}
