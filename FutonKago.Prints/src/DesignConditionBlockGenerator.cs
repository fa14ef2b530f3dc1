/*
 * Fills the design-condition section of the report. generateDocument runs the shared replacement
 * table over the whole DocX, then resolves chapter, picture and table number tags against
 * chapterInfos and chapterCounter. It appends no blocks and leaves the page counter unchanged, so
 * the result depends only on tags already in the document.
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
    public class DesignConditionBlockGenerator : DocumentBlockGeneratorBase
    {
        private FutonKagoApplicationData _applicationData;
        private FutonKagoApplicationResultData _applicationResultData;

        /// <summary>
        /// Each generator builds its own DocXHelper with the same four tag strings, so tags in this
        /// section must use the same markers as the other blocks.
        /// </summary>
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public DesignConditionBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData) : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;

        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {

            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }
    }
}
