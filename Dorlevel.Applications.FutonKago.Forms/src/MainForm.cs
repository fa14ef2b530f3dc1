/*
 * Hosts the main window: a ribbon, a left panel of eight flow buttons that step through the input
 * screens, and a picture box where the current drawing and a result table are painted. Input is
 * kept twice, in SharedObject wrappers: master application and result data, which are what get
 * saved, and temporary copies that ChildFormManager and its child forms edit. ResetTempolaryData
 * deep-copies master into temporary, and the UpdatingApplicationData event deep-copies temporary
 * back into master. Documents are read and written with BinaryFormatter as
 * FutonKagoApplicationFile objects, and a recent-files list is persisted in the application
 * directory. The _cancelEvent flag mutes the paint, resize and several checkbox handlers while the
 * form is built or a child form is swapped. Saving and each output command first run a license
 * check, and the nested FuttonKagero class compares a checksum of a check file with a value stored
 * at its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.CadExport;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Billboard;
using Dorlevel.Applications.FutonKago.Forms.ChildForms;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using Dorlevel.Applications.FutonKago.Forms.Properties;
using Dorlevel.Applications.FutonKago.Forms.XmlExport;
using Dorlevel.Cad;
using Dorlevel.ComponentModel;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using Dorlevel.Protect;
using Novacode;
using FutonKago.Prints;


namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// The main form.
    /// </summary>
    public class MainForm : KryptonForm
    {
        /// <summary>
        /// 図形描画メイン領域の線
        /// </summary>
        private Pen _drawingRectLinePen = new Pen(Color.CornflowerBlue, 2f);

        /// <summary>
        /// 図形描画メイン領域
        /// </summary>
        private SharedObject<Rectangle> _mainDrawingRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// フロー領域のクライアントレクタングル
        /// </summary>
        private SharedObject<Rectangle> _flowsClientRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// 描画パネルのクライアントレクタングル
        /// </summary>
        private SharedObject<Rectangle> _drawingPanelClientRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// アプリケーションデータプロパティの子画面
        /// </summary>
        private global::Dorlevel.Applications.FutonKago.Forms.ChildForms.DebugForm _applicationDataPropertyForm;

        /// <summary>
        /// アプリケーションデータ
        /// </summary>
        private SharedObject<FutonKagoApplicationData> _applicationData = new SharedObject<FutonKagoApplicationData>();

        /// <summary>
        /// アプリケーションの一時的なデータ
        /// </summary>
        private SharedObject<FutonKagoApplicationData> _tempolaryApplicationData = new SharedObject<FutonKagoApplicationData>();

        /// <summary>
        /// アプリケーションの結果データ
        /// </summary>
        private SharedObject<FutonKagoApplicationResultData> _resultData = new SharedObject<FutonKagoApplicationResultData>(new FutonKagoApplicationResultData());

        /// <summary>
        /// アプリケーションの結果データの一時格納
        /// </summary>
        private SharedObject<FutonKagoApplicationResultData> _tempolaryResultData = new SharedObject<FutonKagoApplicationResultData>();

        /// <summary>
        /// アプリケーションのファイルデータ
        /// </summary>
        private SharedObject<ApplicationFileData> _applicationFileData = new SharedObject<ApplicationFileData>();

        /// <summary>
        /// イベントキャンセル
        /// </summary>
        private bool _cancelEvent = true;

        /// <summary>
        /// 図形を描画するためのレンダラ
        /// </summary>
        Dorlevel.Drawing.Renderers.IEntityRenderer _renderer;

        /// <summary>
        /// 子画面の管理クラス
        /// </summary>
        private ChildFormManager _childFormManager;

        /// <summary>
        /// 最近利用したファイル情報
        /// </summary>
        private RecentFileInfo _recentFileInfo = new RecentFileInfo();

        /// <summary>
        /// 現在のファイル情報
        /// </summary>
        private string _currentFileName = "";
        /// <summary>
        /// フローフォームのボタンのリスト
        /// </summary>
        private List<KryptonButton> _flowButtons;

        /// <summary>
        /// IDrawingDirectorのインスタンス
        /// </summary>
        private SharedObject<IDrawingDirector> _drawingDirector;

        /// <summary>
        /// メイン領域を描画するかどうかのフラグ
        /// </summary>
        private bool _canDrawingRectangle = false;

        /// <summary>
        /// 計算結果の表を描画するテーブルドローワー
        /// </summary>
        TableDrawer _tableDrawer = new TableDrawer();

        /// <summary>
        /// 子Formをキー、そのボタンを値とする連想配列
        /// </summary>
        private Dictionary<Type, KryptonButton> _formToFlowButtonRepationship;

        /// <summary>
        /// 途中でデータの増減があった場合
        /// </summary>
        private bool _changedFileData = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // The flag is raised before InitializeComponent so that handlers the designer wires
            // up, such as drawingPanel_Resize, drawingPanel_Paint and the layer checkbox handlers,
            // return at once instead of reaching _childFormManager, which is only created further
            // down.
            _cancelEvent = true;

            InitializeComponent();

            // The order of this list fixes the index-to-step mapping: setFlowButtonsEnable applies
            // the bool array element by element, so element 0 drives the first button and the
            // array from GetFlowButtonsEnableAtFirst must have exactly eight entries.
            _flowButtons = new List<KryptonButton>();
            _flowButtons.Add(kpFlowButton1);
            _flowButtons.Add(kpFlowButton2);
            _flowButtons.Add(kpFlowButton3);
            _flowButtons.Add(kpFlowButton4);
            _flowButtons.Add(kpFlowButton5);
            _flowButtons.Add(kpFlowButton6);
            _flowButtons.Add(kpFlowButton7);
            _flowButtons.Add(kpFlowButton8);

            // Maps each child form type to the flow button for its step, so setButtonsBackColor
            // can highlight the step being edited. EmptyForm maps to null, and
            // setFlowButtonBackColor skips null buttons; a child form type not in this table makes
            // the dictionary lookup in setButtonsBackColor throw KeyNotFoundException.
            _formToFlowButtonRepationship = new Dictionary<Type, KryptonButton>();
            _formToFlowButtonRepationship.Add(typeof(SelectionBookForm), kpFlowButton1);
            _formToFlowButtonRepationship.Add(typeof(KagoLayoutForm), kpFlowButton2);
            _formToFlowButtonRepationship.Add(typeof(CalculationModelForm), kpFlowButton3);
            _formToFlowButtonRepationship.Add(typeof(BackSoilForm), kpFlowButton4);
            _formToFlowButtonRepationship.Add(typeof(WaterForm), kpFlowButton5);
            _formToFlowButtonRepationship.Add(typeof(FluidAndTractiveForm), kpFlowButton6);
            _formToFlowButtonRepationship.Add(typeof(CalculationConditionsForm), kpFlowButton7);
            _formToFlowButtonRepationship.Add(typeof(ResultForm), kpFlowButton8);
            _formToFlowButtonRepationship.Add(typeof(EmptyForm), null);

            // Only the master data gets a fresh object here; the temporary wrappers are not filled
            // until ResetTempolaryData, newFile or a file load assigns them.
            this._applicationData.Value = new FutonKagoApplicationData();

            // The wrapper itself is replaced, so the instance passed to ChildFormManager below is
            // this new one and not the one from the field initializer; every later change goes
            // through its Value so that both sides keep seeing the same wrapper.
            _applicationFileData = new SharedObject<ApplicationFileData>(new ApplicationFileData());
            _applicationFileData.Value.CurrentInputFlowStep = InputFlowType.Start;

            // The renderer draws into drawingPanel; its OnDrawBillboard callback is where the
            // result table is painted over the drawing after the entities.
            _renderer = new EntityRenderer(drawingPanel);
            _renderer.MaxScale = 10000;
            _renderer.OnDrawBillboard += _renderer_OnDrawBillboard;

            _renderer.BackColor = DrawTools2.Get<Color>("背景色");

            _renderer.PaperView.Caption = "用紙";

            // A single layer named L1 is added to the paper view before any child form draws into
            // it.
            EnLayer layer = new EnLayer("L1");
            _renderer.PaperView.Add(layer);


            // The wrapper is shared with ChildFormManager; drawingPanel_Paint and onResize read
            // only its Value, so whichever director is stored there is the one rendered and
            // resized.
            _drawingDirector = new SharedObject<IDrawingDirector>();
            _childFormManager = new ChildFormManager(this, _drawingDirector, _renderer, _mainDrawingRectangle,
                                                     _tempolaryApplicationData, _tempolaryResultData, _applicationFileData,
                                                     _flowsClientRectangle, _drawingPanelClientRectangle, this.drawingPanel);
            // The manager reports committed data through UpdatingApplicationData and a closed
            // child form through ClosingChildForm; both handlers refresh the flow buttons, and the
            // first also marks the document changed.
            _childFormManager.UpdatingApplicationData += this.childFormManagerUpdatingApplicationData;
            _childFormManager.ClosingChildForm += new EventHandler(_childFormManager_ClosingChildForm);
            // Whether edits trigger recalculation follows the saved realtime-calculation setting;
            // resultTableUnvislbleRadioButton_CheckedChanged changes it later.
            _childFormManager.SetHaveToRecalculate(Settings.Default.RealtimeCalculation);
            // The start screen is opened with null data arguments, since no temporary copies exist
            // yet.
            _childFormManager.ShowChildForm(InputFlowType.Start, this.drawingPanel, null, null, null);

            this.drawingPanel.MouseWheel += new MouseEventHandler(DrawingPanel_MouseWheel);

            this.newFileMenuItem.Click += new EventHandler(this.newfileMenuItem_Click);
            this.openFileMenuItem.Click += new EventHandler(this.openFileMenuItem_Click);
            this.saveFileAsMenuItem.Click += new EventHandler(this.saveFileAsMenuItem_Click);
            this.saveFileMenuItem.Click += new EventHandler(this.saveFileMenuItem_Click);
            this.exitMenuItem.Click += new EventHandler(this.exitFileMenuItem_Click);
            this.applicationQATButton.Click += new System.EventHandler(this.ApplicationQATButton_Click);
            this.openFileQATButton.Click += new System.EventHandler(this.OpenFileQATButton_Click);
            this.saveFileQATButton.Click += new System.EventHandler(this.SaveFileQATButton_Click);
            this.saveAsFileQATButton.Click += new System.EventHandler(this.SaveAsFileQATButton_Click);

            this.SetFlowButtons();
            this.setButtonsBackColor();

            // The saved list is loaded before setRecentfiles builds the ribbon's recent-document
            // items from it.
            LoadRecentFileInfo();
            setRecentfiles();

            setTitleBarText();

            kryptonRibbon.SelectedTab = this.homeRibbonTab;
            // This runs while _cancelEvent is still true, so the radio button's CheckedChanged
            // handler returns early; the realtime flag and the enabled state of the output and
            // layer controls are therefore applied by hand on the next two lines.
            this.resultTableVislbleRadioButton.Checked = Settings.Default.RealtimeCalculation;
            ProductInfo.RealTimeCalculateVisible = this.resultTableVislbleRadioButton.Checked;
            setEnableLayerControls(ProductInfo.RealTimeCalculateVisible);

            // Ribbon minimized mode and the quick access toolbar position are restored from the
            // settings that MainForm_FormClosing writes.
            kryptonRibbon.MinimizedMode = Settings.Default.RibbonMinimizedMode;
            kryptonRibbon.QATLocation = Settings.Default.RibonQATLocationIsAbobe
                                        ? QATLocation.Above : QATLocation.Below;

            this.developToolRibbonTab.Visible = false;
            // The developer tab is shown only when a file named developer_mode exists in the
            // application directory; its contents are not read.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\developer_mode"))
            {
                this.developToolRibbonTab.Visible = true;
            }

            drawingPanel.AllowDrop = true;

            // From here on the handlers muted above run normally.
            _cancelEvent = false;

            //端末の標準設定を読み込む処理
            TankaSetting tempTankaSetting = _applicationData.Value.TankaSetting;
            // The unit-price setting is copied to a local, passed by ref to LoadFixed, and the
            // possibly replaced value is stored back into the master data; newFile and
            // openSampleFile repeat the same round trip.
            TankaSettingFile.LoadFixed(ref tempTankaSetting);
            _applicationData.Value.TankaSetting = tempTankaSetting;
        }

        /// <summary>
        /// 描画パネルのマウスホール時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DrawingPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel step triggers a full redraw through ChildFormManager.
            _childFormManager.ReDraw();
        }

        void _renderer_OnDrawBillboard(Graphics g)
        {
            // The table is painted only when both the manager and the temporary results report a
            // calculation, the realtime radio button is on, and generateDrawingResultTable has
            // built a table.
            if (_childFormManager.HasCalculated && this.resultTableUnvislbleRadioButton.Checked == false
                && this._tableDrawer.DrawingTable != null && _tempolaryResultData.Value.HasCalculated)
            {
                this._tableDrawer.DrawingTable.TableBackBrush = this.ResultTableBackBrash;
                // The table is drawn at the stored rectangle's top-left corner, and the rectangle
                // is then replaced by the table drawer's real bounds, so only the position
                // computed in updateResultTable survives from that method.
                _tableDrawer.Draw(g, _resultTableDrawingRectangle.Location);

                _resultTableDrawingRectangle = _tableDrawer.TableRectangle;
            }


        }

        /// <summary>
        /// 結果テーブルの表示状態を返す
        /// </summary>
        /// <returns></returns>
        private bool resultTableVisible()
        {
            return this.resultTableVislbleRadioButton.Checked ? true : false;
        }

        #region 図形・テーブル描画

        /// <summary>
        /// 図形を描画するためのペイントイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawingPanel_Paint(object sender, PaintEventArgs e)
        {
            // While _cancelEvent is set nothing is painted, not even the main drawing area
            // outline.
            if (_cancelEvent)
                return;

            // Nothing is drawn until a director has been stored in the shared wrapper and reports
            // that it can render.
            if (this._drawingDirector.Value != null
                && this._drawingDirector.Value.CanRender)
            {
                this._drawingDirector.Value.Render(e.Graphics);
            }


            ///図形描画メイン領域
            if (this._canDrawingRectangle)
            {
                // The developer option outlines the main drawing area on top of the drawing, using
                // the rectangle shared with ChildFormManager.
                e.Graphics.DrawRectangle(_drawingRectLinePen, _mainDrawingRectangle.Value);
            }
        }

        /// <summary>
        /// Fill colours for a flow button when idle and when its step is the open screen;
        /// setFlowButtonBackColor applies them to every relevant palette state.
        /// </summary>
        private readonly System.Drawing.Color DefaultFlowButtonBackColor = Color.FromArgb(255, 230, 250, 255); //フローボタンの通常時の背景色
        private readonly System.Drawing.Color ActiveFlowButtonBackColor = Color.FromArgb(255, 170, 250, 255); //フローボタンのアクティブ時の背景色

        /// <summary>
        /// リザルトテーブルの背景色
        /// </summary>
        public readonly System.Drawing.Brush ResultTableBackBrash = new SolidBrush(Color.FromArgb(255, 240, 240, 255));


        private void flowPanel_Paint(object sender, PaintEventArgs e)
		{
            // Arrows are drawn first, then the reference-book image and caption above the first
            // button.
            drawFlowArrows(e.Graphics);
            drawSelectedBookImage(e.Graphics);

        }
       
        #endregion

        #region イベントハンドラ

        /// <summary>
		/// 描画パネルのリサイズ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void drawingPanel_Resize(object sender, EventArgs e)
		{
            // The resize work in onResize is skipped while _cancelEvent is set; MainForm_Shown
            // runs it once the form is visible.
            if (_cancelEvent)
                return;

            this.onResize();
		}

		/// <summary>
		/// 描画パネルの左クリックが押されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void drawingPanel_MouseDown(object sender, MouseEventArgs e)
		{
            if (_cancelEvent)
                return;

            // Clicking moves keyboard focus to the drawing panel, unless events are muted.
            this.drawingPanel.Focus();
		}

		#endregion



		#region 結果表

		/// <summary>
		/// 結果表の書き方を生成
		/// </summary>
		private void updateResultTable()
		{
            // The table is right-aligned with a 4-pixel margin at the top. Example: a client area
            // 897 pixels wide and a table 300 wide give x = 897 − 300 − 4 = 593 and y = 4.
            int x = this.drawingPanel.ClientRectangle.Right - this._tableDrawer.DrawingRectangleSize.Width - 4;
            int y = 4;

            _resultTableDrawingRectangle = new Rectangle(x, y,
                this._tableDrawer.DrawingRectangleSize.Width, this._tableDrawer.DrawingRectangleSize.Height);
		}

        Rectangle _resultTableDrawingRectangle = Rectangle.Empty;

        /// <summary>
        /// 結果を表示するテーブルの記述情報を生成する
        /// </summary>
		private void generateDrawingResultTable()
		{
            // Without a calculation in both the manager and the temporary results nothing is
            // rebuilt, and the drawer keeps whatever table it held before.
            if (!this._childFormManager.HasCalculated || _tempolaryResultData.Value.HasCalculated == false)
                return;

            // The table structure is created from the master data, then its cells are filled from
            // the temporary copies, so the numbers shown follow the data being edited.
            DrawingTable table = ResultDrawingTableCreator.Create(
                _applicationData.Value, _resultData.Value);
            this._tableDrawer.DrawingTable = table;

            ResultDrawingTableCreator.UpadteCells(_tableDrawer.DrawingTable,
                                                  _tempolaryApplicationData.Value,
                                                  _tempolaryResultData.Value);

            // Layout is computed from the new table before updateResultTable reads
            // DrawingRectangleSize to place it.
            this._tableDrawer.SetTableLayout(table);

            updateResultTable();
        }

        /// <summary>
        /// 結果を表示するテーブルの記述情報を更新する
        /// </summary>
        public void UpdateDrawingResultTable()
        {
            // Public entry used after recalculation, layer changes and screen switches; it only
            // rebuilds the table, and callers redraw afterwards.
            generateDrawingResultTable();
        }

        #endregion

        #region 共有メニューボタンのイベントハンドラ

        #region ファイル共有メニュー

        /// <summary>
        /// ファイル->新規
        /// </summary>
        /// <param name="sender"></param>
		/// <param name="e"></param>
        private void newfileMenuItem_Click(object sender, EventArgs e)
        {
            // newFile may stop early when the save prompt is cancelled; the title bar is refreshed
            // in either case.
            this.newFile();
            this.setTitleBarText();
        }

        /// <summary>
        /// ファイル->終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitFileMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ファイル->最近使ったファイルのサブメニューのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentFileMenuItemClick(object sender, EventArgs e)
        {
            // The current document is closed, with its save prompt, before the path is checked, so
            // cancelling the prompt leaves everything as it was.
            if (this.onCloseFile() == DialogResult.Cancel)
            {
                return;
            }
            // Each recent-document item carries its full path in Tag, set by setRecentfiles.
            string filePath = (string)((KryptonRibbonRecentDoc)sender).Tag;
            if (!File.Exists(filePath))
            {
                MessageBox.Show(string.Format("{0}は存在しませんでした。最近利用したファイルリストから削除します。", filePath),
                                ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A missing file is dropped from the list, the ribbon items are rebuilt and the
                // list is written back to disk, in that order, so the menu and the saved file
                // agree.
                _recentFileInfo.Remove(filePath);
                setRecentfiles();
                SaveRecentFileInfo();
            }
            else
            {
                openFile(filePath);
            }
        }

        /// <summary>
        /// クイックアクセスツールバーのボタン 上書き保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveFileQATButton_Click(object sender, EventArgs e)
        {
            this.saveFileMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ファイル->上書き保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveFileMenuItem_Click(object sender, EventArgs e)
        {
            // Passing the current name saves in place; when the document has never been saved the
            // name is empty and onSaveFile shows the dialog instead.
            this.onSaveFile(this._currentFileName);
            this.setTitleBarText();
        }

        /// <summary>
        /// クイックアクセスツールバーのボタン 名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAsFileQATButton_Click(object sender, EventArgs e)
        {
            this.saveFileAsMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ファイル->名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveFileAsMenuItem_Click(object sender, EventArgs e)
        {
            // An empty path always sends onSaveFile down the dialog branch.
            this.onSaveFile("");
            this.setTitleBarText();
        }

        /// <summary>
        /// クイックアクセスツールバーのボタン アプリケーションボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationQATButton_Click(object sender, EventArgs e)
        {
            //何もせず
        }

        /// <summary>
        /// クイックアクセスツールバーのボタン ファイルを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFileQATButton_Click(object sender, EventArgs e)
        {
            this.openFileMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ファイル->開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFileMenuItem_Click(object sender, EventArgs e)
        {
            // The file is picked before the current document is closed, so cancelling the dialog
            // never triggers the save prompt.
            if (this.openApplicationDataFileDialog.ShowDialog() == DialogResult.OK)
            {
                // ファイルを閉じる処理
                if (this.onCloseFile() == DialogResult.Cancel)
                {
                    return;
                }

                this.openFile(this.openApplicationDataFileDialog.FileName);
            }
        }
       
        #endregion

        #region システム共有メニュー

        /// <summary>
        /// システム->サンプルファイル->道路土工指針
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openSampleFile1Button_Click(object sender, EventArgs e)
        {
            // Each sample button opens a fixed file name from the sample folder through
            // openSampleFile, which prompts to save the current document first.
            this.openSampleFile("道路土工.kag3");
        }

        /// <summary>
        /// システム->サンプルファイル->耐候性大型土のう
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oepnSampleFile2Button_Click(object sender, EventArgs e)
        {
            this.openSampleFile("耐候性大型土のう.kag3");
        }

        /// <summary>
        /// システム->サンプルファイル->ラブルネット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openSampleFile3Button_Click(object sender, EventArgs e)
        {
            this.openSampleFile("ラブルネット.kag3");
        }

        /// <summary>
        /// システム->サンプルファイル-> じゃかご
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openSampleFile4Button_Click(object sender, EventArgs e)
        {
            this.openSampleFile("じゃかご.kag3");
        }

        private void oepnSampleFile5Button_Click(object sender, EventArgs e)
        {
            this.openSampleFile("耐候性大型土のう(重力).kag3");
        }

        private void oepnSampleFile6Button_Click(object sender, EventArgs e)
        {
            this.openSampleFile("ラブルネット(重力).kag3");
        }

        /// <summary>
        /// システム->システム->描画領域枠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawingRectangleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_cancelEvent)
                return;

            // The outline flag is read by drawingPanel_Paint; the redraw makes the change visible
            // at once.
            this._canDrawingRectangle = this.drawingRectangleCheckBox.Checked;

            this._childFormManager.ReDraw();
        }

        /// <summary>
        /// ふとんかごV2.17
        /// 寸法線の表示をコントロールする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dimensionLineVisibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag lives on ProductInfo rather than in the document, so it is not saved with a
            // file; the view is redrawn to apply it.
            ProductInfo.DimensionLineVisible = this.dimensionLineVisibleCheckbox.Checked;
            this._childFormManager.ReDraw();
        }

        /// <summary>
        /// ふとんかごVer3
        /// 共通地形データのレイヤー状態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dorlevelXmlLayerVisibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            ProductInfo.DorlevelXmlLayerVisible = this.dorlevelXmlLayerVisibleCheckbox.Checked;
            this._childFormManager.ReDraw();

            // Each check opens a new modeless DorlevelXmlForm bound to the temporary data;
            // unchecking only changes the flag and redraws.
            if (this.dorlevelXmlLayerVisibleCheckbox.Checked == true)
            {
                DorlevelXmlForm gXmlForm = new DorlevelXmlForm(_childFormManager, _tempolaryApplicationData, _tempolaryResultData, _applicationFileData);
                gXmlForm.Show(this);
            }

        }

        private void earthMassCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Like the dimension-line flag, this setting is kept on ProductInfo and applied
            // through a redraw.
            ProductInfo.EarthMassVisible = this.earthMassCheckBox.Checked;
            this._childFormManager.ReDraw();
        }

        #endregion

        #region 共有ボタン

        /// <summary>
        /// フローボタン1クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton1_Click(object sender, EventArgs e)
        {
            // Each flow button asks showChildForm for one InputFlowType step; that method decides
            // whether the switch is allowed.
            this.showChildForm(InputFlowType.SelectionBook);
        }

        /// <summary>
        /// フローボタン2クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton2_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.Structure);
        }

        /// <summary>
        /// フローボタン3クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton3_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.CalculationModel);
        }

        /// <summary>
        /// フローボタン4クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton4_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.BackSoil);
        }

        /// <summary>
        /// フローボタン5クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton5_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.Water);
        }

        /// <summary>
        /// フローボタン6クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton6_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.Fluid);
        }

        /// <summary>
        /// フローボタン7クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton7_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.CalculationConditions);
        }

        /// <summary>
        /// フローボタン8クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowButton8_Click(object sender, EventArgs e)
        {
            this.showChildForm(InputFlowType.CalculationResults);
        }

        #endregion

        #region ヘルプ共有メニュー

        /// <summary>
        /// システム->バージョン情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionButton_Click(object sender, EventArgs e)
        {
            // The version dialog is modal and owned by this form.
            VersionInfoForm versionInfoForm = new VersionInfoForm();
            versionInfoForm.ShowDialog(this);
        }

        /// <summary>
        /// システム->いさぼうサイト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ISABOUButton_Click(object sender, EventArgs e)
        {
            // The address comes from the TechHomePage app setting and is handed to the shell by
            // Process.Start.
            System.Diagnostics.Process.Start(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["TechHomePage"]));
        }

        /// <summary>
        /// システム->GODAIサポートサイト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DORLEVELSupportButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["SupportHomePage"]));
        }

        private void OpenManualButton_Click(object sender, EventArgs e)
        {
            // The manual is a PDF under the manual folder of the application directory; a missing
            // file returns silently, and any failure to start it is reported as the viewer not
            // being installed.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"manual\manual.pdf");
            if (!File.Exists(path))
                return;

            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {

                MessageBox.Show("Adobe Acrobatがインストールされていません。", "表示エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// システム->アップデート確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckUpdateButton_Click(object sender, EventArgs e)
        {
            // The update check goes through the same license and check-file tests as startup
            // before the updater is launched.
            UpdateCheckFromUser();
        }

        /// <summary>
        /// 計算書・出力図
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showReportFiguresButton_Click(object sender, EventArgs e)
        {
            // The report figures dialog receives the temporary data wrappers, so it shows the data
            // currently being edited.
            ReportFiguresForm reportFiguresForm = new ReportFiguresForm(
                this._tempolaryApplicationData, this._tempolaryResultData, this._applicationFileData);
            reportFiguresForm.ShowDialog(this);
        }

        #endregion

        #endregion

        /// <summary>
        /// 「リアルタイム計算」のラジオボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultTableUnvislbleRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only resultTableVislbleRadioButton is wired to this handler in InitializeComponent,
            // and its Checked state is read as realtime calculation on; the other radio button is
            // its pair.
            if (_cancelEvent)
                return;

            // The realtime flag is stored on ProductInfo and also decides which output and layer
            // controls are enabled.
            ProductInfo.RealTimeCalculateVisible
                = this.resultTableVislbleRadioButton.Checked;

            setEnableLayerControls(ProductInfo.RealTimeCalculateVisible);

            // Turning realtime calculation on recalculates immediately; the manager is then told
            // whether later edits should recalculate, and the table and view are refreshed.
            if (this.resultTableUnvislbleRadioButton.Checked == false)
                this._childFormManager.Recalculate();

            this._childFormManager.SetHaveToRecalculate(this.resultTableVislbleRadioButton.Checked);

            this.UpdateDrawingResultTable();
            this._childFormManager.ReDraw();
        }

        /// <summary>
        /// The four result-layer checkboxes, the earth-pressure checker and the Word, XML and CAD
        /// output buttons are all enabled or disabled together.
        /// </summary>
        private void setEnableLayerControls(bool value)
        {
            //現行
            this.earthPressureCheckBox.Enabled = value;
            this.trialWedgeCheckBox.Enabled = value;
            this.waterPressureCheckBox.Enabled = value;
            this.fluidCheckBox.Enabled = value;
            this.showEarthPressureCheckerButton.Enabled = value;
            //オンのときは行なう
            this.wordButton.Enabled = value;
            this.xmlButton.Enabled = value;
            this.cadButton.Enabled = value;
        }

        /// <summary>
        /// ChildFormManager.ClosingChildFormイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _childFormManager_ClosingChildForm(object sender, EventArgs e)
        {
            // After a child form closes, the flow button states and highlight are recomputed, the
            // view redrawn and focus returned to the drawing panel.
            this.SetFlowButtons();
            this.setButtonsBackColor();
            this._childFormManager.ReDraw();

            this.drawingPanel.Focus();
        }

        /// <summary>
        /// ChildFormManager.UpdatingApplicationDataのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void childFormManagerUpdatingApplicationData(object sender, ChildFormManagerEventArgs args)
        {
            // Committed data from a child form is deep-copied into the master copies, so later
            // edits to the temporary objects do not change what gets saved until the next commit.
            this.UpdateMasterData(args.TempolaryApplicationData, args.TempolaryResultData);

            // A commit from the reference-book screen records that a book has been chosen and
            // re-evaluates which flow buttons are enabled.
            if (sender.GetType() == typeof(SelectionBookForm))
            {
                this._applicationFileData.Value.HasSelectedBook = true;
                this.SetFlowButtons();
            }

            // The dirty flag makes onCloseFile ask to save; saveFile and openFile clear it.
            this._changedFileData = true;
        }

        /// <summary>
        /// 指定した入力フローの画面を表示する
        /// </summary>
        /// <param name="inputFlowType">入力フローのステップ</param>
        private void showChildForm(InputFlowType inputFlowType)
        {
            // An open form that cannot save and close blocks every switch.
            if (_childFormManager.OpendChildForm != null)
            {
                if (_childFormManager.OpendChildForm.CanSaveAndClose == false)
                {
                    return;
                }
            }

            // Clicking the button of the screen already open does nothing.
            if (inputFlowType == this._childFormManager.OpenedFlowType)
            {
                return;
            }

            // Events are muted while the old form closes and the new one opens; the flag is reset
            // at the end whether or not the close succeeded.
            _cancelEvent = true;
            if (_childFormManager.CloseChildForm())
            {
                // After a successful close the temporary data is rebuilt from the master copies,
                // so the next screen starts from committed data.
                this.ResetTempolaryData();

                // The manager may refuse the requested step; the table, view and button colours
                // are refreshed in either case.
                if (_childFormManager.CanOpenForm(inputFlowType))
                {
                    // 新しいフォームを開く
                    _childFormManager.ShowChildForm(inputFlowType,
                                                    this.drawingPanel,
                                                    this._tempolaryApplicationData.Value,
                                                    this._tempolaryResultData.Value,
                                                    this._applicationFileData.Value);
                }
                this.UpdateDrawingResultTable();
                _childFormManager.ReDraw();
                this.setButtonsBackColor();
            }
            _cancelEvent = false;
        }

		#region アップデートチェック

		/// <summary>
		/// ユーザー操作によるアップデート確認
		/// </summary>
		private void UpdateCheckFromUser()
		{
			// The license check and both check-file tests must pass before the updater is started;
			// each failure logs out and ends the process with exit code 0.
			Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
			FuttonKagero checker = new FuttonKagero();

			//ライセンス認証チェック処理
			if (!protect.ProtectCheck(this.Handle))
			{
				//認証にてアプリケーション終了
				protect.ProtectLogout();
				System.Environment.Exit(0);
			}

			//二段構えのチェック処理
			checker.CheckTempDir();
			if (!checker.CheckTempDir2())
			{
				//認証にてアプリケーション終了
				protect.ProtectLogout();
				System.Environment.Exit(0);
				return;
			}

			//------
			//キャビ番号の取得
			Dorlevel.Protect.Protect Lpt = new Dorlevel.Protect.Protect();

			// The key serial code is passed to the updater on its command line; an empty code logs
			// out and ends the process.
			System.Text.StringBuilder keyCode = Lpt.GetKeySerialCode();

			if (keyCode.Length == 0)
			{
				//認証にてアプリケーション終了
				protect.ProtectLogout();
				System.Environment.Exit(0);
				return;
			}
			//------
			//子プロセス連携
			Assembly asm = Assembly.GetEntryAssembly();
			// Without an entry assembly there is no directory to find the updater in, so the
			// method returns quietly.
			if (asm == null) return;

			// The updater runs on a background task that blocks until it exits, so the UI thread
			// is not held up.
			Task.Factory.StartNew(() =>
			{
				//Process起動
				Process p = new Process();

				ProcessStartInfo psInfo = new ProcessStartInfo();
                //UpdateChecker.exeのフルパスを作成
                string parentPath = Path.GetDirectoryName(asm.Location);
				if (parentPath == null) return;
                string exePath = Path.Combine(parentPath, "UpdateChecker.exe ");
                // The updater is looked up in the entry assembly's directory, which is also used
                // as its working directory; its arguments are the product name, the key code and
                // FromUser.
                psInfo.FileName = exePath;

				//起動の時、引数に指定
				psInfo.Arguments = " Futonkago " + keyCode + " FromUser";


				//プロセスの終了を利用するならUseShellExecuteをFalseに
				psInfo.UseShellExecute = false;

				//関連付けられたプログラムが出力するウィンドウを見せたくない場合はCreateNoWindowをTrueに
				//CreateNoWindow属性を使用する場合は、UseShellExecuteプロパティをfalseにしなければならない
				psInfo.CreateNoWindow = false;

				//作業ディレクトリ
				psInfo.WorkingDirectory = parentPath;

				p.StartInfo = psInfo;
				//起動
				p.Start();

				p.WaitForExit();
			});
		}

		#endregion

		#region 最近使ったファイルの処理

		/// <summary>
		/// 最近使ったファイル情報リストに登録する
		/// </summary>
		/// <param name="filePath"></param>
		private void addRecentfile(string filePath)
		{
			// The file name alone becomes the menu text and the full path is kept for reopening.
			this._recentFileInfo.Add(new RecentFileItem(System.IO.Path.GetFileName(filePath),
															filePath));
		}

		/// <summary>
		/// 最近使ったファイルリストに情報を設定する
		/// </summary>
		private void setRecentfiles()
		{
			// Handlers are detached from the old items before the collection is cleared, then
			// every item is rebuilt from _recentFileInfo in its stored order with the click
			// handler attached.
			foreach (KryptonRibbonRecentDoc item in this.kryptonRibbon.RibbonAppButton.AppButtonRecentDocs)
			{
				item.Click -= new EventHandler(RecentFileMenuItemClick);
			}
			this.kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();
			foreach (RecentFileItem recentFileItem in this._recentFileInfo.Items)
			{
				KryptonRibbonRecentDoc newItem = new KryptonRibbonRecentDoc();
				newItem.Text = recentFileItem.FileName;
				newItem.Tag = recentFileItem.FilePath;
				this.kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(newItem);
				newItem.Click += new EventHandler(RecentFileMenuItemClick);
			}
		}

		#endregion

		#region
        /// <summary>
        /// マスターデータを更新する
        /// </summary>
        /// <param name="applicationData"></param>
        public void UpdateMasterData(Data.FutonKagoApplicationData applicationData,
                              Data.FutonKagoApplicationResultData resultData)
        {
            // Deep copies break the link with the child form's objects, so the master copies
            // change only when this is called.
            this._applicationData.Value = DeepCopyUtils.DeepCopy(applicationData);
            this._resultData.Value = DeepCopyUtils.DeepCopy(resultData);
        }

		#endregion

		#region 最近使ったファイル情報の保存/読込

		/// <summary>
		/// 最近使ったファイル情報を保存する
		/// </summary>
		public void SaveRecentFileInfo()
		{
			// The list is serialized with BinaryFormatter to recentfiles.dat in the application
			// directory, replacing any earlier file.
			BinaryFormatter serializer = new BinaryFormatter();

			System.IO.Stream stream =
				new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"\recentfiles.dat", System.IO.FileMode.Create,
				System.IO.FileAccess.Write);

			serializer.Serialize(stream, this._recentFileInfo);
			stream.Close();
		}

		/// <summary>
		/// 最近使ったファイル情報を読み込む
		/// </summary>
		public void LoadRecentFileInfo()
		{
			// A missing file leaves the empty list created by the field initializer.
			if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\recentfiles.dat"))
			{
				BinaryFormatter serializer = new BinaryFormatter();

				System.IO.Stream stream =
					new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"\recentfiles.dat", System.IO.FileMode.Open,
					System.IO.FileAccess.Read);
				this._recentFileInfo = (RecentFileInfo)serializer.Deserialize(stream);
				stream.Close();
			}
		}

		#endregion

		#region ファイルメニュー処理

		/// <summary>
		/// ファイルを閉じる時の処理
		/// </summary>
		/// <returns>キャンセル処理が入った時、Cancel</returns>
		private DialogResult onCloseFile()
		{
			// The open child form must close first; if it refuses, Cancel is returned before any
			// prompt.
			if (this._childFormManager.CloseChildForm() == false)
			{
				return DialogResult.Cancel;
			}

			DialogResult ret = DialogResult.OK;

            // The save prompt appears only when data was committed since the last save or load, or
            // the open child form holds unsaved input.
            if (this._changedFileData || this._childFormManager.OpendChildForm.HasChangedInputData)
			{
                switch (MessageBox.Show(this, string.Format("{0}への変更内容を保存しますか？", this.getFileNameOnTitleBar()),
                                        ProductInfo.ApplicationName, MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Yes:
                        // Yes saves under the current name, so a never-saved document goes through
                        // the Save As dialog, and cancelling that dialog turns the whole close
                        // into Cancel; No discards and continues.
                        this._childFormManager.CloseChildForm();
                        ret = this.onSaveFile(this._currentFileName) == DialogResult.Cancel ? DialogResult.Cancel : DialogResult.OK;
						break;
					case DialogResult.No:
						ret = DialogResult.OK;
						break;
					case DialogResult.Cancel:
						ret = DialogResult.Cancel;
						break;
				}
			}
			return ret;
		}

        /// <summary>
        /// ファイルを保存する時の処理
        /// </summary>
        /// <param name="filePath">保存先のファイルパス</param>
        /// <returns></returns>
		private DialogResult onSaveFile(string filePath)
		{
			// Saving first needs a passing license check; a failure logs out and returns Cancel
			// without writing anything.
			Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
			//ライセンス認証チェック処理
			if (!protect.ProtectCheck(this.Handle))
			{
				//認証にてアプリケーション終了
				protect.ProtectLogout();

				return DialogResult.Cancel;
			}

			// ドローイング図作成方法に従い、アプリケーションデータを更新する
			// （子フォームで編集したデータをChildFormManagerが保持しているため、
			//   witchメソッドでチェックして保存する必要がある）
			if (this._childFormManager.CloseChildForm() == false)
			{
				// If the child form refuses to close, nothing is written and the caller sees
				// Cancel.
				return DialogResult.Cancel;
			}

			DialogResult ret = DialogResult.None;

            // The dialog is used for Save As, where the path is empty, and for a document opened
            // from a .kag2 file, so those are written through the dialog, whose filter offers only
            // .kag3. Example: a current name wall.kag2 in folder D preselects folder D and the
            // name wall.
            if (filePath == "" || Path.GetExtension(this._currentFileName) == ".kag2")
			{
				// （Version2からクローズの時に上書き保存ボタンを押した時は名前付き保存をする。）
                if (this._currentFileName != "")
				{
                    if (Directory.Exists(Path.GetDirectoryName(this._currentFileName)))
					{
                        this.saveApplicationDataFileDialog.InitialDirectory = Path.GetDirectoryName(this._currentFileName);
					}
                    this.saveApplicationDataFileDialog.FileName = Path.GetFileNameWithoutExtension(this._currentFileName);
				}
				else
				{
					this.saveApplicationDataFileDialog.FileName = "無題";
				}
				// ret carries the dialog result out; on the in-place branch it stays None, which
				// callers treat as not cancelled.
				ret = this.saveApplicationDataFileDialog.ShowDialog();
				if (ret == DialogResult.OK)
				{
                    // Unsaved input in the open child form is saved and closed before the file is
                    // written, on both branches.
                    if (_childFormManager.OpendChildForm.HasChangedInputData)
					{
                        _childFormManager.OpendChildForm.SaveAndClose();
					}
                    saveFile(this.saveApplicationDataFileDialog.FileName);
				}
			}
			else
			{
                if (_childFormManager.OpendChildForm.HasChangedInputData)
				{
                    _childFormManager.OpendChildForm.SaveAndClose(); 
				}
				// 編集中のファイルのパスが入っていたらそのファイルにセットする
                saveFile(filePath);
			}

			return ret;
		}

        /// <summary>
        /// アプリケーションデータをファイルに保存する
        /// </summary>
        /// <param name="filePath">保存先のファイルパス</param>
		private void saveFile(string filePath)
		{
			// The name is taken from the save dialog first and replaced by filePath once the file
			// is written; on the dialog branch both are the same path.
			this._currentFileName = this.saveApplicationDataFileDialog.FileName;
			// Only the master copies and the file-level state are serialized, never the temporary
			// copies.
			FutonKagoApplicationFile applicationFile = new FutonKagoApplicationFile(this._applicationData.Value,
                                                                                    this._resultData.Value,
                                                                                    this._applicationFileData.Value);
			BinaryFormatter serializer = new BinaryFormatter();

			// FileMode.Create replaces an existing file, and FileShare.None keeps other readers
			// out while it is written.
			System.IO.Stream stream = new FileStream(filePath,
														   System.IO.FileMode.Create,
														   System.IO.FileAccess.Write,
														   System.IO.FileShare.None);
			serializer.Serialize(stream, applicationFile);
			stream.Close();

			this._currentFileName = filePath;

			// A completed write clears the dirty flag, puts the path on the recent list, rebuilds
			// the ribbon items and persists the list.
			this._changedFileData = false;

			this.addRecentfile(filePath);
			this.setRecentfiles();
			this.SaveRecentFileInfo();
		}

        /// <summary>
        /// 新規
        /// </summary>
        private void newFile()
        {
            if (this.onCloseFile() == DialogResult.Cancel)
            {
                return;
            }

            // After the save prompt succeeds, the open child form is saved and closed before its
            // data is replaced.
            this._childFormManager.OpendChildForm.SaveAndClose();

            // 初期値をセットしておく
            FutonKagoApplicationFile newFile
                = new FutonKagoApplicationFile(new FutonKagoApplicationData(),
                    new FutonKagoApplicationResultData(), new ApplicationFileData());
            // Master and temporary slots receive the very same new objects here, unlike
            // ResetTempolaryData, which deep-copies; they stay shared until the next reset.
            this._applicationData.Value = newFile.ApplicationData;
            this._tempolaryApplicationData.Value = newFile.ApplicationData;
            this._resultData.Value = newFile.ResultData;
            this._tempolaryResultData.Value = newFile.ResultData;
            this._applicationFileData.Value = newFile.FileData;
            this._applicationFileData.Value.CurrentInputFlowStep = InputFlowType.Start;

            // The manager's current form is reset, then the start screen opens with null data, as
            // in the constructor.
            _childFormManager.ResetCurrentChildForm();
            _childFormManager.ShowChildForm(InputFlowType.Start, this.drawingPanel, null, null, null);

            //新規でメインフォームのフローボタンにすぐフォーカスがいかなかったのを元に戻す
            //フォームに一回フォーカスかけて初めてフローボタンにフォーカスする
            this.kpFlowButton1.Focus();

            // Flow button states, highlight and layer checkboxes are refreshed from the new, empty
            // document.
            this.SetFlowButtons();
            this.setButtonsBackColor();
            this.setLayerCheckbox();

            // アクティブなドローイングを変更する
            _childFormManager.ChangeLastDrawingDirector();

            // On a fresh document with no results generateDrawingResultTable returns early, so no
            // table is built.
            this.generateDrawingResultTable();

            if (this.resultTableVisible() == true)
            {
                this.UpdateDrawingResultTable();
            }

			_childFormManager.ReDraw();

			// The name is cleared so the title shows the untitled label and the next save goes
			// through the dialog.
			this._currentFileName = "";

            //新規の場合、標準単価手打ち材料費を表示する
            TankaSetting tempTankaSetting = _applicationData.Value.TankaSetting;
            TankaSettingFile.LoadFixed(ref tempTankaSetting);
            _applicationData.Value.TankaSetting = tempTankaSetting;
        }

		#endregion

		#region ファイルを開く

		/// <summary>
		/// ファイルをデシリアライズできるかどうか判定する
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		private bool canDesirialize(string filePath)
		{
			// A trial deserialization with ApplicationFileBinder: any exception, whether from
			// reading, deserializing or the cast, marks the file unreadable. The object is
			// discarded and openFile reads the file a second time.
			try
			{
				BinaryFormatter serializer = new BinaryFormatter { Binder = new ApplicationFileBinder() };

				using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					FutonKagoApplicationFile obj
						= (FutonKagoApplicationFile)serializer.Deserialize(file);
				}
			}
			catch (Exception)
			{
				//開こうとしたファイルが正しく操作されたファイルでなかった時
				return false;
			}

			return true;
		}

		/// <summary>
		/// 指定したパスのファイルを開く
		/// </summary>
		/// <param name="filePath"></param>
		private void openFile(string filePath)
		{
			// An unreadable file only produces a message; the current document stays loaded.
			if (!this.canDesirialize(filePath))
			{
				string message
					= string.Format("{0}\nこのファイルは読み取れません。\nこのファイルはふとんかごVersion2でサポートされていない形式です。",
									filePath);
				MessageBox.Show(this, message, ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			System.IO.Stream stream;
			FutonKagoApplicationFile newFile;
			BinaryFormatter serializer;

			serializer = new BinaryFormatter { Binder = new ApplicationFileBinder() };
			stream = new FileStream(filePath, System.IO.FileMode.Open,
										System.IO.FileAccess.Read,
										System.IO.FileShare.Read);
			// The file is read with the same binder as the trial read in canDesirialize.
			newFile = (FutonKagoApplicationFile)serializer.Deserialize(stream);

			// 新しい入力データをセットする
			this._applicationData.Value = newFile.ApplicationData;
			this._tempolaryApplicationData.Value = newFile.ApplicationData;
			this._resultData.Value = newFile.ResultData;
			this._tempolaryResultData.Value = newFile.ResultData;

            // Version2.10以前は識別が無いため、以前のファイルを開いた時はnullで帰ってくる
            // それを防止する為、nullが帰ってきた場合はキャストしてプロパティにセットしていく
            // Version2.11から識別が有るため、nullは帰ってこない。
            if (newFile.FileData == null)
            {
                // A file without file-level state gets a new one marked as having a selected book.
                this._applicationFileData.Value = new ApplicationFileData() 
                        { HasSelectedBook = true };
            }
            else
            {
                this._applicationFileData.Value = newFile.FileData;
            }

            stream.Close();

            // The child form is closed and reset after the data swap, then the flow buttons,
            // highlight and layer checkboxes are rebuilt from the loaded file.
            _childFormManager.CloseChildForm();
            _childFormManager.ResetCurrentChildForm();


            this.kpFlowButton1.Focus();

            this.SetFlowButtons();
            this.setButtonsBackColor();

            this.setLayerCheckbox();

            // アクティブなドローイングを変更する
            _childFormManager.ChangeLastDrawingDirector();

            // The opened path becomes the save target and the dirty flag is cleared before the
            // recent list is updated.
            _currentFileName = filePath;

            _changedFileData = false;

			// 最近使ったファイルリストに登録
			this.addRecentfile(filePath);
			this.setRecentfiles();
			this.SaveRecentFileInfo();

			this.setTitleBarText();

			// A recalculation always runs after opening; the table and view are refreshed only
			// when realtime calculation is on.
			this._childFormManager.Recalculate();

            if (this.resultTableVisible() == true)
            {
                this.UpdateDrawingResultTable();
                this._childFormManager.ReDraw();
            }
        }
        /// <summary>
        /// 指定したパスのファイルを開く
        /// </summary>
        /// <param name="fileName"></param>
        private void openSampleFile(string fileName)
        {
            // The save prompt for the current document runs before the sample is read; cancelling
            // it leaves everything unchanged.
            if (this.onCloseFile() == DialogResult.Cancel)
            {
                return;
            }

            // Samples are looked up in ProductInfo.SampleFilesDir under the application directory.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\"
                                + ProductInfo.SampleFilesDir + "\\" + fileName;

            try
            {
                System.IO.Stream stream;
                FutonKagoApplicationFile newFile;
                BinaryFormatter serializer;

                serializer = new BinaryFormatter();
                stream = new FileStream(filePath, System.IO.FileMode.Open,
                                            System.IO.FileAccess.Read,
                                            System.IO.FileShare.Read);
                // Only IOException is caught below, so a missing sample shows its message while
                // other failures are not handled here.
                newFile = (FutonKagoApplicationFile)serializer.Deserialize(stream);

                // 新しい入力データをセットする
                this._applicationData.Value = newFile.ApplicationData;
                this._tempolaryApplicationData.Value = newFile.ApplicationData;
                this._resultData.Value = newFile.ResultData;
                this._tempolaryResultData.Value = newFile.ResultData;

                // Version2.10以前は識別が無いため、以前のファイルを開いた時はnullで帰ってくる
                // それを防止する為、nullが帰ってきた場合はキャストしてプロパティにセットしていく
                // Version2.11から識別が有るため、nullは帰ってこない。
                if (newFile.FileData == null)
                {
                    this._applicationFileData.Value = new ApplicationFileData()
                        { HasSelectedBook = true };
                }
                else
                {
                    this._applicationFileData.Value = newFile.FileData;
                }

                stream.Close();


                _childFormManager.CloseChildForm();
                _childFormManager.ResetCurrentChildForm();

                this.kpFlowButton1.Focus();

                this.SetFlowButtons();
                this.setButtonsBackColor();

                this.setLayerCheckbox();

                // アクティブなドローイングを変更する
                _childFormManager.ChangeLastDrawingDirector();

                // サンプルは名前を与えたくないのでクリアしておく
                this._currentFileName = "";

                _changedFileData = false;

                this.setTitleBarText();

                if (this.resultTableVisible() == true)
                {
                    this.UpdateDrawingResultTable();
                    _childFormManager.ReDraw();
                }

                //ファイルを開いた時に標準単価手打ち材料費を読み取る処理
                TankaSetting tempTankaSetting = _applicationData.Value.TankaSetting;
                // As in newFile, the fixed unit-price setting is reloaded into the master data
                // after the sample is loaded.
                TankaSettingFile.LoadFixed(ref tempTankaSetting);
                _applicationData.Value.TankaSetting = tempTankaSetting;
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 一時的なデータをリセットする
        /// </summary>
        public void ResetTempolaryData()
        {
            // Deep copies give the child forms objects of their own, so edits reach the master
            // copies only through UpdateMasterData.
            this._tempolaryApplicationData.Value = DeepCopyUtils.DeepCopy(this._applicationData.Value);
            this._tempolaryResultData.Value = DeepCopyUtils.DeepCopy(this._resultData.Value);
        }

        /// <summary>
        /// フロー画面のボタンの数
        /// </summary>
        public int FlowButtonCount { get { return this._flowButtons.Count; } }

        /// <summary>
        /// フローボタンの有効/無効を設定する
        /// </summary>
        public void SetFlowButtons()
        {
            // The enabled states come from ChildFormManager; the flow panel is invalidated so the
            // arrows and book image are repainted.
            this.setFlowButtonsEnable(this._childFormManager.GetFlowButtonsEnableAtFirst());
            this.flowPanel.Invalidate();
        }

        /// <summary>
        /// すべてのフローボタンの有効/無効を指定する
        /// </summary>
        /// <param name="values"></param>
        public void setFlowButtonsEnable(bool[] values)
        {
            // Throws ArgumentException when the array length differs from the number of buttons;
            // index i drives button i in _flowButtons order.
            if (values.Length != _flowButtons.Count)
                throw new ArgumentException("引数の要素数がフローボタンと数が一致しません。");

            for (int i = 0; i < _flowButtons.Count; i++)
            {
                _flowButtons[i].Enabled = values[i];
            }
        }

        #region フローボタンの描画

        /// <summary>
        /// Relative steps, each added to the previous point: from the tip, go 5 left and 10 up,
        /// then 10 right, then 5 left and 10 down, which returns to the tip.
        /// </summary>
        Vector[] arrowPoints = new Vector[] {	new Vector(-5.0, -10.0),
												new Vector(10.0,  0.0),
												new Vector(-5.0,  10.0) };

        /// <summary>
        /// Semi-transparent outline and grey fill for the arrows between flow buttons.
        /// </summary>
        Pen arrowPen = new Pen(Color.FromArgb(200, Color.SlateGray), 1.0f);

        Brush arrowBrush = new SolidBrush(Color.FromArgb(255, 180, 180, 180));

        private void drawFlowArrows(Graphics g)
        {
            // Seven arrows are drawn for eight buttons, starting at (78,100) and stepping 65
            // pixels down, the same spacing as the buttons. Example: tips at y = 100, 165, …, 490;
            // the first lies between button 1's bottom at 43 + 38 = 81 and button 2's top at 108.
            Vector p1 = new Vector(78, 100);
            Vector interval = new Vector(0, 65);
            Vector p = p1;

            for (int i = 0; i < this._flowButtons.Count - 1; i++)
            {
                this.drawArrow(p, g);
                p += interval;
            }
        }

        private void drawArrow(Vector p, Graphics g)
        {
            Vector[] points = new Vector[4];

            // Example: p = (78,100) gives (78,100), (73,90), (83,90) and (78,100), a downward
            // triangle 10 pixels wide and tall; the repeated tip closes the polygon.
            points[0] = p;
            points[1] = points[0] + arrowPoints[0];
            points[2] = points[1] + arrowPoints[1];
            points[3] = points[2] + arrowPoints[2];

            Point[] drawingPoints = new Point[4];
            // Coordinates are truncated to int; with the whole-number offsets used here nothing is
            // lost.
            drawingPoints[0] = new Point((int)points[0].X, (int)points[0].Y);
            drawingPoints[1] = new Point((int)points[1].X, (int)points[1].Y);
            drawingPoints[2] = new Point((int)points[2].X, (int)points[2].Y);
            drawingPoints[3] = new Point((int)points[3].X, (int)points[3].Y);

            g.FillPolygon(this.arrowBrush, drawingPoints);
            g.DrawPolygon(arrowPen, drawingPoints);
        }

        /// <summary>
        /// 現在選択中の基準書の画像を描画する
        /// </summary>
        /// <param name="g"></param>
        private void drawSelectedBookImage(Graphics g)
        {
            string text = "";
            Bitmap image = null;
            // Example: kpFlowButton1 at (11,43) places the 40×40 image at (5,5); the closed-book
            // image for no selection is 44 tall at (5,3).
            Rectangle rect = new Rectangle(
                            this.kpFlowButton1.Left - 6, this.kpFlowButton1.Top - 38, 40, 40);

            // The reference book in the master data picks the caption and image; any other value
            // shows the not-selected caption and the closed book.
            switch (this._applicationData.Value.ReferenceBook)
            {
                case ReferencesBookType.Dourodokou:
                    text = "道路土工\n擁壁工指針";
                    image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookOpen1;
                    break;
                case ReferencesBookType.Donou:
                    text = "耐候性大型土のう\n積層工法";
                    image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookOpen2;
                    break;
                case ReferencesBookType.Rubblenet:
                    text = "ラブルネット\n積層工法";
                    image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookOpen3;
                    break;
                case ReferencesBookType.Jakago:
                    text = "じゃかご工法の\n手引きと解説";
                    image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookOpen4;
                    break;
                default:
                    text = "（未選択）";
                    image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookClosed;
                    rect = new Rectangle(this.kpFlowButton1.Left - 6, this.kpFlowButton1.Top - 40, 40, 44);
                    break;
            }


            // The whole bitmap is scaled into rect, and the caption is left-aligned 2 pixels to
            // its right and centred on its middle. Example: rect (5,5,40,40) puts the text origin
            // at x = 47, y = 25.
            g.DrawImage(image, rect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(text, DefaultFont, Brushes.Black,
                         new PointF(rect.Right + 2, (rect.Top + rect.Bottom) / 2), sf);
        }
        #endregion

        #region OnResize,OnKeyDown
        /// <summary>
        /// クライントレクタングルを更新する
        /// </summary>
        private void updateDrawingRectangle()
		{
            // The flow area rectangle is shared as empty, and the drawing panel rectangle as its
            // location and size in form coordinates.
            this._flowsClientRectangle.Value =
                new Rectangle(0, 0, 0, 0);

            this._drawingPanelClientRectangle.Value
                = new Rectangle(this.drawingPanel.Location,
                                this.drawingPanel.Size);
        }

        /// <summary>
        /// フローボタンの背景色を更新する
        /// </summary>
		private void setButtonsBackColor()
		{
			// The open child form's button is looked up and painted active, and every other button
			// default; with no form or with EmptyForm no button is active. The dictionary values
			// include the null for EmptyForm, which setFlowButtonBackColor skips.
			KryptonButton current = null;
			if (_childFormManager.OpendChildForm != null
				&& _childFormManager.OpendChildForm.GetType() != typeof(EmptyForm))
			{
				current = _formToFlowButtonRepationship[_childFormManager.OpendChildForm.GetType()];
			}
			foreach (KryptonButton button in this._formToFlowButtonRepationship.Values)
			{
				if (button == current)
				{
					this.setFlowButtonBackColor(current, true);
				}
				else
				{
					this.setFlowButtonBackColor(button, false);
				}
			}
		}

        /// <summary>
        /// 現在のファイルある構造の表示状態を右側の「結果図レイヤー」
        /// チェックボックスの表示状態に反映させる
        /// </summary>
        private void setLayerCheckbox()
        {
            // The four layer flags saved in the file-level state are copied into the ribbon
            // checkboxes.
            this.earthPressureCheckBox.Checked
                = this._applicationFileData.Value.MaxEarthPressureLayerVisible;

            this.waterPressureCheckBox.Checked
                = this._applicationFileData.Value.WaterPressureLayerVisible;

            this.trialWedgeCheckBox.Checked
                = this._applicationFileData.Value.TrialWedgeLayerVisible;

            this.fluidCheckBox.Checked
                = this._applicationFileData.Value.FluidLayerVisible;
        }

        /// <summary>
        /// 指定したフローボタンの背景色を更新する
        /// </summary>
        /// <param name="button"></param>
        /// <param name="isCurrent">現在編集画面が表示されている画面かどうか</param>
		private void setFlowButtonBackColor(KryptonButton button, bool isCurrent)
		{
            if (button == null)
            {
                return;
            }

            // Normal, common and override-default back colours are all set, both gradient ends, so
            // the chosen colour shows in each of these palette states.
            if (isCurrent == true)
            {
                button.StateNormal.Back.Color1 = this.ActiveFlowButtonBackColor;
                button.StateNormal.Back.Color2 = this.ActiveFlowButtonBackColor;

                button.StateCommon.Back.Color1 = this.ActiveFlowButtonBackColor;
                button.StateCommon.Back.Color2 = this.ActiveFlowButtonBackColor;

                button.OverrideDefault.Back.Color1 = this.ActiveFlowButtonBackColor;
                button.OverrideDefault.Back.Color2 = this.ActiveFlowButtonBackColor;
                return;
            }

            button.StateNormal.Back.Color1 = this.DefaultFlowButtonBackColor;
            button.StateNormal.Back.Color2 = this.DefaultFlowButtonBackColor;

            button.StateCommon.Back.Color1 = this.DefaultFlowButtonBackColor;
            button.StateCommon.Back.Color2 = this.DefaultFlowButtonBackColor;

            button.OverrideDefault.Back.Color1 = this.DefaultFlowButtonBackColor;
            button.OverrideDefault.Back.Color2 = this.DefaultFlowButtonBackColor;
        }

        /// <summary>
        /// リサイズ時の処理
        /// </summary>
        private void onResize()
        {
            // The shared rectangles and the table position are always updated; the buffer resize
            // and redraw happen only when a director exists and can render.
            this.updateDrawingRectangle();
            this.updateResultTable();

            if (this._drawingDirector == null)
                return;

            if (this._drawingDirector.Value == null || !this._drawingDirector.Value.CanRender)
                return;

            this._renderer.ResizeBuffer();
            this._childFormManager.ReDraw();
        }

        /// <summary>
        /// タイトルバーに表示するファイル名を返す
        /// </summary>
        /// <returns></returns>
        private string getFileNameOnTitleBar()
        {
            // The save prompt shows the full path, while setTitleBarText shows only the file name;
            // both fall back to the untitled label when the name is empty.
            if (this._currentFileName != "")
            {
                return this._currentFileName;
            }
            return "無題";
        }

        /// <summary>
        /// 画面上のタイトルバーテキストを更新する
        /// </summary>
        private void setTitleBarText()
        {
            this.Text = string.Format("{0} - {1}",
                        this._currentFileName == "" ? "無題" : Path.GetFileName(this._currentFileName),
                        ProductInfo.ApplicationName);
        }



        private void drawingPanel_DragDrop(object sender, DragEventArgs e)
        {
            // ファイルを閉じる処理
            if (this.onCloseFile() == DialogResult.Cancel)
            {
                return;
            }

            // Only the first dropped file is opened; the close prompt runs before the drop data is
            // read.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // ファイルを開く
            this.openFile(files[0]);
        }

        private void drawingPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and they are shown with the copy cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 画面がロードされた後の処理 
        /// onResize()をここで実行することで、
        /// ショートカット等で開かれた場合に適切な表示がされるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // args[0] is the executable, so a second argument is opened as a document and fitted
            // to the view before the first resize.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                this.openFile(args[1]);
                this._childFormManager.FitView2();
                this._childFormManager.ReDraw();
            }
            this.onResize();
        }
        #endregion

        #region 終了時
        /// <summary>
        ///　終了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save prompt keeps the window open, and nothing below runs.
            if (this.onCloseFile() == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // 起動時のリアルタイム計算の実行がどうだったか記録しておく
            Settings.Default.RealtimeCalculation = this.resultTableVislbleRadioButton.Checked;
            Settings.Default.RibbonMinimizedMode = this.kryptonRibbon.MinimizedMode;
            Settings.Default.RibonQATLocationIsAbobe = (this.kryptonRibbon.QATLocation == QATLocation.Above);

            Settings.Default.Save();

            //認証解除処理
            Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
            // The license session is released as the window closes.
            protect.ProtectLogout();
        }
        #endregion

        private void FitViewButton_Click(object sender, EventArgs e)
        {
            // Fits the view to the drawing, then redraws.
            this._childFormManager.FitView2();
            this._childFormManager.ReDraw();
        }

        private void appDataPropertyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking opens a modeless debug form bound to the temporary data; unchecking closes
            // and disposes that same form.
            if (_cancelEvent)
                return;

            if (this.appDataPropertyCheckBox.Checked)
            {
                this._applicationDataPropertyForm
                    = new ChildForms.DebugForm(_tempolaryApplicationData, this._tempolaryResultData);

                this._applicationDataPropertyForm.Show(this);
            }
            else
            {
                this._applicationDataPropertyForm.Close();
                this._applicationDataPropertyForm.Dispose();
            }
        }

        private Func<IReportDrawingDirector> getDrawingFunc(IReportDrawingDirector drawingDirector)
        {
            // Returns a deferred drawing routine: each call clears, re-adds and updates the
            // entities, fits the view to the director's screen rectangle and renders into its
            // OutputImage with smoothing and antialiased text. The receiving form decides when to
            // call it.
            return () =>
            {

                drawingDirector.ClearEntities();
                drawingDirector.AddEntities();
                drawingDirector.UpdateEntities();

                drawingDirector.FitView(drawingDirector.GetDrawingScreenRectangle());

                var g = Graphics.FromImage(drawingDirector.OutputImage);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                drawingDirector.Render(g);

                return drawingDirector;
            };
        }

        /// <summary>
        /// 検討断面図
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawReportFluidButton6_Click(object sender, EventArgs e)
        {
            // These developer report previews draw from the master data wrappers, not the
            // temporary ones.
            var drawingDirector = new ReportCalculationProfileDrawer(this._applicationData, this._resultData,
                                                                     this._applicationFileData);
            var form = new PrintDrawingTestForm(getDrawingFunc(drawingDirector));
            form.Show(this);
        }

        /// <summary>
        /// 土圧作用位置図
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawReportFluidButton7_Click(object sender, EventArgs e)
        {
            var drawingDirector = new ReportEarthPressureDrawer(this._applicationData, this._resultData,
                                                                this._applicationFileData);
            var form = new PrintDrawingTestForm(getDrawingFunc(drawingDirector));
            form.Show(this);
        }

        /// <summary>
        /// 流体力作用位置図
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawReportFluidButton8_Click(object sender, EventArgs e)
        {
            var drawingDirector = new ReportFruildDrawer(this._applicationData, this._resultData,
                                                         this._applicationFileData);
            var form = new PrintDrawingTestForm(getDrawingFunc(drawingDirector));
            form.Show(this);
        }

        /// <summary>
        /// 静水圧作用位置図
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawReportFluidButton9_Click(object sender, EventArgs e)
        {
            var drawingDirector = new ReportWaterPressureDrawer(this._applicationData, this._resultData,
                                                                this._applicationFileData);
            var form = new PrintDrawingTestForm(getDrawingFunc(drawingDirector));
            form.Show(this);
        }

        private void drawReportFluidButton10_Click(object sender, EventArgs e)
        {
            var drawingDirector = new ReportWaterPressureDrawer2(this._applicationData, this._resultData,
                                                                 this._applicationFileData);
            var form = new PrintDrawingTestForm(getDrawingFunc(drawingDirector));
            form.Show(this);
        }

        /// <summary>
        /// 土圧作用位置のビューアを表示するボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showEarthPressureViewerButton_Click(object sender, EventArgs e)
        {
            // The viewer opens only when earth pressure is considered in the master data.
            if (!this._applicationData.Value.ConsidersEarthPressure)
            {
                MessageBox.Show(@"背面土がありません。");
                return;
            }

            var form = new TestEarthPressureForm(this._applicationData, this._resultData,
                                                     this._applicationFileData);
            form.Show(this);
        }

		/// <summary>
		/// 試行くさび層表示チェックボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trialWedgeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (_cancelEvent)
				return;

			// The layer flag is stored in the file-level state so it is saved with the document;
			// recalculation runs only when realtime calculation is on, then the table and view are
			// refreshed.
			this._applicationFileData.Value.TrialWedgeLayerVisible = this.trialWedgeCheckBox.Checked;

            if (this.resultTableUnvislbleRadioButton.Checked == false)
				this._childFormManager.Recalculate();

            this.UpdateDrawingResultTable();
            this._childFormManager.ReDraw();
		}

		/// <summary>
		/// 最大土圧層表示チェックボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void earthPressureCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (_cancelEvent)
				return;

			// Same pattern as the trial-wedge layer: flag into file-level state, optional
			// recalculation, then table and view refresh.
			this._applicationFileData.Value.MaxEarthPressureLayerVisible = this.earthPressureCheckBox.Checked;

            if (this.resultTableUnvislbleRadioButton.Checked == false)
				this._childFormManager.Recalculate();

            this.UpdateDrawingResultTable();
            this._childFormManager.ReDraw();
		}

		/// <summary>
		/// 静水圧層表示チェックボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void waterPressureCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (_cancelEvent)
				return;


			// Same pattern for the water-pressure layer flag.
			this._applicationFileData.Value.WaterPressureLayerVisible = this.waterPressureCheckBox.Checked;

            if (this.resultTableUnvislbleRadioButton.Checked == false)
				this._childFormManager.Recalculate();

            this.UpdateDrawingResultTable();
            this._childFormManager.ReDraw();
		}

		/// <summary>
		/// 流体力層表示チェックボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fluidCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (_cancelEvent)
				return;

			// Same pattern for the fluid-force layer flag.
			this._applicationFileData.Value.FluidLayerVisible = this.fluidCheckBox.Checked;

            if (this.resultTableUnvislbleRadioButton.Checked == false)
				this._childFormManager.Recalculate();

            this.UpdateDrawingResultTable();
            this._childFormManager.ReDraw();
		}

        /// <summary>
        /// Holds the open earth-pressure checker; null means none is open.
        /// </summary>
        EarthPressureCheckForm _earthPressureCheckForm;
		/// <summary>
		/// 土圧チェッカーを表示するボタンのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void showEarthPressureCheckerButton_Click(object sender, EventArgs e)
		{
            // Only one checker at a time; its Closed handler sets this field back to null.
            if (_earthPressureCheckForm != null)
                return;

			// Earth pressure must be considered, and the current flow step must come at or after
			// BackSoil in the order from GetInputFlowOrderFunc. Example: if that order gives
			// BackSoil 3 and the current step 2, the message is shown.
			if (!this._applicationData.Value.ConsidersEarthPressure
                || this._childFormManager.GetInputFlowOrderFunc.Invoke()[this._applicationFileData.Value.CurrentInputFlowStep]
                    < this._childFormManager.GetInputFlowOrderFunc.Invoke()[InputFlowType.BackSoil])
			{
				MessageBox.Show("背面土の設定がありません。", ProductInfo.ApplicationName,
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			//仮想ブロック配置の場合の、設定可能の仮想体積係数かどうか判定する

			if (!checkKagoPlacementAtRetainingWallFree())
			{
				return;
			}



			this._earthPressureCheckForm
				= new ChildForms.EarthPressureCheckForm(this._tempolaryApplicationData, this._tempolaryResultData,
														 this._applicationFileData);
            // On close the field is cleared and the checker's selections are removed from the
            // file-level state, then results are refreshed.
            _earthPressureCheckForm.Closed += new EventHandler((object o, EventArgs args) =>
            {
                _earthPressureCheckForm = null;
                this._applicationFileData.Value.SelectedEachRowIndexOnEarthPressureChecker = null;
                this._applicationFileData.Value.SelectedOmegaIndexOnEarthPressureChecker = null;

                if (this.resultTableUnvislbleRadioButton.Checked == false)
                    this._childFormManager.Recalculate();

                this.UpdateDrawingResultTable();
                this._childFormManager.ReDraw();
            });
			// Each selection change writes the chosen row index and omega index into the
			// file-level state, then recalculates when realtime calculation is on and refreshes
			// the table and view.
			_earthPressureCheckForm.OnChangeSelect += new OnChangeSelectEventHandler(
										  (object o, EarthPressureCheckFormEventArgs args) =>
										  {
											  this._applicationFileData.Value.SelectedEachRowIndexOnEarthPressureChecker
												  = args.SelectedEachRowIndex;
											  this._applicationFileData.Value.SelectedOmegaIndexOnEarthPressureChecker
												  = args.SelectedOmegaIndex;

                                              if (this.resultTableUnvislbleRadioButton.Checked == false)
												  this._childFormManager.Recalculate();

                                              this.UpdateDrawingResultTable();
                                              this._childFormManager.ReDraw();
										  });
			_earthPressureCheckForm.UpdateControls();
			// The checker is placed at the flow panel's screen position and shown modally, so its
			// Closed handler has run before this method returns.
			_earthPressureCheckForm.Location = this.PointToScreen(this.flowPanel.Location);
			_earthPressureCheckForm.ShowDialog(this);
		}

		/// <summary>
		/// 仮想壁にふとんかごを配置するときの制限チェック
		/// </summary>
		/// <returns></returns>
		private bool checkKagoPlacementAtRetainingWallFree()
		{
			string message;
			// Only the Free retaining-wall type is checked; every other type passes. On failure
			// the calculator's message is shown as a warning.
			if (this._tempolaryApplicationData.Value.RetainingWall == RetainingWallType.Free)
			{
				//設定が正しくないとき
				if (!FutonKagoCalculator.GetCalculatableBlockPlacement(this._tempolaryApplicationData.Value, out message))
				{
					MessageBox.Show(message, "入力制限", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 計算書作成ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void wordButton_Click(object sender, EventArgs e)
		{
			// A report needs a calculation and a valid placement for the Free wall type.
			if (!this._childFormManager.HasCalculated)
			{
				MessageBox.Show("計算結果が出ていません。", ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//仮想ブロック配置の場合の、設定可能の仮想体積係数かどうか判定する
			if (!checkKagoPlacementAtRetainingWallFree())
			{
				return;
			}
			//計算書作成
			this.makeWordDocument();
		}

        /// <summary>
        /// 計算書（Word）作成処理
        /// </summary>
        private void makeWordDocument()
        {
            // A failing license check logs out and returns before anything is generated.
            Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
            //ライセンス認証チェック処理
            if (!protect.ProtectCheck(this.Handle))
            {
                //認証にてアプリケーション終了
                protect.ProtectLogout();
                return;
            }

            this.Cursor = Cursors.WaitCursor;

			// Report images are written to a scratch folder under the application directory;
			// failures to create or delete it are swallowed, so they do not stop the report.
			string tempReportImageDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
										ProductInfo.TempReportImage);
			// 作業用画像フォルダがあるか、無かったら作成する
			if (!Directory.Exists(tempReportImageDir))
			{
				try
				{
					Directory.CreateDirectory(tempReportImageDir);
				}
				catch (Exception ex)
				{

				}
			}

			// ドキュメント作成クラス
			DocumentManager docManager = new DocumentManager(
                                                             this._tempolaryApplicationData.Value,
                                                             this._tempolaryResultData.Value,
															 ProductInfo.ReportTemplateDir,
                                                             ReportImageCreator.CreateImageList(
																 this._tempolaryApplicationData.Value,
																 this._tempolaryResultData.Value,
                                                                 this._applicationFileData.Value,
																 tempReportImageDir));

            // The whole document is generated from the temporary data before the save dialog
            // appears.
            this.saveWordDocument(docManager.GenerateReport());

			//作業用フォルダの終了処理
			try
			{
				Directory.Delete(tempReportImageDir, true);
			}
			catch (Exception ex)
			{

			}


			// The wait cursor is reset only on this path; an exception above leaves it in place.
			this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 作成したＷｏｒｄドキュメントの保存処理
        /// </summary>
        /// <param name="docx"></param>
        private void saveWordDocument(DocX docx)
        {

			// The suggested name is the report name from the temporary data; a file held open
			// elsewhere raises IOException, reported with a hint to save under another name.
			this.saveFileDialog1.FileName = this._tempolaryApplicationData.Value.reportName;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				//ドキュメントの保存処理
				try
				{
					docx.SaveAs(this.saveFileDialog1.FileName);
				}
				catch (IOException ex)
				{

					string message
						= string.Format("{0}\nこのファイルは開かれている為保存できません。\n別名で保存して下さい。",
										saveFileDialog1.FileName);
					MessageBox.Show(this, message, ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				//作成したドキュメントの出力
				this.openWordFile(this.saveFileDialog1.FileName);
			}

        }

    

        /// <summary>
        /// 作成したＷｏｒｄドキュメントを出力する
        /// </summary>
        /// <param name="filePath"></param>
        private void openWordFile(string filePath)
        {
            // The saved document is opened with the shell's default program for its extension.
            Process.Start(filePath);
        }

		#region CAD出力

		/// <summary>
		/// CAD図出力ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cadButton_Click(object sender, EventArgs e)
		{
			// CAD output has the same preconditions as the Word report.
			if (!this._childFormManager.HasCalculated)
			{
				MessageBox.Show("計算結果が出ていません。", ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//仮想ブロック配置の場合の、設定可能の仮想体積係数かどうか判定する
			if (!checkKagoPlacementAtRetainingWallFree())
			{
				return;
			}
			//CAD図作成
			this.makeCadFile();
		}
        /// <summary>
        /// CAD図のファイル作成処理
        /// </summary>
        private void makeCadFile()
        {
            Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
            //ライセンス認証チェック処理
            if (!protect.ProtectCheck(this.Handle))
            {
                //認証にてアプリケーション終了
                protect.ProtectLogout();
                return;
            }

            // The exporter dialog receives a CadDrawMain built from the temporary data and is
            // centred on this form.
            Form form = (Form)(new CadExportDlg(
                    new CadDrawMain(_tempolaryApplicationData.Value, _tempolaryResultData.Value)));
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
        }


		#endregion

		#region XML出力

		/// <summary>
		/// XML出力ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void xmlButton_Click(object sender, EventArgs e)
		{
			// XML output has the same preconditions as the Word report.
			if (!this._childFormManager.HasCalculated)
			{
				MessageBox.Show("計算結果が出ていません。", ProductInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//仮想ブロック配置の場合の、設定可能の仮想体積係数かどうか判定する
			if (!checkKagoPlacementAtRetainingWallFree())
			{
				return;
			}
			//XML出力
			this.exportDorlevelXml();
		}
        /// <summary>
        /// DorlevelXML出力処理
        /// </summary>
        private void exportDorlevelXml()
		{
			Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
			//ライセンス認証チェック処理
			if (!protect.ProtectCheck(this.Handle))
			{
				//認証にてアプリケーション終了
				protect.ProtectLogout();
				return;
			}

			// 保存ダイアログ
			SaveFileDialog saveDialog = new SaveFileDialog();

			// ファイルの種類
			saveDialog.Filter = "青葉共通地形データ(*.xml)|*.xml";

			// ファイル名
			saveDialog.FileName = "";
			// ダイアログボックスを閉じる前に現在のディレクトリを復元する
			saveDialog.RestoreDirectory = true;
			// 既存のファイル名を指定した場合上書きするか確認
			saveDialog.OverwritePrompt = true;
			// 不正なファイル名が指定された場合に警告
			saveDialog.CheckPathExists = true;

			// ダイアログを表示する
			if (saveDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			//出力処理
			DorlevelXmlExport xmlExport =
				new DorlevelXmlExport(_tempolaryApplicationData, _tempolaryResultData, _applicationFileData);
			// The exporter gets the shared wrappers of the temporary data and file-level state,
			// and writes to the chosen path.
			xmlExport.Export(saveDialog.FileName);
		}

		#endregion

		/// <summary>
		/// Dispose()のオーバーライド
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Components registered with the container, such as the image list and Krypton
			// manager, are disposed only on an explicit dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private KryptonRibbon kryptonRibbon;
        private KryptonContextMenuItem exitMenuItem;
        private KryptonRibbonTab homeRibbonTab;
        private KryptonRibbonGroup kryptonRibbonGroup6;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton openSampleFile1Button;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton11;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton21;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton22;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton23;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton24;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton25;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton26;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton27;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton28;
        private System.Windows.Forms.ImageList imageList1;
        private KryptonRibbonTab developToolRibbonTab;
        private KryptonRibbonGroup kryptonRibbonGroup1;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupCheckBox drawingRectangleCheckBox;
        private KryptonRibbonGroupGallery kryptonRibbonGroupGallery1;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private System.Windows.Forms.PictureBox drawingPanel;
        private KryptonRibbonGroupCheckBox appDataPropertyCheckBox;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem openFileMenuItem;
        private KryptonContextMenuItem saveFileMenuItem;
        private System.Windows.Forms.OpenFileDialog openApplicationDataFileDialog;
        private System.Windows.Forms.SaveFileDialog saveApplicationDataFileDialog;
        private KryptonContextMenuItem saveFileAsMenuItem;
        private KryptonContextMenuItem newFileMenuItem;
        private KryptonRibbonGroup kryptonRibbonGroup3;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupRadioButton resultTableUnvislbleRadioButton;
        private KryptonRibbonGroupRadioButton resultTableVislbleRadioButton;
        private KryptonRibbonGroup testReportDiagramGroup;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines6;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton oepnSampleFile2Button;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton openSampleFile3Button;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton openSampleFile4Button;
        private KryptonRibbonTab helpRibbonTab;
        private KryptonRibbonGroup kryptonRibbonGroup4;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton OpenManualButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private KryptonRibbonGroupGallery kryptonRibbonGroupGallery2;
        private KryptonRibbonGroup kryptonRibbonGroup7;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonQATButton saveAsFileQATButton;
        private KryptonRibbonQATButton openFileQATButton;
        private KryptonRibbonQATButton saveFileQATButton;
        private System.Windows.Forms.Panel flowPanel;
        private KryptonButton kpFlowButton1;
        private KryptonButton kpFlowButton8;
        private KryptonButton kpFlowButton7;
        private KryptonButton kpFlowButton6;
        private KryptonButton kpFlowButton5;
        private KryptonButton kpFlowButton4;
        private KryptonButton kpFlowButton3;
        private KryptonButton kpFlowButton2;
        private KryptonRibbonQATButton applicationQATButton;
        private KryptonRibbonGroupButton drawReportFluidButton6;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl1;
        private System.Windows.Forms.PictureBox realtimeCalculationIconPictureBox;
        private KryptonRibbonGroupButton drawReportFluidButton7;
        private KryptonRibbonGroupButton drawReportFluidButton8;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton DORLEVELSupportButton;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton5;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton CheckUpdateButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton VersionButton;
        private KryptonRibbonGroupButton drawReportFluidButton9;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton oepnSampleFile5Button;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton oepnSampleFile6Button;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton showEarthPressureViewerButton;
        private KryptonRibbonGroupButton fitViewButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
        private KryptonRibbonGroupButton showReportFiguresButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonRibbonGroupCheckBox dimensionLineVisibleCheckbox;
        private KryptonRibbonGroup layersRibbonGroup;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines7;
        private KryptonRibbonGroupCheckBox earthPressureCheckBox;
        private KryptonRibbonGroupCheckBox waterPressureCheckBox;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private KryptonRibbonGroupButton showEarthPressureCheckerButton;
        private KryptonRibbonGroupCheckBox trialWedgeCheckBox;
        private KryptonRibbonGroupButton drawReportFluidButton10;
        private KryptonRibbonGroupCheckBox dorlevelXmlLayerVisibleCheckbox;
        private KryptonRibbonGroupCheckBox fluidCheckBox;
        private KryptonRibbonGroup outputRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private KryptonRibbonGroupButton wordButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private KryptonRibbonGroupButton cadButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private KryptonRibbonGroupButton xmlButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton4;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator7;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator8;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator9;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple21;
        private KryptonRibbonGroupButton showReportFigures2Button;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator10;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator11;
        private KryptonRibbonGroupCheckBox earthMassCheckBox;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.kryptonRibbon = new KryptonRibbon();
            this.applicationQATButton = new KryptonRibbonQATButton();
            this.openFileQATButton = new KryptonRibbonQATButton();
            this.saveFileQATButton = new KryptonRibbonQATButton();
            this.saveAsFileQATButton = new KryptonRibbonQATButton();
            this.newFileMenuItem = new KryptonContextMenuItem();
            this.openFileMenuItem = new KryptonContextMenuItem();
            this.saveFileMenuItem = new KryptonContextMenuItem();
            this.saveFileAsMenuItem = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            this.exitMenuItem = new KryptonContextMenuItem();
            this.homeRibbonTab = new KryptonRibbonTab();
            this.kryptonRibbonGroup7 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new KryptonRibbonGroupTriple();
            this.fitViewButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator6 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple15 = new KryptonRibbonGroupTriple();
            this.showReportFiguresButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroup3 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupCustomControl1 = new KryptonRibbonGroupCustomControl();
            this.realtimeCalculationIconPictureBox = new System.Windows.Forms.PictureBox();
            this.kryptonRibbonGroupLines3 = new KryptonRibbonGroupLines();
            this.resultTableVislbleRadioButton = new KryptonRibbonGroupRadioButton();
            this.resultTableUnvislbleRadioButton = new KryptonRibbonGroupRadioButton();
            this.kryptonRibbonGroup6 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new KryptonRibbonGroupTriple();
            this.openSampleFile1Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple2 = new KryptonRibbonGroupTriple();
            this.oepnSampleFile2Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple12 = new KryptonRibbonGroupTriple();
            this.oepnSampleFile5Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator4 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple3 = new KryptonRibbonGroupTriple();
            this.openSampleFile3Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple13 = new KryptonRibbonGroupTriple();
            this.oepnSampleFile6Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator5 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple6 = new KryptonRibbonGroupTriple();
            this.openSampleFile4Button = new KryptonRibbonGroupButton();
            this.layersRibbonGroup = new KryptonRibbonGroup();
            this.kryptonRibbonGroupLines7 = new KryptonRibbonGroupLines();
            this.earthPressureCheckBox = new KryptonRibbonGroupCheckBox();
            this.waterPressureCheckBox = new KryptonRibbonGroupCheckBox();
            this.trialWedgeCheckBox = new KryptonRibbonGroupCheckBox();
            this.fluidCheckBox = new KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupTriple16 = new KryptonRibbonGroupTriple();
            this.showEarthPressureCheckerButton = new KryptonRibbonGroupButton();
            this.outputRibbonGroup = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple17 = new KryptonRibbonGroupTriple();
            this.wordButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator7 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple19 = new KryptonRibbonGroupTriple();
            this.xmlButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator8 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple18 = new KryptonRibbonGroupTriple();
            this.cadButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator9 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple20 = new KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton4 = new KryptonRibbonGroupButton();
            this.helpRibbonTab = new KryptonRibbonTab();
            this.kryptonRibbonGroup4 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple7 = new KryptonRibbonGroupTriple();
            this.OpenManualButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple9 = new KryptonRibbonGroupTriple();
            this.DORLEVELSupportButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton5 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple10 = new KryptonRibbonGroupTriple();
            this.CheckUpdateButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple11 = new KryptonRibbonGroupTriple();
            this.VersionButton = new KryptonRibbonGroupButton();
            this.developToolRibbonTab = new KryptonRibbonTab();
            this.testReportDiagramGroup = new KryptonRibbonGroup();
            this.kryptonRibbonGroupLines6 = new KryptonRibbonGroupLines();
            this.drawReportFluidButton6 = new KryptonRibbonGroupButton();
            this.drawReportFluidButton7 = new KryptonRibbonGroupButton();
            this.drawReportFluidButton8 = new KryptonRibbonGroupButton();
            this.drawReportFluidButton9 = new KryptonRibbonGroupButton();
            this.drawReportFluidButton10 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroup1 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple21 = new KryptonRibbonGroupTriple();
            this.showReportFigures2Button = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator10 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines1 = new KryptonRibbonGroupLines();
            this.drawingRectangleCheckBox = new KryptonRibbonGroupCheckBox();
            this.appDataPropertyCheckBox = new KryptonRibbonGroupCheckBox();
            this.dimensionLineVisibleCheckbox = new KryptonRibbonGroupCheckBox();
            this.dorlevelXmlLayerVisibleCheckbox = new KryptonRibbonGroupCheckBox();
            this.earthMassCheckBox = new KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupSeparator11 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple14 = new KryptonRibbonGroupTriple();
            this.showEarthPressureViewerButton = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupLines2 = new KryptonRibbonGroupLines();
            this.kryptonRibbonGroupButton10 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton11 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton21 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton22 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton23 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupLines5 = new KryptonRibbonGroupLines();
            this.kryptonRibbonGroupButton24 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton25 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton26 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton27 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton28 = new KryptonRibbonGroupButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.kryptonRibbonGroupGallery1 = new KryptonRibbonGroupGallery();
            this.kryptonRibbonGroup2 = new KryptonRibbonGroup();
            this.kryptonRibbonGroupButton1 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton2 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton3 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            this.drawingPanel = new System.Windows.Forms.PictureBox();
            this.kryptonContextMenu1 = new KryptonContextMenu();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.kryptonContextMenuItem2 = new KryptonContextMenuItem();
            this.openApplicationDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveApplicationDataFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.kryptonRibbonGroupGallery2 = new KryptonRibbonGroupGallery();
            this.flowPanel = new System.Windows.Forms.Panel();
            this.kpFlowButton1 = new KryptonButton();
            this.kpFlowButton8 = new KryptonButton();
            this.kpFlowButton7 = new KryptonButton();
            this.kpFlowButton6 = new KryptonButton();
            this.kpFlowButton5 = new KryptonButton();
            this.kpFlowButton4 = new KryptonButton();
            this.kpFlowButton3 = new KryptonButton();
            this.kpFlowButton2 = new KryptonButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            KryptonManager kryptonManager1 = new KryptonManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.realtimeCalculationIconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingPanel)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager1
            // 
            kryptonManager1.GlobalApplyToolstrips = false;
            kryptonManager1.GlobalPaletteMode = PaletteModeManager.Office2010Silver;
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATButtons.AddRange(new System.ComponentModel.Component[] {
            this.applicationQATButton,
            this.openFileQATButton,
            this.saveFileQATButton,
            this.saveAsFileQATButton});
            this.kryptonRibbon.QATUserChange = false;
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon.RibbonAppButton.AppButtonImage")));
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new KryptonContextMenuItemBase[] {
            this.newFileMenuItem,
            this.openFileMenuItem,
            this.saveFileMenuItem,
            this.saveFileAsMenuItem,
            this.kryptonContextMenuSeparator1,
            this.exitMenuItem});
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "ファイル";
            this.kryptonRibbon.RibbonStrings.CustomizeQuickAccessToolbar = "";
            this.kryptonRibbon.RibbonStrings.Minimize = "リボンを折りたたむ";
            this.kryptonRibbon.RibbonStrings.MoreColors = "";
            this.kryptonRibbon.RibbonStrings.NoColor = "";
            this.kryptonRibbon.RibbonStrings.RecentColors = "";
            this.kryptonRibbon.RibbonStrings.RecentDocuments = "最近使ったファイル";
            this.kryptonRibbon.RibbonStrings.ShowAboveRibbon = "リボンの上に表示";
            this.kryptonRibbon.RibbonStrings.ShowBelowRibbon = "リボンの下に表示";
            this.kryptonRibbon.RibbonStrings.ShowQATAboveRibbon = "";
            this.kryptonRibbon.RibbonStrings.ShowQATBelowRibbon = "";
            this.kryptonRibbon.RibbonStrings.StandardColors = "";
            this.kryptonRibbon.RibbonStrings.ThemeColors = "";
            this.kryptonRibbon.RibbonStyles.BackInactiveStyle = PaletteBackStyle.PanelClient;
            this.kryptonRibbon.RibbonStyles.BackStyle = PaletteBackStyle.PanelClient;
            this.kryptonRibbon.RibbonStyles.GroupButtonStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonStyles.GroupClusterButtonStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonStyles.GroupCollapsedButtonStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonStyles.GroupDialogButtonStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonStyles.QATButtonStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonStyles.ScrollerStyle = ButtonStyle.Custom1;
            this.kryptonRibbon.RibbonTabs.AddRange(new KryptonRibbonTab[] {
            this.homeRibbonTab,
            this.helpRibbonTab,
            this.developToolRibbonTab});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = this.homeRibbonTab;
            this.kryptonRibbon.Size = new System.Drawing.Size(1054, 115);
            this.kryptonRibbon.TabIndex = 7;
            // 
            // applicationQATButton
            // 
            this.applicationQATButton.Image = ((System.Drawing.Image)(resources.GetObject("applicationQATButton.Image")));
            // 
            // openFileQATButton
            // 
            this.openFileQATButton.Image = ((System.Drawing.Image)(resources.GetObject("openFileQATButton.Image")));
            this.openFileQATButton.Text = "ファイルを開く";
            this.openFileQATButton.ToolTipBody = "ファイルを開く";
            // 
            // saveFileQATButton
            // 
            this.saveFileQATButton.Image = ((System.Drawing.Image)(resources.GetObject("saveFileQATButton.Image")));
            this.saveFileQATButton.Text = "上書き保存";
            this.saveFileQATButton.ToolTipBody = "上書き保存";
            // 
            // saveAsFileQATButton
            // 
            this.saveAsFileQATButton.Image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.SaveAsMini;
            this.saveAsFileQATButton.Text = "名前を付けて保存";
            this.saveAsFileQATButton.ToolTipBody = "名前を付けて保存";
            // 
            // newFileMenuItem
            // 
            this.newFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newFileMenuItem.Image")));
            this.newFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newFileMenuItem.Text = "新規";
            // 
            // openFileMenuItem
            // 
            this.openFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openFileMenuItem.Image")));
            this.openFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openFileMenuItem.Text = "ファイルを開く";
            // 
            // saveFileMenuItem
            // 
            this.saveFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveFileMenuItem.Image")));
            this.saveFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveFileMenuItem.Text = "上書き保存";
            // 
            // saveFileAsMenuItem
            // 
            this.saveFileAsMenuItem.Image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.SaveAs;
            this.saveFileAsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.saveFileAsMenuItem.Text = "名前を付けて保存";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitMenuItem.Image")));
            this.exitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitMenuItem.Text = "終了";
            // 
            // homeRibbonTab
            // 
            this.homeRibbonTab.Groups.AddRange(new KryptonRibbonGroup[] {
            this.kryptonRibbonGroup7,
            this.kryptonRibbonGroup3,
            this.kryptonRibbonGroup6,
            this.layersRibbonGroup,
            this.outputRibbonGroup});
            this.homeRibbonTab.KeyTip = "H";
            this.homeRibbonTab.Text = "ホーム";
            // 
            // kryptonRibbonGroup7
            // 
            this.kryptonRibbonGroup7.AllowCollapsed = false;
            this.kryptonRibbonGroup7.DialogBoxLauncher = false;
            this.kryptonRibbonGroup7.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupSeparator6,
            this.kryptonRibbonGroupTriple15});
            this.kryptonRibbonGroup7.MinimumWidth = 50;
            this.kryptonRibbonGroup7.TextLine1 = "表示";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.fitViewButton});
            this.kryptonRibbonGroupTriple5.MinimumSize = GroupItemSize.Large;
            // 
            // fitViewButton
            // 
            this.fitViewButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Fitting;
            this.fitViewButton.ImageSmall = null;
            this.fitViewButton.KeyTip = "W";
            this.fitViewButton.TextLine1 = "全体表示";
            this.fitViewButton.Click += new System.EventHandler(this.FitViewButton_Click);
            // 
            // kryptonRibbonGroupSeparator6
            // 
            this.kryptonRibbonGroupSeparator6.Visible = false;
            // 
            // kryptonRibbonGroupTriple15
            // 
            this.kryptonRibbonGroupTriple15.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.showReportFiguresButton});
            this.kryptonRibbonGroupTriple15.MinimumSize = GroupItemSize.Large;
            this.kryptonRibbonGroupTriple15.Visible = false;
            // 
            // showReportFiguresButton
            // 
            this.showReportFiguresButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Graph;
            this.showReportFiguresButton.KeyTip = "F";
            this.showReportFiguresButton.TextLine1 = "計算書";
            this.showReportFiguresButton.TextLine2 = "出力図";
            this.showReportFiguresButton.Click += new System.EventHandler(this.showReportFiguresButton_Click);
            // 
            // kryptonRibbonGroup3
            // 
            this.kryptonRibbonGroup3.AllowCollapsed = false;
            this.kryptonRibbonGroup3.DialogBoxLauncher = false;
            this.kryptonRibbonGroup3.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8,
            this.kryptonRibbonGroupLines3});
            this.kryptonRibbonGroup3.MinimumWidth = 120;
            this.kryptonRibbonGroup3.TextLine1 = "リアルタイム計算";
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupCustomControl1});
            this.kryptonRibbonGroupTriple8.MinimumSize = GroupItemSize.Large;
            // 
            // kryptonRibbonGroupCustomControl1
            // 
            this.kryptonRibbonGroupCustomControl1.CustomControl = this.realtimeCalculationIconPictureBox;
            // 
            // realtimeCalculationIconPictureBox
            // 
            this.realtimeCalculationIconPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.realtimeCalculationIconPictureBox.Image = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.RealtimeCalcIcon;
            this.realtimeCalculationIconPictureBox.Location = new System.Drawing.Point(263, 4);
            this.realtimeCalculationIconPictureBox.Name = "realtimeCalculationIconPictureBox";
            this.realtimeCalculationIconPictureBox.Size = new System.Drawing.Size(30, 61);
            this.realtimeCalculationIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.realtimeCalculationIconPictureBox.TabIndex = 11;
            this.realtimeCalculationIconPictureBox.TabStop = false;
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.resultTableVislbleRadioButton,
            this.resultTableUnvislbleRadioButton});
            this.kryptonRibbonGroupLines3.MinimumSize = GroupItemSize.Large;
            // 
            // resultTableVislbleRadioButton
            // 
            this.resultTableVislbleRadioButton.KeyTip = "E";
            this.resultTableVislbleRadioButton.TextLine1 = "有効";
            this.resultTableVislbleRadioButton.CheckedChanged += new System.EventHandler(this.resultTableUnvislbleRadioButton_CheckedChanged);
            // 
            // resultTableUnvislbleRadioButton
            // 
            this.resultTableUnvislbleRadioButton.Checked = true;
            this.resultTableUnvislbleRadioButton.KeyTip = "U";
            this.resultTableUnvislbleRadioButton.TextLine1 = "無効";
            // 
            // kryptonRibbonGroup6
            // 
            this.kryptonRibbonGroup6.AllowCollapsed = false;
            this.kryptonRibbonGroup6.DialogBoxLauncher = false;
            this.kryptonRibbonGroup6.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupTriple12,
            this.kryptonRibbonGroupSeparator4,
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupSeparator5,
            this.kryptonRibbonGroupTriple6});
            this.kryptonRibbonGroup6.TextLine1 = "サンプルデータ";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.openSampleFile1Button});
            this.kryptonRibbonGroupTriple4.MinimumSize = GroupItemSize.Large;
            // 
            // openSampleFile1Button
            // 
            this.openSampleFile1Button.ImageLarge = ((System.Drawing.Image)(resources.GetObject("openSampleFile1Button.ImageLarge")));
            this.openSampleFile1Button.ImageSmall = ((System.Drawing.Image)(resources.GetObject("openSampleFile1Button.ImageSmall")));
            this.openSampleFile1Button.KeyTip = "S1";
            this.openSampleFile1Button.TextLine1 = "道路土工";
            this.openSampleFile1Button.Click += new System.EventHandler(this.openSampleFile1Button_Click);
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.oepnSampleFile2Button});
            this.kryptonRibbonGroupTriple2.MinimumSize = GroupItemSize.Large;
            // 
            // oepnSampleFile2Button
            // 
            this.oepnSampleFile2Button.ImageLarge = ((System.Drawing.Image)(resources.GetObject("oepnSampleFile2Button.ImageLarge")));
            this.oepnSampleFile2Button.ImageSmall = null;
            this.oepnSampleFile2Button.KeyTip = "S2";
            this.oepnSampleFile2Button.TextLine1 = "大型土のう";
            this.oepnSampleFile2Button.TextLine2 = "（もたれ式）";
            this.oepnSampleFile2Button.Click += new System.EventHandler(this.oepnSampleFile2Button_Click);
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.oepnSampleFile5Button});
            this.kryptonRibbonGroupTriple12.MinimumSize = GroupItemSize.Large;
            // 
            // oepnSampleFile5Button
            // 
            this.oepnSampleFile5Button.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookMini2;
            this.oepnSampleFile5Button.ImageSmall = null;
            this.oepnSampleFile5Button.KeyTip = "S3";
            this.oepnSampleFile5Button.TextLine1 = "大型土のう";
            this.oepnSampleFile5Button.TextLine2 = "（重力式）";
            this.oepnSampleFile5Button.Click += new System.EventHandler(this.oepnSampleFile5Button_Click);
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.openSampleFile3Button});
            this.kryptonRibbonGroupTriple3.MinimumSize = GroupItemSize.Large;
            // 
            // openSampleFile3Button
            // 
            this.openSampleFile3Button.ImageLarge = ((System.Drawing.Image)(resources.GetObject("openSampleFile3Button.ImageLarge")));
            this.openSampleFile3Button.KeyTip = "S4";
            this.openSampleFile3Button.TextLine1 = "ラブルネット";
            this.openSampleFile3Button.TextLine2 = "（もたれ式）";
            this.openSampleFile3Button.Click += new System.EventHandler(this.openSampleFile3Button_Click);
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.oepnSampleFile6Button});
            this.kryptonRibbonGroupTriple13.MinimumSize = GroupItemSize.Large;
            // 
            // oepnSampleFile6Button
            // 
            this.oepnSampleFile6Button.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BookMini3;
            this.oepnSampleFile6Button.KeyTip = "S5";
            this.oepnSampleFile6Button.TextLine1 = "ラブルネット";
            this.oepnSampleFile6Button.TextLine2 = "（重力式）";
            this.oepnSampleFile6Button.Click += new System.EventHandler(this.oepnSampleFile6Button_Click);
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.openSampleFile4Button});
            this.kryptonRibbonGroupTriple6.MinimumSize = GroupItemSize.Large;
            // 
            // openSampleFile4Button
            // 
            this.openSampleFile4Button.ImageLarge = ((System.Drawing.Image)(resources.GetObject("openSampleFile4Button.ImageLarge")));
            this.openSampleFile4Button.KeyTip = "S6";
            this.openSampleFile4Button.TextLine1 = "じゃかご";
            this.openSampleFile4Button.Click += new System.EventHandler(this.openSampleFile4Button_Click);
            // 
            // layersRibbonGroup
            // 
            this.layersRibbonGroup.AllowCollapsed = false;
            this.layersRibbonGroup.DialogBoxLauncher = false;
            this.layersRibbonGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines7,
            this.kryptonRibbonGroupTriple16});
            this.layersRibbonGroup.TextLine1 = "レイヤー";
            // 
            // kryptonRibbonGroupLines7
            // 
            this.kryptonRibbonGroupLines7.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.earthPressureCheckBox,
            this.waterPressureCheckBox,
            this.trialWedgeCheckBox,
            this.fluidCheckBox});
            this.kryptonRibbonGroupLines7.MinimumSize = GroupItemSize.Large;
            // 
            // earthPressureCheckBox
            // 
            this.earthPressureCheckBox.TextLine1 = "最大土圧";
            this.earthPressureCheckBox.CheckedChanged += new System.EventHandler(this.earthPressureCheckBox_CheckedChanged);
            // 
            // waterPressureCheckBox
            // 
            this.waterPressureCheckBox.TextLine1 = "静水圧";
            this.waterPressureCheckBox.CheckedChanged += new System.EventHandler(this.waterPressureCheckBox_CheckedChanged);
            // 
            // trialWedgeCheckBox
            // 
            this.trialWedgeCheckBox.TextLine1 = "試行くさび";
            this.trialWedgeCheckBox.CheckedChanged += new System.EventHandler(this.trialWedgeCheckBox_CheckedChanged);
            // 
            // fluidCheckBox
            // 
            this.fluidCheckBox.TextLine1 = "流体力";
            this.fluidCheckBox.CheckedChanged += new System.EventHandler(this.fluidCheckBox_CheckedChanged);
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.showEarthPressureCheckerButton});
            this.kryptonRibbonGroupTriple16.MinimumSize = GroupItemSize.Large;
            // 
            // showEarthPressureCheckerButton
            // 
            this.showEarthPressureCheckerButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.EarthPressureCheck;
            this.showEarthPressureCheckerButton.TextLine1 = "土圧チェック";
            this.showEarthPressureCheckerButton.Click += new System.EventHandler(this.showEarthPressureCheckerButton_Click);
            // 
            // outputRibbonGroup
            // 
            this.outputRibbonGroup.AllowCollapsed = false;
            this.outputRibbonGroup.DialogBoxLauncher = false;
            this.outputRibbonGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple17,
            this.kryptonRibbonGroupSeparator7,
            this.kryptonRibbonGroupTriple19,
            this.kryptonRibbonGroupSeparator8,
            this.kryptonRibbonGroupTriple18,
            this.kryptonRibbonGroupSeparator9,
            this.kryptonRibbonGroupTriple20});
            this.outputRibbonGroup.TextLine1 = "出力";
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.wordButton});
            this.kryptonRibbonGroupTriple17.MinimumSize = GroupItemSize.Large;
            // 
            // wordButton
            // 
            this.wordButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("wordButton.ImageLarge")));
            this.wordButton.TextLine1 = "計算書";
            this.wordButton.TextLine2 = "Word";
            this.wordButton.ToolTipStyle = LabelStyle.KeyTip;
            this.wordButton.Click += new System.EventHandler(this.wordButton_Click);
            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.xmlButton});
            this.kryptonRibbonGroupTriple19.MinimumSize = GroupItemSize.Large;
            // 
            // xmlButton
            // 
            this.xmlButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.DorlevelXmlExport;
            this.xmlButton.TextLine1 = "地形";
            this.xmlButton.TextLine2 = "XML";
            this.xmlButton.Click += new System.EventHandler(this.xmlButton_Click);
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.cadButton});
            this.kryptonRibbonGroupTriple18.MinimumSize = GroupItemSize.Large;
            // 
            // cadButton
            // 
            this.cadButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.CadExport;
            this.cadButton.TextLine1 = "標準図";
            this.cadButton.TextLine2 = "CAD";
            this.cadButton.Click += new System.EventHandler(this.cadButton_Click);
            // 
            // kryptonRibbonGroupSeparator9
            // 
            this.kryptonRibbonGroupSeparator9.Visible = false;
            // 
            // kryptonRibbonGroupTriple20
            // 
            this.kryptonRibbonGroupTriple20.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton4});
            this.kryptonRibbonGroupTriple20.MinimumSize = GroupItemSize.Large;
            this.kryptonRibbonGroupTriple20.Visible = false;
            // 
            // kryptonRibbonGroupButton4
            // 
            this.kryptonRibbonGroupButton4.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Graph;
            this.kryptonRibbonGroupButton4.TextLine1 = "計算書";
            this.kryptonRibbonGroupButton4.TextLine2 = "出力図";
            this.kryptonRibbonGroupButton4.Click += new System.EventHandler(this.showReportFiguresButton_Click);
            // 
            // helpRibbonTab
            // 
            this.helpRibbonTab.Groups.AddRange(new KryptonRibbonGroup[] {
            this.kryptonRibbonGroup4});
            this.helpRibbonTab.KeyTip = "I";
            this.helpRibbonTab.Text = "ヘルプ";
            // 
            // kryptonRibbonGroup4
            // 
            this.kryptonRibbonGroup4.AllowCollapsed = false;
            this.kryptonRibbonGroup4.DialogBoxLauncher = false;
            this.kryptonRibbonGroup4.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple7,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple9,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple10,
            this.kryptonRibbonGroupTriple11});
            this.kryptonRibbonGroup4.TextLine1 = "ヘルプ";
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.OpenManualButton});
            this.kryptonRibbonGroupTriple7.MinimumSize = GroupItemSize.Large;
            // 
            // OpenManualButton
            // 
            this.OpenManualButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.manual;
            this.OpenManualButton.KeyTip = "M";
            this.OpenManualButton.TextLine1 = "ふとんかご";
            this.OpenManualButton.TextLine2 = "マニュアル";
            this.OpenManualButton.Click += new System.EventHandler(this.OpenManualButton_Click);
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.DORLEVELSupportButton,
            this.kryptonRibbonGroupButton5});
            this.kryptonRibbonGroupTriple9.MinimumSize = GroupItemSize.Large;
            // 
            // DORLEVELSupportButton
            // 
            this.DORLEVELSupportButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources._5DAI;
            this.DORLEVELSupportButton.KeyTip = "S";
            this.DORLEVELSupportButton.TextLine1 = "サポート";
            this.DORLEVELSupportButton.TextLine2 = "ページ";
            this.DORLEVELSupportButton.Click += new System.EventHandler(this.DORLEVELSupportButton_Click);
            // 
            // kryptonRibbonGroupButton5
            // 
            this.kryptonRibbonGroupButton5.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.ISABOU;
            this.kryptonRibbonGroupButton5.KeyTip = "I";
            this.kryptonRibbonGroupButton5.TextLine1 = "いさぼう";
            this.kryptonRibbonGroupButton5.TextLine2 = "ネット";
            this.kryptonRibbonGroupButton5.Click += new System.EventHandler(this.ISABOUButton_Click);
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.CheckUpdateButton});
            this.kryptonRibbonGroupTriple10.MinimumSize = GroupItemSize.Large;
            // 
            // CheckUpdateButton
            // 
            this.CheckUpdateButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.UpdateSys;
            this.CheckUpdateButton.KeyTip = "U";
            this.CheckUpdateButton.TextLine1 = "アップデート";
            this.CheckUpdateButton.TextLine2 = "確認";
            this.CheckUpdateButton.Click += new System.EventHandler(this.CheckUpdateButton_Click);
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.VersionButton});
            this.kryptonRibbonGroupTriple11.MinimumSize = GroupItemSize.Large;
            // 
            // VersionButton
            // 
            this.VersionButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Version;
            this.VersionButton.KeyTip = "V";
            this.VersionButton.TextLine1 = "バージョン";
            this.VersionButton.TextLine2 = "情報";
            this.VersionButton.Click += new System.EventHandler(this.VersionButton_Click);
            // 
            // developToolRibbonTab
            // 
            this.developToolRibbonTab.Groups.AddRange(new KryptonRibbonGroup[] {
            this.testReportDiagramGroup,
            this.kryptonRibbonGroup1});
            this.developToolRibbonTab.KeyTip = "D";
            this.developToolRibbonTab.Text = "開発ツール";
            // 
            // testReportDiagramGroup
            // 
            this.testReportDiagramGroup.AllowCollapsed = false;
            this.testReportDiagramGroup.DialogBoxLauncher = false;
            this.testReportDiagramGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines6});
            this.testReportDiagramGroup.MinimumWidth = 150;
            this.testReportDiagramGroup.TextLine1 = "印刷用の図のテスト";
            this.testReportDiagramGroup.Visible = false;
            // 
            // kryptonRibbonGroupLines6
            // 
            this.kryptonRibbonGroupLines6.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.drawReportFluidButton6,
            this.drawReportFluidButton7,
            this.drawReportFluidButton8,
            this.drawReportFluidButton9,
            this.drawReportFluidButton10});
            this.kryptonRibbonGroupLines6.Visible = false;
            // 
            // drawReportFluidButton6
            // 
            this.drawReportFluidButton6.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton6.ImageSmall = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton6.TextLine1 = "検討断面図";
            this.drawReportFluidButton6.Click += new System.EventHandler(this.drawReportFluidButton6_Click);
            // 
            // drawReportFluidButton7
            // 
            this.drawReportFluidButton7.ImageSmall = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton7.TextLine1 = "土圧作用位置図";
            this.drawReportFluidButton7.Click += new System.EventHandler(this.drawReportFluidButton7_Click);
            // 
            // drawReportFluidButton8
            // 
            this.drawReportFluidButton8.ImageSmall = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton8.TextLine1 = "流体力作用位置図";
            this.drawReportFluidButton8.Click += new System.EventHandler(this.drawReportFluidButton8_Click);
            // 
            // drawReportFluidButton9
            // 
            this.drawReportFluidButton9.ImageSmall = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton9.TextLine1 = "静水圧作用位置図";
            this.drawReportFluidButton9.Click += new System.EventHandler(this.drawReportFluidButton9_Click);
            // 
            // drawReportFluidButton10
            // 
            this.drawReportFluidButton10.ImageSmall = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Document;
            this.drawReportFluidButton10.TextLine1 = "静水圧作用位置図２";
            this.drawReportFluidButton10.Click += new System.EventHandler(this.drawReportFluidButton10_Click);
            // 
            // kryptonRibbonGroup1
            // 
            this.kryptonRibbonGroup1.AllowCollapsed = false;
            this.kryptonRibbonGroup1.DialogBoxLauncher = false;
            this.kryptonRibbonGroup1.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple21,
            this.kryptonRibbonGroupSeparator10,
            this.kryptonRibbonGroupLines1,
            this.kryptonRibbonGroupSeparator11,
            this.kryptonRibbonGroupTriple14});
            this.kryptonRibbonGroup1.TextLine1 = "ツール";
            // 
            // kryptonRibbonGroupTriple21
            // 
            this.kryptonRibbonGroupTriple21.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.showReportFigures2Button});
            // 
            // showReportFigures2Button
            // 
            this.showReportFigures2Button.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.Graph;
            this.showReportFigures2Button.TextLine1 = "計算書";
            this.showReportFigures2Button.TextLine2 = "出力図";
            this.showReportFigures2Button.Click += new System.EventHandler(this.showReportFiguresButton_Click);
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.drawingRectangleCheckBox,
            this.appDataPropertyCheckBox,
            this.dimensionLineVisibleCheckbox,
            this.dorlevelXmlLayerVisibleCheckbox,
            this.earthMassCheckBox});
            // 
            // drawingRectangleCheckBox
            // 
            this.drawingRectangleCheckBox.TextLine1 = "図形描画メイン領域";
            this.drawingRectangleCheckBox.CheckedChanged += new System.EventHandler(this.drawingRectangleCheckBox_CheckedChanged);
            // 
            // appDataPropertyCheckBox
            // 
            this.appDataPropertyCheckBox.TextLine1 = "プロパティグリッド";
            this.appDataPropertyCheckBox.CheckedChanged += new System.EventHandler(this.appDataPropertyCheckBox_CheckedChanged);
            // 
            // dimensionLineVisibleCheckbox
            // 
            this.dimensionLineVisibleCheckbox.Checked = true;
            this.dimensionLineVisibleCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dimensionLineVisibleCheckbox.TextLine1 = "寸法線表示";
            this.dimensionLineVisibleCheckbox.CheckedChanged += new System.EventHandler(this.dimensionLineVisibleCheckbox_CheckedChanged);
            // 
            // dorlevelXmlLayerVisibleCheckbox
            // 
            this.dorlevelXmlLayerVisibleCheckbox.TextLine1 = "青葉XML";
            this.dorlevelXmlLayerVisibleCheckbox.CheckedChanged += new System.EventHandler(this.dorlevelXmlLayerVisibleCheckbox_CheckedChanged);
            // 
            // earthMassCheckBox
            // 
            this.earthMassCheckBox.TextLine1 = "土塊面積";
            this.earthMassCheckBox.CheckedChanged += new System.EventHandler(this.earthMassCheckBox_CheckedChanged);
            // 
            // kryptonRibbonGroupTriple14
            // 
            this.kryptonRibbonGroupTriple14.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.showEarthPressureViewerButton});
            // 
            // showEarthPressureViewerButton
            // 
            this.showEarthPressureViewerButton.ImageLarge = Dorlevel.Applications.FutonKago.Forms.Properties.Resources.土圧チェッカー;
            this.showEarthPressureViewerButton.ImageSmall = null;
            this.showEarthPressureViewerButton.TextLine1 = "土圧";
            this.showEarthPressureViewerButton.TextLine2 = "チェック";
            this.showEarthPressureViewerButton.Click += new System.EventHandler(this.showEarthPressureViewerButton_Click);
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton10,
            this.kryptonRibbonGroupButton11,
            this.kryptonRibbonGroupButton21,
            this.kryptonRibbonGroupButton22,
            this.kryptonRibbonGroupButton23});
            // 
            // kryptonRibbonGroupButton10
            // 
            this.kryptonRibbonGroupButton10.TextLine1 = "壁面摩擦核の設定";
            this.kryptonRibbonGroupButton10.ToolTipStyle = LabelStyle.Custom1;
            // 
            // kryptonRibbonGroupButton11
            // 
            this.kryptonRibbonGroupButton11.TextLine1 = "底板反力の設定";
            // 
            // kryptonRibbonGroupButton21
            // 
            this.kryptonRibbonGroupButton21.TextLine1 = "許容偏心量の設定";
            // 
            // kryptonRibbonGroupButton22
            // 
            this.kryptonRibbonGroupButton22.TextLine1 = "水位以下の単位重量";
            // 
            // kryptonRibbonGroupButton23
            // 
            this.kryptonRibbonGroupButton23.TextLine1 = "仮想擁壁の配置設定";
            // 
            // kryptonRibbonGroupLines5
            // 
            this.kryptonRibbonGroupLines5.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton24,
            this.kryptonRibbonGroupButton25,
            this.kryptonRibbonGroupButton26,
            this.kryptonRibbonGroupButton27,
            this.kryptonRibbonGroupButton28});
            // 
            // kryptonRibbonGroupButton24
            // 
            this.kryptonRibbonGroupButton24.TextLine1 = "壁面摩擦核の設定";
            this.kryptonRibbonGroupButton24.ToolTipStyle = LabelStyle.Custom1;
            // 
            // kryptonRibbonGroupButton25
            // 
            this.kryptonRibbonGroupButton25.TextLine1 = "底板反力の設定";
            // 
            // kryptonRibbonGroupButton26
            // 
            this.kryptonRibbonGroupButton26.TextLine1 = "許容偏心量の設定";
            // 
            // kryptonRibbonGroupButton27
            // 
            this.kryptonRibbonGroupButton27.TextLine1 = "水位以下の単位重量";
            // 
            // kryptonRibbonGroupButton28
            // 
            this.kryptonRibbonGroupButton28.TextLine1 = "仮想擁壁の配置設定";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Clear.png");
            // 
            // kryptonRibbonGroupGallery1
            // 
            this.kryptonRibbonGroupGallery1.ImageList = null;
            // 
            // kryptonRibbonGroup2
            // 
            this.kryptonRibbonGroup2.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupGallery1});
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton1,
            this.kryptonRibbonGroupButton2,
            this.kryptonRibbonGroupButton3});
            // 
            // drawingPanel
            // 
            this.drawingPanel.BackColor = System.Drawing.Color.White;
            this.drawingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drawingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingPanel.Location = new System.Drawing.Point(157, 115);
            this.drawingPanel.Name = "drawingPanel";
            this.drawingPanel.Size = new System.Drawing.Size(897, 566);
            this.drawingPanel.TabIndex = 9;
            this.drawingPanel.TabStop = false;
            this.drawingPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.drawingPanel_DragDrop);
            this.drawingPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.drawingPanel_DragEnter);
            this.drawingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.drawingPanel_Paint);
            this.drawingPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drawingPanel_MouseDown);
            this.drawingPanel.Resize += new System.EventHandler(this.drawingPanel_Resize);
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem2});
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // openApplicationDataFileDialog
            // 
            this.openApplicationDataFileDialog.Filter = "ふとんかご Version3 ファイル|*.kag3|ふとんかご Version2 ファイル|*.kag2|すべてのファイル|*.*";
            // 
            // saveApplicationDataFileDialog
            // 
            this.saveApplicationDataFileDialog.Filter = "ふとんかご Version3 ファイル|*.kag3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Location = new System.Drawing.Point(648, 238);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(154, 39);
            this.panel1.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "label2";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comboBox1.Location = new System.Drawing.Point(3, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(87, 20);
            this.comboBox1.TabIndex = 11;
            this.comboBox1.TabStop = false;
            // 
            // kryptonRibbonGroupGallery2
            // 
            this.kryptonRibbonGroupGallery2.ImageList = null;
            // 
            // flowPanel
            // 
            this.flowPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowPanel.Controls.Add(this.kpFlowButton1);
            this.flowPanel.Controls.Add(this.kpFlowButton8);
            this.flowPanel.Controls.Add(this.kpFlowButton7);
            this.flowPanel.Controls.Add(this.kpFlowButton6);
            this.flowPanel.Controls.Add(this.kpFlowButton5);
            this.flowPanel.Controls.Add(this.kpFlowButton4);
            this.flowPanel.Controls.Add(this.kpFlowButton3);
            this.flowPanel.Controls.Add(this.kpFlowButton2);
            this.flowPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowPanel.Location = new System.Drawing.Point(0, 115);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(157, 566);
            this.flowPanel.TabIndex = 10;
            this.flowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowPanel_Paint);
            // 
            // kpFlowButton1
            // 
            this.kpFlowButton1.Location = new System.Drawing.Point(11, 43);
            this.kpFlowButton1.Name = "kpFlowButton1";
            this.kpFlowButton1.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.OverrideDefault.Border.Width = 2;
            this.kpFlowButton1.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton1.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton1.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.OverrideFocus.Border.Width = 2;
            this.kpFlowButton1.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton1.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.StateCommon.Border.Rounding = 0;
            this.kpFlowButton1.StateCommon.Border.Width = 1;
            this.kpFlowButton1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton1.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton1.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton1.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton1.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton1.StateDisabled.Border.Width = 1;
            this.kpFlowButton1.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton1.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton1.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton1.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.StateNormal.Border.Rounding = 1;
            this.kpFlowButton1.StateNormal.Border.Width = 1;
            this.kpFlowButton1.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton1.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.StatePressed.Border.Rounding = 0;
            this.kpFlowButton1.StatePressed.Border.Width = 1;
            this.kpFlowButton1.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton1.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton1.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton1.StateTracking.Border.Rounding = 0;
            this.kpFlowButton1.StateTracking.Border.Width = 1;
            this.kpFlowButton1.TabIndex = 18;
            this.kpFlowButton1.Values.Text = "基準書";
            this.kpFlowButton1.Click += new System.EventHandler(this.flowButton1_Click);
            // 
            // kpFlowButton8
            // 
            this.kpFlowButton8.Location = new System.Drawing.Point(11, 498);
            this.kpFlowButton8.Name = "kpFlowButton8";
            this.kpFlowButton8.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.OverrideDefault.Border.Width = 2;
            this.kpFlowButton8.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton8.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton8.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.OverrideFocus.Border.Width = 2;
            this.kpFlowButton8.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton8.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.StateCommon.Border.Rounding = 0;
            this.kpFlowButton8.StateCommon.Border.Width = 1;
            this.kpFlowButton8.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton8.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton8.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton8.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton8.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton8.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton8.StateDisabled.Border.Width = 1;
            this.kpFlowButton8.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton8.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton8.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton8.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.StateNormal.Border.Rounding = 1;
            this.kpFlowButton8.StateNormal.Border.Width = 1;
            this.kpFlowButton8.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton8.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.StatePressed.Border.Rounding = 0;
            this.kpFlowButton8.StatePressed.Border.Width = 1;
            this.kpFlowButton8.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton8.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton8.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton8.StateTracking.Border.Rounding = 0;
            this.kpFlowButton8.StateTracking.Border.Width = 1;
            this.kpFlowButton8.TabIndex = 25;
            this.kpFlowButton8.Values.Text = "計算結果";
            this.kpFlowButton8.Click += new System.EventHandler(this.flowButton8_Click);
            // 
            // kpFlowButton7
            // 
            this.kpFlowButton7.Location = new System.Drawing.Point(11, 433);
            this.kpFlowButton7.Name = "kpFlowButton7";
            this.kpFlowButton7.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.OverrideDefault.Border.Width = 2;
            this.kpFlowButton7.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton7.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton7.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.OverrideFocus.Border.Width = 2;
            this.kpFlowButton7.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton7.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.StateCommon.Border.Rounding = 0;
            this.kpFlowButton7.StateCommon.Border.Width = 1;
            this.kpFlowButton7.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton7.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton7.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton7.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton7.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton7.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton7.StateDisabled.Border.Width = 1;
            this.kpFlowButton7.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton7.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton7.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton7.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.StateNormal.Border.Rounding = 1;
            this.kpFlowButton7.StateNormal.Border.Width = 1;
            this.kpFlowButton7.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton7.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.StatePressed.Border.Rounding = 0;
            this.kpFlowButton7.StatePressed.Border.Width = 1;
            this.kpFlowButton7.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton7.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton7.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton7.StateTracking.Border.Rounding = 0;
            this.kpFlowButton7.StateTracking.Border.Width = 1;
            this.kpFlowButton7.TabIndex = 24;
            this.kpFlowButton7.Values.Text = "計算条件";
            this.kpFlowButton7.Click += new System.EventHandler(this.flowButton7_Click);
            // 
            // kpFlowButton6
            // 
            this.kpFlowButton6.Location = new System.Drawing.Point(11, 368);
            this.kpFlowButton6.Name = "kpFlowButton6";
            this.kpFlowButton6.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.OverrideDefault.Border.Width = 2;
            this.kpFlowButton6.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton6.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton6.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.OverrideFocus.Border.Width = 2;
            this.kpFlowButton6.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton6.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.StateCommon.Border.Rounding = 0;
            this.kpFlowButton6.StateCommon.Border.Width = 1;
            this.kpFlowButton6.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton6.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton6.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton6.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton6.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton6.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton6.StateDisabled.Border.Width = 1;
            this.kpFlowButton6.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton6.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton6.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton6.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.StateNormal.Border.Rounding = 1;
            this.kpFlowButton6.StateNormal.Border.Width = 1;
            this.kpFlowButton6.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton6.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.StatePressed.Border.Rounding = 0;
            this.kpFlowButton6.StatePressed.Border.Width = 1;
            this.kpFlowButton6.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton6.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton6.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton6.StateTracking.Border.Rounding = 0;
            this.kpFlowButton6.StateTracking.Border.Width = 1;
            this.kpFlowButton6.TabIndex = 23;
            this.kpFlowButton6.Values.Text = "流体力・掃流力";
            this.kpFlowButton6.Click += new System.EventHandler(this.flowButton6_Click);
            // 
            // kpFlowButton5
            // 
            this.kpFlowButton5.Location = new System.Drawing.Point(11, 303);
            this.kpFlowButton5.Name = "kpFlowButton5";
            this.kpFlowButton5.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.OverrideDefault.Border.Width = 2;
            this.kpFlowButton5.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton5.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton5.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.OverrideFocus.Border.Width = 2;
            this.kpFlowButton5.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton5.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.StateCommon.Border.Rounding = 0;
            this.kpFlowButton5.StateCommon.Border.Width = 1;
            this.kpFlowButton5.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton5.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton5.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton5.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton5.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton5.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton5.StateDisabled.Border.Width = 1;
            this.kpFlowButton5.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton5.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton5.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton5.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.StateNormal.Border.Rounding = 1;
            this.kpFlowButton5.StateNormal.Border.Width = 1;
            this.kpFlowButton5.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton5.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.StatePressed.Border.Rounding = 0;
            this.kpFlowButton5.StatePressed.Border.Width = 1;
            this.kpFlowButton5.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton5.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton5.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton5.StateTracking.Border.Rounding = 0;
            this.kpFlowButton5.StateTracking.Border.Width = 1;
            this.kpFlowButton5.TabIndex = 22;
            this.kpFlowButton5.Values.Text = "水位・水圧";
            this.kpFlowButton5.Click += new System.EventHandler(this.flowButton5_Click);
            // 
            // kpFlowButton4
            // 
            this.kpFlowButton4.Location = new System.Drawing.Point(11, 238);
            this.kpFlowButton4.Name = "kpFlowButton4";
            this.kpFlowButton4.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.OverrideDefault.Border.Width = 2;
            this.kpFlowButton4.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton4.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton4.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.OverrideFocus.Border.Width = 2;
            this.kpFlowButton4.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton4.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.StateCommon.Border.Rounding = 0;
            this.kpFlowButton4.StateCommon.Border.Width = 1;
            this.kpFlowButton4.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton4.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton4.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton4.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton4.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton4.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton4.StateDisabled.Border.Width = 1;
            this.kpFlowButton4.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton4.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton4.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton4.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.StateNormal.Border.Rounding = 1;
            this.kpFlowButton4.StateNormal.Border.Width = 1;
            this.kpFlowButton4.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton4.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.StatePressed.Border.Rounding = 0;
            this.kpFlowButton4.StatePressed.Border.Width = 1;
            this.kpFlowButton4.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton4.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton4.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton4.StateTracking.Border.Rounding = 0;
            this.kpFlowButton4.StateTracking.Border.Width = 1;
            this.kpFlowButton4.TabIndex = 21;
            this.kpFlowButton4.Values.Text = "背面土";
            this.kpFlowButton4.Click += new System.EventHandler(this.flowButton4_Click);
            // 
            // kpFlowButton3
            // 
            this.kpFlowButton3.Location = new System.Drawing.Point(11, 173);
            this.kpFlowButton3.Name = "kpFlowButton3";
            this.kpFlowButton3.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.OverrideDefault.Border.Width = 2;
            this.kpFlowButton3.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton3.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton3.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.OverrideFocus.Border.Width = 2;
            this.kpFlowButton3.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton3.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.StateCommon.Border.Rounding = 0;
            this.kpFlowButton3.StateCommon.Border.Width = 1;
            this.kpFlowButton3.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton3.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton3.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton3.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton3.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton3.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton3.StateDisabled.Border.Width = 1;
            this.kpFlowButton3.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton3.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton3.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton3.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.StateNormal.Border.Rounding = 1;
            this.kpFlowButton3.StateNormal.Border.Width = 1;
            this.kpFlowButton3.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton3.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.StatePressed.Border.Rounding = 0;
            this.kpFlowButton3.StatePressed.Border.Width = 1;
            this.kpFlowButton3.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton3.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton3.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton3.StateTracking.Border.Rounding = 0;
            this.kpFlowButton3.StateTracking.Border.Width = 1;
            this.kpFlowButton3.TabIndex = 20;
            this.kpFlowButton3.Values.Text = "検討モデル";
            this.kpFlowButton3.Click += new System.EventHandler(this.flowButton3_Click);
            // 
            // kpFlowButton2
            // 
            this.kpFlowButton2.Location = new System.Drawing.Point(11, 108);
            this.kpFlowButton2.Name = "kpFlowButton2";
            this.kpFlowButton2.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.OverrideDefault.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.OverrideDefault.Border.Width = 2;
            this.kpFlowButton2.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton2.OverrideFocus.Back.Color2 = System.Drawing.Color.FromArgb(170, 250, 255);
            this.kpFlowButton2.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.OverrideFocus.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.OverrideFocus.Border.Width = 2;
            this.kpFlowButton2.Size = new System.Drawing.Size(132, 38);
            this.kpFlowButton2.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.StateCommon.Border.Rounding = 0;
            this.kpFlowButton2.StateCommon.Border.Width = 1;
            this.kpFlowButton2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton2.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(28, 77, 100);
            this.kpFlowButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kpFlowButton2.StateDisabled.Border.Color1 = System.Drawing.Color.Silver;
            this.kpFlowButton2.StateDisabled.Border.Color2 = System.Drawing.Color.Silver;
            this.kpFlowButton2.StateDisabled.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.StateDisabled.Border.Rounding = 0;
            this.kpFlowButton2.StateDisabled.Border.Width = 1;
            this.kpFlowButton2.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kpFlowButton2.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.DarkGray;
            this.kpFlowButton2.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(239, 255, 247);
            this.kpFlowButton2.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.StateNormal.Border.Rounding = 1;
            this.kpFlowButton2.StateNormal.Border.Width = 1;
            this.kpFlowButton2.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(28, 77, 120);
            this.kpFlowButton2.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.StatePressed.Border.Rounding = 0;
            this.kpFlowButton2.StatePressed.Border.Width = 1;
            this.kpFlowButton2.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton2.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(0, 0, 192);
            this.kpFlowButton2.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kpFlowButton2.StateTracking.Border.Rounding = 0;
            this.kpFlowButton2.StateTracking.Border.Width = 1;
            this.kpFlowButton2.TabIndex = 19;
            this.kpFlowButton2.Values.Text = "構造物";
            this.kpFlowButton2.Click += new System.EventHandler(this.flowButton2_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Wordファイル形式|*.docx";
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1054, 681);
            this.Controls.Add(this.drawingPanel);
            this.Controls.Add(this.flowPanel);
            this.Controls.Add(this.kryptonRibbon);
            this.GroupBorderStyle = PaletteBorderStyle.HeaderForm;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1070, 700);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ふとんかご Version2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.realtimeCalculationIconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingPanel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 実行環境のチェック用クラス
        /// </summary>
        public class FuttonKagero
        {
            /// <summary>
            /// Standard Windows values for committing and releasing memory and for
            /// execute-read-write page protection, passed to VirtualAlloc and VirtualFree.
            /// </summary>
            private const uint MEM_COMMIT = 4096u;
            private const uint MEM_RELEASE = 32768u;
            private const uint PAGE_EXECUTE_READWRITE = 64u;

            /// <summary>
            /// チェック用の合計値
            /// </summary>
            private uint _Sum;

            /// <summary>
            /// EnumWindows is declared with a uint callback so that a raw memory address can be
            /// passed in place of a delegate.
            /// </summary>
            [DllImport("user32", EntryPoint = "EnumWindows")]
            private static extern uint EnumWindows(uint p, uint lParam);

            [DllImport("kernel32", EntryPoint = "VirtualAlloc")]
            private static extern uint VirtualAlloc(IntPtr lpAddress, uint dwSize, uint flAllocationType, uint flProtect);

            [DllImport("kernel32", EntryPoint = "VirtualFree")]
            private static extern bool VirtualFree(uint lpAddress, uint dwSize, uint dwFreeType);

            /// <summary>
            /// チェック用ファイルとCPU情報から合計値を求める
            /// </summary>
            /// <returns>チェック用ファイルが存在しない時、false</returns>
            public bool CheckTempDir()
            {
                // The sum is an unsigned 32-bit total that wraps on overflow.
                uint sum = 0u;
                string fileName = "G_";
                fileName += "Pr";
                fileName += "oc";
                fileName += "hB.d";
                fileName += "ll";
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
                // A missing check file returns false and leaves _Sum unchanged.
                if (!File.Exists(path))
                {
                    return false;
                }

                BinaryReader reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read));
                uint value = 0u;
                try
                {
                    using (reader)
                    {
                        // Four bytes are read per step as a little-endian word until
                        // EndOfStreamException ends the loop; a partial word at the end is
                        // dropped. Example: bytes 01 02 03 04 add 0x04030201. The final word,
                        // which CheckTempDir2 reads back, is part of the sum too.
                        while (true)
                        {
                            value = reader.ReadByte();
                            value += (uint)reader.ReadByte() << 8;
                            value += (uint)reader.ReadByte() << 16;
                            value += (uint)reader.ReadByte() << 24;
                            sum += value;
                            value = 0u;
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                }

                // A zeroed 4-byte unmanaged buffer is allocated and its address written into the
                // byte array at offset 2; the array is copied into memory allocated with execute
                // permission, and that address is passed to EnumWindows.
                byte[] buffer = new byte[4];
                IntPtr memory = Marshal.AllocHGlobal(4);
                Marshal.Copy(new byte[4], 0, memory, 4);
                byte[] code = new byte[] { 83, 191, 0, 0, 0, 0, 184, 1, 0, 0, 0, 15, 162, 137, 7, 91, 51, 192, 194, 8, 0 };
                Marshal.WriteIntPtr(code, 2, memory);
                uint cpuValue = 4498u;
                uint address = VirtualAlloc(IntPtr.Zero, (uint)code.Length, MEM_COMMIT, PAGE_EXECUTE_READWRITE);
                Marshal.Copy(code, 0, (IntPtr)(long)address, code.Length);
                try
                {
                    EnumWindows(address, 0u);
                    Marshal.Copy(memory, buffer, 0, buffer.Length);
                }
                finally
                {
                    // The buffer is read back as a little-endian value in finally; if EnumWindows
                    // throws, the managed buffer is still zero, so cpuValue becomes 0, both
                    // allocations are freed and the exception continues.
                    cpuValue = buffer[0] + ((uint)buffer[1] << 8) + ((uint)buffer[2] << 16) + ((uint)buffer[3] << 24);
                    VirtualFree(address, 0u, MEM_RELEASE);
                    Marshal.FreeHGlobal(memory);
                }

                sum += cpuValue;
                // The result is kept for CheckTempDir2; true means only that the file was found.
                _Sum = sum;
                return true;
            }

            /// <summary>
            /// チェック用ファイルの末尾の値と合計値を照合する
            /// </summary>
            /// <returns>一致した時、true</returns>
            public bool CheckTempDir2()
            {
                string fileName = "G_";
                fileName += "Pr";
                fileName += "oc";
                fileName += "hB.d";
                fileName += "ll";
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
                if (!File.Exists(path))
                {
                    return false;
                }

                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(stream);
                using (reader)
                {
                    // The last four bytes are read as an unsigned little-endian value; the check
                    // passes when twice that value, wrapping at 32 bits, equals the stored sum.
                    // Example: a stored 100 needs a sum of 200. Without a prior CheckTempDir, _Sum
                    // is 0.
                    stream.Seek(-4L, SeekOrigin.End);
                    return reader.ReadUInt32() * 2u == _Sum;
                }
            }
        }
	}
}
