/*
 * Builds the load-summary section of a printed report from a Word template, filling force and
 * moment placeholders from per-tier results. When the structure is divided into tiers, it emits a
 * header block and then one force row per tier from top to bottom. It repeats that pattern for
 * resisting and overturning moments. Otherwise it emits a single block filled from the first
 * result row. Flags for earth, water and fluid pressure decide whether each column shows a value
 * or a dash. Chapter, picture and table numbering is applied at the end.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;
using Novacode;
using System.Collections.Generic;

namespace FutonKago.Prints.Generators
{
    public class TotalLoadBlockGenerator : DocumentBlockGeneratorBase
    {
        //fields
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Per-tier load results; index 0 is tier 1, and the undivided case reads only that entry.
        /// </summary>
        private FutonKagoApplicationResultData _applicationResultData;
        private string _templateFolder;
        /// <summary>
        /// Same tag configuration as the other block generators, so numbering tags in this template
        /// are recognised.
        /// </summary>
        private DocXHelper _docXHelper = new DocXHelper(
            tableTag: "#@",
            pictureTag: "#",
            equationTag: "##",
            referencesTag: "##");

        //constructor
        public TotalLoadBlockGenerator(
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
            // The template is reloaded each call; the folder and file name are joined with a
            // backslash.
            DocX template = DocX.Load(_templateFolder + @"\作用荷重の集計テンプレート.docx");

            if (_applicationData.DividesKago)
            {
                copyBLOCK(docX, template, "##BLOCK_A##");
                // Iterates from tier N down to tier 1, so N = 2 fills rows from EachRow[1] and
                // then EachRow[0]; EachRow needs at least N entries.
                for (int i = _applicationData.N; i > 0; i--)
                {
                    int rowIndex = i - 1;
                    // Placeholders are replaced straight after each copy because ReplaceText
                    // changes every match in the document; deferring would stamp one tier's values
                    // into all rows.
                    copyBLOCK(docX, template, "##BLOCK_B##");
                    TotalLoadData t = _applicationResultData.EachRow[rowIndex].Total;

                    docX.ReplaceText("#i#", i.ToString());
                    docX.ReplaceText("#kagoV#", t.KagoVerticalForce.ToString("0.000"));
                    // Without earth pressure, both the vertical and horizontal soil columns show a
                    // dash instead of a number.
                    if (_applicationData.ConsidersEarthPressure)
                    {
                        docX.ReplaceText("#doatsuV#", t.SoilVerticalForce.ToString("0.000"));
                        docX.ReplaceText("#doatsuH#", t.SoilHorizontalForce.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#doatsuV#", "―");
                        docX.ReplaceText("#doatsuH#", "―");
                    }
                    // The water vertical force is read only when both water flags are set;
                    // otherwise a dash is printed, so the value is never read under other flag
                    // combinations.
                    if (_applicationData.ConsidersWaterPressure && _applicationData.ConsidersWaterPressureVerticalForce)
                    { 
                        docX.ReplaceText("#waterV#", (t.WaterVerticalForce.Value).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#waterV#", "―");
                    }
                    docX.ReplaceText("#totalV#", t.TotalVerticalForce.ToString("0.000"));
                    // The horizontal water force depends only on the main water flag, unlike the
                    // vertical component, which also needs the vertical-force flag.
                    if (_applicationData.ConsidersWaterPressure)
                    {
                        docX.ReplaceText("#waterH#", ((double)t.WaterHorizontalForce).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#waterH#", "―");
                    }
                    // Fluid force is read only when its flag is set; otherwise a dash is printed.
                    if (_applicationData.ConsidersFruid)
                    {
                        docX.ReplaceText("#fluidH#", ((double)t.FluidHorizontalForce).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#fluidH#", "―");
                    }
                    docX.ReplaceText("#totalH#", t.TotalHorizontalForce.ToString("0.000"));
                }

                // The moment table reuses the same tier order and the same flag rules as the force
                // table, so rows line up between the two.
                copyBLOCK(docX, template, "##BLOCK_C##");
                for (int i = _applicationData.N; i > 0; i--)
                {
                    int rowIndex = i - 1;
                    copyBLOCK(docX, template, "##BLOCK_D##");
                    TotalLoadData tei = _applicationResultData.EachRow[rowIndex].Total;

                    docX.ReplaceText("#i#", i.ToString());
                    docX.ReplaceText("#kagoMr#", tei.KagoResistingMoment.ToString("0.000"));
                    if (_applicationData.ConsidersEarthPressure)
                    {
                        docX.ReplaceText("#doatsuMr#", tei.SoilResistingMoment.ToString("0.000"));
                        docX.ReplaceText("#doatsuMo#", tei.SoilOverturningMoment.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#doatsuMr#", "―");
                        docX.ReplaceText("#doatsuMo#", "―");
                    }
                    // The water resisting moment follows the vertical-force condition, and the
                    // water overturning moment below follows the horizontal condition.
                    if (_applicationData.ConsidersWaterPressure && _applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#waterMr#", (tei.WaterResistingMoment.Value).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#waterMr#", "―");
                    }
                    docX.ReplaceText("#totalMr#", tei.TotalResistingMoment.ToString("0.000"));
                    if (_applicationData.ConsidersWaterPressure)
                    {
                        docX.ReplaceText("#waterMo#", ((double)tei.WaterOverturningMoment).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#waterMo#", "―");
                    }
                    if (_applicationData.ConsidersFruid)
                    {
                        docX.ReplaceText("#fluidMo#", ((double)tei.FluidOverturningMoment).ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#fluidMo#", "―");
                    }
                    docX.ReplaceText("#totalMo#", tei.TotalOverturningMoment.ToString("0.000"));
                }
            }
            else
            {
                // An undivided structure has a single combined block that holds both forces and
                // moments, filled once from tier 1's totals.
                copyBLOCK(docX, template, "##BLOCK_E##");
                TotalLoadData t = _applicationResultData.EachRow[0].Total;

                docX.ReplaceText("#kagoV#", t.KagoVerticalForce.ToString("0.000"));
                if (_applicationData.ConsidersEarthPressure)
                {
                    docX.ReplaceText("#doatsuV#", t.SoilVerticalForce.ToString("0.000"));
                    docX.ReplaceText("#doatsuMr#", t.SoilResistingMoment.ToString("0.000"));
                    docX.ReplaceText("#doatsuMo#", t.SoilOverturningMoment.ToString("0.000"));
                    docX.ReplaceText("#doatsuH#", t.SoilHorizontalForce.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#doatsuV#", "―");
                    docX.ReplaceText("#doatsuMr#", "―");
                    docX.ReplaceText("#doatsuMo#", "―");
                    docX.ReplaceText("#doatsuH#", "―");
                }
                // The same flag pairing as the per-tier tables applies: vertical water values need
                // both flags.
                if (_applicationData.ConsidersWaterPressure && _applicationData.ConsidersWaterPressureVerticalForce)
                {
                    docX.ReplaceText("#waterV#", t.WaterVerticalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#waterMr#", t.WaterResistingMoment.Value.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#waterV#", "―");
                    docX.ReplaceText("#waterMr#", "―");
                }
                docX.ReplaceText("#totalV#", t.TotalVerticalForce.ToString("0.000"));
                // The horizontal water force and overturning moment need only the main water flag.
                if (_applicationData.ConsidersWaterPressure)
                {
                    docX.ReplaceText("#waterH#", t.WaterHorizontalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#waterMo#", t.WaterOverturningMoment.Value.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#waterH#", "―");
                    docX.ReplaceText("#waterMo#", "―");
                }
                if (_applicationData.ConsidersFruid)
                {
                    docX.ReplaceText("#fluidH#", t.FluidHorizontalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#fluidMo#", t.FluidOverturningMoment.Value.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#fluidH#", "―");
                    docX.ReplaceText("#fluidMo#", "―");
                }
                // The totals and the gabion resisting moment have no flag and are always printed
                // as numbers.
                docX.ReplaceText("#totalH#", t.TotalHorizontalForce.ToString("0.000"));
                docX.ReplaceText("#kagoMr#", t.KagoResistingMoment.ToString("0.000"));
                docX.ReplaceText("#totalMr#", t.TotalResistingMoment.ToString("0.000"));
                docX.ReplaceText("#totalMo#", t.TotalOverturningMoment.ToString("0.000"));
            }

            // Numbering runs after all blocks are inserted so that every copied block's tags are
            // numbered.
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        /// <summary>
        /// Expects FindParagraph to return the start and end indices of the tagged block; a tag not
        /// found in the template makes the indexer throw.
        /// </summary>
        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            List<int> paragraphNumbers =
                _docXHelper.FindParagraph(Template, BlockTag);
            _docXHelper.CopyParagraphs(
                destination, Template, paragraphNumbers[0], paragraphNumbers[1]);
        }
    }
}
