/*
 * Lets the user choose a reference book by clicking a column of a spreadsheet grid, and rewrites
 * the working application data to match that book. On load, setWorkApplicationDataInForm
 * deep-copies the working data into originData, sets selectingBook and highlights its column. Each
 * accepted click updates selectingBook and ReferenceBook together, redraws the highlight, runs the
 * write-back in setFormInWorkApplicationData and recalculates when HaveToRecalculate is true.
 * Saving runs the same write-back, limits the values and hands them to a calculator before
 * requesting a calculation and a redraw. originData decides whether a click counts as a change,
 * and lets the write-back restore the loaded product names when the loaded book is chosen again.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;


namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    ///  基準書 子フォーム
    /// </summary>
    public partial class SelectionBookForm : ChildForm
    {
        /// <summary>
        /// Initializes a new instance of the  基準書 children-form class.
        /// </summary>
        public SelectionBookForm():base()
        {
            // InitializeComponent creates fpSpread1 and fpSpread1_Sheet1, which every later line
            // of the constructor reads, so it has to run first.
            InitializeComponent();
            makeBookTable();
            // _cancelEvent is set while the sheet is being prepared and cleared at the end of the
            // constructor, so fpSpread1_CellClick returns at once for any click raised during
            // setup.
            _cancelEvent = true;
            // Column 6, rows 2–7, holds the None book's item choices as "0"/"1"/"2" strings.
            divideCell = fpSpread1_Sheet1.Cells[2, 6];
            slidingCell = fpSpread1_Sheet1.Cells[3, 6];
            overturningCell = fpSpread1_Sheet1.Cells[4, 6];
            bearingCell = fpSpread1_Sheet1.Cells[5, 6];
            compressiveCell = fpSpread1_Sheet1.Cells[6, 6];
            tractiveCell = fpSpread1_Sheet1.Cells[7, 6];

            // The None book's item column is hidden from the user.
            fpSpread1_Sheet1.Columns[6].Visible = false;
            // 選択セルを非表示に
            fpSpread1.ActiveSheet.SelectionStyle = SelectionStyles.None;
            // A focus indicator of thickness 0 is used together with the hidden selection style,
            // so only the outline and fill from redrawBorderLine mark a column.
            fpSpread1.FocusRenderer = new DefaultFocusIndicatorRenderer(0);
            _cancelEvent = false;
        }
        /// <summary>
        /// フォームを表示時
        /// </summary>
        protected override void onShow()
        {
            // The flag is cleared each time the form is shown, so canChangeBook asks for
            // confirmation again on the first change of book in every showing.
            _ignoreConfirmChangeBook = false;
        }
        /// <summary>
        /// True only during construction; fpSpread1_CellClick does nothing while it is set.
        /// </summary>
        private bool _cancelEvent;
        /// <summary>
        /// Set by canChangeBook after the user presses OK in the prompt, and cleared again by
        /// onShow.
        /// </summary>
        private bool _ignoreConfirmChangeBook;
        /// <summary>
        /// The book currently chosen on the form. redrawBorderLine and the write-back switches read
        /// it, and the click handler always sets it to the same value as
        /// _tempolaryAppData.ReferenceBook.
        /// </summary>
        private ReferencesBookType selectingBook;
        /// <summary>
        /// Deep copy of the working data taken at load. The click handler and the write-back
        /// compare against it, and nothing in this class changes it after it is taken.
        /// </summary>
        private FutonKagoApplicationData originData;
        /// <summary>
        /// 入力データをフォームにセット
        /// </summary>
        private void setWorkApplicationDataInForm()
        {
            // The snapshot is taken before None is replaced, so originData still records None for
            // a file loaded with None. A later click on Dourodokou then sets HasChangedInputData
            // and blanks the product names, and the name restore at the end of the write-back runs
            // only if None is chosen again.
            originData = DeepCopyUtils.DeepCopy(_tempolaryAppData);
            // A loaded None book is shown as Dourodokou, so the form always opens on one of the
            // fixed books.
            if (_tempolaryAppData.ReferenceBook == ReferencesBookType.None)
            {
                _tempolaryAppData.ReferenceBook = ReferencesBookType.Dourodokou;
            }
            // selectingBook is read after the replacement above, so it starts as one of the fixed
            // books that redrawBorderLine can highlight.
            selectingBook = _tempolaryAppData.ReferenceBook;
            if (_tempolaryAppData.ReferenceBook == ReferencesBookType.None)
            {
                if (_tempolaryAppData.DividesKago == false)
                {
                    divideCell.Value = "0";
                }
                else if (_tempolaryAppData.DividesKago == true)
                {
                    divideCell.Value = "1";
                }
                switch (_tempolaryAppData.SlidingEvaluateMethod)
                {
                    case ReferencesBookType.Dourodokou:
                    case ReferencesBookType.Jakago:
                        slidingCell.Value = "0";
                        break;
                    case ReferencesBookType.Donou:
                    case ReferencesBookType.Rubblenet:
                        slidingCell.Value = "1";
                        break;
                }
                switch (_tempolaryAppData.OverturningEvaluateMethod)
                {
                    case ReferencesBookType.Dourodokou:
                        overturningCell.Value = "0";
                        break;
                    case ReferencesBookType.Donou:
                    case ReferencesBookType.Rubblenet:
                        overturningCell.Value = "1";
                        break;
                    case ReferencesBookType.Jakago:
                        overturningCell.Value = "2";
                        break;
                }
                switch (_tempolaryAppData.BearingCapacityEvaluateMethod)
                {
                    case ReferencesBookType.Dourodokou:
                        bearingCell.Value = "0";
                        break;
                    case ReferencesBookType.Jakago:
                        bearingCell.Value = "1";
                        break;
                    case ReferencesBookType.Donou:
                    case ReferencesBookType.Rubblenet:
                        bearingCell.Value = "2";
                        break;
                }
                switch (_tempolaryAppData.CompressiveEvaluateMethod)
                {
                    case ReferencesBookType.Dourodokou:
                    case ReferencesBookType.Jakago:
                        compressiveCell.Value = "0";
                        break;
                    case ReferencesBookType.Donou:
                        compressiveCell.Value = "1";
                        break;
                    case ReferencesBookType.Rubblenet:
                        compressiveCell.Value = "2";
                        break;
                }
                switch (_tempolaryAppData.TractiveEvaluateMethod)
                {
                    case ReferencesBookType.Dourodokou:
                    case ReferencesBookType.Donou:
                    case ReferencesBookType.Rubblenet:
                        tractiveCell.Value = "0";
                        break;
                    case ReferencesBookType.Jakago:
                        tractiveCell.Value = "1";
                        break;
                }
            }
            // The column for selectingBook is highlighted before lockCell runs, which is the same
            // order the click handler uses.
            redrawBorderLine();
            lockCell();
        }
        /// <summary>
        /// フォームの入力データを作業データにセット
        /// </summary>
        private void setFormInWorkApplicationData()
        {
            // かごの型式の入力法を一時に保存
            KagoMethodType tempKagoMethod = _tempolaryAppData.KagoMethod;
            #region 基準書選択

            // カスタムの場合以外基準書に沿った値を自動的に設定
            if (selectingBook != ReferencesBookType.None)
            {
                // A fixed book names itself as the method for all five checks. Only None keeps a
                // separate method per check, taken from the hidden cells further down.
                _tempolaryAppData.SlidingEvaluateMethod = selectingBook;
                _tempolaryAppData.OverturningEvaluateMethod = selectingBook;
                _tempolaryAppData.BearingCapacityEvaluateMethod = selectingBook;
                _tempolaryAppData.CompressiveEvaluateMethod = selectingBook;
                _tempolaryAppData.TractiveEvaluateMethod = selectingBook;
            }
            if (selectingBook == ReferencesBookType.Dourodokou)
            {
                // Dourodokou does not keep the Free wall type; it is turned into Leaning.
                if (_tempolaryAppData.RetainingWall == RetainingWallType.Free)
                {
                    _tempolaryAppData.RetainingWall = RetainingWallType.Leaning;
                }
            }
            #endregion
            #region 分割積み　滑り　転倒　地耐力　圧縮　引張　手法等
            // Each fixed book sets DividesKago, KagoMethod and the factors from constants. Only
            // Donou divides, and only Dourodokou uses Quadrangle. This switch can change
            // KagoMethod, and the dimension reset below compares the result with the value saved
            // before this region.
            switch (selectingBook)
            {
                case ReferencesBookType.Dourodokou:
                    _tempolaryAppData.DividesKago = false;
                    _tempolaryAppData.KagoMethod = KagoMethodType.Quadrangle;
                    // Dourodokou, Rubblenet and Donou overwrite both the default and the current sliding
                    // factor, so a factor the user typed is replaced. Factors that only get a
                    // Default assignment keep their current value.
                    _tempolaryAppData.DefaultSlidingSafetyFactor = 1.5;
                    _tempolaryAppData.SlidingSafetyFactor = 1.5;
                    _tempolaryAppData.DefaultOverturningSafetyFactor = 0;
                    _tempolaryAppData.DefaultBearingSafetyFactor = 0;
                    _tempolaryAppData.DefaultCompressiveSafetyFactor = 0; //余裕率
                    _tempolaryAppData.CalculatesCompressive = false;
                    _tempolaryAppData.CalculatesTractive = false;
                    break;
                // Rubblenet and Donou differ here only in DividesKago (false against true) and in
                // the compressive factor, 3 against 1.5. Both set the bearing factor to 2 and turn
                // on the compressive check.
                case ReferencesBookType.Rubblenet:
                    _tempolaryAppData.DividesKago = false;
                    _tempolaryAppData.KagoMethod = KagoMethodType.Manual;
                    _tempolaryAppData.DefaultSlidingSafetyFactor = 1.2;
                    _tempolaryAppData.SlidingSafetyFactor = 1.2;
                    _tempolaryAppData.DefaultOverturningSafetyFactor = 0;
                    _tempolaryAppData.DefaultBearingSafetyFactor = 2;
                    _tempolaryAppData.BearingSafetyFactor = 2;
                    _tempolaryAppData.DefaultCompressiveSafetyFactor = 3;
                    _tempolaryAppData.CompressiveSafetyFactor = 3;
                    _tempolaryAppData.CalculatesCompressive = true;
                    _tempolaryAppData.CalculatesTractive = false;
                    break;
                case ReferencesBookType.Donou:
                    _tempolaryAppData.DividesKago = true;
                    _tempolaryAppData.KagoMethod = KagoMethodType.Manual;
                    _tempolaryAppData.DefaultSlidingSafetyFactor = 1.2;
                    _tempolaryAppData.SlidingSafetyFactor = 1.2;
                    _tempolaryAppData.DefaultOverturningSafetyFactor = 0;
                    _tempolaryAppData.DefaultBearingSafetyFactor = 2;
                    _tempolaryAppData.BearingSafetyFactor = 2;
                    _tempolaryAppData.DefaultCompressiveSafetyFactor = 1.5;
                    _tempolaryAppData.CompressiveSafetyFactor = 1.5;
                    _tempolaryAppData.CalculatesCompressive = true;
                    _tempolaryAppData.CalculatesTractive = false;
                    break;
                // Jakago is the only book that sets the current overturning factor as well as the
                // default, both to 1.5. The other books set only the default to 0.
                case ReferencesBookType.Jakago:
                    _tempolaryAppData.DividesKago = false;
                    _tempolaryAppData.KagoMethod = KagoMethodType.Manual;
                    _tempolaryAppData.DefaultSlidingSafetyFactor = 1.5;
                    _tempolaryAppData.SlidingSafetyFactor = 1.5;
                    _tempolaryAppData.DefaultOverturningSafetyFactor = 1.5;
                    _tempolaryAppData.OverturningSafetyFactor = 1.5;
                    _tempolaryAppData.DefaultBearingSafetyFactor = 0;
                    _tempolaryAppData.DefaultCompressiveSafetyFactor = 0;
                    _tempolaryAppData.CalculatesCompressive = false;
                    // For Jakago, the tractive check follows whether front water is considered.
                    _tempolaryAppData.CalculatesTractive = _tempolaryAppData.ConsidersFrontWater;
                    break;
                case ReferencesBookType.None:
                    // None reads the hidden column 6 cells as the strings "0", "1" or "2".
                    // ToString needs a non-null value, which CanSaveAndClose checks through
                    // listItemAllSelected. An unknown value leaves that field unchanged.
                    switch (divideCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.DividesKago = false;
                            break;
                        // Only dividing forces Manual; "0" leaves KagoMethod as it was.
                        case "1":
                            _tempolaryAppData.DividesKago = true;
                            _tempolaryAppData.KagoMethod = KagoMethodType.Manual;
                            break;
                    }
                    // In None each item sets only a Default factor and never the current one, so
                    // factors the user typed are kept. Sliding has two choices, so a value of "2"
                    // here changes nothing.
                    switch (slidingCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.SlidingEvaluateMethod = ReferencesBookType.Dourodokou;
                            _tempolaryAppData.DefaultSlidingSafetyFactor = 1.5;
                            break;
                        case "1":
                            _tempolaryAppData.SlidingEvaluateMethod = ReferencesBookType.Donou;
                            _tempolaryAppData.DefaultSlidingSafetyFactor = 1.2;
                            break;
                    }
                    // Choices "0" and "1" both set a default overturning factor of 0 and differ
                    // only in the method recorded. Only "2" (Jakago) gives 1.5.
                    switch (overturningCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.OverturningEvaluateMethod = ReferencesBookType.Dourodokou;
                            _tempolaryAppData.DefaultOverturningSafetyFactor = 0;
                            break;
                        case "1":
                            _tempolaryAppData.OverturningEvaluateMethod = ReferencesBookType.Donou;
                            _tempolaryAppData.DefaultOverturningSafetyFactor = 0;
                            break;
                        case "2":
                            _tempolaryAppData.OverturningEvaluateMethod = ReferencesBookType.Jakago;
                            _tempolaryAppData.DefaultOverturningSafetyFactor = 1.5;
                            break;
                    }
                    switch (bearingCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.BearingCapacityEvaluateMethod = ReferencesBookType.Dourodokou;
                            _tempolaryAppData.DefaultBearingSafetyFactor = 0;
                            break;
                        case "1":
                            _tempolaryAppData.BearingCapacityEvaluateMethod = ReferencesBookType.Jakago;
                            _tempolaryAppData.DefaultBearingSafetyFactor = 0;
                            break;
                        case "2":
                            _tempolaryAppData.BearingCapacityEvaluateMethod = ReferencesBookType.Donou;
                            _tempolaryAppData.DefaultBearingSafetyFactor = 2;
                            break;
                    }
                    // Choice "0" turns the compressive check off. Choices "1" and "2" change the
                    // method and default factor but leave CalculatesCompressive as it was, so they
                    // do not turn the check on.
                    switch (compressiveCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.CompressiveEvaluateMethod = ReferencesBookType.Dourodokou;
                            _tempolaryAppData.CalculatesCompressive = false;
                            _tempolaryAppData.DefaultCompressiveSafetyFactor = 0;
                            break;
                        case "1":
                            _tempolaryAppData.CompressiveEvaluateMethod = ReferencesBookType.Donou;
                            _tempolaryAppData.DefaultCompressiveSafetyFactor = 1.5;
                            break;
                        case "2":
                            _tempolaryAppData.CompressiveEvaluateMethod = ReferencesBookType.Rubblenet;
                            _tempolaryAppData.DefaultCompressiveSafetyFactor = 3;
                            break;
                    }
                    // In the same way, "1" records Jakago as the tractive method but leaves
                    // CalculatesTractive unchanged. Only "0" forces it off.
                    switch (tractiveCell.Value.ToString())
                    {
                        case "0":
                            _tempolaryAppData.TractiveEvaluateMethod = ReferencesBookType.Dourodokou;
                            _tempolaryAppData.CalculatesTractive = false;
                            break;
                        case "1":
                            _tempolaryAppData.TractiveEvaluateMethod = ReferencesBookType.Jakago;
                            break;
                    }
                    break;
            }
            #endregion

            #region 基礎幅等
            // Po and DeltaMethod are reset only in the SelectionBook flow step. None is not
            // listed, so it keeps its values.
            if (_applicationFileData.CurrentInputFlowStep == InputFlowType.SelectionBook)
            {
                // This switch reads _tempolaryAppData.ReferenceBook, which the click handler keeps
                // equal to selectingBook. Donou gives Po 200 and Rubblenet gives 720, both with
                // TwoThirdsPhi. Dourodokou and Jakago only set DeltaMethod to Manual and keep
                // their Po.
                switch (_tempolaryAppData.ReferenceBook)
                {
                    case ReferencesBookType.Donou:
                        _tempolaryAppData.Po = 200;
                        _tempolaryAppData.DeltaMethod = DeltaType.TwoThirdsPhi;
                        break;
                    case ReferencesBookType.Rubblenet:
                        _tempolaryAppData.Po = 720;
                        _tempolaryAppData.DeltaMethod = DeltaType.TwoThirdsPhi;
                        break;
                    case ReferencesBookType.Dourodokou:
                        _tempolaryAppData.DeltaMethod = DeltaType.Manual;
                        break;
                    case ReferencesBookType.Jakago:
                        _tempolaryAppData.DeltaMethod = DeltaType.Manual;
                        break;
                }
            }

            // Dimension defaults are reset in the SelectionBook step, or when the switch
            // above changed KagoMethod. For example, going from Rubblenet (Manual) to Dourodokou
            // (Quadrangle) resets N1 = 0.5, H1 = 4, B1 = 2 and GammaC = 18. Dourodokou sets H1/B1, while
            // the other books set H/B.
            if (_applicationFileData.CurrentInputFlowStep == InputFlowType.SelectionBook || tempKagoMethod != _tempolaryAppData.KagoMethod)
            {
                // N1 is reset for every book, None included, whenever this block runs. The switch
                // below sets no dimensions for None.
                _tempolaryAppData.N1 = 0.5;
                switch (_tempolaryAppData.ReferenceBook)
                {
                    case ReferencesBookType.Dourodokou:
                        _tempolaryAppData.H1 = 4;
                        _tempolaryAppData.B1 = 2;
                        _tempolaryAppData.GammaC = 18;
                        _tempolaryAppData.ConsidersWaterShield = false;
                        _tempolaryAppData.ConsidersBackWater = false;
                        break;
                    case ReferencesBookType.Donou:
                        _tempolaryAppData.H = 1;
                        _tempolaryAppData.B = 1;
                        _tempolaryAppData.GammaC = 15;
                        break;
                    case ReferencesBookType.Rubblenet:
                        _tempolaryAppData.H = 0.4;
                        _tempolaryAppData.B = 2;
                        _tempolaryAppData.GammaC = 14;
                        break;
                    case ReferencesBookType.Jakago:
                        _tempolaryAppData.H = 0.5;
                        _tempolaryAppData.B = 1.2;
                        _tempolaryAppData.GammaC = 18;
                        break;
                }
                // The row layout matches N = 3: either TopN = 1 for a Gravity wall, or three rows
                // of 2.
                if (_tempolaryAppData.KagoMethod == KagoMethodType.Manual)
                {
                    _tempolaryAppData.N = 3;
                    // For a Gravity wall only TopN is set, and RowN keeps its earlier contents.
                    // For any other wall RowN is replaced by three rows of 2, matching N = 3.
                    if (_tempolaryAppData.RetainingWall == RetainingWallType.Gravity)
                    {
                        _tempolaryAppData.TopN = 1;
                    }
                    else
                    {
                        _tempolaryAppData.RowN = new int[] { 2, 2, 2 };
                    }
                }

            }
            #endregion
            #region 拡張 土のう かご information

            // 基準書の選択により変更が生じる部分
            _tempolaryAppData.ReferenceBook = selectingBook;
            // Every book except Dourodokou gets fixed product names and unit, and automatic bag
            // volume. Jakago alone uses a fixed L of 2 instead of calculating it.
            if (_tempolaryAppData.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                // None matches no case here. It keeps its names, unit and L, but still has
                // AutoCalculateBagMaterialVolume turned on below, because it passes the outer
                // test.
                switch (_tempolaryAppData.ReferenceBook)
                {
                    case ReferencesBookType.Donou:
                        //まず耐候性大型
                        _tempolaryAppData.kagoTypeName = "耐候性大型土のう";
                        _tempolaryAppData.kagoUnitName = "袋";
                        _tempolaryAppData.AutoCalculateL = true;
                        break;
                    case ReferencesBookType.Jakago:
                        //かご
                        _tempolaryAppData.kagoTypeName = "かご";
                        _tempolaryAppData.kagoUnitName = "m";
                        _tempolaryAppData.AutoCalculateL = false;
                        _tempolaryAppData.L = 2;
                        break;
                    case ReferencesBookType.Rubblenet:
                        //袋材
                        _tempolaryAppData.kagoTypeName = "袋材";
                        _tempolaryAppData.kagoUnitName = "袋";
                        _tempolaryAppData.AutoCalculateL = true;
                        break;
                }
                _tempolaryAppData.AutoCalculateBagMaterialVolume = true;
            }
            #endregion
            else if (selectingBook == ReferencesBookType.Dourodokou && originData.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                // The names are cleared only when the form moves to Dourodokou from a different
                // loaded book. kagoNotes, kagoContentsNotes and sheetNotes are not cleared. For
                // example, loading Jakago and clicking Dourodokou empties the "かご" type name and
                // its unit.
                _tempolaryAppData.kagoTypeName = "";
                _tempolaryAppData.kagoStandardName = "";
                _tempolaryAppData.kagoUnitName = "";
                _tempolaryAppData.kagoNumber = "";
            }
            // When the chosen book is the same as the one loaded, the product names and notes are
            // restored from the snapshot. This undoes the overwrites above, so switching away and
            // back keeps the user's text. For example, load Donou, click Rubblenet, then click Donou:
            // the names written for Rubblenet are replaced by the loaded ones.
            if(originData.ReferenceBook == _tempolaryAppData.ReferenceBook)
            {
                _tempolaryAppData.kagoTypeName = originData.kagoTypeName;
                _tempolaryAppData.kagoStandardName = originData.kagoStandardName;
                _tempolaryAppData.kagoUnitName = originData.kagoUnitName;
                _tempolaryAppData.kagoNumber = originData.kagoNumber;
                _tempolaryAppData.kagoNotes = originData.kagoNotes;
                _tempolaryAppData.kagoContentsNotes = originData.kagoContentsNotes;
                _tempolaryAppData.sheetNotes = originData.sheetNotes;
            }
            // Donou allows at most 10 rows, so N is capped at 10 and RowN is cut to its first 10
            // entries. This expects RowN to hold at least 10 entries whenever N is 11 or more and
            // the wall is Leaning.
            if (_tempolaryAppData.N >= 11 && selectingBook == ReferencesBookType.Donou)
            {
                _tempolaryAppData.N = 10;
                if (_tempolaryAppData.RetainingWall == RetainingWallType.Leaning)
                {
                    int[] temp = new int[10];
                    for(int i = 0; i < 10; i++)
                    {
                        // The copy reads RowN[0] to RowN[9], so for N = 12 with twelve row
                        // entries, the entries at indexes 10 and 11 are dropped.
                        temp[i] = _tempolaryAppData.RowN[i];
                    }
                    _tempolaryAppData.RowN = DeepCopyUtils.DeepCopy(temp);
                }
            }            
        }

        /// <summary>
        ///  枠外線を描画
        /// </summary>
        private void redrawBorderLine()
        {
            // The outline and fill are first cleared on every book column and then drawn on the
            // column for selectingBook alone. This way a previous highlight never stays behind
            // when the choice changes.
            fpSpread1.BorderCollapse = BorderCollapse.Collapse;
            FarPoint.Win.LineBorder lineRedBorder = new FarPoint.Win.LineBorder(System.Drawing.Color.FromArgb(140, 0, 20), 3);
            // A border in Color.Empty with the same width is used to erase whatever red outline an
            // earlier call drew.
            FarPoint.Win.LineBorder lineEmptyBorder = new FarPoint.Win.LineBorder(System.Drawing.Color.Empty, 3);
            // CellRange takes a start row and column followed by a row count and a column count.
            // So CellRange(0, 1, 10, 2) covers rows 0–9 of columns 1–2, matching the 10 rows set
            // in the designer. The Cells indexer takes end indexes instead, hence lastRow - 1.
            int lastRow = 10;
            fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 1, lastRow, 2), lineEmptyBorder);
            fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 3, lastRow, 1), lineEmptyBorder);
            fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 4, lastRow, 1), lineEmptyBorder);
            fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 5, lastRow, 1), lineEmptyBorder);
            fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 6, lastRow, 1), lineEmptyBorder);

            // Clears the fill of rows 0–9 across columns 1–6, so the light yellow fill set below
            // appears on one column only.
            fpSpread1_Sheet1.Cells[0, 1, lastRow - 1, 6].BackColor = System.Drawing.Color.Empty;


            System.Drawing.Color colorClear = System.Drawing.Color.FromArgb(255, 255, 220);
            switch (selectingBook)
            {
                case ReferencesBookType.Dourodokou:
                    // Dourodokou spans two columns, 1 and 2, matching the two cases the click
                    // handler accepts for it. Every other book has a single column.
                    fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 1, lastRow, 2), lineRedBorder);
                    fpSpread1_Sheet1.Cells[0, 1, lastRow - 1, 2].BackColor = colorClear;
                    break;
                case ReferencesBookType.Donou:
                    fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 3, lastRow, 1), lineRedBorder);
                    fpSpread1_Sheet1.Cells[0, 3, lastRow - 1, 3].BackColor = colorClear;
                    break;
                case ReferencesBookType.Rubblenet:
                    fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 4, lastRow, 1), lineRedBorder);
                    fpSpread1_Sheet1.Cells[0, 4, lastRow - 1, 4].BackColor = colorClear;
                    break;
                case ReferencesBookType.Jakago:
                    fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 5, lastRow, 1), lineRedBorder);
                    fpSpread1_Sheet1.Cells[0, 5, lastRow - 1, 5].BackColor = colorClear;
                    break;
                case ReferencesBookType.None:
                    fpSpread1_Sheet1.SetOutlineBorder(new FarPoint.Win.Spread.Model.CellRange(0, 6, lastRow, 1), lineRedBorder);
                    fpSpread1_Sheet1.Cells[0, 6, lastRow - 1, 6].BackColor = colorClear;
                    break;
            }
        }

        /// <summary>
        /// 基準書の入力セル
        /// </summary>
        private Cell divideCell, slidingCell, overturningCell, bearingCell, compressiveCell, tractiveCell;
        /// <summary>
        /// コンボボックスがクローズした時
        /// </summary>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
        }
        private bool listItemAllSelected()
        {
            // Each cell must be non-null, because the None write-back calls ToString on all six.
            if (divideCell.Value != null && slidingCell.Value != null && overturningCell.Value != null && bearingCell.Value != null && compressiveCell.Value != null && tractiveCell.Value != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 読み込み時に行う処理
        /// </summary>
        /// <param name="tempolaryAppData">一時アプリデータ</param>
        /// <param name="tempolaryResultData">一時結果データ</param>
        protected override void onLoadingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData)
        {
            // The parameters are not read. setWorkApplicationDataInForm works on the
            // _tempolaryAppData field instead.
            setWorkApplicationDataInForm();
        }

        /// <summary>
        /// 保存時に行う処理
        /// </summary>
        /// <param name="tempolaryAppData"></param>
        /// <param name="tempolaryResultData"></param>
        /// <param name="cancelSaving"></param>
        protected override void onSavingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ref bool cancelSaving)
        {
            // The write-back runs first, so the saved data carries the chosen book's values.
            // LimitValue then runs before SetInputValue, so the calculator receives the limited
            // values. Calculation and redraw are requested last, in the same order as after a
            // click.
            setFormInWorkApplicationData();
            Calc.FutonKagoCalculator calculator = new Calc.FutonKagoCalculator();
            _tempolaryAppData.LimitValue();
            calculator.SetInputValue(_tempolaryAppData);
            calculator.SetPoints(_tempolaryAppData, _tempolaryResultData);
            //計算
            onRequestCalculate();
            onRequestChangeDrawing();
        }
        /// <summary>
        /// 保存して閉じられるかの判定
        /// </summary>
        /// <value>保存して閉じる場合はtrue</value>
        public override bool CanSaveAndClose 
        {
            get
            { 
                // None can be saved only when all six item cells hold a value, because the
                // write-back reads every one of them.
                if ((_tempolaryAppData.ReferenceBook != ReferencesBookType.None) || listItemAllSelected())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 変更可能か判定
        /// </summary>
        /// <remarks>
        /// キャンセルさせたいときは falseを返す。
        /// </remarks>
        /// <param name="bookType">基準書タイプ</param>
        /// <returns>OKならtrueを返す</returns>
        private bool canChangeBook(ReferencesBookType bookType)
        {
            // No prompt is shown once the user has confirmed during this showing, or during the
            // SelectionBook step.
            if (_ignoreConfirmChangeBook || _applicationFileData.CurrentInputFlowStep == InputFlowType.SelectionBook)
            {
                return true;
            }
            // Clicking the book that is already selected returns true without a prompt and without
            // setting the ignore flag.
            if (selectingBook != bookType)
            {
                string message = "「安全率や計算の手法が異なる為、再度入力条件等を確認して下さい。」\n基準書を切り替えてもよろしいですか？";
                if (MessageBox.Show(this, message, ProductInfo.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Cancel makes the click handler return before anything is changed, redrawn or
                    // recalculated, so the highlight stays on the old book.
                    return false;
                }
                // After one OK, further book changes during this showing are accepted without
                // asking, until onShow clears the flag.
                _ignoreConfirmChangeBook = true;
            }
            return true;
        }
        /// <summary>
        /// セルがクリックされた時
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (_cancelEvent)
            {
                return;
            }
            // The columns map to books: 1–2 Dourodokou, 3 Donou, 4 Rubblenet, 5 Jakago, 6 None. A
            // click on column 0 selects nothing but still redraws and recalculates.
            switch(e.Column)
            {
                case 1:
                case 2:
                    // canChangeBook runs before any state is touched, so a refused change leaves
                    // selectingBook, ReferenceBook and the data as they were.
                    if (!canChangeBook(ReferencesBookType.Dourodokou)) { return; }
                    selectingBook = ReferencesBookType.Dourodokou;
                    _tempolaryAppData.ReferenceBook = ReferencesBookType.Dourodokou;
                    // The comparison is against the book loaded into originData, not the previous
                    // click, and this handler only ever sets the flag to true. For example, after
                    // loading Donou, clicking Jakago and then Donou still leaves
                    // HasChangedInputData set.
                    if (originData.ReferenceBook != ReferencesBookType.Dourodokou)
                    {
                        HasChangedInputData = true;
                    }
                    break;
                case 3:
                    if (!canChangeBook(ReferencesBookType.Donou)) { return; }
                    selectingBook = ReferencesBookType.Donou;
                    _tempolaryAppData.ReferenceBook = ReferencesBookType.Donou;
                    if (originData.ReferenceBook != ReferencesBookType.Donou)
                    {
                        HasChangedInputData = true;
                    }
                    break;
                case 4:
                    if (!canChangeBook(ReferencesBookType.Rubblenet)) { return; }
                    selectingBook = ReferencesBookType.Rubblenet;
                    _tempolaryAppData.ReferenceBook = ReferencesBookType.Rubblenet;
                    if (originData.ReferenceBook != ReferencesBookType.Rubblenet)
                    {
                        HasChangedInputData = true;
                    }
                    break;
                case 5:
                    if (!canChangeBook(ReferencesBookType.Jakago)) { return; }
                    selectingBook = ReferencesBookType.Jakago;
                    _tempolaryAppData.ReferenceBook = ReferencesBookType.Jakago;
                    if (originData.ReferenceBook != ReferencesBookType.Jakago)
                    {
                        HasChangedInputData = true;
                    }
                    break;
                // None is selected without the confirmation prompt.
                case 6:
                    selectingBook = ReferencesBookType.None;
                    _tempolaryAppData.ReferenceBook = ReferencesBookType.None;
                    if (originData.ReferenceBook != ReferencesBookType.None)
                    {
                        HasChangedInputData = true;
                    }
                    break;
            }
            // This runs for every column, including column 0, which selects nothing, so the
            // highlight and locks are redrawn even when the book does not change.
            redrawBorderLine();
            lockCell();
            // Moves focus forward to the next tab-stop control, searching nested controls and
            // wrapping around.
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
            // The write-back runs on every click, so the working data follows the chosen book at
            // once, and it runs again on save. For example, outside the SelectionBook step, moving
            // from Dourodokou to Rubblenet changes KagoMethod from Quadrangle to Manual, so H 0.4,
            // B 2, GammaC 14 and N 3 are reset.
            setFormInWorkApplicationData();
            // Calculation and redraw are requested only when HaveToRecalculate is true, in the
            // same order as in onSavingApplicationData.
            if (HaveToRecalculate)
            {
                //計算
                onRequestCalculate();
                onRequestChangeDrawing();
            }
            
        }
    }
}
