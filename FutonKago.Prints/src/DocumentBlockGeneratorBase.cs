/*
 * Defines the common form of a report block generator. Callers invoke Print, which passes every
 * argument unchanged to the subclass's generateDocument. The page counter is passed by ref, so
 * pages a subclass adds are visible to the caller and to the blocks generated after it.
 */
using System.Collections.Generic;

using Dorlevel.Geometry;
using Dorlevel.Print.DocXUtils;
using Novacode;
using DocXUtils;

using Dorlevel.Applications.FutonKago;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Solver;

namespace FutonKago.Prints.Generators
{
    public abstract class DocumentBlockGeneratorBase:IDocumentBlockGenerator
    {
        protected ReplacementTable _replacementTable;

        public DocumentBlockGeneratorBase(ReplacementTable replacementTable)
        {
            _replacementTable = replacementTable;
        }

        public void Print(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            generateDocument(docX, chapterInfos, chapterCounter, ref page);
        }

        protected abstract void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page);

    }
}
