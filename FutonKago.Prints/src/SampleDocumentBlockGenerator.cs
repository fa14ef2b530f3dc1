/*
 * Minimal generator. It removes BLOCK_A with its content, keeps BLOCK_B's content with only its
 * tags removed, then resolves chapter, picture and table numbers. The replacement table is held by
 * the base class but not applied here, so its tags in this section remain as written.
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
    public class SampleDocumentBlockGenerator : DocumentBlockGeneratorBase
    {
        DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public SampleDocumentBlockGenerator(ReplacementTable replacementTable) : base(replacementTable)
        {
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            _docXHelper.RemoveBlock(docX, "##BLOCK_A##");
            _docXHelper.RemoveBlockTag(docX, "##BLOCK_B##");

            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }
    }
}
