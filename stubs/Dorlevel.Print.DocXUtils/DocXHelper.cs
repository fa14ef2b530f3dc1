// Stand-in for the maker's Word report helpers (Dorlevel.Print.DocXUtils): placeholders, tables, blocks, numbering and pictures in a DocX.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocXUtils;
using Novacode;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Dorlevel.Print.DocXUtils
{
    /// <summary>
    /// Template conventions: text placeholders #key#; a table to fill holds #@key# (tableTag + key + '#') in a cell and
    /// #@column# in its template row; blocks are body paragraphs holding a tag, from the first to the second;
    /// headings use the styles Heading1–Heading5; figure and table captions hold #fig# and #tbl#.
    /// </summary>
    public class DocXHelper
    {
        const string PictureNumber = "#fig#", TableNumber = "#tbl#";
        readonly string _tableTag;

        public DocXHelper(string tableTag, string pictureTag, string equationTag, string referencesTag)
        {
            _tableTag = tableTag;
        }

        /// <summary>Fills every text placeholder, and, unless replacesTables is false, every marked table. Absent keys are skipped; null is "".</summary>
        public void ReplaceFromTable(DocX docX, ReplacementTable table, bool replacesTables = true)
        {
            foreach (var item in table)
            {
                if (item.Value is DocumentTable rows)
                {
                    if (replacesTables) FillTable(docX, item.Key, rows);
                }
                else
                {
                    docX.ReplaceText("#" + item.Key + "#", item.Value as string);
                }
            }
        }

        void FillTable(DocX docX, string key, DocumentTable rows)
        {
            string marker = _tableTag + key + "#";
            foreach (var table in docX.Body.Descendants<W.Table>().Where(t => t.InnerText.Contains(marker)).ToList())
            {
                foreach (var p in table.Descendants<W.Paragraph>()) DocX.Replace(p, marker, "");
                var template = table.Elements<W.TableRow>().ElementAt(rows.TemplateRow);
                foreach (var row in rows.Rows)
                {
                    var copy = (W.TableRow)template.CloneNode(true);
                    foreach (var column in row.Columns)
                    {
                        foreach (var p in copy.Descendants<W.Paragraph>()) DocX.Replace(p, _tableTag + column.Key + "#", column.Value ?? "");
                    }
                    template.InsertBeforeSelf(copy);
                }
                template.Remove();
            }
        }

        /// <summary>Numbers the headings in document order (1., 1.1, 1.1.1 …), continuing the shared counter, and records them.</summary>
        public void ReplaceWithChapterNumber(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter)
        {
            foreach (var p in docX.Body.Elements<W.Paragraph>())
            {
                string style = p.ParagraphProperties?.ParagraphStyleId?.Val?.Value ?? "";
                if (!style.StartsWith("Heading") || !int.TryParse(style.Substring(7), out int level) || level < 1 || level > chapterCounter.Count) continue;
                chapterCounter[level - 1]++;
                for (int i = level; i < chapterCounter.Count; i++) chapterCounter[i] = 0;
                string number = string.Join(".", chapterCounter.Take(level)) + (level == 1 ? "." : "");
                chapterInfos.Add(new ChapterInfo { Level = level, Number = number.TrimEnd('.') });
                var run = new W.Run(new W.Text(number + " ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
                if (p.ParagraphProperties != null) p.ParagraphProperties.InsertAfterSelf(run);
                else p.PrependChild(run);
            }
        }

        /// <summary>Replaces the #fig# of each caption with chapter.n, counting on in the current chapter.</summary>
        public void ReplaceWithPictureNumber(DocX docX, List<ChapterInfo> chapterInfos) => Number(docX, chapterInfos, PictureNumber, c => ++c.Pictures);

        /// <summary>Replaces the #tbl# of each caption with chapter.n, counting on in the current chapter.</summary>
        public void ReplaceWithTableNumber(DocX docX, List<ChapterInfo> chapterInfos) => Number(docX, chapterInfos, TableNumber, c => ++c.Tables);

        void Number(DocX docX, List<ChapterInfo> chapterInfos, string placeholder, System.Func<ChapterInfo, int> next)
        {
            var chapter = chapterInfos.LastOrDefault(c => c.Level == 1) ?? new ChapterInfo { Number = "0" };
            foreach (var p in docX.Body.Descendants<W.Paragraph>().Where(x => x.InnerText.Contains(placeholder)).ToList())
            {
                DocX.Replace(p, placeholder, chapter.Number + "." + next(chapter));
            }
        }

        /// <summary>Indexes (body elements) of the paragraphs whose text contains tag.</summary>
        public List<int> FindParagraph(DocX docX, string tag)
        {
            return docX.Body.ChildElements.Select((e, i) => new { e, i }).Where(x => x.e is W.Paragraph && x.e.InnerText.Contains(tag)).Select(x => x.i).ToList();
        }

        /// <summary>Appends to destination a copy of the body elements strictly between the two tag paragraphs of source.</summary>
        public void CopyParagraphs(DocX destination, DocX source, int start, int end)
        {
            foreach (var e in source.Body.ChildElements.Skip(start + 1).Take(end - start - 1).ToList())
            {
                destination.Append(destination.Import(e, source));
            }
        }

        /// <summary>Deletes a block with its two tag paragraphs.</summary>
        public void RemoveBlock(DocX docX, string tag)
        {
            var x = FindParagraph(docX, tag);
            foreach (var e in docX.Body.ChildElements.Skip(x[0]).Take(x[1] - x[0] + 1).ToList()) e.Remove();
        }

        /// <summary>Deletes the two tag paragraphs and keeps the block's content.</summary>
        public void RemoveBlockTag(DocX docX, string tag)
        {
            var x = FindParagraph(docX, tag);
            docX.Body.ChildElements[x[1]].Remove();
            docX.Body.ChildElements[x[0]].Remove();
        }

        /// <summary>Puts the picture of the image file (any format GDI+ reads) in place of placeholder: its size at 96 dpi, shrunk to fit the page, then scaled by width % and height %.</summary>
        public void ReplaceWithImage(DocX docX, string placeholder, string imagePath, int width, int height)
        {
            var paragraphs = docX.Body.Descendants<W.Paragraph>().Where(p => p.InnerText.Contains(placeholder)).ToList();
            if (paragraphs.Count == 0) return;
            long cx, cy;
            byte[] png;
            using (var image = Image.FromFile(imagePath))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
                cx = image.Width * 9525L;
                cy = image.Height * 9525L;
            }
            // Fitted into the text width and half the text height, so a figure leaves room for its text on the page.
            InlinePicture.TextArea(docX, out long textWidth, out long textHeight);
            double fit = System.Math.Min(1.0, System.Math.Min((double)textWidth / cx, textHeight / 2.0 / cy));
            cx = (long)(cx * fit * width / 100);
            cy = (long)(cy * fit * height / 100);
            foreach (var p in paragraphs)
            {
                DocX.Replace(p, placeholder, "");
                string id = docX.AddImage("image/png", new MemoryStream(png));
                p.Append(new W.Run(InlinePicture.Create(id, cx, cy, docX.NextDrawingId())));
            }
        }
    }

    public static class DocXExtensions
    {
        /// <summary>Appends a paragraph holding a page break at the end of the body.</summary>
        public static void InsertPageBreak(this DocX docX)
        {
            docX.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
        }
    }
}

namespace DocXUtils
{
    /// <summary>An inline picture of the Word body.</summary>
    internal static class InlinePicture
    {
        /// <summary>The text area of the last section in EMU (A4 with 2 cm margins when the document gives none).</summary>
        internal static void TextArea(DocX docX, out long width, out long height)
        {
            var section = docX.Body.Elements<W.SectionProperties>().LastOrDefault();
            var size = section?.GetFirstChild<W.PageSize>();
            var margin = section?.GetFirstChild<W.PageMargin>();
            width = ((long)(size?.Width?.Value ?? 11906) - (margin?.Left?.Value ?? 1134) - (margin?.Right?.Value ?? 1134)) * 635;
            height = ((long)(size?.Height?.Value ?? 16838) - System.Math.Abs(margin?.Top?.Value ?? 1134) - System.Math.Abs(margin?.Bottom?.Value ?? 1134)) * 635;
        }

        internal static W.Drawing Create(string relationshipId, long cx, long cy, uint id)
        {
            var picture = new PIC.Picture(
                new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = "image" + id }, new PIC.NonVisualPictureDrawingProperties()),
                new PIC.BlipFill(new A.Blip { Embed = relationshipId }, new A.Stretch(new A.FillRectangle())),
                new PIC.ShapeProperties(
                    new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }));
            return new W.Drawing(new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.DocProperties { Id = id, Name = "Picture " + id },
                new A.Graphic(new A.GraphicData(picture) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
        }
    }
}
