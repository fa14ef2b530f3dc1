using System.Collections.Generic;
using Dorlevel.Print.DocXUtils;
using Novacode;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Fills a document from the replacement table alone (the cover and the table of contents).
    /// It numbers nothing and adds no page, so the chapter numbers and pages stay as listed.
    /// </summary>
    public class AutoDocumentBlockGenerator : DocumentBlockGeneratorBase
    {
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public AutoDocumentBlockGenerator(ReplacementTable replacementTable) : base(replacementTable)
        {
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            _docXHelper.ReplaceFromTable(docX, _replacementTable);
        }
    }
}
