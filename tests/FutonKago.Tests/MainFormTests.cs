/*
 * Tests of the main window, driven through its private members by reflection. Click invokes an
 * item's Click delegate, Call invokes a private method and rethrows its inner exception, and
 * RunFlow presses the flow buttons until a result is calculated. Each test opens a window with
 * Start, with or without realtime recalculation, and reads its state through Get, Manager, App and
 * FileData. Tests compare what Answering returns with the exact message texts expected. Files the
 * window leaves beside the binaries, such as the recent-file list and the developer marker, are
 * deleted in finally blocks so that each test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Dorlevel;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms;
using Dorlevel.Applications.FutonKago.Forms.Billboard;
using Dorlevel.Applications.FutonKago.Forms.ChildForms;
using Xunit;
using static FutonKago.Tests.MainWindow;

namespace FutonKago.Tests
{
    // The main window is created as Program creates it behind the licence check (no G_ProchB.dll ships, so the check itself ends the program).
    // A job gated by the check reaches Protect.ProtectCheck, whose native calls do not exist here (DllNotFoundException): nothing passes it.
    public class MainFormTests
    {
        /// <summary>
        /// Folder of the test binaries, where the tests expect recentfiles.dat and developer_mode,
        /// so that is where they delete them.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        // Raises a ribbon or menu item's Click as the ribbon does when the user clicks it.
        static void Click(MainForm f, string item)
        {
            // The item is fetched by its field name, and its Click delegate, fetched the same way,
            // is invoked directly with the item as sender, which runs every attached handler.
            object o = Get<object>(f, item);
            // DoEvents sits in finally, so posted messages are still processed when a handler
            // throws, as it does in the licence tests.
            try { Get<EventHandler>(o, "Click")(o, EventArgs.Empty); }
            finally { Application.DoEvents(); }
        }

        static object Call(MainForm f, string method, params object[] args)
        {
            // Invoke wraps any exception in TargetInvocationException, so the inner exception is
            // rethrown to let Assert.Throws and the callers see the original type.
            try { return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // 基準書 → 計算結果 with the flow buttons, each input screen closed with OK.
        static void RunFlow(MainForm f)
        {
            // Buttons 1 to 8 are tried in order, and a disabled one is skipped while the loop
            // moves on to the next.
            for (int i = 1; i <= 8; i++)
            {
                var button = Get<KryptonButton>(f, "kpFlowButton" + i);
                if (!button.Enabled) continue;
                button.PerformClick();
                // Steps 1 to 7 open an input screen that is saved and closed, while button 8 opens
                // the result screen and leaves it open for the later assertions.
                if (i < 8) Manager(f).OpendChildForm.SaveAndClose();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The first visible row is the heading and is skipped. Each remaining row maps its check
        /// name in column 0 to its verdict in column 3, and a repeated name would make ToDictionary
        /// throw.
        /// </summary>
        static Dictionary<string, string> Verdicts(MainForm f) =>
            Get<TableDrawer>(f, "_tableDrawer").DrawingTable.Rows.Where(r => r.Visible).Skip(1).ToDictionary(r => r.Cells[0].Text, r => r.Cells[3].Text);

        /// <summary>
        /// Appends the extension to a random name in the temp folder, for example
        /// "abc12def.xyz.kag3".
        /// </summary>
        static string TempFile(string name) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + name);

        [Fact]
        public void Flow_FromBookToResult_DrawsTheComputedVerdicts()
        {
            using (var f = Start(realtime: true))
            {
                RunFlow(f);

                // After the whole flow, the manager must report a calculation and the open child
                // form must be the result screen.
                Assert.True(Manager(f).HasCalculated);
                Assert.IsType<ResultForm>(Manager(f).OpendChildForm);
                var r = Get<SharedObject<FutonKagoApplicationResultData>>(f, "_tempolaryResultData").Value;
                // Turns a Safe flag into the text the table shows.
                Func<bool, string> ok = safe => safe ? "OK" : "NG";
                // The default input is a 道路土工 virtual wall: one sliding and overturning check, bearing; no compressive or tractive check.
                Assert.Equal(new Dictionary<string, string> { { "滑動", ok(r.EachRow[0].Sliding.Safe) }, { "転倒", ok(r.EachRow[0].Overturning.Safe) }, { "支持力", ok(r.Bearing.Safe) } }, Verdicts(f));
                // Refresh paints the panel at once, and the table rectangle must be non-empty
                // afterwards.
                Get<PictureBox>(f, "drawingPanel").Refresh();
                Assert.False(Get<TableDrawer>(f, "_tableDrawer").TableRectangle.IsEmpty);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RealtimeSetting_DecidesWhetherInputScreensRecalculate(bool realtime)
        {
            using (var f = Start(realtime))
            {
                // Only the first flow button is pressed; the result-table radio button and the
                // opened screen's recalculation flag must both follow the realtime argument given
                // to Start.
                Get<KryptonButton>(f, "kpFlowButton1").PerformClick();
                Assert.Equal(realtime, Get<KryptonRibbonGroupRadioButton>(f, "resultTableVislbleRadioButton").Checked);
                Assert.Equal(realtime, Manager(f).OpendChildForm.HaveToRecalculate);
            }
        }

        [Theory]
        [InlineData("openSampleFile1Button", ReferencesBookType.Dourodokou, RetainingWallType.Leaning, 1.5)]
        [InlineData("oepnSampleFile2Button", ReferencesBookType.Donou, RetainingWallType.Leaning, 1.2)]
        [InlineData("oepnSampleFile5Button", ReferencesBookType.Donou, RetainingWallType.Gravity, 1.2)]
        [InlineData("openSampleFile3Button", ReferencesBookType.Rubblenet, RetainingWallType.Leaning, 1.2)]
        [InlineData("oepnSampleFile6Button", ReferencesBookType.Rubblenet, RetainingWallType.Gravity, 1.2)]
        [InlineData("openSampleFile4Button", ReferencesBookType.Jakago, RetainingWallType.Gravity, 1.5)]
        public void SampleData_OpensItsBookCalculatedAndUnnamed(string button, ReferencesBookType book, RetainingWallType wall, double slidingFactor)
        {
            using (var f = Start(realtime: true))
            {
                // Opening a sample must set the book, wall type and sliding safety factor of its
                // InlineData row, and must calculate at once.
                Click(f, button);

                Assert.Equal(new object[] { book, book, wall, slidingFactor }, new object[] { App(f).ReferenceBook, App(f).SlidingEvaluateMethod, App(f).RetainingWall, App(f).SlidingSafetyFactor });
                Assert.True(Manager(f).HasCalculated);
                // The sample is not tied to a file name, so the title shows the unnamed
                // placeholder before the application name.
                Assert.Equal("無題 - " + ProductInfo.ApplicationName, f.Text);
                // Every verdict of every sample is expected to be OK.
                Assert.All(Verdicts(f).Values, v => Assert.Equal("OK", v));
            }
        }

        [Fact]
        public void FitView_ShowsTheWholeDrawingAgain()
        {
            using (var f = Start())
            {
                Click(f, "openSampleFile4Button");
                var renderer = Get<Dorlevel.Drawing.Renderers.IEntityRenderer>(f, "_renderer");
                var fitted = (Dorlevel.Drawing.Matrix.FixedMatrix2D)renderer.ScreenMatrix;
                // Copies the fitted matrix and triples only its scale, which zooms in.
                renderer.ScreenMatrix = new Dorlevel.Drawing.Matrix.FixedMatrix2D(fitted) { Scale = fitted.Scale * 3 };

                Click(f, "fitViewButton");

                var m = (Dorlevel.Drawing.Matrix.FixedMatrix2D)renderer.ScreenMatrix;
                // Fit view must restore the fitted x scale and both offsets exactly.
                Assert.Equal(new[] { fitted.Scale.X, fitted.Offset.X, fitted.Offset.Y }, new[] { m.Scale.X, m.Offset.X, m.Offset.Y });
            }
        }

        [Fact]
        public void SaveFile_ThenDropOnPanel_GivesBackTheData()
        {
            // A random temp name with the project extension.
            string path = TempFile(".kag3");
            try
            {
                FutonKagoApplicationData saved;
                using (var f = Start())
                {
                    RunFlow(f);
                    // H1 is changed after the flow, so the saved file carries a value that the
                    // later check can tell apart from the reloaded input.
                    App(f).H1 = 5.5;
                    // Calls the private save directly; saving also adds the path to the
                    // recent-file list, which the finally block removes.
                    Call(f, "saveFile", path);
                    saved = App(f);
                }
                using (var f = Start(realtime: true))
                {
                    // The drop is simulated by calling the handler with a FileDrop data object
                    // holding this one path, with null as sender.
                    Call(f, "drawingPanel_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                    Assert.Equal(5.5, App(f).H1);
                    Assert.Equal(saved.RowN, App(f).RowN);
                    // A file saved after calculation reopens at the Calculated step, with the file
                    // name in the title.
                    Assert.Equal(InputFlowType.Calculated, FileData(f).CurrentInputFlowStep);
                    Assert.Equal(Path.GetFileName(path) + " - " + ProductInfo.ApplicationName, f.Text);
                    // Three verdicts, the same set the flow test expects for the default input.
                    Assert.Equal(3, Verdicts(f).Count);
                }
            }
            finally { File.Delete(path); File.Delete(Path.Combine(Bin, "recentfiles.dat")); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OpenFile_NotAProjectFile_ShowsMessageAndKeepsData(bool foreignObject)
        {
            string path = TempFile(".kag3");
            // Either a serialized object of another type or plain text, both under the project
            // extension.
            if (foreignObject) ForeignObject.WriteTo(path);
            else File.WriteAllText(path, "not a project file");
            try
            {
                using (var f = Start())
                {
                    var before = App(f);
                    // openFile is called directly, and exactly one message must say the file
                    // cannot be read while App still returns the same data object.
                    var seen = Answering(() => Call(f, "openFile", path));

                    Assert.Contains("このファイルは読み取れません。", Assert.Single(seen));
                    Assert.Same(before, App(f));
                    Assert.False(ForeignObject.Read, "the file's own type was built");
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void RecentFile_Missing_IsDroppedFromTheListWithItsMessage()
        {
            string path = TempFile(".kag3");
            string list = Path.Combine(Bin, "recentfiles.dat");
            try
            {
                using (var f = Start())
                {
                    // The file is saved and then deleted, so its recent-file entry points at a
                    // missing path.
                    Call(f, "saveFile", path);
                    File.Delete(path);
                    var docs = Get<KryptonRibbon>(f, "kryptonRibbon").RibbonAppButton.AppButtonRecentDocs;
                    // Recent-document entries hold their full path in Tag, which identifies the
                    // entry here.
                    var doc = docs.Single(d => (string)d.Tag == path);

                    // Clicking the entry must show one message naming the path and must drop the
                    // entry from the ribbon list.
                    var seen = Answering(() => Get<EventHandler>(doc, "Click")(doc, EventArgs.Empty));

                    Assert.Equal(path + "は存在しませんでした。最近利用したファイルリストから削除します。", Assert.Single(seen));
                    Assert.DoesNotContain(docs, d => (string)d.Tag == path);
                }
                // A second window reads the list again from disk, which shows that the removal was
                // saved.
                using (var f = Start())
                    Assert.DoesNotContain(Get<RecentFileInfo>(f, "_recentFileInfo").Items, i => i.FilePath == path);
            }
            finally { File.Delete(list); }
        }

        [Fact]
        public void RecentFileInfo_KeepsNewestFirstWithoutDuplicates()
        {
            var info = new RecentFileInfo();
            // Adds MaxCount + 1 items numbered 0 to MaxCount, so the oldest, item 0, no longer
            // fits.
            for (int i = 0; i <= RecentFileInfo.MaxCount; i++) info.Add(new RecentFileItem(i + ".kag3", "/d/" + i + ".kag3"));
            // Re-adds item 3 under a path differing only in letter case, which must replace the
            // old entry and move it to the front.
            info.Add(new RecentFileItem("3.kag3", "/D/3.KAG3"));

            // The count stays at MaxCount because both the overflow item and the duplicate have
            // left.
            Assert.Equal(RecentFileInfo.MaxCount, info.Items.Count());
            // The expected second path "/d/10.kag3" is the last one added by the loop, so this
            // test relies on MaxCount being 10.
            Assert.Equal(new[] { "/D/3.KAG3", "/d/10.kag3", "/d/9.kag3" }, info.Items.Take(3).Select(i => i.FilePath));
            // Neither the oldest path nor the lower-case spelling of item 3 may remain.
            Assert.DoesNotContain(info.Items, i => i.FilePath == "/d/0.kag3" || i.FilePath == "/d/3.kag3");
        }

        [Fact]
        public void ResultTable_ShowsEveryRowOfTheEditedInput()
        {
            // The table's rows are laid out from the saved input (3 rows) and filled while the input screen edits 5 rows.
            var master = new FutonKagoApplicationData { KagoMethod = KagoMethodType.Manual, N = 3, RowN = new[] { 3, 2, 1 } };
            // Book and three checks use Jakago, and the result is calculated from edited, not from
            // master.
            var edited = new FutonKagoApplicationData { KagoMethod = KagoMethodType.Manual, N = 5, RowN = new[] { 5, 4, 3, 2, 1 } };
            edited.ReferenceBook = edited.SlidingEvaluateMethod = edited.OverturningEvaluateMethod = edited.BearingCapacityEvaluateMethod = ReferencesBookType.Jakago;
            var result = new Dorlevel.Applications.FutonKago.Calc.FutonKagoCalculator().Calc(edited);

            var table = ResultDrawingTableCreator.Create(master, new FutonKagoApplicationResultData());
            // Create lays out the rows from master and UpadteCells fills them from edited, so five
            // sliding rows must be visible even though master has three.
            ResultDrawingTableCreator.UpadteCells(table, edited, result);

            var names = table.Rows.Where(r => r.Visible).Select(r => r.Cells[0].Text).ToList();
            // Sliding rows are named with the row number from 1 to 5 in order.
            Assert.Equal(Enumerable.Range(1, 5).Select(i => "滑動(" + i + "段目)"), names.Where(n => n.StartsWith("滑動")));
            // Each overturning row's verdict must match the Safe flag of its own row, in order.
            Assert.Equal(Enumerable.Range(1, 5).Select(i => result.EachRow[i - 1].Overturning.Safe ? "OK" : "NG"),
                table.Rows.Where(r => r.Visible && r.Cells[0].Text.StartsWith("転倒")).Select(r => r.Cells[3].Text));
        }

        [Theory]
        [InlineData("wordButton")]
        [InlineData("xmlButton")]
        [InlineData("cadButton")]
        public void Outputs_NeedTheCalculationThenTheLicenceCheck(string button)
        {
            using (var f = Start(realtime: true))
            {
                // Before any calculation, the output click shows exactly one message and goes no
                // further.
                Assert.Equal(new[] { "計算結果が出ていません。" }, Answering(() => Click(f, button)));

                RunFlow(f);
                // After the flow, the same click passes the calculation check and throws from the
                // licence call, the exception reaching the test through Click.
                Assert.Throws<DllNotFoundException>(() => Click(f, button));
            }
        }

        [Theory]
        [InlineData("saveFileMenuItem")]
        [InlineData("saveFileAsMenuItem")]
        [InlineData("CheckUpdateButton")]
        public void SaveAndUpdateCheck_StayBehindTheLicenceCheck(string item)
        {
            // These items throw even with no calculation, so for them the licence check comes
            // first.
            using (var f = Start())
                Assert.Throws<DllNotFoundException>(() => Click(f, item));
        }

        [Fact]
        public void EarthPressureChecker_NeedsTheBackSoilStepThenOpens()
        {
            using (var f = Start(realtime: true))
            {
                // Without the back-soil step there is exactly one message.
                Assert.Equal(new[] { "背面土の設定がありません。" }, Answering(() => Click(f, "showEarthPressureCheckerButton")));

                RunFlow(f);
                // After the flow, the checker opens, recorded by its form type name.
                Assert.Equal(new[] { nameof(EarthPressureCheckForm) }, Answering(() => Click(f, "showEarthPressureCheckerButton")));
            }
        }

        [Theory]
        [InlineData("earthPressureCheckBox")]
        [InlineData("waterPressureCheckBox")]
        [InlineData("trialWedgeCheckBox")]
        [InlineData("fluidCheckBox")]
        public void LayerCheckBox_IsStoredInTheFileAndNewFileStartsWithoutIt(string box)
        {
            using (var f = Start(realtime: true))
            {
                RunFlow(f);
                // Ticking one box must set exactly one of the four visibility flags in the file
                // data.
                Get<KryptonRibbonGroupCheckBox>(f, box).Checked = true;
                var layers = new Func<ApplicationFileData, bool>[] { d => d.MaxEarthPressureLayerVisible, d => d.WaterPressureLayerVisible, d => d.TrialWedgeLayerVisible, d => d.FluidLayerVisible };
                Assert.Equal(1, layers.Count(l => l(FileData(f))));

                // 新規 asks whether to save the changed input first: いいえ.
                Assert.Single(Answering(() => Get<KryptonContextMenuItem>(f, "newFileMenuItem").PerformClick(), DialogResult.No));

                // The new file starts at the Start step with all four layer flags false and the
                // box cleared.
                Assert.Equal(InputFlowType.Start, FileData(f).CurrentInputFlowStep);
                Assert.Equal(new bool[4], layers.Select(l => l(FileData(f))));
                Assert.False(Get<KryptonRibbonGroupCheckBox>(f, box).Checked);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeveloperTab_ShowsOnlyWithDeveloperModeFile(bool present)
        {
            // Only the existence of this marker file matters, since it is written empty.
            string marker = Path.Combine(Bin, "developer_mode");
            if (present) File.WriteAllText(marker, "");
            try
            {
                using (var f = Start())
                    Assert.Equal(present, Get<KryptonRibbonTab>(f, "developToolRibbonTab").Visible);
            }
            finally { File.Delete(marker); }
        }
        /// <summary>
        /// Counts leaf entities: a container sums its children recursively, and anything else
        /// counts as one.
        /// </summary>
        static int Entities(Dorlevel.Drawing.Entities.IEntity e) =>
            e is Dorlevel.Drawing.Entities.IEntityContainer<Dorlevel.Drawing.Entities.IEntity> c ? c.Entities.Sum(Entities) : 1;

        // 開発ツール → 青葉XML: the feature list of the exported section, drawn at once; a feature unticked there leaves the overlay.
        [Fact]
        public void DorlevelXmlLayer_ListsTheExportedFeaturesAndHidesTheUntickedOne()
        {
            using (var f = Start(realtime: true))
            {
                RunFlow(f);
                // The program's first switch: no list yet.
                Dorlevel.Applications.FutonKago.Forms.Drawers.DorlevelXmlFigureGenerator.CheckList.Clear();
                // Both settings are static, so values left by another test in the same process
                // would change what is drawn.
                Dorlevel.Applications.FutonKago.Forms.Drawers.DorlevelXmlFigureGenerator.Bousi = false;
                var paper = Get<Dorlevel.Drawing.Renderers.IEntityRenderer>(f, "_renderer").PaperView;
                // Leaf count of the paper before the overlay, the baseline for the checks below.
                var without = Entities(paper);
                // Ticking the box must open exactly one feature form, found through
                // Application.OpenForms.
                Get<KryptonRibbonGroupCheckBox>(f, "dorlevelXmlLayerVisibleCheckbox").Checked = true;
                var form = Application.OpenForms.OfType<Dorlevel.Applications.FutonKago.Forms.XmlExport.DorlevelXmlForm>().Single();
                var list = (CheckedListBox)form.Controls["featureList"];
                // A separate export from the window's shared data gives the expected feature names
                // in order.
                var global = new Dorlevel.Applications.FutonKago.Forms.XmlExport.DorlevelXmlExport(
                    Get<SharedObject<FutonKagoApplicationData>>(f, "_tempolaryApplicationData"), Get<SharedObject<FutonKagoApplicationResultData>>(f, "_tempolaryResultData"),
                    Get<SharedObject<ApplicationFileData>>(f, "_applicationFileData")).Export();
                Assert.Equal(Enumerable.Range(0, global.GetSizeFeature()).Select(i => global.GetAtFeature(i).Name), list.Items.Cast<string>());
                // Each listed feature adds exactly one leaf entity to the paper.
                Assert.Equal(without + list.Items.Count, Entities(paper));

                // Unticking the first feature must remove one entity and store false at index 0 of
                // the static CheckList.
                list.SetItemChecked(0, false);
                Assert.Equal(without + list.Items.Count - 1, Entities(paper));
                Assert.Equal(new[] { false }.Concat(Enumerable.Repeat(true, list.Items.Count - 1)), Dorlevel.Applications.FutonKago.Forms.Drawers.DorlevelXmlFigureGenerator.CheckList);
                // The form is closed and the layer switched off, because a form left open would
                // break the Single lookup in a later run.
                form.Close();
                Get<KryptonRibbonGroupCheckBox>(f, "dorlevelXmlLayerVisibleCheckbox").Checked = false;
            }
        }
    }
}
