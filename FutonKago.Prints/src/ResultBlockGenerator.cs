/*
 * Prepares the results section. When DividesKago is set, BLOCK_A keeps its content with only its
 * tags removed, and its #sFs# and #e# tags are filled. Otherwise BLOCK_A is removed with its
 * content. The replacement table and the chapter, picture and table numbering are then applied to
 * the whole document.
 */
using System;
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
    public class ResultBlockGenerator : DocumentBlockGeneratorBase
    {
        private FutonKagoApplicationData _applicationData;
        private FutonKagoApplicationResultData _applicationResultData;

        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public ResultBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData) : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;

        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
                if (_applicationData.DividesKago)
                {
                    _docXHelper.RemoveBlockTag(docX, "##BLOCK_A##");
                    // The sliding safety factor is printed with two decimals, so 1.5 becomes
                    // "1.50".
                    docX.ReplaceText("#sFs#", _applicationData.SlidingSafetyFactor.ToString("0.00"));
                    String e = "";
                    // Only a gravity wall that does not consider earth pressure gets " |e| ".
                    // Every other combination gets "e ". The spaces are part of the inserted text.
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity && !_applicationData.ConsidersEarthPressure)
                    { e = " |e| "; }
                    else
                    { e = "e "; }
                    docX.ReplaceText("#e#", e);
                }
                else
                {
                    _docXHelper.RemoveBlock(docX, "##BLOCK_A##");
                }

            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);

        }
    }
}
