/*
 * Renders the wall drawings to bitmaps and checks pixel colours at known model points. The report
 * figures come from ReportImageCreator.CreateImageList as temp files; the tests check their
 * captions, sizes and amount of ink, then delete them in finally blocks. The screen and report
 * directors are driven in the order their forms use: build entities (ReMake or AddEntities),
 * UpdateEntities, fit to the drawing rectangle, then Render into a Graphics. At maps a model point
 * to a pixel through the first partial view's paper matrix and then the renderer's screen matrix.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorlevel;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using Xunit;

namespace FutonKago.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Expected fill colours of the wall or baskets and of the back soil; pixels must match
        /// these exactly, so a changed drawing colour fails the tests.
        /// </summary>
        static readonly Color Kago = Color.DarkGray, Soil = Color.Tan;

        // The default input (道路土工, gravity virtual wall H1 = 4 m, B1 = 2 m, 1:0.5, with earth pressure) plus front water,
        // water pressure and fluid force; or 3/2/1 rows of 1 m baskets (Rubblenet).
        static FutonKagoApplicationData Input(bool baskets = false)
        {
            // Front water, water pressure and fluid force are switched on so that all five report
            // figures are produced; earth pressure keeps its default, which the five-figure test
            // shows is on.
            var d = new FutonKagoApplicationData { ConsidersFrontWater = true, ConsidersWaterPressure = true, ConsidersFruid = true, Hd = 1, Df = 0.5 };
            // The manual method takes RowN as the basket count of each row.
            if (baskets) { d.ReferenceBook = ReferencesBookType.Rubblenet; d.KagoMethod = KagoMethodType.Manual; d.RowN = new[] { 3, 2, 1 }; }
            return d;
        }

        /// <summary>
        /// Wraps a value in the SharedObject form the director constructors take.
        /// </summary>
        static SharedObject<T> Shared<T>(T value) => new SharedObject<T>(value);

        // The colour drawn at a model point of the director's (first) partial view.
        static Color At(Bitmap bitmap, IEntityRenderer renderer, double x, double y)
        {
            // First throws if the renderer holds no partial view, so this only works for directors
            // that draw through one.
            var view = renderer.PaperView.Entities.OfType<IEnPartialView>().First();
            // Model metres go to paper coordinates via the view's matrix, then to screen pixels;
            // the casts truncate toward zero.
            var p = renderer.ScreenMatrix.TransformPoint(view.MatrixForPaper.TransformPoint(x, y));
            return bitmap.GetPixel((int)p.X, (int)p.Y);
        }

        /// <summary>
        /// Compares ARGB values only, because GetPixel returns unnamed colours that Color.Equals
        /// would not match with Color.DarkGray or Color.Tan.
        /// </summary>
        static bool Same(Color a, Color b) => a.ToArgb() == b.ToArgb();

        // The report figures as ReportImageCreator makes them for the Word report.
        static Dictionary<string, string> Images(FutonKagoApplicationData d) =>
            ReportImageCreator.CreateImageList(d, new FutonKagoCalculator().Calc(d), new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Calculated }, Path.GetTempPath());

        [Fact]
        public void CreateImageList_WritesEachCaptionedFigureAtItsSizeWithTheWallDrawn()
        {
            // Keys are the figure captions, values the paths of the written image files.
            var images = Images(Input());
            try
            {
                // Pixel size expected for each caption.
                var sizes = new Dictionary<string, Size>
                {
                    ["土圧作用位置図"] = new Size(620, 400), ["流体力作用位置図"] = new Size(580, 270), ["水圧作用位置図"] = new Size(580, 270),
                    ["検討断面図"] = new Size(590, 350), ["土圧関係図"] = new Size(560, 370),
                };
                // Both key sets are sorted so dictionary order does not matter; this requires
                // exactly these five captions and no others.
                Assert.Equal(sizes.Keys.OrderBy(k => k), images.Keys.OrderBy(k => k));
                foreach (var image in images)
                {
                    // The Bitmap is disposed before the finally block runs, since GDI+ keeps the
                    // file locked while it is open and File.Delete would fail.
                    using (var bitmap = new Bitmap(image.Value))
                    {
                        Assert.Equal(sizes[image.Key], bitmap.Size);
                        // The sections show the wall's solid fill, the graph its red P(ω) markers.
                        var ink = image.Key == "土圧関係図" ? Color.Red : Kago;
                        // Counts exact matches of the ink colour; more than 100 shows a drawn area
                        // rather than a few stray pixels.
                        int count = 0;
                        for (int x = 0; x < bitmap.Width; x++)
                            for (int y = 0; y < bitmap.Height; y++)
                                if (Same(bitmap.GetPixel(x, y), ink)) count++;
                        Assert.True(count > 100, image.Key + ": " + count);
                    }
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no temp images are left behind.
                foreach (var path in images.Values) File.Delete(path);
            }
        }

        [Theory]
        [InlineData(nameof(FutonKagoApplicationData.ConsidersEarthPressure), new[] { "土圧作用位置図", "土圧関係図" })]
        [InlineData(nameof(FutonKagoApplicationData.ConsidersFruid), new[] { "流体力作用位置図" })]
        [InlineData(nameof(FutonKagoApplicationData.ConsidersWaterPressure), new[] { "水圧作用位置図" })]
        public void CreateImageList_GivesNoFigureForAPartSwitchedOff(string part, string[] captions)
        {
            var d = Input();
            // Reflection sets the named bool property to false; nameof in the data rows keeps the
            // names checked at compile time.
            typeof(FutonKagoApplicationData).GetProperty(part).SetValue(d, false);
            var images = Images(d);
            // Only the keys are checked, so the files are deleted at once.
            foreach (var path in images.Values) File.Delete(path);

            var all = new[] { "土圧作用位置図", "流体力作用位置図", "水圧作用位置図", "検討断面図", "土圧関係図" };
            // Exactly the switched-off part's captions drop out; with earth pressure off, three
            // figures remain.
            Assert.Equal(all.Except(captions).OrderBy(k => k), images.Keys.OrderBy(k => k));
        }

        // Without earth pressure the studied section is fitted to the wall's whole width, a wide low wall too.
        [Fact]
        public void CreateImageList_SectionWithoutEarthPressureHoldsTheWholeWall()
        {
            var d = Input();
            d.ConsidersEarthPressure = false;
            // A low, wide wall (1 m high, 6 m wide) tests that the fit follows the width.
            d.H1 = 1; d.B1 = 6;
            var images = Images(d);
            try
            {
                using (var bitmap = new Bitmap(images["検討断面図"]))
                {
                    // Collects every pixel column holding at least one wall-coloured pixel.
                    var columns = Enumerable.Range(0, bitmap.Width).Where(x => Enumerable.Range(0, bitmap.Height).Any(y => Same(bitmap.GetPixel(x, y), Kago))).ToList();
                    Assert.NotEmpty(columns);
                    // The rightmost wall column must lie short of the last column, meaning the
                    // wall is not clipped at the right edge.
                    Assert.True(columns.Max() < bitmap.Width - 1, "the wall runs off the right edge");
                }
            }
            finally
            {
                foreach (var path in images.Values) File.Delete(path);
            }
        }

        // The drawing panel at an input step as ChildFormManager first shows it: fitted (FitView2), then rebuilt at that zoom.
        static Bitmap MainView(FutonKagoApplicationData d, InputFlowType step, out IEntityRenderer renderer)
        {
            // The director draws from both the input and the calculated result, so Calc runs
            // first.
            var r = new FutonKagoCalculator().Calc(d);
            // The panel is 1000×600, the same as the bitmap below, so screen coordinates are
            // bitmap pixels.
            var entityRenderer = new EntityRenderer(new Panel { Size = new Size(1000, 600) }) { BackColor = DrawTools2.Get<Color>("背景色") };
            var director = new AllDrawingDirector(Shared(new Rectangle(0, 0, 1000, 600)), Shared(new Rectangle(0, 0, 150, 600)), Shared(new Rectangle(150, 0, 250, 400)),
                Shared(d), Shared(r), Shared(new ApplicationFileData { CurrentInputFlowStep = step }), ProductInfo.GetInputFlowOrder, () => entityRenderer.ScreenMatrix)
            { Renderer = entityRenderer };
            // First pass: build and update the entities so the fit can measure them.
            director.ReMake("");
            director.UpdateEntities();
            director.FitView2(director.GetDrawingScreenRectangle());
            // The second pass starts from ClearEntities so only entities made at the fitted zoom
            // are rendered.
            director.ClearEntities();
            director.ReMake("");
            director.UpdateEntities();
            var bitmap = new Bitmap(1000, 600);
            using (var g = Graphics.FromImage(bitmap)) director.Render(g);
            // Handed out so At can use the same screen matrix the drawing used.
            renderer = entityRenderer;
            return bitmap;
        }

        // Points in metres: inside the wall, in front of it above the water, and behind it where the back soil goes.
        [Theory]
        [InlineData(false, InputFlowType.Structure, 3, 2, 0.5, 3, 6.25, 1.5, false)]
        [InlineData(false, InputFlowType.BackSoil, 3, 2, 0.5, 3, 6.25, 1.5, true)]
        [InlineData(true, InputFlowType.Structure, 1.5, 0.5, 0.3, 2.5, 3.2, 1.5, false)]
        public void MainDirector_DrawsTheWallWhereTheDataPutItAndTheBackSoilFromItsStep(bool baskets, InputFlowType step,
            double inX, double inY, double outX, double outY, double soilX, double soilY, bool soil)
        {
            // At the Structure step the soil point is background; at BackSoil it is soil colour;
            // the last two assertions require it to be exactly one of these.
            using (var bitmap = MainView(Input(baskets), step, out var renderer))
            {
                // A point inside the wall must show the wall fill, and a point in front of it
                // above the water the background.
                Assert.True(Same(At(bitmap, renderer, inX, inY), Kago));
                Assert.True(Same(At(bitmap, renderer, outX, outY), renderer.BackColor));
                Assert.Equal(soil, Same(At(bitmap, renderer, soilX, soilY), Soil));
                Assert.Equal(!soil, Same(At(bitmap, renderer, soilX, soilY), renderer.BackColor));
            }
        }

        [Fact]
        public void StartingDirector_DrawsTheBasketsOnTheGround()
        {
            var renderer = new EntityRenderer(new Panel { Size = new Size(1000, 600) }) { BackColor = DrawTools2.Get<Color>("背景色") };
            // The third shared rectangle is empty here.
            var director = new StartingDrawingDirector(Shared(new Rectangle(0, 0, 1000, 600)), Shared(new Rectangle(0, 0, 150, 600)), Shared(new Rectangle())) { Renderer = renderer };
            director.ReMake("");
            director.UpdateEntities();
            // Uses FitView, where the main view uses FitView2.
            director.FitView(director.GetDrawingScreenRectangle());
            using (var bitmap = new Bitmap(1000, 600))
            {
                using (var g = Graphics.FromImage(bitmap)) director.Render(g);
                // This director has no partial view, so the screen matrix alone maps model points
                // to pixels, unlike At.
                Point Pixel(double x, double y) { var p = renderer.ScreenMatrix.TransformPoint(x, y); return new Point((int)p.X, (int)p.Y); }
                // The first basket spans (4.8, 0)-(5.3, 0.3); the ground lies below y = 0.
                Assert.True(Same(bitmap.GetPixel(Pixel(5.05, 0.15).X, Pixel(5.05, 0.15).Y), Kago));
                // Above the ground and away from the baskets the background shows.
                Assert.True(Same(bitmap.GetPixel(Pixel(2, 1.5).X, Pixel(2, 1.5).Y), renderer.BackColor));
                // Below y = 0 something other than background is drawn, showing the ground is
                // present.
                Assert.False(Same(bitmap.GetPixel(Pixel(2, -0.5).X, Pixel(2, -0.5).Y), renderer.BackColor));
            }
        }

        [Fact]
        public void CalculationModelsDrawer_DrawsTheModelWallIntoItsImage()
        {
            var d = Input();
            var director = new CalculationModelsDrawer(Shared(d), Shared(new FutonKagoCalculator().Calc(d)), Shared(new ApplicationFileData { CurrentInputFlowStep = InputFlowType.CalculationModel }));
            // As CalculationModelForm.drawFigure does.
            director.ClearEntities();
            // Builds the entities with AddEntities, not ReMake, after clearing any earlier ones.
            director.AddEntities();
            director.UpdateEntities();
            director.FitView(director.GetDrawingScreenRectangle());
            // The drawer renders into its own OutputImage instead of a panel bitmap.
            using (var g = Graphics.FromImage(director.OutputImage)) director.Render(g);

            var bitmap = (Bitmap)director.OutputImage;
            // The output image has a fixed 380×190 size.
            Assert.Equal(new Size(380, 190), bitmap.Size);
            Assert.True(Same(At(bitmap, director.Renderer, 3, 3), Kago));
            // Left of the wall at the same height, the image background is white.
            Assert.True(Same(At(bitmap, director.Renderer, 0.3, 3), Color.White));
        }

        [Fact]
        public void EarthPressureGraphDrawer_MarksTheMaximumEarthPressure()
        {
            var d = Input();
            var r = new FutonKagoCalculator().Calc(d);
            // Earth-pressure results of the first row (index 0).
            var doatsu = r.EachRow[0].Doatsu;
            // Row 0 and the index of the maximum earth pressure are passed so the drawer marks
            // that point.
            var director = new EarthPressureGraphDrawer(Shared(d), Shared(r), 0, doatsu.GetMaxDoatsuIndex(), new Size(500, 350));
            director.AddEntities();
            director.UpdateEntities();
            director.FitView(director.GetDrawingScreenRectangle());
            using (var g = Graphics.FromImage(director.OutputImage)) director.Render(g);

            var bitmap = (Bitmap)director.OutputImage;
            // The maximum's point (ω, P) in graph coordinates must be drawn red.
            Assert.True(Same(At(bitmap, director.Renderer, doatsu.MaxDoatsu().Omega, doatsu.MaxDoatsu().P), Color.Red));
            // A corner pixel stays white, the graph image's background.
            Assert.True(Same(bitmap.GetPixel(2, 2), Color.White));
        }
    }
}
