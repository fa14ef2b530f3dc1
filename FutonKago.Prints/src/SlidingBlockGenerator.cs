/*
 * Builds the sliding-stability section of a printed report by copying tagged paragraph blocks from
 * a Word template into the output document and filling their placeholders. generateDocument picks
 * blocks according to whether the structure is divided into tiers and whether the evaluation
 * method is Donou. In the Donou case it adds one filled table row per tier. It then fills the
 * summary values from the first result row and runs chapter, picture and table numbering on the
 * output document. copyBLOCK finds a block's paragraph range in the template, and customString
 * formats signed numbers for display.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;
using Novacode;
using System;
using System.Collections.Generic;

namespace FutonKago.Prints.Generators
{
    public class SlidingBlockGenerator : DocumentBlockGeneratorBase
    {
        //fields
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Per-tier results; rowIndex = i - 1 in the row loop, so index 0 is tier 1, whose totals
        /// and sliding check also feed the summary placeholders.
        /// </summary>
        private FutonKagoApplicationResultData _applicationResultData;
        private string _templateFolder;
        /// <summary>
        /// Helper configured with the tag prefixes it looks for when it numbers tables, pictures,
        /// equations and references.
        /// </summary>
        private DocXHelper _docXHelper = new DocXHelper(
            tableTag: "#@",
            pictureTag: "#",
            equationTag: "##",
            referencesTag: "##");

        //constructor
        public SlidingBlockGenerator(
            ReplacementTable replacementTable,
            FutonKagoApplicationData applicationData,
            FutonKagoApplicationResultData applicationResultData,
            string templateFolder)
            : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }

        //override method
        protected override void generateDocument(
            DocX docX,
            List<ChapterInfo> chapterInfos,
            List<int> chapterCounter,
            ref int page)
        {
            // The template is loaded again on every call; the file name is joined to the folder
            // with a backslash.
            DocX template = DocX.Load(_templateFolder + @"\外的安定(滑動)に対する検討テンプレート.docx");

            copyBLOCK(docX, template, "##BLOCK_A##");
            // Only one of the A1/A2 variants survives: one is removed with its contents and the
            // other keeps its contents but loses its tag. The tier-specific block follows, and
            // #divides# gets matching wording.
            if (_applicationData.DividesKago == false)
            {
                _docXHelper.RemoveBlock(docX, "##BLOCK_A2##");
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_A1##");
                copyBLOCK(docX, template, "##BLOCK_A3");
                docX.ReplaceText("#divides#", "");
            }
            else
            {
                _docXHelper.RemoveBlock(docX, "##BLOCK_A1##");
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_A2##");
                copyBLOCK(docX, template, "##BLOCK_A4##");
                docX.ReplaceText("#divides#", "各段の");
            }
            if (_applicationData.SlidingEvaluateMethod ==
                ReferencesBookType.Donou)
            {
                // BLOCK_B exists only for the Donou method; other methods insert nothing here.
                copyBLOCK(docX, template, "##BLOCK_B##");
            }
            else
            {
                //何も挿入しない
            }
            copyBLOCK(docX, template, "##BLOCK_C##");
            if (_applicationData.SlidingEvaluateMethod ==
                ReferencesBookType.Donou)
            {
                copyBLOCK(docX, template, "##BLOCK_E1##");
            }
            else
            {
                copyBLOCK(docX, template, "##BLOCK_E2##");
            }
            // A negative total horizontal force on tier 1 adds BLOCK_E3; the same test later sets
            // #absSymbol#, so the block and the symbol appear together.
            if (this._applicationResultData.EachRow[0].Total.TotalHorizontalForce < 0)
            {
                copyBLOCK(docX, template, "##BLOCK_E3##");
            }
            copyBLOCK(docX, template, "##BLOCK_E##");
            if (_applicationData.SlidingEvaluateMethod ==
                ReferencesBookType.Donou)
            {
                // The caller's page counter is passed by ref and is advanced here to match the
                // explicit page break.
                docX.InsertPageBreak();
                page++;
                copyBLOCK(docX, template, "##BLOCK_F##");
                // Rows are emitted from the top tier down. For example, N = 3 gives tiers 3, 2, 1
                // using EachRow[2], [1], [0]; EachRow must hold at least N entries.
                for (int i = _applicationData.N; i > 0; i--)
                {
                    int rowIndex = i - 1;

                    copyBLOCK(docX, template, "##BLOCK_G##");

                    // ReplaceText acts on the whole document, so each copied row must be filled
                    // before the next copy; otherwise every row would get the values of the first
                    // replacement.
                    docX.ReplaceText("#i#", i.ToString());
                    docX.ReplaceText("#v#", _applicationResultData.EachRow[rowIndex].Total.TotalVerticalForce.ToString("0.000"));
                    docX.ReplaceText("#h#", _applicationResultData.EachRow[rowIndex].Total.TotalHorizontalForce.ToString("0.000"));
                    docX.ReplaceText("#rowMy#", _applicationResultData.EachRow[rowIndex].Sliding.My.ToString("0.000"));
                    docX.ReplaceText("#rowFs#", _applicationResultData.EachRow[rowIndex].Sliding.Fs.ToString("0.000"));
                    // The C value is printed only on the bottom tier (i == 1); every other tier
                    // shows a dash.
                    if (i == 1)
                    {
                        docX.ReplaceText("#rowC#", _applicationData.Ct.ToString("0.0"));
                    }
                    else
                    {
                        docX.ReplaceText("#rowC#", "―");
                    }
                    if (_applicationResultData.EachRow[rowIndex].Sliding.Safe)
                    {
                        docX.ReplaceText("#rowSafe#", "OK");
                    }
                    else
                    {
                        docX.ReplaceText("#rowSafe#", "OUT");
                    }
                }
            }

            // The summary placeholders all come from EachRow[0], so the method needs at least one
            // result row even when the tiers are not divided.
            docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000", false));
            // The μ value gets three decimals for divided tiers and two otherwise.
            if (_applicationData.DividesKago)
            {
                docX.ReplaceText("#my#", customString(_applicationData.My3, "0.000", false));
            }
            else
            {
                docX.ReplaceText("#my#", customString(_applicationData.My3, "0.00", false));
            }
            docX.ReplaceText("#c#", customString(_applicationData.Ct, "0.0", false));
            docX.ReplaceText("#b#", customString(_applicationData.B2, "0.000", false));
            docX.ReplaceText("#sigmaH#", customString(_applicationResultData.EachRow[0].Total.TotalHorizontalForce, "0.000", false));
            docX.ReplaceText("#fs#", customString(_applicationResultData.EachRow[0].Sliding.Fs, "0.000", false));
            if (_applicationResultData.EachRow[0].Total.TotalHorizontalForce < 0)
            {
                docX.ReplaceText("#absSymbol#", "|");
            }
            else
            {
                docX.ReplaceText("#absSymbol#", "");
            }
            // The verdict and the comparison sign are chosen together, so the printed inequality
            // always agrees with OK or OUT.
            if (_applicationResultData.EachRow[0].Sliding.Safe)
            {
                docX.ReplaceText("#safe#", "OK");
                docX.ReplaceText("#inequality#", "≧");
            }
            else
            {
                docX.ReplaceText("#safe#", "OUT");
                docX.ReplaceText("#inequality#", "＜");
            }
            docX.ReplaceText("#fsTolerance#", customString(_applicationData.SlidingSafetyFactor, "0.00", false));

            // Numbering runs last so that tags in every block inserted above are numbered.
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        /// <summary>
        /// FindParagraph is expected to return the block's start and end paragraph indices; if
        /// fewer than two are returned, the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            List<int> paragraphNumbers =
                _docXHelper.FindParagraph(Template, BlockTag);
            _docXHelper.CopyParagraphs(
                destination, Template, paragraphNumbers[0], paragraphNumbers[1]);
        }

        /// <summary>
        /// Negative values are printed with a typographic minus sign before the formatted absolute
        /// value. For example, -1.5 with "0.000" gives "−1.500", and -0.0001 gives "−0.000".
        /// </summary>
        private string customString(double value, string format, bool addBracket = false)
        {
            string rv;

            if (value >= 0)
            {
                rv = value.ToString(format);
            }
            else
            {
                rv = "−" + Math.Abs(value).ToString(format);
            }

            // Brackets wrap only negative values, and only when asked; every call in this file
            // passes false.
            if (addBracket && value < 0)
            {
                rv = "(" + rv + ")";
            }
            return rv;
        }
    }
}
