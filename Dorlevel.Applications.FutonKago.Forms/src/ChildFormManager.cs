/*
 * Hosts one input form per InputFlowType inside a parent control and pairs each step with a
 * drawing director that builds the picture for that step. ShowChildForm loads data into the chosen
 * form, switches the active director, restores a shared zoom matrix and redraws. When a form
 * closes with OK, CurrentInputFlowStep moves forward through MoveNextFlow; when it is cancelled,
 * progress rolls back and the main form resets the temporary data. Forms, directors and this
 * manager share rectangles, application data, results and file data through SharedObject wrappers.
 * The enabled flow buttons come from the progress step and the input flags that skip BackSoil,
 * Water and Fluid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.ChildForms;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using Dorlevel.Drawing.Matrix;
using System.Drawing;
using Dorlevel.Drawing.Renderers;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// Opens and closes the input forms, one per input step, and keeps the drawing, its zoom matrix
    /// and the saved progress step (CurrentInputFlowStep) in line with the form that is open.
    /// None in the open-form and drawing fields means nothing is open.
    /// </summary>
    public class ChildFormManager
    {
        /// <summary>
        /// Receives saved data and is asked to refresh the result table, the flow buttons and the
        /// temporary data; this class never owns that data itself.
        /// </summary>
        private MainForm _mainForm;
        /// <summary>
        /// Used only by recalculate, which replaces the shared result data with what Calc returns.
        /// </summary>
        private FutonKagoCalculator _calculator = new FutonKagoCalculator();
        /// <summary>
        /// Passed to every director, together with the drawing panel and child form rectangles, so
        /// they can work out the free drawing area.
        /// </summary>
        private SharedObject<Rectangle> _flowsClientRectangle;
        /// <summary>
        /// Holds the area the open form covers. It is emptied when a form hides, and for
        /// SelectionBook and CalculationConditions, and set from the form's bounds when it is shown
        /// or resized.
        /// </summary>
        private SharedObject<Rectangle> _childFormClientRectangle = new SharedObject<Rectangle>();
        /// <summary>
        /// Recomputed from the active director before each fit, so FitView always receives the
        /// director's current screen area.
        /// </summary>
        private SharedObject<Rectangle> _mainDrawingRectangle;
        private SharedObject<Rectangle> _drawingPanelClientRectangle = new SharedObject<Rectangle>();
        /// <summary>
        /// None while no form is shown. The VisibleChanged handler sets it back to None whenever a
        /// form hides.
        /// </summary>
        private InputFlowType _opendFormInputFlowType;
        /// <summary>
        /// Keyed by step. None and Start hold EmptyForm placeholders, and Calculated has no entry,
        /// so ShowChildForm rejects it.
        /// </summary>
        private Dictionary<InputFlowType, IChildForm> _childForms = new Dictionary<InputFlowType, IChildForm>();
        /// <summary>
        /// The caller's slot, which ShowChildForm fills with the active director so other code can
        /// reach it.
        /// </summary>
        private SharedObject<IDrawingDirector> _drawingDirector;
        /// <summary>
        /// Holds a director for every step except None, so each lookup keyed by the current
        /// director type needs that type to be something other than None.
        /// </summary>
        private Dictionary<InputFlowType, IDrawingDirector> _drawingDirectors = new Dictionary<InputFlowType, IDrawingDirector>();
        /// <summary>
        /// Names the director in use. Unlike _opendFormInputFlowType, it keeps its value after a
        /// form closes, so redraws continue with the last step's drawing.
        /// </summary>
        private InputFlowType _currentInputFlowTypeOfDrawingDirector;
        private IEntityRenderer _renderer;
        private SharedObject<FutonKagoApplicationData> _tempolaryApplicationData;
        private SharedObject<FutonKagoApplicationResultData> _tempolaryResultData;
        private SharedObject<ApplicationFileData> _applicationFileData;

        /// <summary>
        /// Maps each step to its position. Together with _inputFlowIndexArray it works as a two-way
        /// map, which needs each value here to equal that step's index in the array.
        /// </summary>
        private Dictionary<InputFlowType, int> _inputFlowOrder;
        private Dictionary<InputFlowType, string> _inputFlowDisplayNameDictionary;
        /// <summary>
        /// Position-to-step lookup built by GetNumberToInputFlowTypeDictionary; lookups at a
        /// position plus one need that position to be below the array length.
        /// </summary>
        private InputFlowType[] _inputFlowIndexArray;
        /// <summary>
        /// Zoom matrix shared by the steps from Structure onward. It is null until the first such
        /// step opens, and ResetCommonScreenMatrix clears it.
        /// </summary>
        private IFixedMatrix2D _commonScreenMatrix;
        /// <summary>
        /// Progress step that cancelValue writes back. ShowChildForm sets it, and None means a
        /// cancel leaves progress as it is.
        /// </summary>
        private InputFlowType _resetInputFlowTypeAtCancel;

        public bool HasCalculated
        {
            get
            {
                // Reads the progress step, so the file data must be set before this is used. It
                // becomes Calculated only through recalculate while the results form is open.
                return _applicationFileData.Value.CurrentInputFlowStep == InputFlowType.Calculated;
            }
        }

        public InputFlowType OpenedFlowType
        {
            get
            {
                // Holds None once any form has hidden, because the VisibleChanged handler resets
                // it.
                return _opendFormInputFlowType;
            }
        }

        public ChildFormManager(MainForm mainForm
            , SharedObject<IDrawingDirector> drawingDirector
            , IEntityRenderer renderer
            , SharedObject<Rectangle> screenViewRectangle
            , SharedObject<FutonKagoApplicationData> tempolaryApplicationData
            , SharedObject<FutonKagoApplicationResultData> tempolaryResultData
            , SharedObject<ApplicationFileData> applicationFileData
            , SharedObject<Rectangle> flowsClientRectangle
            , SharedObject<Rectangle> drawingPanelClientRectangle
            , Control parentControl)
        {
            // Stores the shared wrappers first, because initChildForms hands them straight to
            // every director it builds.
            _mainForm = mainForm;
            _drawingDirector = drawingDirector;
            _renderer = renderer;
            _mainDrawingRectangle = new SharedObject<Rectangle>(screenViewRectangle);
            _tempolaryApplicationData = new SharedObject<FutonKagoApplicationData>(tempolaryApplicationData);
            _tempolaryResultData = new SharedObject<FutonKagoApplicationResultData>(tempolaryResultData);
            _applicationFileData = new SharedObject<ApplicationFileData>(applicationFileData);
            _flowsClientRectangle = new SharedObject<Rectangle>(flowsClientRectangle);
            _drawingPanelClientRectangle = new SharedObject<Rectangle>(drawingPanelClientRectangle);
            // The forms are built before the order tables are loaded, so the directors receive
            // delegates that read _inputFlowOrder when they are called instead of copying its
            // value now.
            initChildForms(parentControl);
            _inputFlowOrder = ProductInfo.GetInputFlowOrder();
            _inputFlowDisplayNameDictionary = ProductInfo.GetInputFlowDictionary();
            // The result is a fixed list that matches the order table only when ProductInfo
            // numbers the steps by their position in it.
            _inputFlowIndexArray = GetNumberToInputFlowTypeDictionary(_inputFlowOrder);
        }

        public delegate void UpdatingApplicationDataEventHandler(object sender, ChildFormManagerEventArgs args);
        /// <summary>
        /// Raised after a form closes with OK and progress has moved, with the data the form
        /// returned.
        /// </summary>
        public event UpdatingApplicationDataEventHandler UpdatingApplicationData;
        /// <summary>
        /// Raised from the VisibleChanged handler after a form hides and the rectangle and opened
        /// type are cleared.
        /// </summary>
        public event EventHandler ClosingChildForm;
        /// <summary>
        /// Raised at the end of each ReDraw, after the renderer has drawn.
        /// </summary>
        public event EventHandler ReDrawing;

        /// <summary>
        /// 入力フローの並び順のデータを渡すメソッドの委譲
        /// DrawingDirector生成時に必要となる
        /// </summary>
        /// <returns></returns>
        private Func<Dictionary<InputFlowType, int>> getInputFlowOrderFunc()
        {
            return new Func<Dictionary<InputFlowType, int>>(() =>
            {
                // Returns the field as it is at call time. It is still null while initChildForms
                // runs, and set once the constructor finishes.
                return _inputFlowOrder;
            });
        }

        public Func<Dictionary<InputFlowType, int>> GetInputFlowOrderFunc
        {
            get
            {
                return getInputFlowOrderFunc();
            }
        }

        /// <summary>
        /// 画面マトリックスを渡す委譲
        /// </summary>
        /// <returns></returns>
        private Func<IFixedMatrix2D> getScreenMatrix()
        {
            return new Func<IFixedMatrix2D>(() =>
            {
                // Reads the renderer on every call, so directors see whatever matrix
                // restoreCommonScreenMatrix or a fit last placed there.
                return _renderer.ScreenMatrix;
            });
        }

        /// <summary>
        /// 全ての子フォームを初期化する
        /// </summary>
        private void initChildForms(Control parentControl)
        {
            // The two placeholder steps use EmptyForm. Only Start gets a director, a
            // starting one, so None has none.
            _childForms.Add(InputFlowType.None, new EmptyForm());
            // Start needs a form entry so that ShowChildForm accepts it; the EmptyForm only lets
            // the starting director take over the drawing.
            _childForms.Add(InputFlowType.Start, new EmptyForm());
            _drawingDirectors.Add(InputFlowType.Start, new StartingDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle));
            // Each step from SelectionBook to CalculationResults gets its own AllDrawingDirector,
            // built from the same shared objects and delegates.
            _childForms.Add(InputFlowType.SelectionBook, new SelectionBookForm());

            _drawingDirectors.Add(InputFlowType.SelectionBook, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            _childForms.Add(InputFlowType.Structure, new KagoLayoutForm());
            _drawingDirectors.Add(InputFlowType.Structure, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            // Applied to each numeric-entry form from Structure to CalculationConditions;
            // SelectionBook and ResultForm do not get it.
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.Structure] as Form);

            _childForms.Add(InputFlowType.CalculationModel, new CalculationModelForm());
            _drawingDirectors.Add(InputFlowType.CalculationModel, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.CalculationModel] as Form);

            _childForms.Add(InputFlowType.BackSoil, new BackSoilForm());
            _drawingDirectors.Add(InputFlowType.BackSoil, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.BackSoil] as Form);

            _childForms.Add(InputFlowType.Water, new WaterForm());
            _drawingDirectors.Add(InputFlowType.Water, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.Water] as Form);

            _childForms.Add(InputFlowType.Fluid, new FluidAndTractiveForm());
            _drawingDirectors.Add(InputFlowType.Fluid, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.Fluid] as Form);

            _childForms.Add(InputFlowType.CalculationConditions, new CalculationConditionsForm());
            _drawingDirectors.Add(InputFlowType.CalculationConditions, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(_childForms[InputFlowType.CalculationConditions] as Form);

            _childForms.Add(InputFlowType.CalculationResults, new ResultForm());
            _drawingDirectors.Add(InputFlowType.CalculationResults, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));

            // Calculated has a director but no form, so ShowChildForm rejects it while the
            // drawing can still switch to it.
            _drawingDirectors.Add(InputFlowType.Calculated, new AllDrawingDirector(_drawingPanelClientRectangle
                                                                                , _flowsClientRectangle
                                                                                , _childFormClientRectangle
                                                                                , _tempolaryApplicationData
                                                                                , _tempolaryResultData
                                                                                , _applicationFileData
                                                                                , getInputFlowOrderFunc()
                                                                                , getScreenMatrix()));

            // Wires the forms the same way. Only real Form instances are embedded in the parent,
            // while every IChildForm gets the four request events.
            foreach (IChildForm childForm in _childForms.Values)
            {
                // The EmptyForm placeholders take part only when they derive from Form; the event
                // wiring below applies either way.
                if(childForm is Form)
                {
                    (childForm as Form).SizeChanged += childFormLocationChanged;
                    (childForm as Form).TopLevel = false;
                    // Windows Forms will not add a top-level form to another control's Controls
                    // collection, so TopLevel is cleared on the line before.
                    parentControl.Controls.Add(childForm as Form);
                    (childForm as Form).Hide();
                    (childForm as Form).VisibleChanged += ChildFormManager_VisibleChanged;
                }
                // All forms share these four handlers, which tell forms apart only through
                // _opendFormInputFlowType.
                childForm.RequestChangeDrawing += childFormRequestChangeDrawing;
                childForm.BeforeClose += childFormClosing;
                childForm.RequestCalculate += childFromRequestCalculate;
                childForm.Saving += childFormSaving;
            }
        }

        /// <summary>
        /// 「フォーム表示」時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ChildFormManager_VisibleChanged(object sender, EventArgs args)
        {
            // Reacts only to hiding, which covers every path that closes a form, including Hide
            // calls in CloseChildForm. The rectangle is cleared before the redraw area is updated,
            // so the director sees the full panel.
            if(!((Form)sender).Visible)
            {
                _childFormClientRectangle.Value = new Rectangle();
                UpdateDrawingRectangle();
                _opendFormInputFlowType = InputFlowType.None;
                ClosingChildForm?.Invoke(this, new EventArgs());
            }
        }

        public void SetHaveToRecalculate(bool value)
        {
            // Reaches every entry, including the EmptyForm placeholders.
            foreach (IChildForm childForm in _childForms.Values)
            {
                childForm.HaveToRecalculate = value;
            }
        }

        private void childFormSaving(object sender, ChildFormEventArgs args)
        {
            // Passes the form's temporary data to the main form unchanged; this class keeps no
            // copy.
            _mainForm.UpdateMasterData(args.TempolaryApplicationData, args.TempolaryResultData);
        }

        private void childFromRequestCalculate(object sender, RequestCalculateEventArgs args)
        {
            // Calculates synchronously, then hands the new shared result back to the requesting
            // form through args.
            recalculate();
            args.ResultData = _tempolaryResultData.Value;
        }

        /// <summary>
        /// 再計算してフォームと図面を更新する
        /// </summary>
        public void Recalculate()
        {
            recalculate();
        }

        /// <summary>
        /// 再計算して図面を更新する
        /// </summary>
        private void recalculate()
        {
            // With no application data there is nothing to calculate, and the result table is not
            // refreshed.
            if (_tempolaryApplicationData.Value == null)
                return;

            string message = "";
            // A false result means the block placement cannot be calculated. The old result object
            // is kept but marked as not calculated, which needs it to be non-null.
            if (FutonKagoCalculator.GetCalculatableBlockPlacement(_tempolaryApplicationData.Value, out message))
            {
                _tempolaryResultData.Value = _calculator.Calc(_tempolaryApplicationData.Value);
                // Progress reaches Calculated only when the calculation runs from the results
                // form; a recalculation from an earlier step leaves progress where it is.
                if (_opendFormInputFlowType == InputFlowType.CalculationResults)
                {
                    _applicationFileData.Value.CurrentInputFlowStep = InputFlowType.Calculated;
                }
            }
            else
            {
                _tempolaryResultData.Value.HasCalculated = false;
            }

            // Runs in both branches, so the table shows either the new results or the uncalculated
            // state.
            _mainForm.UpdateDrawingResultTable();
        }

        /// <summary>
        /// 画面マトリックスの共通の値を記録しておく
        /// </summary>
        private void backupCommonScreenMatrix()
        {
            // Only steps from Structure onward share a zoom. A copy is taken so later changes to
            // the renderer's matrix do not alter the backup.
            switch (_currentInputFlowTypeOfDrawingDirector)
            {
                case InputFlowType.Start:
                    break;

                case InputFlowType.SelectionBook:
                    break;

                case InputFlowType.Structure:
                case InputFlowType.CalculationModel:
                case InputFlowType.BackSoil:
                case InputFlowType.Water:
                case InputFlowType.Fluid:
                case InputFlowType.CalculationConditions:
                case InputFlowType.CalculationResults:
                case InputFlowType.Calculated:
                    // Assumes the renderer's matrix is a FixedMatrix2D; the copy constructor
                    // receives whatever the cast yields.
                    _commonScreenMatrix = new FixedMatrix2D(_renderer.ScreenMatrix as FixedMatrix2D);
                    break;
            }
        }

        private void restoreCommonScreenMatrix()
        {
            // Before the first Structure-or-later step has opened there is nothing to restore, so
            // the renderer keeps its matrix.
            if (_commonScreenMatrix == null)
                return;

            // SelectionBook takes the shared zoom on restore but never saves it. Zoom changes made
            // on that step are dropped when leaving it.
            switch (_currentInputFlowTypeOfDrawingDirector)
            {
                case InputFlowType.Start:
                    break;

                case InputFlowType.SelectionBook:
                case InputFlowType.Structure:
                case InputFlowType.CalculationModel:
                case InputFlowType.BackSoil:
                case InputFlowType.Water:
                case InputFlowType.Fluid:
                case InputFlowType.CalculationConditions:
                case InputFlowType.CalculationResults:
                case InputFlowType.Calculated:
                    // Hands the stored instance to the renderer itself rather than a new copy.
                    _renderer.ScreenMatrix = _commonScreenMatrix;
                    break;
            }
        }

        /// <summary>
        /// Rolls back the current input. The progress step returns to the value recorded when the
        /// form opened, if there was one. The temporary data is reset and the drawing rebuilt. The
        /// result table is refreshed only when calculation had reached Calculated.
        /// </summary>
        private void cancelValue()
        {
            // None means the form was opened behind current progress or while progress sat on
            // CalculationConditions, so progress stays. Otherwise the stored step is written back
            // once and cleared, so a second cancel does not repeat it.
            if(_resetInputFlowTypeAtCancel != InputFlowType.None)
            {
                _applicationFileData.Value.CurrentInputFlowStep = _resetInputFlowTypeAtCancel;
                _resetInputFlowTypeAtCancel = InputFlowType.None;
            }
            // The main form restores its temporary data before the redraw, so the rebuilt drawing
            // shows the rolled-back values.
            _mainForm.ResetTempolaryData();
            ReDraw();
            if(HasCalculated)
                _mainForm.UpdateDrawingResultTable();
        }

        private void childFormClosing(object sender, ChildFormEventArgs args)
        {
            // Saves the zoom of the closing step before any redraw below can change the renderer's
            // matrix.
            backupCommonScreenMatrix();

            if (args.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                int currentInputFlow = _inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep];
                int openedFormInputFlow = _inputFlowOrder[_opendFormInputFlowType];

                // Advances progress before listeners hear of the update, so handlers of
                // UpdatingApplicationData see the new step.
                MoveNextFlow(_opendFormInputFlowType);

                UpdatingApplicationData?.Invoke(sender, new ChildFormManagerEventArgs() { TempolaryApplicationData = args.TempolaryApplicationData, TempolaryResultData = args.TempolaryResultData });
            }
            else if (args.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                // Other dialog results only back up the zoom and leave data and progress
                // unchanged.
                cancelValue();
            }
        }

        /// <summary>
        /// Moves CurrentInputFlowStep forward after the form for inputFlowType closes with OK. It
        /// never moves it back, because the larger order of the current and new limits is kept.
        /// Example: progress at Structure, CalculationModel confirmed, earth pressure on: the limit is
        /// BackSoil and progress becomes BackSoil.
        /// </summary>
        private void MoveNextFlow(InputFlowType inputFlowType)
        {
            // Passing true asks for the step after the confirmed one, with steps the data does not
            // need skipped.
            var limitFlowType = getFlowEnableList(inputFlowType, true);

            // A limit of Start leaves progress unchanged.
            if (limitFlowType != InputFlowType.Start)
            {
                // Progress already on the last entry in the array (Calculated) is left alone,
                // because no later position exists.
                if (_inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep] + 1 < _inputFlowIndexArray.Length)
                {
                    // Taking the larger position means that confirming an earlier step never
                    // lowers progress. Example: progress at position 7 and limit at 4 gives 7.
                    int nextInputFlowOrder = Math.Max(_inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep], _inputFlowOrder[limitFlowType]);
                    _applicationFileData.Value.CurrentInputFlowStep = _inputFlowIndexArray[nextInputFlowOrder];
                }
            }
        }

        public bool CanOpenForm(InputFlowType inputFlowType)
        {
            var enableList = GetFlowButtonsEnableAtFirst();
            // Button i stands for the step at order i + 1, because button 0 is SelectionBook's;
            // the step passed in needs an order of at least 1.
            return enableList[_inputFlowOrder[inputFlowType] - 1];
        }

        /// <summary>
        /// inputFlowTypeの次に指定すべき画面の種類を返す
        /// </summary>
        /// <param name="value">表示すべき画面の種類</param>
        /// <param name="nextFlow">nextFlowがtrueの場合、inputFlowTypeの次にフローを更新する</param>
        /// <returns></returns>
        private InputFlowType getFlowEnableList(InputFlowType value, bool nextFlow)
        {
            var currentFlow = value;
            // For Calculated the candidate stays Calculated, because there is no step after it.
            if (value != InputFlowType.Calculated)
            {
                if(nextFlow)
                {
                    // With nextFlow the candidate is the step after value. Value must not be the
                    // last entry, or the index runs past the array; Calculated is excluded
                    // above for that reason.
                    currentFlow = _inputFlowIndexArray[_inputFlowOrder[value] + 1];
                }
                else
                {
                    // When the orders match the array positions, this maps value back to itself.
                    currentFlow = _inputFlowIndexArray[_inputFlowOrder[value]];
                }
            }

            // Starts from the progress step. The comparison below uses the enum values themselves,
            // not their positions in _inputFlowOrder, and keeps the larger one.
            var limitFlowType = _inputFlowIndexArray[_inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep]];

            if (limitFlowType < currentFlow)
            {
                limitFlowType = currentFlow;
            }

            // The three skips run in sequence so one step can skip the next. Example: with no
            // earth pressure, no front water, and neither fluid nor tractive force, BackSoil
            // goes to Water, then Fluid, then CalculationConditions. Reordering these
            // checks would stop the chain partway.
            if (limitFlowType == InputFlowType.BackSoil && !_tempolaryApplicationData.Value.ConsidersEarthPressure)
            {
                limitFlowType = _inputFlowIndexArray[_inputFlowOrder[limitFlowType] + 1];
            }

            if (limitFlowType == InputFlowType.Water && !_tempolaryApplicationData.Value.ConsidersFrontWater)
            {
                limitFlowType = _inputFlowIndexArray[_inputFlowOrder[limitFlowType] + 1];
            }

            if (limitFlowType == InputFlowType.Fluid
                && !_tempolaryApplicationData.Value.ConsidersFruid
                && !_tempolaryApplicationData.Value.CalculatesTractive)
            {
                limitFlowType = _inputFlowIndexArray[_inputFlowOrder[limitFlowType] + 1];
            }

            return limitFlowType;
        }

        private void childFormRequestChangeDrawing(object sender, EventArgs e)
        {
            // Redraws first, then asks the main form to rebuild the flow buttons only for
            // CalculationModel, whose inputs can change which later steps are enabled.
            ReDraw();

            if (_opendFormInputFlowType == InputFlowType.CalculationModel)
            {
                _mainForm?.SetFlowButtons();
            }
        }

        private void childFormLocationChanged(object sender, EventArgs e)
        {
            // This is null only for a step without a form, such as Calculated; with None open the
            // placeholder form is returned.
            if (OpendChildForm == null)
                return;

            // Windows Forms puts ClientRectangle at 0,0, so after a resize this holds the client
            // size at the origin rather than the Location-based bounds ShowChildForm sets.
            _childFormClientRectangle.Value = OpendChildForm.ClientRectangle;
        }

        public void ReDraw()
        {
            // The rectangle is refreshed first, so that FitView below uses the area left after the
            // form's current bounds.
            UpdateDrawingRectangle();
            // None has no director in the dictionary, so this guard only covers
            // ClearEntities. The calls below still expect a director for the current type.
            if (_currentInputFlowTypeOfDrawingDirector != InputFlowType.None)
                _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].ClearEntities();
            // The rebuild runs in this order: rebuild, update the entities, fit them to the area,
            // draw, then notify listeners.
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].ReMake("", null);
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].UpdateEntities();
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].FitView(_mainDrawingRectangle.Value);
            _renderer.DrawEntities();
            ReDrawing?.Invoke(this, new EventArgs());
        }

        public void ResetCurrentChildForm()
        {
            // Clears only the record of the open form. The form stays as it is on screen, and the
            // active director is unchanged.
            _opendFormInputFlowType = InputFlowType.None;
        }


        /// <summary>
        /// closeメソッドをオーバーライドしているので、名称変更し
        /// ChildFormでCloseが呼ばれないようにしている。
        /// Close()だとC#言語の制約で警告が出続けるため。
        /// </summary>
        public bool CloseChildForm()
        {
            // Returns false only when the user picks Cancel in the prompt; with nothing open, or
            // with the form already hidden, it returns true without doing anything.
            if (_opendFormInputFlowType != InputFlowType.None)
            {
                var openedForm = _childForms[_opendFormInputFlowType];
                if (openedForm.Visible)
                {
                    // The results form is saved without a prompt. The other forms ask whether to
                    // save the changed input, naming the step by its display name.
                    if (_childForms[_opendFormInputFlowType].HasChangedInputData)
                    {
                        if (_opendFormInputFlowType == InputFlowType.CalculationResults)
                        {
                            openedForm.SaveAndClose();
                            // Hide raises VisibleChanged, and the handler resets the opened type
                            // to None and raises ClosingChildForm.
                            openedForm.Hide();
                            _childFormClientRectangle.Value = new Rectangle();
                            return true;
                        }
                        string message = string.Format("{0}の入力内容が変更されています。更新しますか？", _inputFlowDisplayNameDictionary[_opendFormInputFlowType]);
                        switch (MessageBox.Show((openedForm as Form).Owner, message, ProductInfo.ApplicationName, MessageBoxButtons.YesNoCancel))
                        {
                            case DialogResult.Yes:
                                openedForm.SaveAndClose();
                                // The opened type is cleared before Hide, because the handler also
                                // clears it; the Hide after the switch still raises
                                // ClosingChildForm.
                                _opendFormInputFlowType = InputFlowType.None;
                                break;

                            case DialogResult.No:
                                _opendFormInputFlowType = InputFlowType.None;
                                // Answering No throws the edits away and rolls progress back as a
                                // cancel would.
                                cancelValue();
                                break;

                            case DialogResult.Cancel:
                                return false;

                        }
                    }
                    else
                    {
                        // An unchanged form still goes through cancelValue, which resets the
                        // temporary data and may restore progress; the results form skips this.
                        if (_opendFormInputFlowType != InputFlowType.CalculationResults)
                            cancelValue();
                    }
                    openedForm.Hide();
                    _childFormClientRectangle.Value = new Rectangle();
                }
            }
            return true;
        }

        public bool[] GetFlowButtonsEnableAtFirst()
        {
            // One entry per flow button. Button i stands for the step at order i + 1.
            bool[] result = new bool[_mainForm.FlowButtonCount];
            // Passing false keeps the progress step as the candidate, and the skips then move it
            // past steps the data does not need.
            var limit = getFlowEnableList(_applicationFileData.Value.CurrentInputFlowStep, false);
            var limitIndex = _inputFlowOrder[limit];

            // The first button is always enabled. Example: with limit position 7, buttons 1 to 6
            // are enabled and button 7 onward stays off.
            result[0] = true;
            for (int i = 1; i < result.Length; i++)
            {
                result[i] = i < limitIndex;
            }

            // Optional steps within the limit follow their flags, so a skipped step shows as
            // disabled even though later buttons are enabled.
            if(_tempolaryApplicationData.Value != null)
            {
                if(_inputFlowOrder[InputFlowType.BackSoil] <= limitIndex)
                {
                    result[_inputFlowOrder[InputFlowType.BackSoil] - 1] = _tempolaryApplicationData.Value.ConsidersEarthPressure;
                }
                if (_inputFlowOrder[InputFlowType.Water] <= limitIndex)
                {
                    result[_inputFlowOrder[InputFlowType.Water] - 1] = _tempolaryApplicationData.Value.ConsidersFrontWater;
                }
                if (_inputFlowOrder[InputFlowType.Fluid] <= limitIndex)
                {
                    // Fluid stays enabled when either the fluid or the tractive force calculation
                    // is on, matching the skip condition in getFlowEnableList.
                    result[_inputFlowOrder[InputFlowType.Fluid] - 1] = _tempolaryApplicationData.Value.ConsidersFruid || _tempolaryApplicationData.Value.CalculatesTractive;
                }
            }
            return result;
        }

        public void ShowChildForm(InputFlowType inputFlowType
            , Control parentControl
            , FutonKagoApplicationData data
            , FutonKagoApplicationResultData resultData
            , ApplicationFileData applicationFileData)
        {
            // Calculated and None-less types have no form entry here, so only steps with a form
            // can be opened.
            if (!_childForms.ContainsKey(inputFlowType))
            {
                throw new ApplicationException("指定したフォーム名は存在しません。");
            }

            // Clears the outgoing director and saves its zoom before the active type changes, so
            // backupCommonScreenMatrix still sees the step being left.
            if (_currentInputFlowTypeOfDrawingDirector != InputFlowType.None)
            {
                _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].ClearEntities();
                backupCommonScreenMatrix();
            }

            // Opening SelectionBook from Start moves progress at once, without waiting for OK.
            if (_applicationFileData.Value.CurrentInputFlowStep == InputFlowType.Start
                && inputFlowType == InputFlowType.SelectionBook)
            {
                _applicationFileData.Value.CurrentInputFlowStep = inputFlowType;
            }

            _opendFormInputFlowType = inputFlowType;
            // Stores the step to restore when the form is cancelled. This applies only when the
            // opened step is at or beyond current progress, and never while progress sits on
            // CalculationConditions. None means cancelling leaves the progress step alone.
            if (_inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep] <= _inputFlowOrder[_opendFormInputFlowType]
                && _applicationFileData.Value.CurrentInputFlowStep != InputFlowType.CalculationConditions)
            {
                _resetInputFlowTypeAtCancel = _applicationFileData.Value.CurrentInputFlowStep;
            }
            else
            {
                _resetInputFlowTypeAtCancel = InputFlowType.None;
            }

            // The data is loaded and the change flag reset while CancelDrawing is true.
            // HasOpenedOfFirstTime is true when the opened step is at or beyond progress. Example:
            // progress Water, opening BackSoil gives false.
            IChildForm childForm = _childForms[inputFlowType];
            childForm.CancelDrawing = true;
            childForm.SetApplicationData(data, resultData, applicationFileData);
            childForm.HasChangedInputData = false;
            childForm.HasOpenedOfFirstTime = _inputFlowOrder[_applicationFileData.Value.CurrentInputFlowStep] <= _inputFlowOrder[inputFlowType];
            childForm.ShowAsChild(parentControl);
            childForm.CancelDrawing = false;

            // These two steps clear the covered area, so their directors get the whole panel.
            if(_opendFormInputFlowType == InputFlowType.CalculationConditions || _opendFormInputFlowType == InputFlowType.SelectionBook)
            {
                _childFormClientRectangle.Value = new Rectangle();
            }
            else
            {
                // OpendChildForm is the form just shown, because the opened type was set above.
                _childFormClientRectangle.Value = new Rectangle(OpendChildForm.Location, OpendChildForm.Size);
            }

            // The zoom is restored after the active type changes, so restoreCommonScreenMatrix
            // checks the new step.
            _currentInputFlowTypeOfDrawingDirector = inputFlowType;
            restoreCommonScreenMatrix();
            // The director gets the renderer before it measures and builds, because the later
            // calls rely on it.
            _drawingDirectors[inputFlowType].Renderer = _renderer;
            _mainDrawingRectangle.Value = _drawingDirectors[inputFlowType].GetDrawingScreenRectangle();
            _drawingDirectors[inputFlowType].ReMake("", null);
            _drawingDirectors[inputFlowType].UpdateEntities();
            _drawingDirectors[inputFlowType].FitView(_mainDrawingRectangle.Value);
            _renderer.DrawEntities();

            // The new director is published only after it has drawn, so the caller's slot never
            // holds one that is not ready.
            _drawingDirector.FixedObject.Value = _drawingDirectors[inputFlowType];

            // The first time a step from Structure onward is opened, the current matrix becomes
            // the shared zoom, then the view is refitted keeping that scale. Later steps reuse it
            // through restoreCommonScreenMatrix.
            if(_commonScreenMatrix == null
                && _inputFlowOrder[InputFlowType.Structure] <= _inputFlowOrder[inputFlowType])
            {
                _commonScreenMatrix = new FixedMatrix2D(_renderer.ScreenMatrix as FixedMatrix2D);
                FitView2();
                ReDraw();
            }
        }

        /// <summary>
        /// 表示されている内容が新規登録でない場合、コマンド終了時には
        /// 最終行程の入力画面に戻ります。
        /// </summary>
        public void ChangeLastDrawingDirector()
        {
            // The shared zoom is dropped so the step switched to starts from its own fit, then
            // saved again at the end from the result.
            ResetCommonScreenMatrix();
            // The current director type must not be None, because None has no director to clear.
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].ClearEntities();
            // Switches the drawing to the progress step, which always has a director, whichever
            // form was last open.
            InputFlowType inputFlowType = _applicationFileData.Value.CurrentInputFlowStep;
            _currentInputFlowTypeOfDrawingDirector = inputFlowType;
            _drawingDirectors[inputFlowType].Renderer = _renderer;
            _mainDrawingRectangle.Value = _drawingDirectors[inputFlowType].GetDrawingScreenRectangle();
            _drawingDirectors[inputFlowType].ReMake("", null);
            _drawingDirectors[inputFlowType].UpdateEntities();
            // FitView2 keeps the current magnification, and the ReDraw that follows runs the
            // director's ordinary FitView.
            _drawingDirectors[inputFlowType].FitView2(_mainDrawingRectangle.Value);
            ReDraw();
            backupCommonScreenMatrix();
        }

        public void FitView()
        {
            // Recomputes the area first so the fit uses the current free region, then draws
            // without running ReMake.
            _mainDrawingRectangle.Value = _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].GetDrawingScreenRectangle();
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].FitView(_mainDrawingRectangle.Value);
            _renderer.DrawEntities();
        }

        /// <summary>
        /// 拡大量を保持して再度表示
        /// </summary>
        public void FitView2()
        {
            // Same as FitView, except that the director's FitView2 is used, which keeps the
            // magnification.
            _mainDrawingRectangle.Value = _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].GetDrawingScreenRectangle();
            _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].FitView2(_mainDrawingRectangle.Value);
            _renderer.DrawEntities();
        }

        public void ResetCommonScreenMatrix()
        {
            // The next Structure-or-later step opened in ShowChildForm captures a new shared zoom.
            _commonScreenMatrix = null;
        }

        public IChildForm OpendChildForm
        {
            get
            {
                // None is a key in _childForms, so with nothing open this returns the None
                // placeholder rather than null.
                if (_childForms.ContainsKey(_opendFormInputFlowType))
                    return _childForms[_opendFormInputFlowType];
                else
                    return null;
            }
        }

        public void UpdateDrawingRectangle()
        {
            // Needs a current director type that has a director, so it must not run while that
            // type is None.
            _mainDrawingRectangle.Value = _drawingDirectors[_currentInputFlowTypeOfDrawingDirector].GetDrawingScreenRectangle();
        }

        public InputFlowType[] GetNumberToInputFlowTypeDictionary(Dictionary<InputFlowType, int> dictionary)
        {
            // The order is fixed here. Index lookups throughout the class rely on these positions
            // matching the values in the order table.
            return new InputFlowType[]
            {
                InputFlowType.Start,
                InputFlowType.SelectionBook,
                InputFlowType.Structure,
                InputFlowType.CalculationModel,
                InputFlowType.BackSoil,
                InputFlowType.Water,
                InputFlowType.Fluid,
                InputFlowType.CalculationConditions,
                InputFlowType.CalculationResults,
                InputFlowType.Calculated
            };
        }
    }
}
