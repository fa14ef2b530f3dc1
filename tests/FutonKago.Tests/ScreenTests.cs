/*
 * Tests each input screen on its own, without the main window. Open hosts a ChildForm in a plain
 * Form and gives it data, a calculated result and file progress. Requests to recalculate are
 * answered with the calculator. The tests set controls, raise mouse and key events through
 * reflection, or type into FarPoint spread cells. They then check the data object the screen wrote
 * into. The setting and reference dialogs (CadSettingForm, TankaForm, DebugForm, my0ReferenceForm)
 * are created and shown directly and checked the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorlevel;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms;
using Dorlevel.Applications.FutonKago.Forms.ChildForms;
using Dorlevel.Applications.FutonKago.Forms.ReferenceForms;
using FarPoint.Win.Spread;
using Xunit;
using static FutonKago.Tests.MainWindow;

namespace FutonKago.Tests
{
    /// <summary>
    /// The input screens, given their data as ChildFormManager gives it and driven through their controls.
    /// </summary>
    public class ScreenTests
    {
        // A block wall of the given book as the book selection leaves it (3 rows of 2).
        static FutonKagoApplicationData Blocks(ReferencesBookType book, RetainingWallType wall)
        {
            // Each evaluation method is set to the same book, as the chained assignment gives
            // every member the value book.
            var d = new FutonKagoApplicationData();
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            d.KagoMethod = KagoMethodType.Manual;
            d.RetainingWall = wall;
            // RowN lists rows bottom first, as the layout tests below confirm.
            d.N = 3; d.TopN = 2; d.RowN = new[] { 2, 2, 2 };
            return d;
        }

        // Opens the step form in a host window the way ChildFormManager.ShowChildForm does; the manager's recalculation
        // is stood in for by the calculator.
        static Form Open(ChildForm form, FutonKagoApplicationData d, ApplicationFileData file, List<ChildFormEventArgs> closing = null)
        {
            // The child form is made non-top-level so it can sit inside the host's controls.
            var host = new Form();
            form.TopLevel = false;
            host.Controls.Add(form);
            host.Show();
            // The handler reads d when the request comes, so it calculates from the data as edited
            // so far.
            form.RequestCalculate += (s, e) => e.ResultData = new FutonKagoCalculator().Calc(d);
            form.BeforeClose += (s, e) => closing?.Add(e);
            // Drawing is held off while the data is set, and HasChangedInputData is cleared
            // afterwards, so loading the data does not count as an edit.
            form.CancelDrawing = true;
            form.SetApplicationData(d, new FutonKagoCalculator().Calc(d), file);
            form.HasChangedInputData = false;
            form.ShowAsChild(host);
            form.CancelDrawing = false;
            // Turned on after showing, so later edits trigger the RequestCalculate handler above.
            form.HaveToRecalculate = true;
            return host;
        }

        // Types text into a cell: the first key opens the editor, Enter stores the value.
        static void Type(FpSpread spread, int row, int column, string text)
        {
            // The cell must be active first so the key press opens the editor on it.
            spread.ActiveSheet.SetActiveCell(row, column);
            Raise(spread, "OnKeyPress", new KeyPressEventArgs(text[0]));
            // The spread's in-place editor is its single TextBox child while editing.
            var editor = spread.Controls.OfType<TextBox>().Single();
            editor.Text = text;
            // Enter ends editing and stores the text; DoEvents lets the spread's change handlers
            // run before the caller checks the data.
            Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Application.DoEvents();
        }

        /// <summary>
        /// Each row gives the x pixel of a book's column, clicked at y 60, and the defaults that
        /// book sets: block layout method, GammaC and sliding safety factor.
        /// </summary>
        [Theory]
        [InlineData(100, ReferencesBookType.Dourodokou, KagoMethodType.Quadrangle, 18, 1.5)]
        [InlineData(360, ReferencesBookType.Donou, KagoMethodType.Manual, 15, 1.2)]
        [InlineData(500, ReferencesBookType.Rubblenet, KagoMethodType.Manual, 14, 1.2)]
        [InlineData(650, ReferencesBookType.Jakago, KagoMethodType.Manual, 18, 1.5)]
        public void SelectionBook_ClickingABookColumnSetsTheBookAndItsDefaults(int x, ReferencesBookType book, KagoMethodType method, double gammaC, double sliding)
        {
            var d = Blocks(ReferencesBookType.Dourodokou, RetainingWallType.Gravity);
            // The data starts as Dourodokou with Quadrangle layout, so clicking Dourodokou changes
            // nothing and leaves HasChangedInputData false.
            d.KagoMethod = KagoMethodType.Quadrangle;
            var closing = new List<ChildFormEventArgs>();
            var form = new SelectionBookForm();
            // The first selection (progress on the book step) takes the book's defaults without asking.
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.SelectionBook }, closing))
            {
                Raise(Get<FpSpread>(form, "fpSpread1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 60, 0));

                Assert.Equal(book, d.ReferenceBook);
                Assert.All(new[] { d.SlidingEvaluateMethod, d.OverturningEvaluateMethod, d.BearingCapacityEvaluateMethod, d.CompressiveEvaluateMethod, d.TractiveEvaluateMethod },
                    m => Assert.Equal(book, m));
                Assert.Equal(method, d.KagoMethod);
                Assert.Equal(gammaC, d.GammaC);
                Assert.Equal(sliding, d.SlidingSafetyFactor);
                Assert.Equal(book != ReferencesBookType.Dourodokou, form.HasChangedInputData);
                Assert.True(form.CanSaveAndClose);

                form.SaveAndClose();
                // OK closes with DialogResult.OK and passes on the same data object the screen
                // edited, not a copy.
                Assert.Equal(DialogResult.OK, closing.Single().DialogResult);
                Assert.Same(d, closing.Single().TempolaryApplicationData);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void SelectionBook_RubblenetTakesTheBagDefaults()
        {
            // A new file: the road book's gravity virtual wall.
            var d = new FutonKagoApplicationData();
            var form = new SelectionBookForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.SelectionBook }))
            {
                Raise(Get<FpSpread>(form, "fpSpread1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 500, 60, 0));

                // Tuple comparison checks H, B, Po and the compressive safety factor at once.
                Assert.Equal((0.4, 2.0, 720.0, 3.0), (d.H, d.B, d.Po, d.CompressiveSafetyFactor));
                Assert.True(d.CalculatesCompressive);
                Assert.Equal(DeltaType.TwoThirdsPhi, d.DeltaMethod);
                Assert.Equal(("袋材", "袋"), (d.kagoTypeName, d.kagoUnitName));
                // Three gravity rows under one top block.
                Assert.Equal((3, 1), (d.N, d.TopN));
                // Bottom first: 3 blocks, then 2, then 1 at the top, matching TopN 1.
                Assert.Equal(new[] { 3, 2, 1 }, d.RowN);
            }
        }

        [Fact]
        public void KagoLayout_TrapezoidRowsFollowTheRowCount()
        {
            var d = Blocks(ReferencesBookType.Donou, RetainingWallType.Gravity);
            // A top row of one gives a trapezoid that narrows by one block per row.
            d.TopN = 1;
            var form = new KagoLayoutForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Structure }))
            {
                // The book's limit: 10 rows for the large sandbags.
                Assert.Equal(10, Get<KryptonNumericUpDown>(form, "nBox").Maximum);
                // 4 rows give RowN {4,3,2,1}, so the block count is 4+3+2+1 = 10.
                Get<KryptonNumericUpDown>(form, "nBox").Value = 4;

                Assert.Equal(new[] { 4, 3, 2, 1 }, d.RowN);
                Assert.Equal(4, d.N);
                Assert.Equal("10", Get<Label>(form, "blockNumberLabel").Text);
                Assert.True(form.HasChangedInputData);
            }
        }

        [Fact]
        public void KagoLayout_EditedRowCountsGoIntoRowN()
        {
            // A leaning wall, so the row counts can be edited cell by cell.
            var d = Blocks(ReferencesBookType.Donou, RetainingWallType.Leaning);
            var form = new KagoLayoutForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Structure }))
            {
                var spread = Get<FpSpread>(form, "rowNSpread");
                // Sheet row 10 is the bottom row; row 9 is the second.
                Type(spread, 9, 1, "3");
                // Only the second row changes, giving {2,3,2}; the total is 2+3+2 = 7.
                Assert.Equal(new[] { 2, 3, 2 }, d.RowN);
                Assert.Equal("7", Get<Label>(form, "blockNumberLabel").Text);

                // A count typed above an empty row drops down to close the gap.
                Type(spread, 5, 1, "1");
                // Row 5 lay above the empty row 7, so the count moves down to row 7 and becomes a
                // fourth row; N is now 4 and TopN 1.
                Assert.Equal(new[] { 2, 3, 2, 1 }, d.RowN);
                Assert.Equal((4, 1), (d.N, d.TopN));
                Assert.Equal(1, spread.ActiveSheet.Cells[7, 1].Value);
                Assert.Null(spread.ActiveSheet.Cells[5, 1].Value);
            }
        }

        [Fact]
        public void KagoLayout_FreePlacementFollowsTheBackBorderLineAndAddedBlocks()
        {
            // One-metre blocks, so one row is counted per metre of the back line.
            var d = Blocks(ReferencesBookType.Rubblenet, RetainingWallType.Leaning);
            d.H = 1; d.B = 1;
            var form = new KagoLayoutForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Structure }))
            {
                // Choosing free placement switches the wall type and the input mode, and shows the
                // border-line group.
                Get<RadioButton>(form, "freeArrangementRadioButton").Checked = true;
                Assert.Equal(RetainingWallType.Free, d.RetainingWall);
                Assert.Equal(InputMode.KagoPlacement, d.InputMode);
                Assert.True(Get<GroupBox>(form, "borderLineGroupBox").Visible);

                // The default line rises 3 m: one block per row, three rows.
                var line = Get<FpSpread>(form, "backBorderLineSpread");
                // Sheet row 17 receives the new point (1.5, 5), making it the top of the line.
                Type(line, 17, 0, "1.5");
                Type(line, 17, 1, "5");
                Assert.Equal(new[] { 0.0, 3.0, 5.0 }, d.BackBorderLine.Select(p => p.Y));
                // At one metre per row, a line rising to 5 m gives 5 rows.
                Assert.Equal(5, d.RowN.Length);

                // A point lower than the one below it is refused and the line kept.
                Type(line, 16, 0, "2");
                Type(line, 16, 1, "4");
                Assert.Equal(3, d.BackBorderLine.Count);
                // The refused cell keeps an error text while the data stays as it was.
                Assert.NotEqual("", line.ActiveSheet.Cells[16, 1].ErrorText);

                var before = d.RowN[0];
                // Adding 2 blocks through the adding-blocks sheet puts them on the bottom row,
                // RowN[0].
                Type(Get<FpSpread>(form, "addingBlocksSpread"), 19, 0, "2");
                Assert.Equal(new List<int> { 2 }, d.AddingBlocks);
                Assert.Equal(before + 2, d.RowN[0]);
            }
        }

        [Fact]
        public void KagoLayout_VirtualWallBoxesSetItsSize()
        {
            var d = new FutonKagoApplicationData();
            var form = new KagoLayoutForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Structure }))
            {
                // Height and width boxes are in millimetres, so 5000 and 1500 become 5.0 and 1.5;
                // N1 is stored as typed.
                Get<KryptonNumericUpDown>(form, "h1Box").Value = 5000;
                Get<KryptonNumericUpDown>(form, "b1Box").Value = 1500;
                Get<KryptonNumericUpDown>(form, "quadrangleN1Box").Value = 0.3m;
                Get<RadioButton>(form, "leaningRadioButton").Checked = true;

                Assert.Equal((5.0, 1.5, 0.3), (d.H1, d.B1, d.N1));
                Assert.Equal(RetainingWallType.Leaning, d.RetainingWall);
            }
        }

        [Theory]
        [InlineData(RetainingWallType.Gravity, true)]
        [InlineData(RetainingWallType.Leaning, false)]
        public void CalculationModel_FlagsFollowTheChecksAndTheModelIsDrawn(RetainingWallType wall, bool backSoilChoosable)
        {
            // Each row gives a wall type and whether the back-soil box can be chosen; only the
            // gravity wall allows it.
            var d = Blocks(ReferencesBookType.Jakago, wall);
            var form = new CalculationModelForm();
            using (Open(form, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.CalculationModel }))
            {
                var picture = Get<PictureBox>(form, "drawingPictureBox");
                // The first drawing is kept, so a later redraw can be detected as a new Image
                // object.
                var first = picture.Image;
                Assert.NotNull(first);
                Assert.Equal(backSoilChoosable, Get<CheckBox>(form, "backSoilCheck").Enabled);

                Get<CheckBox>(form, "waterCheck").Checked = true;
                Assert.True(d.ConsidersFrontWater);
                // The tractive check comes with water for the gabion manual.
                Assert.True(d.CalculatesTractive);
                Assert.True(Get<CheckBox>(form, "sheetCheck").Enabled);
                Get<CheckBox>(form, "waterPressureCheck").Checked = true;
                Get<CheckBox>(form, "verticalForceCheck").Checked = true;
                Assert.True(d.ConsidersWaterPressure && d.ConsidersWaterPressureVerticalForce);
                Assert.NotSame(first, picture.Image);

                // Unchecking water also clears the flags that depend on it, including tractive.
                Get<CheckBox>(form, "waterCheck").Checked = false;
                Assert.False(d.ConsidersWaterPressure || d.ConsidersWaterPressureVerticalForce || d.CalculatesTractive);
            }
        }

        [Fact]
        public void CadSetting_OkStoresTheManualLengthAndSavesTheResultStep()
        {
            // A hosted ResultForm is given to the dialog, so its Saving event can count the save
            // that OK triggers.
            var d = Blocks(ReferencesBookType.Rubblenet, RetainingWallType.Leaning);
            var result = new ResultForm();
            var saved = 0;
            result.Saving += (s, e) => saved++;
            using (Open(result, d, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.CalculationResults }))
            using (var form = new CadSettingForm())
            {
                form.setData(d, new FutonKagoCalculator().Calc(d), result);
                form.Show();
                Get<RadioButton>(form, "manualLRadioButton").Checked = true;
                Get<KryptonNumericUpDown>(form, "lBox").Value = 3;
                Get<Button>(form, "okButton").PerformClick();

                // A manual length turns automatic L off; 3 then appears in the standard name as
                // "L3000".
                Assert.False(d.AutoCalculateL);
                Assert.Equal(3, d.L);
                Assert.EndsWith("L3000", d.kagoStandardName);
                // OK saves the result step exactly once.
                Assert.Equal(1, saved);
            }
        }

        [Fact]
        public void Tanka_OkStoresTheEditedPriceAndCancelRestoresTheSetting()
        {
            var d = Blocks(ReferencesBookType.Donou, RetainingWallType.Leaning);
            using (var form = new TankaForm(d))
            {
                form.Show();
                // The first column-1 price of the Donou table is set to 4000 and kept by OK.
                Type(Get<FpSpread>(form, "SprdTanka"), 0, 1, "4000");
                Get<Button>(form, "okButton").PerformClick();
                Assert.Equal(4000, d.TankaSetting.GetTable(ETankaCategory.Donou).GetAt(0).Tanka);
            }
            using (var form = new TankaForm(d))
            {
                form.Show();
                // A production-rate edit is written into the setting at once; キャンセル puts the setting back.
                Type(Get<FpSpread>(form, "SprdBuga"), 0, 3, "2.5");
                Assert.Equal(2.5, d.TankaSetting.Donou.GetCommonRow(0).StaffSewayaku);
                Get<Button>(form, "cancelButton").PerformClick();
                // Cancel restores the earlier 1 and leaves the price saved by the first dialog in
                // place.
                Assert.Equal(1, d.TankaSetting.Donou.GetCommonRow(0).StaffSewayaku);
                Assert.Equal(4000, d.TankaSetting.GetTable(ETankaCategory.Donou).GetAt(0).Tanka);
            }
            // A fresh Jakago data set, whose rate sheet has DaysBackhoe in column 11.
            d = Blocks(ReferencesBookType.Jakago, RetainingWallType.Leaning);
            using (var form = new TankaForm(d))
            {
                form.Show();
                // じゃかご rows are entered in days, the backhoe hours among them.
                Type(Get<FpSpread>(form, "SprdBuga"), 0, 11, "0.5");
                Get<Button>(form, "okButton").PerformClick();
                Assert.Equal(0.5, d.TankaSetting.Jakago.GetCommonRow(0).DaysBackhoe);
            }
        }

        [Fact]
        public void Debug_UpdateShowsTheCurrentDataUnderItsNames()
        {
            // DebugForm reads through SharedObjects, so replacing Value and pressing update shows
            // the new objects.
            var app = new SharedObject<FutonKagoApplicationData>(new FutonKagoApplicationData());
            var result = new SharedObject<FutonKagoApplicationResultData>(new FutonKagoApplicationResultData());
            using (var form = new DebugForm(app, result))
            {
                form.Show();
                var grid = Get<PropertyGrid>(form, "inputValuesPropertyGrid");
                app.Value = Blocks(ReferencesBookType.Jakago, RetainingWallType.Leaning);
                Get<Button>(form, "updateButton").PerformClick();
                Assert.Same(app.Value, grid.SelectedObject);
                Assert.Same(result.Value, Get<PropertyGrid>(form, "outputValuesPropertyGrid").SelectedObject);

                // Climbs from the selected item to the root so the walk collects every label in
                // the grid.
                var root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                var labels = new List<string>();
                void walk(GridItem i) { labels.Add(i.Label); foreach (GridItem c in i.GridItems) walk(c); }
                walk(root);
                Assert.Contains("設計要綱", labels);
            }
        }

        /// <summary>
        /// Each row gives a book, how many rows the cursor moves down, the coefficient expected,
        /// and how many columns it moves right.
        /// </summary>
        [Theory]
        [InlineData(ReferencesBookType.Dourodokou, 1, 0.6)]
        [InlineData(ReferencesBookType.Rubblenet, 0, 0.7)]
        [InlineData(ReferencesBookType.Rubblenet, 1, 0.3)]
        // The adhesion column beside the coefficients holds text: the cursor does not go there.
        [InlineData(ReferencesBookType.Dourodokou, 0, 0.7, 1)]
        public void My0Reference_SubstituteWritesTheChosenCoefficientIntoTheBox(ReferencesBookType book, int down, double my, int right = 0)
        {
            // Two decimal places so that coefficients such as 0.6 and 0.7 are held exactly in the
            // box.
            var box = new KryptonNumericUpDown { DecimalPlaces = 2 };
            using (var form = new my0ReferenceForm())
            {
                form.SetData(book, box);
                form.Show();
                var spread = Get<FpSpread>(form, book == ReferencesBookType.Dourodokou ? "douroSpread" : "rubblenetSpread");
                // The cursor starts on the first coefficient, and each Down moves one row, e.g.
                // Rubblenet moved once gives 0.3.
                for (int i = 0; i < down; i++) Raise(spread, "OnKeyDown", new KeyEventArgs(Keys.Down));
                for (int i = 0; i < right; i++) Raise(spread, "OnKeyDown", new KeyEventArgs(Keys.Right));
                // button2 writes the coefficient under the cursor into the box given to SetData.
                Get<Button>(form, "button2").PerformClick();
                Assert.Equal((decimal)my, box.Value);
            }
        }
    }
}
