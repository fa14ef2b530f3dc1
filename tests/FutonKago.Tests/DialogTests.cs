/*
 * Tests that drive the calculator, the XML section export, the unit-price file and two dialogs
 * directly, without the main window. Input builds a manual block wall whose variant switches on
 * front water, water shield with back water, earth-pressure cutting or a free wall. Each test runs
 * FutonKagoCalculator.Calc on that input and wraps data, result and file data with S, the form the
 * export and forms take in their constructors. The export test writes a file, reads it back and
 * compares it with the in-memory model. The price tests save one part of an edited setting and
 * check which prices load back, and the form tests change list selections and read the raised
 * events or the returned value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorlevel;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.ChildForms;
using Dorlevel.Applications.FutonKago.Forms.ReferenceForms;
using Dorlevel.Applications.FutonKago.Forms.XmlExport;
using Dorlevel.CommonXml;
using Dorlevel.Geometry;
using Xunit;

namespace FutonKago.Tests
{
    public class DialogTests
    {
        // A block wall as the book selection leaves it; "quadrangle" is the new-file virtual wall.
        static FutonKagoApplicationData Input(string section)
        {
            var d = new FutonKagoApplicationData();
            // Returned before any field is set, so every field of this variant keeps its
            // constructor default.
            if (section == "quadrangle") return d;
            // The chained assignment gives the book and all five evaluate methods the same value.
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = ReferencesBookType.Donou;
            d.KagoMethod = KagoMethodType.Manual;
            d.RetainingWall = section == "free" ? RetainingWallType.Free : RetainingWallType.Leaning;
            // Three rows of two blocks; because KagoMethod is Manual, the export test takes its
            // blocks from KagoPlacementPolygons rather than KagoPolygons.
            d.RowN = new[] { 2, 2, 2 };
            d.N1 = 0.3;
            d.GammaC = 15;
            // Front water is on for both "water" and "shield", while only "shield" also sets back
            // water and the shield, which gives the one or two water features expected in the
            // InlineData rows.
            d.ConsidersFrontWater = section == "water" || section == "shield";
            // The export test expects every front water vertex at height Df + Hd, here 0.5 + 1 =
            // 1.5.
            d.Df = 0.5; d.Hd = 1;
            d.ConsidersWaterShield = d.ConsidersBackWater = section == "shield";
            d.H2 = 1.5;
            d.ConsidersEarthPressureCutting = section == "cutting";
            d.Bc = 0.5;
            return d;
        }

        /// <summary>
        /// Lets type inference pick T, so each call reads S(d) instead of naming
        /// SharedObject&lt;FutonKagoApplicationData&gt;.
        /// </summary>
        static SharedObject<T> S<T>(T v) => new SharedObject<T>(v);

        /// <summary>
        /// Flattens a feature tree into (name, vertices) pairs in index order, so two trees can be
        /// compared with Assert.Equal; each shape contributes one vertex.
        /// </summary>
        static List<(string Name, Vector[] Points)> Features(CmnGlobal g) =>
            Enumerable.Range(0, g.GetSizeFeature()).Select(g.GetAtFeature)
                .Select(f => (f.Name, Enumerable.Range(0, f.GetSizeShape()).Select(f.GetAtShape).Select(s => new Vector(s.GetVertexX(), s.GetVertexY())).ToArray())).ToList();

        [Theory]
        [InlineData("quadrangle", "地表(前面),地表(背面),構造物*,裏込め,基礎地盤")]
        [InlineData("blocks", "地表(前面),地表(背面),構造物*,裏込め,基礎地盤")]
        [InlineData("water", "地表(前面),地表(背面),構造物*,裏込め,水位(前面),基礎地盤")]
        [InlineData("shield", "地表(前面),地表(背面),構造物*,裏込め,水位(前面),水位(背面),基礎地盤")]
        [InlineData("cutting", "地表(前面),地表(背面),構造物*,地層(地山境界),裏込め,基礎地盤")]
        [InlineData("free", "地表(前面),地表(背面),構造物*,構造物(既設ブロック),裏込め,基礎地盤")]
        public void XmlExport_WritesTheCalculatedSectionAndReadsBack(string section, string names)
        {
            var d = Input(section);
            var r = new FutonKagoCalculator().Calc(d);
            var export = new DorlevelXmlExport(S(d), S(r), S(new ApplicationFileData()));
            // GetTempFileName creates an empty file that Export overwrites, and the finally block
            // deletes it even when an assertion fails.
            var path = Path.GetTempFileName();
            try
            {
                export.Export(path);
                // The same export is read two ways, from the written file and from the tree the
                // parameterless Export returns, so any difference lies in writing or reading the
                // file.
                var read = Features(CmnGlobal.Load(path));
                var model = Features(export.Export());

                Assert.Equal(model.Select(f => f.Name), read.Select(f => f.Name));
                // Points are compared one feature at a time because each tuple holds an array, and
                // the names have already been checked to line up.
                for (int i = 0; i < model.Count; i++) Assert.Equal(model[i].Points, read[i].Points);
                // One structure feature per calculated block ("構造物*"); its vertices are the polygon, closed, measured from the block's bottom-left.
                var blocks = d.KagoMethod == KagoMethodType.Manual ? r.KagoPlacementPolygons : r.KagoPolygons;
                // The * entry in the InlineData list stands for blocks.Count structure names in a
                // row; every other name appears once, in file order.
                Assert.Equal(names.Split(',').SelectMany(n => n == "構造物*" ? Enumerable.Repeat("構造物", blocks.Count) : new[] { n }), read.Select(f => f.Name));
                // File x values are taken relative to the first block's first vertex, while y
                // values are kept; a vertex at (3.2, 0.5) with origin 2.0 is expected at (1.2,
                // 0.5).
                var origin = blocks[0][0].X;
                // Each expected polygon repeats its first vertex at the end, so a four-corner
                // block becomes five points.
                Assert.Equal(blocks.Select(b => b.Concat(new[] { b[0] }).Select(p => new Vector(p.X - origin, p.Y))), read.Where(f => f.Name == "構造物").Select(f => f.Points));
                // Every vertex of the base ground line lies on y = 0.
                Assert.All(read.Single(f => f.Name == "基礎地盤").Points, p => Assert.Equal(0, p.Y));
                // Compared to 9 decimal places because Df + Hd is a sum of doubles.
                foreach (var water in read.Where(f => f.Name == "水位(前面)")) Assert.All(water.Points, p => Assert.Equal(d.Df + d.Hd, p.Y, 9));
                // The backfill is a closed ring starting at the wall's back face on the base.
                var backfill = read.Single(f => f.Name == "裏込め").Points;
                Assert.Equal(backfill.First(), backfill.Last());
                if (section == "cutting")
                {
                    var border = read.Single(f => f.Name == "地層(地山境界)").Points;
                    // The layer border starts at the backfill ring's last distinct vertex, since
                    // the final vertex only repeats the first.
                    Assert.Equal(border[0], backfill[backfill.Length - 2]);
                    // The border's run over rise must equal N3; border[0] = (0, 0) and border[1] =
                    // (0.6, 1.2) would give 0.6 / 1.2 = 0.5.
                    Assert.Equal(d.N3, (border[1].X - border[0].X) / (border[1].Y - border[0].Y), 9);
                }
            }
            finally { File.Delete(path); }
        }

        /// <summary>
        /// Changes one value in each of the four areas the file types choose between: the first
        /// Common price, the first worker cost, the first Donou price and the first Jakago
        /// parameter.
        /// </summary>
        static TankaSetting Edited()
        {
            var s = new TankaSetting();
            s.GetTable(ETankaCategory.Common).GetAt(0).Tanka = 31000;
            s.GetTable(ETankaCategory.WorkerCosts).GetAt(0).Tanka = 150;
            s.Donou.Tanka.GetAt(0).Tanka = 4100;
            s.Jakago.PrmTable.GetAt(0).Value = -0.1;
            return s;
        }

        /// <summary>
        /// Reads back exactly the four values Edited changes, in the same order, so the expected
        /// array can be built index by index.
        /// </summary>
        static double[] Prices(TankaSetting s) =>
            new[] { s.GetTable(ETankaCategory.Common).GetAt(0).Tanka, s.GetTable(ETankaCategory.WorkerCosts).GetAt(0).Tanka, s.Donou.Tanka.GetAt(0).Tanka, s.Jakago.PrmTable.GetAt(0).Value };

        [Theory]
        [InlineData(ETankaType.All, true, true, true)]
        [InlineData(ETankaType.Tanka, true, false, false)]
        [InlineData(ETankaType.Donou, false, true, false)]
        [InlineData(ETankaType.Jakago, false, false, true)]
        public void TankaSettingFile_LoadsBackTheSavedPart(ETankaType type, bool common, bool donou, bool jakago)
        {
            var path = Path.GetTempFileName();
            try
            {
                // Saves only the part selected by type, taken from a freshly edited setting.
                TankaSettingFile.Save(path, type, Edited(), "");
                var fresh = new TankaSetting();
                // Defaults of an untouched setting, which every part not carried by the file must
                // still hold after loading.
                var before = Prices(fresh);

                // Load takes the setting by ref, so the values are checked on whatever object
                // fresh refers to afterwards.
                Assert.True(TankaSettingFile.Load(path, ref fresh));
                var edited = Prices(Edited());
                // For ETankaType.Donou, for example, only edited[2] is expected and the other
                // three values stay as in before.
                var expected = new[] { common ? edited[0] : before[0], common ? edited[1] : before[1], donou ? edited[2] : before[2], jakago ? edited[3] : before[3] };
                Assert.Equal(expected, Prices(fresh));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void TankaSettingFile_LoadOfAnotherFileKeepsTheSetting()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "not a price file");
                var setting = Edited();
                var kept = setting;

                // Both a plain-text file and a missing path make Load return false, and
                // Assert.Same shows the ref argument still refers to the original object.
                Assert.False(TankaSettingFile.Load(path, ref setting));
                Assert.Same(kept, setting);
                Assert.False(TankaSettingFile.Load(path + ".missing", ref setting));

                // A serialized object of another type must be refused too, and the assertion below
                // expects Load to do so without building the type written into the file.
                ForeignObject.WriteTo(path);
                Assert.False(TankaSettingFile.Load(path, ref setting));
                Assert.False(ForeignObject.Read, "the file's own type was built");
                Assert.Same(kept, setting);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void EarthPressureCheckForm_RaisesTheChosenRowAndOmega()
        {
            var d = Input("blocks");
            var r = new FutonKagoCalculator().Calc(d);
            var chosen = new List<(int?, int?)>();
            using (var form = new EarthPressureCheckForm(S(d), S(r), S(new ApplicationFileData())))
            {
                // Every OnChangeSelect is recorded as a (row, omega) pair, and only the last pair
                // is checked.
                form.OnChangeSelect += (s, e) => chosen.Add((e.SelectedEachRowIndex, e.SelectedOmegaIndex));
                // UpdateControls and Show fill the lists, after which row 0 must be selected
                // together with the omega at GetMaxDoatsuIndex.
                form.UpdateControls();
                form.Show();

                Assert.Equal(((int?)0, (int?)r.EachRow[0].Doatsu.GetMaxDoatsuIndex()), chosen.Last());
                ((ListBox)form.Controls.Find("rowList", true)[0]).SelectedIndex = 1;
                ((ListBox)form.Controls.Find("omegaList", true)[0]).SelectedIndex = 2;
                // Setting SelectedIndex raises the event as a user selection would, so the last
                // event must carry row 1 and omega 2.
                Assert.Equal(((int?)1, (int?)2), chosen.Last());
                // After the row change, the omega list holds one item per entry of that row's
                // Doatsu list.
                Assert.Equal(r.EachRow[1].Doatsu.list.Count, ((ListBox)form.Controls.Find("omegaList", true)[0]).Items.Count);
            }
        }

        [Theory]
        [InlineData(ReferencesBookType.Rubblenet, -1, "50～200mm")]
        [InlineData(ReferencesBookType.Donou, 2, "割ぐり石 150～200mm")]
        [InlineData(ReferencesBookType.Dourodokou, -1, null)]
        public void GammaCReferenceForm_ReturnsTheChosenMaterial(ReferencesBookType book, int choose, string expected)
        {
            using (var form = new GammaCReferenceForm())
            {
                // Opened for the nakazume substitution with the book under test; the list content
                // depends on the book.
                form.SetData(book, enumSubstitutionFlag.nakazume);
                form.Show();
                var list = (ListView)form.Controls.Find("materialList", true)[0];
                // A choice of -1 leaves the list unselected, in which case Rubblenet still returns
                // a material and Dourodokou returns null.
                if (choose >= 0) list.Items[choose].Selected = true;
                ((Button)form.Controls.Find("substituteButton", true)[0]).PerformClick();

                Assert.Equal(expected, form.GetNakazume());
            }
        }
    }
}
