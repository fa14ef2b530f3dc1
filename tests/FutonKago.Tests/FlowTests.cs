/*
 * Drives the main window's step-by-step input flow from outside. Each test starts a MainForm
 * through MainWindow.Start, then either clicks the numbered flow buttons or calls Load to put a
 * file state in place. It edits controls on the opened child screen and checks what the window
 * holds afterwards: its data, progress step and results. Reflection helpers reach the form's
 * private working copies and its master data, so a test can compare the edited copy with the saved
 * one before and after SaveAndClose. Results are compared through Loads, a compact per-row string.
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
using Xunit;
using static FutonKago.Tests.MainWindow;

namespace FutonKago.Tests
{
    /// <summary>
    /// The 8-step input flow of the main window (ChildFormManager as MainForm builds it behind the licence check),
    /// driven with the flow buttons and the controls of the step screens.
    /// </summary>
    public class FlowTests
    {
        /// <summary>
        /// Working copy the open step screen edits; until the screen is saved it can differ from
        /// the master data.
        /// </summary>
        static FutonKagoApplicationData Temp(MainForm f) => Get<SharedObject<FutonKagoApplicationData>>(f, "_tempolaryApplicationData").Value;
        /// <summary>
        /// Result recalculated from the working copy while a screen is open, which Start(realtime:
        /// true) switches on.
        /// </summary>
        static FutonKagoApplicationResultData TempResult(MainForm f) => Get<SharedObject<FutonKagoApplicationResultData>>(f, "_tempolaryResultData").Value;
        /// <summary>
        /// Returned as the SharedObject rather than its Value, so Load can replace the master data
        /// as a whole.
        /// </summary>
        static SharedObject<FutonKagoApplicationData> Master(MainForm f) => Get<SharedObject<FutonKagoApplicationData>>(f, "_applicationData");
        /// <summary>
        /// Null when nothing is open or the open form is not a ChildForm; the optional-step check
        /// compares through ?. and relies on this.
        /// </summary>
        static ChildForm Opened(MainForm f) => Manager(f).OpendChildForm as ChildForm;

        /// <summary>
        /// Clicks the button named "kpFlowButton" plus the number, e.g. 3 gives "kpFlowButton3",
        /// then pumps the message queue so the screen the click opens exists before the caller
        /// inspects it.
        /// </summary>
        static void Flow(MainForm f, int button)
        {
            Get<KryptonButton>(f, "kpFlowButton" + button).PerformClick();
            Application.DoEvents();
        }

        // A file saved at the given step, opened: master data, its result and progress as openFile leaves them.
        static void Load(MainForm f, FutonKagoApplicationData data, InputFlowType step)
        {
            // The result is calculated from the same object that becomes the master data, so data
            // and result agree as they would for an opened file.
            Get<SharedObject<FutonKagoApplicationResultData>>(f, "_resultData").Value = new FutonKagoCalculator().Calc(data);
            Master(f).Value = data;
            // The progress step is set first and SetFlowButtons follows, so the buttons' enabled
            // state is refreshed from the new progress.
            FileData(f).CurrentInputFlowStep = step;
            f.SetFlowButtons();
        }

        /// <summary>
        /// Depth-first and pre-order: each control is yielded, then all of its descendants,
        /// recursively.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        /// <summary>
        /// Finds a numeric box by the label beside it. The label text must be unique in the form,
        /// and the label's parent must hold exactly one KryptonNumericUpDown; Single throws
        /// otherwise.
        /// </summary>
        static KryptonNumericUpDown Box(Control form, string label) =>
            All(form).OfType<Label>().Single(l => l.Text == label).Parent.Controls.OfType<KryptonNumericUpDown>().Single();

        /// <summary>
        /// Minimal manual-layout wall for the result-screen tests, with every evaluation method set
        /// to the one book.
        /// </summary>
        static FutonKagoApplicationData Wall(ReferencesBookType book)
        {
            var d = new FutonKagoApplicationData { KagoMethod = KagoMethodType.Manual, H = 0.5, B = 1.2 };
            // The chained assignment evaluates right to left, so all six members end up holding
            // book.
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            return d;
        }

        /// <summary>
        /// Walks steps 1 to 7 through their screens, presses OK on each, and then opens step 8.
        /// </summary>
        [Fact]
        public void Flow_EachStepOpensItsScreenAndOkMovesOn()
        {
            using (var f = Start(realtime: true))
            {
                // Each tuple holds the button number, the screen type it must open, and the
                // progress step expected after OK.
                var steps = new[]
                {
                    Tuple.Create(1, typeof(SelectionBookForm), InputFlowType.Structure),
                    Tuple.Create(2, typeof(KagoLayoutForm), InputFlowType.CalculationModel),
                    Tuple.Create(3, typeof(CalculationModelForm), InputFlowType.BackSoil),
                    Tuple.Create(4, typeof(BackSoilForm), InputFlowType.Water),
                    Tuple.Create(5, typeof(WaterForm), InputFlowType.Fluid),
                    Tuple.Create(6, typeof(FluidAndTractiveForm), InputFlowType.CalculationConditions),
                    Tuple.Create(7, typeof(CalculationConditionsForm), InputFlowType.CalculationResults),
                };
                foreach (var s in steps)
                {
                    Flow(f, s.Item1);
                    Assert.IsType(s.Item2, Opened(f));
                    // Without these two boxes ticked, OK on step 3 would skip the water and fluid
                    // steps, as the skip test shows, and the loop would then find step 5 disabled.
                    if (s.Item1 == 3)
                    {
                        // 水位・流体力 on the model screen call for the water and fluid steps.
                        All(Opened(f)).OfType<CheckBox>().Single(c => c.Text == "水位を考慮する").Checked = true;
                        All(Opened(f)).OfType<CheckBox>().Single(c => c.Text == "流体力を考慮する").Checked = true;
                    }
                    // SaveAndClose stands for the user's OK; it is what advances the progress step
                    // checked next.
                    Opened(f).SaveAndClose();
                    Assert.Equal(s.Item3, FileData(f).CurrentInputFlowStep);
                }
                // Step 8 opens the result screen, and opening it is what marks the manager as
                // calculated.
                Flow(f, 8);
                Assert.IsType<ResultForm>(Opened(f));
                Assert.True(Manager(f).HasCalculated);
            }
        }

        /// <summary>
        /// Each row enables at most one consideration flag and gives the step that OK on step 3
        /// must jump to. With only water the flow goes to Water and passes over BackSoil. Fluid and
        /// tractive share step 6, so either one leads to Fluid. With nothing enabled the flow goes
        /// straight to CalculationConditions.
        /// </summary>
        [Theory]
        [InlineData(true, false, false, false, InputFlowType.BackSoil)]
        [InlineData(false, true, false, false, InputFlowType.Water)]
        [InlineData(false, false, true, false, InputFlowType.Fluid)]
        [InlineData(false, false, false, true, InputFlowType.Fluid)]
        [InlineData(false, false, false, false, InputFlowType.CalculationConditions)]
        public void Flow_OkSkipsAndKeepsClosedTheStepsTheDataDoesNotCallFor(bool earth, bool water, bool fluid, bool tractive, InputFlowType next)
        {
            using (var f = Start(realtime: true))
            {
                // The data is loaded at the CalculationModel step so that button 3 is enabled and
                // opens the model screen.
                Load(f, new FutonKagoApplicationData { ConsidersEarthPressure = earth, ConsidersFrontWater = water, ConsidersFruid = fluid, CalculatesTractive = tractive },
                    InputFlowType.CalculationModel);
                Flow(f, 3);
                Opened(f).SaveAndClose();
                Assert.Equal(next, FileData(f).CurrentInputFlowStep);

                // Each tuple holds the optional step's button, its progress step, whether the data
                // calls for it, and its screen type.
                var optional = new[]
                {
                    Tuple.Create(4, InputFlowType.BackSoil, earth, typeof(BackSoilForm)),
                    Tuple.Create(5, InputFlowType.Water, water, typeof(WaterForm)),
                    Tuple.Create(6, InputFlowType.Fluid, fluid || tractive, typeof(FluidAndTractiveForm)),
                };
                // Only steps up to the new progress are checked, which relies on InputFlowType
                // values rising in step order. Example with only water: next is Water, so button 4
                // must be disabled and open no BackSoilForm, while button 5 must be enabled and
                // open a WaterForm.
                foreach (var s in optional.Where(s => s.Item2 <= next))
                {
                    Flow(f, s.Item1);
                    Assert.Equal(s.Item3, Get<KryptonButton>(f, "kpFlowButton" + s.Item1).Enabled);
                    Assert.Equal(s.Item3, Opened(f)?.GetType() == s.Item4);
                }
            }
        }

        // What the checks depend on: each row's horizontal load and sliding verdict.
        static string Loads(FutonKagoApplicationResultData r) => string.Join(";", r.EachRow.Select(e => e.Total.TotalHorizontalForce + "/" + e.Sliding.Safe));

        /// <summary>
        /// Each row gives a flow button, the label of a box on its screen, the value typed into the
        /// box, the data member, and the value expected in the data. Hd shows the box and the data
        /// in different units: typing 2000 stores 2.0.
        /// </summary>
        [Theory]
        [InlineData(4, "上載荷重 q", 30, "Q", 30)]
        [InlineData(5, "前面水深 Hd", 2000, "Hd", 2.0)]
        [InlineData(6, "前面流速 Vd1", 6, "Vd1", 6)]
        [InlineData(7, "滑動", 9, "SlidingSafetyFactor", 9)]
        public void StepScreen_EditChangesTheDataAndTheRecalculatedResult(int button, string label, decimal shown, string member, double value)
        {
            using (var f = Start(realtime: true))
            {
                // Water and fluid are enabled so screens 5 and 6 can be reached; Hd starts at 1 so
                // the stored 2.0 is a real change.
                var d = new FutonKagoApplicationData { ConsidersFrontWater = true, ConsidersWaterPressure = true, ConsidersFruid = true, Hd = 1 };
                Load(f, d, InputFlowType.CalculationConditions);
                Flow(f, button);
                var before = Loads(TempResult(f));

                Box(Opened(f), label).Value = shown;

                var property = typeof(FutonKagoApplicationData).GetProperty(member);
                Assert.Equal(value, (double)property.GetValue(Temp(f)), 9);
                Assert.NotEqual(value, (double)property.GetValue(Master(f).Value), 9);
                // With realtime calculation on, the edit alone recalculates the working result
                // before any OK.
                Assert.NotEqual(before, Loads(TempResult(f)));
                // An independent calculation from a deep copy of the working data must give the
                // same loads, so the live result matches the edited data and not merely some other
                // value.
                Assert.Equal(Loads(new FutonKagoCalculator().Calc(DeepCopyUtils.DeepCopy(Temp(f)))), Loads(TempResult(f)));
                Opened(f).SaveAndClose();
                // SaveAndClose copies the edited value into the master data, which up to this
                // point still held the old one.
                Assert.Equal(value, (double)property.GetValue(Master(f).Value), 9);
            }
        }

        [Fact]
        public void StructureScreen_NewTrapezoidWallOfAManualBookTakesANewRowCount()
        {
            using (var f = Start(realtime: true))
            {
                // Step 1 opens the book table, where the raised click picks the book noted below.
                Flow(f, 1);
                // 耐候性大型土のう in the book table.
                Raise(Get<FarPoint.Win.Spread.FpSpread>(Opened(f), "fpSpread1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 360, 60, 0));
                Opened(f).SaveAndClose();
                Flow(f, 2);
                // The row count box on the layout screen is enabled only for the layout the chosen
                // book gives.
                var n = Get<KryptonNumericUpDown>(Opened(f), "nBox");
                var before = Loads(TempResult(f));

                Assert.True(n.Enabled);
                // Raising N by one must also resize RowN and recalculate the result from the new
                // rows.
                n.Value = Temp(f).N + 1;
                Assert.Equal(Temp(f).N, Temp(f).RowN.Length);
                Assert.NotEqual(before, Loads(TempResult(f)));
                Assert.Equal(Loads(new FutonKagoCalculator().Calc(DeepCopyUtils.DeepCopy(Temp(f)))), Loads(TempResult(f)));
            }
        }

        /// <summary>
        /// Each row gives a book and a sliding safety factor. At 1.5 every listed check passes; at
        /// 100 sliding fails, and with it the overall verdict.
        /// </summary>
        [Theory]
        [InlineData(ReferencesBookType.Donou, 1.5)]
        [InlineData(ReferencesBookType.Rubblenet, 1.5)]
        [InlineData(ReferencesBookType.Jakago, 1.5)]
        [InlineData(ReferencesBookType.Dourodokou, 100)]
        public void ResultScreen_ShowsTheVerdictsAndTheEstimateOfTheData(ReferencesBookType book, double slidingFactor)
        {
            using (var f = Start(realtime: true))
            {
                var d = Wall(book);
                d.SlidingSafetyFactor = slidingFactor;
                Load(f, d, InputFlowType.CalculationResults);
                Flow(f, 8);

                Assert.True(Manager(f).HasCalculated);
                var r = TempResult(f);
                // Maps each item of the first ListView to the text of its fourth column;
                // ToDictionary throws if two items share a text.
                var rows = All(Opened(f)).OfType<ListView>().First().Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[3].Text);
                Func<bool, string> verdict = safe => safe ? "OK" : "OUT";
                // Expects three sliding entries, matched in order against the first three rows of
                // the result.
                Assert.Equal(Enumerable.Range(0, 3).Select(i => verdict(r.EachRow[i].Sliding.Safe)), rows.Where(p => p.Key.StartsWith("滑動")).Select(p => p.Value));
                Assert.Equal(verdict(r.Bearing.Safe), rows.Single(p => p.Key.StartsWith("支持力")).Value);
                // A compressive row is listed only for the Donou and Rubblenet books.
                Assert.Equal(book == ReferencesBookType.Donou || book == ReferencesBookType.Rubblenet, rows.ContainsKey("圧縮 Fs"));
                var labels = All(Opened(f)).OfType<Label>().Select(l => l.Text).ToList();
                Assert.Contains("総合判定: " + verdict(rows.Values.All(v => v == "OK")), labels);
                Assert.Equal(slidingFactor < 100, rows.Values.All(v => v == "OK"));
                // For Dourodokou no cost is printed, and the expected text is an empty string, so
                // the screen must hold a label with empty text.
                var estimate = book == ReferencesBookType.Dourodokou ? "" : string.Format("工事費 合計: {0:#,0} 円", new EstyCalc().GetEstyMoney(Temp(f)));
                Assert.Contains(estimate, labels);
            }
        }

        /// <summary>
        /// The material-table dialog's setting goes straight into the master data, while the result
        /// screen stays open.
        /// </summary>
        [Fact]
        public void ResultScreen_MaterialTableSettingIsSavedToTheMasterData()
        {
            using (var f = Start(realtime: true))
            {
                Load(f, Wall(ReferencesBookType.Rubblenet), InputFlowType.CalculationResults);
                Flow(f, 8);
                // The modal dialog opened by the button is answered by the timer inside Answering:
                // it picks the "直線" option and presses OK.
                Answering(() => All(Opened(f)).OfType<Button>().Single(b => b.Text == "材料表設定").PerformClick(), w =>
                {
                    All(w).OfType<RadioButton>().Single(b => b.Text.Contains("直線")).Checked = true;
                    All(w).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });

                Assert.Equal(FrontStackingType.straight, Master(f).Value.FrontStacking);
                Assert.IsType<ResultForm>(Opened(f));
            }
        }

        /// <summary>
        /// Raises the unit prices in the price dialog and checks that the estimate changes and is
        /// kept after leaving the step.
        /// </summary>
        [Fact]
        public void ResultScreen_UnitPricesChangeTheEstimateAndAreSavedOnLeavingTheStep()
        {
            using (var f = Start(realtime: true))
            {
                Load(f, Wall(ReferencesBookType.Donou), InputFlowType.CalculationResults);
                Flow(f, 8);
                Func<string> estimate = () => All(Opened(f)).OfType<Label>().Single(l => l.Text.StartsWith("工事費")).Text;
                var before = estimate();
                Answering(() => All(Opened(f)).OfType<Button>().Single(b => b.Text == "単価・歩掛設定").PerformClick(), w =>
                {
                    // SprdTanka is a private field of the dialog, so it is read by reflection.
                    var sheet = ((FarPoint.Win.Spread.FpSpread)w.GetType().GetField("SprdTanka", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w)).ActiveSheet;
                    // Adds 100 to each non-empty value in column 1; empty cells are left alone so
                    // Convert is never given null.
                    for (int row = 0; row < sheet.RowCount; row++)
                        if (sheet.Cells[row, 1].Value != null) sheet.Cells[row, 1].Value = Convert.ToDouble(sheet.Cells[row, 1].Value) + 100;
                    All(w).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });

                var after = estimate();
                Assert.NotEqual(before, after);
                // The displayed estimate must equal one calculated from the working copy, in the
                // same number format.
                Assert.Equal(string.Format("工事費 合計: {0:#,0} 円", new EstyCalc().GetEstyMoney(Temp(f))), after);
                // Leaving step 8 through button 7 saves the working copy, so the master data now
                // gives the same estimate.
                Flow(f, 7);
                Assert.Equal(after, string.Format("工事費 合計: {0:#,0} 円", new EstyCalc().GetEstyMoney(Master(f).Value)));
            }
        }
    }
}
