/*
 * Builds the fluid-force chapter by copying tagged paragraph blocks from a Word template into the
 * target document and filling in their placeholders. generateDocument chooses the blocks from two
 * flags in the application data. It fills each per-tier or whole-wall block with one FluidType
 * from the result data through replaceFluid. Only after that does it run the shared replacement
 * table and the chapter, picture and table numbering over the whole document. The page counter is
 * left unchanged.
 */
using System.Collections.Generic;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;
using Novacode;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Writes the fluid-force chapter: the front formula, the back formula when earth pressure is
    /// not considered (only then does the back flow act), and the forces and moments per tier
    /// (top tier first) or for the whole wall.
    /// </summary>
    public class FluidBlockGenerator : DocumentBlockGeneratorBase
    {
        private FutonKagoApplicationData _applicationData;
        private FutonKagoApplicationResultData _applicationResultData;
        private string _templateFolder;
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public FluidBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder) : base(replacementTable)
        {
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            // The template is loaded again on every call, from a path made by joining the folder
            // and the file name with a backslash.
            DocX template = DocX.Load(_templateFolder + @"\流体力の算出テンプレート.docx");

            copyBLOCK(docX, template, "##BLOCK_A##");
            if (!_applicationData.ConsidersEarthPressure)
            {
                copyBLOCK(docX, template, "##BLOCK_B##");
            }

            if (_applicationData.DividesKago)
            {
                copyBLOCK(docX, template, "##BLOCK_C##");
                // Each row block is filled before the next is copied, since ReplaceText works on
                // the whole document.
                for (int i = _applicationData.N; i > 0; i--)
                {
                    copyBLOCK(docX, template, "##BLOCK_D##");
                    // The loop runs from N down to 1, so with N = 3 the tiers print as 3, 2, 1 and
                    // read EachRow[2], EachRow[1], EachRow[0].
                    docX.ReplaceText("#i#", i.ToString());
                    replaceFluid(docX, _applicationResultData.EachRow[i - 1].Fluid);
                }
            }
            else
            {
                copyBLOCK(docX, template, "##BLOCK_E##");
                // Without division, EachRow[0] alone stands for the whole wall, so EachRow must
                // hold at least one entry.
                replaceFluid(docX, _applicationResultData.EachRow[0].Fluid);
            }

            // This runs after the fluid values are in, so table placeholders inside the copied
            // blocks are filled as well.
            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        private void replaceFluid(DocX docX, FluidType fluid)
        {
            docX.ReplaceText("#frontP#", value(fluid.FrontForce));
            docX.ReplaceText("#frontY#", value(fluid.FrontYArm));
            docX.ReplaceText("#frontM#", value(fluid.FrontOverturningMoment));
            docX.ReplaceText("#backP#", value(fluid.BackForce));
            docX.ReplaceText("#backY#", value(fluid.BackYArm));
            docX.ReplaceText("#backM#", value(fluid.BackOverturningMoment));
            docX.ReplaceText("#totalP#", value(fluid.TotalForce));
            docX.ReplaceText("#totalM#", value(fluid.TotalOverturningMoment));
        }

        /// <summary>A side that is not calculated (null) prints "―".</summary>
        private string value(double? v)
        {
            // The value is rounded to three decimals, for example 12.3456 becomes "12.346", using
            // the current culture's decimal mark.
            return v.HasValue ? v.Value.ToString("0.000") : "―";
        }

        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            var x = _docXHelper.FindParagraph(Template, BlockTag);
            // The first two entries that FindParagraph returns for the tag are passed to
            // CopyParagraphs as the range to copy.
            _docXHelper.CopyParagraphs(destination, Template, x[0], x[1]);
        }
    }
}
