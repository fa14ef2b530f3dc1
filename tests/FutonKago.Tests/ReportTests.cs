/*
 * Generates the Word report from input data and checks its printed text against the calculator's
 * results. The report is built through the calculator, the image creator and DocumentManager,
 * saved to a temporary directory, and read back with OpenXml. Input builds the data for a book and
 * wall type. Report returns a detached copy of the body and the count of embedded pictures, and
 * deletes its files before returning. The tests compare table rows, paragraph text, and the
 * headings with their page numbers against the contents table. They also require that no "#"
 * followed by a letter or "@" is left in the text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using DocumentFormat.OpenXml.Packaging;
using FutonKago.Prints;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace FutonKago.Tests
{
    public class ReportTests
    {
        // The default input is a Dourodokou gravity wall with earth pressure; other books stack 3 rows of 2 blocks as SelectionBookForm leaves them.
        static FutonKagoApplicationData Input(ReferencesBookType book = ReferencesBookType.Dourodokou, RetainingWallType wall = RetainingWallType.Gravity)
        {
            // These names are printed in the report; the tests look for "安定計算書" in it.
            var d = new FutonKagoApplicationData { RetainingWall = wall, reportName = "安定計算書", businessName = "業務", fieldName = "箇所", corporateName = "会社" };
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod = d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            // A leaning wall also needs B1 and N1.
            if (wall == RetainingWallType.Leaning) { d.B1 = 1.5; d.N1 = 0.3; }
            if (book != ReferencesBookType.Dourodokou)
            {
                d.KagoMethod = KagoMethodType.Manual;
                d.RowN = new[] { 2, 2, 2 };
                // Jakago skips the compressive check, and only Donou divides the blocks; the
                // results-summary check for an undivided wall depends on the latter.
                d.CalculatesCompressive = book != ReferencesBookType.Jakago;
                d.DividesKago = book == ReferencesBookType.Donou;
            }
            return d;
        }

        // Generates the report as MainForm does behind the licence check, saves it and reads it back with OpenXml.
        static W.Body Report(FutonKagoApplicationData d, out int pictures)
        {
            // A random directory under the temp path, so runs do not share files; it is deleted in
            // finally.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // ProductInfo.ReportTemplateDir is joined to the base directory as is; the test domain's base directory lacks the trailing separator.
                string templates = (AppDomain.CurrentDomain.BaseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? "" : "/") + "Report";
                var r = new FutonKagoCalculator().Calc(d);
                string imageDir = Path.Combine(dir, "TempReportImage");
                Directory.CreateDirectory(imageDir);
                // Progress is set to Calculated for the image creator.
                var images = ReportImageCreator.CreateImageList(d, r, new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Calculated }, imageDir);
                var docx = new DocumentManager(d, r, templates, images).GenerateReport();
                string file = Path.Combine(dir, "report.docx");
                docx.SaveAs(file);
                using (var doc = WordprocessingDocument.Open(file, false))
                {
                    var body = doc.MainDocumentPart.Document.Body;
                    // Counts drawings whose blip points at an image part; Single throws if a
                    // drawing holds zero or several blips.
                    pictures = body.Descendants<W.Drawing>().Count(x => doc.MainDocumentPart.GetPartById(x.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed) is ImagePart);
                    // A deep clone, so the body stays usable after the document is closed and the
                    // directory deleted.
                    return (W.Body)body.CloneNode(true);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Each row's text runs together with no separators, so expected strings are concatenated
        /// cell texts, e.g. "壁高H1" followed by H1 in millimetres and "mm".
        /// </summary>
        static List<string> Rows(W.Body body) => body.Descendants<W.TableRow>().Select(r => r.InnerText).ToList();

        /// <summary>
        /// Only top-level paragraphs; text inside tables is left to Rows.
        /// </summary>
        static string Text(W.Body body) => string.Join("\n", body.Elements<W.Paragraph>().Select(p => p.InnerText));

        [Fact]
        public void GenerateReport_HoldsTheCalculatedValuesAndFigures()
        {
            var d = Input();
            var r = new FutonKagoCalculator().Calc(d);
            var body = Report(d, out int pictures);

            var rows = Rows(body);
            Assert.Contains("壁高H1" + (d.H1 * 1000) + "mm", rows);
            var row0 = r.EachRow[0];
            // The factor is printed with two decimals, e.g. 1.5 on a passing row gives "≧1.50OK".
            string safe = row0.Sliding.Safe ? "≧" + d.SlidingSafetyFactor.ToString("0.00") + "OK" : "＜" + d.SlidingSafetyFactor.ToString("0.00") + "OUT";
            Assert.Contains("滑動Fs" + row0.Sliding.Fs.ToString("0.000") + safe, rows);
            var max = row0.Doatsu.MaxDoatsu();
            Assert.Contains($"{max.Omega:0.0}{max.P:0.000}{max.Pv:0.000}{max.Ph:0.000}最大土圧", rows);
            Assert.Contains("安定計算書", Text(body));
            // 検討断面図, 土圧作用位置図 and 土圧関係図.
            Assert.Equal(3, pictures);
            Assert.DoesNotMatch("#[A-Za-z@]", body.InnerText);
        }

        [Theory]
        [InlineData(false, "背面に作用する土圧の算出")]
        [InlineData(true, null)]
        public void Contents_ListThePrintedChaptersWithTheirNumbersAndPages(bool allChapters, string absent)
        {
            var d = allChapters ? Input(ReferencesBookType.Donou) : Input();
            d.ConsidersEarthPressure = allChapters;
            if (allChapters)
            {
                // Every water, fluid and tractive option is turned on so that all chapters print:
                // 10 headings instead of 5.
                d.ConsidersFrontWater = d.ConsidersWaterPressure = d.ConsidersWaterPressureVerticalForce = d.ConsidersFruid = d.CalculatesTractive = true;
                d.Hd = 0.5;
                d.Df = 0.3;
            }
            var body = Report(d, out _);

            // The first table is the contents; a row must read number, dot, a title without
            // spaces, a run of "･" and the page.
            var contents = body.Elements<W.Table>().First().Elements<W.TableRow>()
                .Select(r => Regex.Match(r.InnerText, @"^\s*(\d+)\.\s+(\S+)\s+･+(\d+)$")).ToList();
            Assert.All(contents, m => Assert.True(m.Success));
            // A chapter starts on page 1 + the page breaks since the numbered section began.
            var headings = new List<string>();
            int page = 0;
            foreach (var e in body.Descendants())
            {
                // page stays 0 until a paragraph-level section break sets it to 1, and page breaks
                // are ignored while it is 0. After that each page break adds one, and each
                // Heading1 is recorded with the current page.
                if (e is W.SectionProperties && e.Parent is W.ParagraphProperties) page = 1;
                else if (e is W.Break b && b.Type?.Value == W.BreakValues.Page && page > 0) page++;
                else if (e is W.Paragraph p && p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1") headings.Add(p.InnerText + " " + page);
            }
            // The contents must list the same headings, in the same order, with the same pages as
            // the body.
            Assert.Equal(contents.Select(m => $"{m.Groups[1]}. {m.Groups[2]} {m.Groups[3]}"), headings);
            Assert.Equal(allChapters ? 10 : 5, headings.Count);
            // A null absent excludes nothing.
            Assert.DoesNotContain(headings, h => absent != null && h.Contains(absent));
            Assert.DoesNotMatch("#[A-Za-z@]", body.InnerText);
        }

        // The checks print each book's own rule (the enum names in the generators point at these books).
        [Theory]
        [InlineData(ReferencesBookType.Dourodokou, RetainingWallType.Gravity, "B/6")]
        [InlineData(ReferencesBookType.Dourodokou, RetainingWallType.Leaning, "B/2")]
        [InlineData(ReferencesBookType.Donou, RetainingWallType.Gravity, "B/3")]
        [InlineData(ReferencesBookType.Rubblenet, RetainingWallType.Gravity, "B/3")]
        [InlineData(ReferencesBookType.Jakago, RetainingWallType.Gravity, "B/6")]
        public void Checks_FollowTheEvaluationMethodOfTheBook(ReferencesBookType book, RetainingWallType wall, string limit)
        {
            var d = Input(book, wall);
            var r = new FutonKagoCalculator().Calc(d);
            var body = Report(d, out _);
            var text = Text(body);

            var o = r.EachRow[0].Overturning;
            // The XOR flips the sign for leaning walls. A passing gravity wall prints "≦" and a
            // failing one "＞"; a passing leaning wall prints "＞".
            string sign = o.SafeDorE ^ wall == RetainingWallType.Leaning ? "≦" : "＞", verdict = o.SafeDorE ? "OK" : "OUT";
            Assert.Contains($"{Signed(o.DorE)} {sign} {limit} = {o.ToleranceDorE:0.000} m　…　{verdict}", text);
            // The results summary (undivided walls) prints the same relation.
            if (!d.DividesKago) Assert.Contains($"転倒{d.GetSymbolDorE()}{o.DorE:0.000}{sign}{o.ToleranceDorE:0.000}{verdict}", Rows(body));
            var b = r.Bearing;
            if (book == ReferencesBookType.Donou || book == ReferencesBookType.Rubblenet)
            {
                // Donou and Rubblenet check bearing as a factor qa / qmax; the other books compare
                // qmax with qa directly.
                Assert.Contains($"Fs = qa / qmax = {d.LargeQa:0.0} / {b.QMax:0.000} = {b.Fs:0.000} {(b.Safe ? "≧" : "＜")} {d.BearingSafetyFactor:0.00}", text);
                Assert.Contains(book == ReferencesBookType.Donou ? "耐候性大型土のう積み工" : "ラブルネット積層工法", text);
            }
            else
            {
                Assert.Contains($"qmax = {b.QMax:0.000} {(b.Safe ? "≦" : "＞")} qa = {d.SmallQa:0.0} kN/m²", text);
            }
        }

        /// <summary>
        /// Negatives are printed with the minus sign "−" rather than a hyphen, to three decimals.
        /// </summary>
        static string Signed(double v) => v < 0 ? "−" + Math.Abs(v).ToString("0.000") : v.ToString("0.000");
    }
}
