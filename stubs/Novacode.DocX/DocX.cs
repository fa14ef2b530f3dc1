// Stand-in for the Novacode DocX library: a Word document held in memory; the members the project calls, done with DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

[assembly: InternalsVisibleTo("Dorlevel.Print.DocXUtils")]

namespace Novacode
{
    public class DocX
    {
        // The package lives on an expandable stream, so no file stays open and templates are never written back.
        readonly MemoryStream _stream = new MemoryStream();

        DocX(byte[] bytes)
        {
            _stream.Write(bytes, 0, bytes.Length);
            Package = WordprocessingDocument.Open(_stream, true);
        }

        internal WordprocessingDocument Package { get; }

        internal W.Body Body => Package.MainDocumentPart.Document.Body;

        /// <summary>Paths may be joined with '\'; they are read with the local separator.</summary>
        public static DocX Load(string filename) => new DocX(File.ReadAllBytes(filename.Replace('\\', Path.DirectorySeparatorChar)));

        /// <summary>Every paragraph, those in table cells included, in document order.</summary>
        public ReadOnlyCollection<Paragraph> Paragraphs => Body.Descendants<W.Paragraph>().Select(p => new Paragraph(p)).ToList().AsReadOnly();

        /// <summary>Literal, case-sensitive replacement of every occurrence in the body, headers and footers, also where Word split the text into runs.</summary>
        public void ReplaceText(string searchValue, string newValue)
        {
            var main = Package.MainDocumentPart;
            var roots = new OpenXmlElement[] { Body }.Concat(main.HeaderParts.Select(h => (OpenXmlElement)h.Header)).Concat(main.FooterParts.Select(f => (OpenXmlElement)f.Footer));
            foreach (var p in roots.SelectMany(r => r.Descendants<W.Paragraph>()).ToList())
            {
                Replace(p, searchValue, newValue ?? "");
            }
        }

        internal static void Replace(W.Paragraph paragraph, string search, string value)
        {
            var texts = paragraph.Descendants<W.Text>().ToList();
            int at = string.Concat(texts.Select(t => t.Text)).IndexOf(search, StringComparison.Ordinal);
            while (at >= 0)
            {
                int end = at + search.Length, pos = 0;
                foreach (var t in texts)
                {
                    int s = pos, e = pos + t.Text.Length;
                    pos = e;
                    if (e <= at || s >= end) continue;
                    // The text node where the match starts takes the new value; the others lose their share of the match.
                    t.Text = (s < at ? t.Text.Substring(0, at - s) : "") + (s <= at ? value : "") + (e > end ? t.Text.Substring(end - s) : "");
                    t.Space = SpaceProcessingModeValues.Preserve;
                }
                at = string.Concat(texts.Select(t => t.Text)).IndexOf(search, at + value.Length, StringComparison.Ordinal);
            }
        }

        /// <summary>Appends the body of another document (without its section settings), with its pictures and missing styles.</summary>
        public void InsertDocument(DocX document)
        {
            var styles = Package.MainDocumentPart.StyleDefinitionsPart?.Styles;
            var otherStyles = document.Package.MainDocumentPart.StyleDefinitionsPart?.Styles;
            if (styles != null && otherStyles != null)
            {
                var ids = new HashSet<string>(styles.Elements<W.Style>().Select(s => s.StyleId?.Value));
                foreach (var style in otherStyles.Elements<W.Style>().Where(s => !ids.Contains(s.StyleId?.Value)))
                {
                    styles.Append(style.CloneNode(true));
                }
            }
            foreach (var element in document.Body.ChildElements.Where(e => !(e is W.SectionProperties)).ToList())
            {
                Append(Import(element, document));
            }
        }

        public Paragraph InsertParagraph()
        {
            var p = new W.Paragraph();
            Append(p);
            return new Paragraph(p);
        }

        public void SaveAs(string filename)
        {
            Package.Clone(filename).Dispose();
        }

        /// <summary>Adds an element at the end of the body, before the final section settings.</summary>
        internal void Append(OpenXmlElement element)
        {
            if (Body.LastChild is W.SectionProperties last) Body.InsertBefore(element, last);
            else Body.Append(element);
        }

        /// <summary>A deep copy of an element of another document, its pictures copied into this one and drawing ids kept unique.</summary>
        internal OpenXmlElement Import(OpenXmlElement element, DocX from)
        {
            var copy = element.CloneNode(true);
            foreach (var blip in copy.Descendants<A.Blip>().Where(b => b.Embed != null))
            {
                var source = (ImagePart)from.Package.MainDocumentPart.GetPartById(blip.Embed);
                blip.Embed = AddImage(source.ContentType, source.GetStream());
            }
            uint id = NextDrawingId();
            foreach (var docPr in copy.Descendants<DW.DocProperties>())
            {
                docPr.Id = id++;
            }
            return copy;
        }

        internal string AddImage(string contentType, Stream data)
        {
            var main = Package.MainDocumentPart;
            var part = main.AddImagePart(contentType);
            using (data) part.FeedData(data);
            return main.GetIdOfPart(part);
        }

        internal uint NextDrawingId() => Body.Descendants<DW.DocProperties>().Select(d => d.Id?.Value ?? 0u).DefaultIfEmpty(0u).Max() + 1;
    }

    public class Paragraph
    {
        readonly W.Paragraph _xml;

        internal Paragraph(W.Paragraph xml)
        {
            _xml = xml;
        }

        public void Remove(bool trackChanges)
        {
            _xml.Remove();
        }
    }
}
