/*
 * Builds the self-weight part of a report by copying paragraph blocks, found by tag in a Word
 * template, into the output document and filling each block's placeholders with ReplaceText.
 * Control runs in a fixed order: an optional front-water block, then the buoyancy label, then the
 * per-row detail tables for the Manual method, then one summary layout picked from KagoMethod,
 * DividesKago and ConsidersWaterShield, and last the table-driven replacement and numbering
 * passes. ReplaceText acts on the whole document, so each block is filled right after it is
 * copied, before a later copy adds the same placeholders again. The ref page counter is raised
 * once for every page break inserted here.
 */
using System.Collections.Generic;
using Novacode;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;
using Dorlevel.Print.DocXUtils;

namespace FutonKago.Prints.Generators
{
    /// <summary> 壁体荷重書生成クラス </summary>
    public class WallLoadBlockGenerator : DocumentBlockGeneratorBase
    {
        /// <summary>
        /// One helper both finds blocks in the template (copyBLOCK) and runs the final replacement
        /// and numbering passes, so the four tag strings given here affect both steps.
        /// </summary>
        private readonly DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");
        /// <summary>
        /// Input settings: the flags that choose branches, the row count N, the unit weights GammaC
        /// and GammaCW, and H and N1 for the moment shift. This class only reads them.
        /// </summary>
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Per-row results. EachRow is indexed 0..N-1. Each row holds KagoWeight and a two-entry
        /// SubTotalKagoWeight, where entry 0 goes with the left-side label and entry 1 with the
        /// right-side label.
        /// </summary>
        private FutonKagoApplicationResultData _applicationResultData;
        /// <summary>
        /// A backslash and the fixed template file name are appended to this value as is.
        /// </summary>
        private string _templateFolder;
        
        /// <summary>
        /// Only stores its arguments. No document work happens until generateDocument runs.
        /// </summary>
        public WallLoadBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder) : base(replacementTable)
        {
            // _replacementTable is not declared in this class. It comes from the base class and is
            // used only by the final ReplaceFromTable pass.
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }
        
        /// <summary>
        /// Appends this section to docX and raises page for each page break it inserts.
        /// chapterInfos and chapterCounter are only handed to the numbering passes at the end.
        /// </summary>
        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            // The template is loaded again on each call, and every block below is copied out of
            // this one instance.
            DocX template = DocX.Load(_templateFolder + "\\自重の算出テンプレート.docx");

            // The front-water block plus a blank paragraph is added only when front water is
            // considered. Otherwise the section begins with the buoyancy or table blocks.
            if (_applicationData.ConsidersFrontWater)
            {
                copyBLOCK(docX, template, "##BLOCK_F##");

                docX.InsertParagraph();
            }

            // 2.浮力計算の有無
            if (_applicationData.BuoyancyMethod == BuoyancyType.None) docX.ReplaceText("#ConsidersBuoyancy#", "考慮しない");
            else docX.ReplaceText("#ConsidersBuoyancy#", "考慮する");

            // Detail tables are printed only for the Manual method: one for side 0 and, when the
            // water shield applies and row 0 has any side-1 area, one for side 1.
            if (_applicationData.KagoMethod == KagoMethodType.Manual)
            {
                // BLOCK_I and BLOCK_J form the detail-table heading. #sheetSide# is filled next,
                // while this is the only copy, so the right-side heading copied later still has
                // its own placeholder to receive the right-side label.
                copyBLOCK(docX, template, "##BLOCK_I##");

                copyBLOCK(docX, template, "##BLOCK_J##");

                // Without the water shield there is only one side, so the label is cleared instead
                // of reading "left".
                if (_applicationData.ConsidersWaterShield) docX.ReplaceText("#sheetSide#", "(シート左側)");
                else docX.ReplaceText("#sheetSide#", "");

                // Rows print top-down. With N = 3, i = 0 reads EachRow[2] labelled 3, i = 1 reads
                // EachRow[1] labelled 2, and i = 2 reads EachRow[0] labelled 1.
                for (int i = 0; i < _applicationData.N; i++)
                {
                    int j = _applicationData.N - i - 1;

                    int k = _applicationData.N - i;

                    // Entry 0 of SubTotalKagoWeight is the side paired with the left-side label.
                    var weight = _applicationResultData.EachRow[j].SubTotalKagoWeight[0];

                    // Which row block is used depends only on the two areas. When both are
                    // non-zero, BLOCK_K shows an above-water part and a below-water part in one
                    // row.
                    if (weight.OnWaterArea != 0 && weight.InWaterArea != 0)
                    {
                        // Each row's placeholders are replaced right after the copy. The next
                        // iteration copies the same placeholders again, and ReplaceText would
                        // otherwise fill every copy with the same values.
                        copyBLOCK(docX, template, "##BLOCK_K");

                        docX.ReplaceText("#i#", k.ToString());

                        // Areas, forces, arms and moments use three decimals (12.3456 prints as
                        // "12.346"). Unit weights use one decimal.
                        docX.ReplaceText("#onArea#", weight.OnWaterArea.ToString("0.000"));

                        // GammaC is printed with the above-water values and GammaCW with the
                        // below-water values. This matches the "#col16#" and "#col21#" pairing in
                        // the non-Manual table.
                        docX.ReplaceText("#gammaC#", _applicationData.GammaC.ToString("0.0"));

                        docX.ReplaceText("#onV#", weight.OnWaterForce.ToString("0.000"));

                        docX.ReplaceText("#onArm#", weight.OnWaterArm.ToString("0.000"));

                        docX.ReplaceText("#onMr#", weight.OnWaterMoment.ToString("0.000"));

                        docX.ReplaceText("#inArea#", weight.InWaterArea.ToString("0.000"));

                        docX.ReplaceText("#gammaCw#", _applicationData.GammaCW.ToString("0.0"));

                        docX.ReplaceText("#inV#", weight.InWaterForce.ToString("0.000"));

                        docX.ReplaceText("#inArm#", weight.InWaterArm.ToString("0.000"));

                        docX.ReplaceText("#inMr#", weight.InWaterMoment.ToString("0.000"));
                    }
                    else if (weight.OnWaterArea == 0 && weight.InWaterArea == 0)
                    {
                        // When both areas are zero, the single-line BLOCK_L row is labelled above
                        // the water level and every value is a dash.
                        copyBLOCK(docX, template, "##BLOCK_L");

                        docX.ReplaceText("#i#", k.ToString());

                        docX.ReplaceText("#border#", "水位より上");

                        docX.ReplaceText("#area#", "―");

                        docX.ReplaceText("#gamma#", "―");

                        docX.ReplaceText("#v#", "―");

                        docX.ReplaceText("#arm#", "―");

                        docX.ReplaceText("#mr#", "―");
                    }
                    else
                    {
                        // Exactly one area is non-zero here. The border label and unit weight
                        // follow that side, so a row with only InWaterArea prints "水位以下" with
                        // GammaCW.
                        copyBLOCK(docX, template, "##BLOCK_L");

                        docX.ReplaceText("#i#", k.ToString());

                        if (weight.OnWaterArea != 0)
                        {
                            docX.ReplaceText("#border#", "水位より上");

                            docX.ReplaceText("#area#", weight.OnWaterArea.ToString("0.000"));

                            docX.ReplaceText("#gamma#", _applicationData.GammaC.ToString("0.0"));

                            docX.ReplaceText("#v#", weight.OnWaterForce.ToString("0.000"));

                            docX.ReplaceText("#arm#", weight.OnWaterArm.ToString("0.000"));

                            docX.ReplaceText("#mr#", weight.OnWaterMoment.ToString("0.000"));
                        }
                        else
                        {
                            docX.ReplaceText("#border#", "水位以下");

                            docX.ReplaceText("#area#", weight.InWaterArea.ToString("0.000"));

                            docX.ReplaceText("#gamma#", _applicationData.GammaCW.ToString("0.0"));

                            docX.ReplaceText("#v#", weight.InWaterForce.ToString("0.000"));

                            docX.ReplaceText("#arm#", weight.InWaterArm.ToString("0.000"));

                            docX.ReplaceText("#mr#", weight.InWaterMoment.ToString("0.000"));
                        }
                    }
                }

                // The right-side detail table exists only with the water shield. Whether it prints
                // is decided from EachRow[0] alone.
                if (_applicationData.ConsidersWaterShield)
                {
                    var sheetWeight = _applicationResultData.EachRow[0].SubTotalKagoWeight[1];

                    if (sheetWeight.InWaterArea != 0 || sheetWeight.OnWaterArea != 0)
                    {
                        // With more than 10 rows the right table starts on a new page and page is
                        // raised to keep the count in step. Otherwise a blank paragraph separates
                        // the two tables.
                        if (_applicationData.N > 10)
                        {
                            docX.InsertPageBreak();

                            page++;
                        }
                        else
                        {
                            docX.InsertParagraph();
                        }

                        // The left heading's placeholders were already replaced, so the right-side
                        // label reaches only this new copy.
                        copyBLOCK(docX, template, "##BLOCK_I##");

                        copyBLOCK(docX, template, "##BLOCK_J##");

                        docX.ReplaceText("#sheetSide#", "(シート右側)");

                        for (int i = 0; i < _applicationData.N; i++)
                        {
                            int j = _applicationData.N - i - 1;

                            int k = _applicationData.N - i;

                            // Same row order and three-case layout as the left table, but reading
                            // entry 1.
                            var weight = _applicationResultData.EachRow[j].SubTotalKagoWeight[1];

                            if (weight.OnWaterArea != 0 && weight.InWaterArea != 0)
                            {
                                copyBLOCK(docX, template, "##BLOCK_K");

                                docX.ReplaceText("#i#", k.ToString());

                                docX.ReplaceText("#onArea#", weight.OnWaterArea.ToString("0.000"));

                                docX.ReplaceText("#gammaC#", _applicationData.GammaC.ToString("0.0"));

                                docX.ReplaceText("#onV#", weight.OnWaterForce.ToString("0.000"));

                                docX.ReplaceText("#onArm#", weight.OnWaterArm.ToString("0.000"));

                                docX.ReplaceText("#onMr#", weight.OnWaterMoment.ToString("0.000"));

                                docX.ReplaceText("#inArea#", weight.InWaterArea.ToString("0.000"));

                                docX.ReplaceText("#gammaCw#", _applicationData.GammaCW.ToString("0.0"));

                                docX.ReplaceText("#inV#", weight.InWaterForce.ToString("0.000"));

                                docX.ReplaceText("#inArm#", weight.InWaterArm.ToString("0.000"));

                                docX.ReplaceText("#inMr#", weight.InWaterMoment.ToString("0.000"));
                            }
                            else if (weight.OnWaterArea == 0 && weight.InWaterArea == 0)
                            {
                                copyBLOCK(docX, template, "##BLOCK_L");

                                docX.ReplaceText("#i#", k.ToString());

                                docX.ReplaceText("#border#", "水位より上");

                                docX.ReplaceText("#area#", "―");

                                docX.ReplaceText("#gamma#", "―");

                                docX.ReplaceText("#v#", "―");

                                docX.ReplaceText("#arm#", "―");

                                docX.ReplaceText("#mr#", "―");
                            }
                            else
                            {
                                copyBLOCK(docX, template, "##BLOCK_L");

                                docX.ReplaceText("#i#", k.ToString());

                                if (weight.OnWaterArea != 0)
                                {
                                    docX.ReplaceText("#border#", "水位より上");

                                    docX.ReplaceText("#area#", weight.OnWaterArea.ToString("0.000"));

                                    docX.ReplaceText("#gamma#", _applicationData.GammaC.ToString("0.0"));

                                    docX.ReplaceText("#v#", weight.OnWaterForce.ToString("0.000"));

                                    docX.ReplaceText("#arm#", weight.OnWaterArm.ToString("0.000"));

                                    docX.ReplaceText("#mr#", weight.OnWaterMoment.ToString("0.000"));
                                }
                                else
                                {
                                    docX.ReplaceText("#border#", "水位以下");

                                    docX.ReplaceText("#area#", weight.InWaterArea.ToString("0.000"));

                                    docX.ReplaceText("#gamma#", _applicationData.GammaCW.ToString("0.0"));

                                    docX.ReplaceText("#v#", weight.InWaterForce.ToString("0.000"));

                                    docX.ReplaceText("#arm#", weight.InWaterArm.ToString("0.000"));

                                    docX.ReplaceText("#mr#", weight.InWaterMoment.ToString("0.000"));
                                }
                            }
                        }
                    }
                }

                // The detail tables always end with a page break in the Manual path, so the
                // summary below starts on a new page.
                docX.InsertPageBreak();

                page++;
            }

            // The four Manual cases cover each pairing of DividesKago and
            // ConsidersWaterShield. Changing one condition without the others can print two tables
            // or none.
            if (_applicationData.KagoMethod == KagoMethodType.Manual && _applicationData.DividesKago && !_applicationData.ConsidersWaterShield)
            {
                copyBLOCK(docX, template, "##BLOCK_B##");

                docX.ReplaceText("#sheetSide#", "");

                // BLOCK_M is the column heading. Each BLOCK_N row below fills col1, col4, col6,
                // col9 and col11.
                copyBLOCK(docX, template, "##BLOCK_M##");

                for (int i = 0; i < _applicationData.N; i++)
                {
                    copyBLOCK(docX, template, "##BLOCK_N##");

                    // col1 counts down from N to 1, matching the detail tables above.
                    docX.ReplaceText("#col1#", (_applicationData.N - i).ToString());

                    // A dash replaces force and moment when the matching area is zero, even if the
                    // force itself is non-zero.
                    if (_applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.OnWaterArea != 0)
                    {
                        docX.ReplaceText("#col4#", _applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.OnWaterForce.ToString("0.000"));

                        docX.ReplaceText("#col6#", _applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.OnWaterMoment.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#col4#", "―");

                        docX.ReplaceText("#col6#", "―");
                    }

                    if (_applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.InWaterArea != 0)
                    {
                        docX.ReplaceText("#col9#", _applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.InWaterForce.ToString("0.000"));

                        docX.ReplaceText("#col11#", _applicationResultData.EachRow[_applicationData.N - i - 1].KagoWeight.InWaterMoment.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#col9#", "―");

                        docX.ReplaceText("#col11#", "―");
                    }
                }
            }
            else if (_applicationData.KagoMethod == KagoMethodType.Manual && _applicationData.DividesKago && _applicationData.ConsidersWaterShield)
            {
                #region シート左側
                {
                    // Divided with the shield: two cumulative tables, left from entry 0 and right
                    // from entry 1, each with N rows.
                    copyBLOCK(docX, template, "##BLOCK_B##");

                    docX.ReplaceText("#sheetSide#", "(シート左側)");

                    copyBLOCK(docX, template, "##BLOCK_M##");

                    for (int i = 0; i < _applicationData.N; i++)
                    {
                        // A new accumulator for each printed row, so every row's totals start at
                        // zero rather than carrying over from the row printed before it.
                        var ken = new KagoWeight();

                        // Row i sums rows N-i-1 through N-1, which is i+1 rows. With N = 3, i = 0
                        // sums EachRow[2] only, and i = 2 sums all three rows.
                        for (int j = _applicationData.N - i - 1; j < _applicationData.N; j++)
                        {
                            var weight = _applicationResultData.EachRow[j].SubTotalKagoWeight[0];

                            // Each running total goes through MathUtils.RoundOff(…, 3) after every
                            // addition, not only once at the end.
                            ken.OnWaterArea = MathUtils.RoundOff(ken.OnWaterArea + weight.OnWaterArea, 3);

                            ken.OnWaterForce = MathUtils.RoundOff(ken.OnWaterForce + weight.OnWaterForce, 3);

                            // The moment is rebuilt as force times arm minus (N-1-i)·H·N1, not
                            // taken from the stored moment. With N = 3, i = 1, H = 0.5, N1 = 1 the
                            // shift is 0.5, so force 10 at arm 1.7 adds 12.0. For the last row the
                            // shift is zero.
                            ken.OnWaterMoment = MathUtils.RoundOff(ken.OnWaterMoment + weight.OnWaterForce * (weight.OnWaterArm - (_applicationData.N - 1 - i) * _applicationData.H * _applicationData.N1), 3);

                            ken.InWaterArea = MathUtils.RoundOff(ken.InWaterArea + weight.InWaterArea, 3);

                            ken.InWaterForce = MathUtils.RoundOff(ken.InWaterForce + weight.InWaterForce, 3);

                            ken.InWaterMoment = MathUtils.RoundOff(ken.InWaterMoment + weight.InWaterForce * (weight.InWaterArm - (_applicationData.N - 1 - i) * _applicationData.H * _applicationData.N1), 3);
                        }

                        // The row is copied only after the sums are complete, then filled at once
                        // so the next BLOCK_N copy does not take these values.
                        copyBLOCK(docX, template, "##BLOCK_N##");

                        docX.ReplaceText("#col1#", (_applicationData.N - i).ToString());

                        // The dash rule checks the accumulated area, so a row prints values when
                        // any summed row has area on that side.
                        if (ken.OnWaterArea != 0)
                        {
                            docX.ReplaceText("#col4#", ken.OnWaterForce.ToString("0.000"));

                            docX.ReplaceText("#col6#", ken.OnWaterMoment.ToString("0.000"));
                        }
                        else
                        {
                            docX.ReplaceText("#col4#", "―");

                            docX.ReplaceText("#col6#", "―");
                        }

                        if (ken.InWaterArea != 0)
                        {
                            docX.ReplaceText("#col9#", ken.InWaterForce.ToString("0.000"));

                            docX.ReplaceText("#col11#", ken.InWaterMoment.ToString("0.000"));
                        }
                        else
                        {
                            docX.ReplaceText("#col9#", "―");

                            docX.ReplaceText("#col11#", "―");
                        }
                    }

                    // A blank paragraph separates the left table from the right one. No page break
                    // is inserted between them.
                    docX.InsertParagraph();
                }
                #endregion

                #region シート右側
                {
                    // Same as the left block but over entry 1. No blank paragraph follows it.
                    copyBLOCK(docX, template, "##BLOCK_B##");

                    docX.ReplaceText("#sheetSide#", "(シート右側)");

                    copyBLOCK(docX, template, "##BLOCK_M##");

                    for (int i = 0; i < _applicationData.N; i++)
                    {
                        var ken = new KagoWeight();

                        // The same cumulative range and shift as the left side, so both tables
                        // line up row for row.
                        for (int j = _applicationData.N - i - 1; j < _applicationData.N; j++)
                        {
                            var weight = _applicationResultData.EachRow[j].SubTotalKagoWeight[1];

                            ken.OnWaterArea = MathUtils.RoundOff(ken.OnWaterArea + weight.OnWaterArea, 3);

                            ken.OnWaterForce = MathUtils.RoundOff(ken.OnWaterForce + weight.OnWaterForce, 3);

                            ken.OnWaterMoment = MathUtils.RoundOff(ken.OnWaterMoment + weight.OnWaterForce * (weight.OnWaterArm - (_applicationData.N - 1 - i) * _applicationData.H * _applicationData.N1), 3);

                            ken.InWaterArea = MathUtils.RoundOff(ken.InWaterArea + weight.InWaterArea, 3);

                            ken.InWaterForce = MathUtils.RoundOff(ken.InWaterForce + weight.InWaterForce, 3);

                            ken.InWaterMoment = MathUtils.RoundOff(ken.InWaterMoment + weight.InWaterForce * (weight.InWaterArm - (_applicationData.N - 1 - i) * _applicationData.H * _applicationData.N1), 3);
                        }

                        copyBLOCK(docX, template, "##BLOCK_N##");

                        docX.ReplaceText("#col1#", (_applicationData.N - i).ToString());

                        if (ken.OnWaterArea != 0)
                        {
                            docX.ReplaceText("#col4#", ken.OnWaterForce.ToString("0.000"));

                            docX.ReplaceText("#col6#", ken.OnWaterMoment.ToString("0.000"));
                        }
                        else
                        {
                            docX.ReplaceText("#col4#", "―");

                            docX.ReplaceText("#col6#", "―");
                        }

                        if (ken.InWaterArea != 0)
                        {
                            docX.ReplaceText("#col9#", ken.InWaterForce.ToString("0.000"));

                            docX.ReplaceText("#col11#", ken.InWaterMoment.ToString("0.000"));
                        }
                        else
                        {
                            docX.ReplaceText("#col9#", "―");

                            docX.ReplaceText("#col11#", "―");
                        }
                    }
                }
                #endregion
            }
            else if (_applicationData.KagoMethod == KagoMethodType.Manual && !_applicationData.DividesKago && _applicationData.ConsidersWaterShield)
            {
                // Not divided, with the shield: all rows are summed into one total per side and
                // printed as two single-row BLOCK_Q tables.
                var ken = new KagoWeight();

                var sheetWeight = new KagoWeight();

                for (int i = 0; i < _applicationData.N; i++)
                {
                    // The stored moments are added directly, with no arm shift, unlike the divided
                    // case. The reverse loop order only changes the order in which the rounded
                    // additions happen.
                    ken.OnWaterArea = MathUtils.RoundOff(ken.OnWaterArea + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].OnWaterArea, 3);

                    ken.OnWaterForce = MathUtils.RoundOff(ken.OnWaterForce + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].OnWaterForce, 3);

                    ken.OnWaterMoment = MathUtils.RoundOff(ken.OnWaterMoment + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].OnWaterMoment, 3);

                    ken.InWaterArea = MathUtils.RoundOff(ken.InWaterArea + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].InWaterArea, 3);

                    ken.InWaterForce = MathUtils.RoundOff(ken.InWaterForce + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].InWaterForce, 3);

                    ken.InWaterMoment = MathUtils.RoundOff(ken.InWaterMoment + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[0].InWaterMoment, 3);

                    // sheetWeight collects entry 1 in the same loop, so both sides come from one
                    // pass over the rows.
                    sheetWeight.OnWaterArea = MathUtils.RoundOff(sheetWeight.OnWaterArea + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].OnWaterArea, 3);

                    sheetWeight.OnWaterForce = MathUtils.RoundOff(sheetWeight.OnWaterForce + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].OnWaterForce, 3);

                    sheetWeight.OnWaterMoment = MathUtils.RoundOff(sheetWeight.OnWaterMoment + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].OnWaterMoment, 3);

                    sheetWeight.InWaterArea = MathUtils.RoundOff(sheetWeight.InWaterArea + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].InWaterArea, 3);

                    sheetWeight.InWaterForce = MathUtils.RoundOff(sheetWeight.InWaterForce + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].InWaterForce, 3);

                    sheetWeight.InWaterMoment = MathUtils.RoundOff(sheetWeight.InWaterMoment + _applicationResultData.EachRow[_applicationData.N - i - 1].SubTotalKagoWeight[1].InWaterMoment, 3);
                }

                // BLOCK_Q holds one summary row, so no row label is filled here.
                copyBLOCK(docX, template, "##BLOCK_B##");

                docX.ReplaceText("#sheetSide#", "(シート左側)");

                copyBLOCK(docX, template, "##BLOCK_Q##");

                // As in the row tables, a zero area prints dashes for both its force and its
                // moment.
                if (ken.OnWaterArea != 0)
                {
                    docX.ReplaceText("#col4#", ken.OnWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col6#", ken.OnWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col4#", "―");

                    docX.ReplaceText("#col6#", "―");
                }

                if (ken.InWaterArea != 0)
                {
                    docX.ReplaceText("#col9#", ken.InWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col11#", ken.InWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col9#", "―");

                    docX.ReplaceText("#col11#", "―");
                }

                // A blank paragraph separates the left summary from the right one.
                docX.InsertParagraph();

                // Here the right-side summary is always printed, even when every side-1 value is
                // zero. In that case it shows dashes.
                copyBLOCK(docX, template, "##BLOCK_B##");

                docX.ReplaceText("#sheetSide#", "(シート右側)");

                copyBLOCK(docX, template, "##BLOCK_Q##");

                if (sheetWeight.OnWaterArea != 0)
                {
                    docX.ReplaceText("#col4#", sheetWeight.OnWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col6#", sheetWeight.OnWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col4#", "―");

                    docX.ReplaceText("#col6#", "―");
                }

                if (sheetWeight.InWaterArea != 0)
                {
                    docX.ReplaceText("#col9#", sheetWeight.InWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col11#", sheetWeight.InWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col9#", "―");

                    docX.ReplaceText("#col11#", "―");
                }
            }
            else if (_applicationData.KagoMethod == KagoMethodType.Manual && !_applicationData.DividesKago && !_applicationData.ConsidersWaterShield)
            {
                {
                    // Not divided, without the shield: one summary row taken only from
                    // EachRow[0].KagoWeight, with no summing over the other rows.
                    copyBLOCK(docX, template, "##BLOCK_B##");

                    docX.ReplaceText("#sheetSide#", "");

                    copyBLOCK(docX, template, "##BLOCK_Q##");

                    // Zero areas print dashes, as in the other summary layouts.
                    if (_applicationResultData.EachRow[0].KagoWeight.OnWaterArea != 0)
                    {
                        docX.ReplaceText("#col4#", _applicationResultData.EachRow[0].KagoWeight.OnWaterForce.ToString("0.000"));

                        docX.ReplaceText("#col6#", _applicationResultData.EachRow[0].KagoWeight.OnWaterMoment.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#col4#", "―");

                        docX.ReplaceText("#col6#", "―");
                    }

                    if (_applicationResultData.EachRow[0].KagoWeight.InWaterArea != 0)
                    {
                        docX.ReplaceText("#col9#", _applicationResultData.EachRow[0].KagoWeight.InWaterForce.ToString("0.000"));

                        docX.ReplaceText("#col11#", _applicationResultData.EachRow[0].KagoWeight.InWaterMoment.ToString("0.000"));
                    }
                    else
                    {
                        docX.ReplaceText("#col9#", "―");

                        docX.ReplaceText("#col11#", "―");
                    }
                }
            }
            else
            {
                // Any method other than Manual uses the simple block A/E table. It
                // also shows area, unit weight and arm, again only from EachRow[0].
                copyBLOCK(docX, template, "##BLOCK_A##");

                // This table has no sides, so the side label is always cleared here.
                docX.ReplaceText("#sheetSide#", "");

                copyBLOCK(docX, template, "##BLOCK_E##");

                // With no above-water area, all five above-water columns print dashes, including
                // the unit weight.
                if (_applicationResultData.EachRow[0].KagoWeight.OnWaterArea != 0)
                {
                    docX.ReplaceText("#col15#", _applicationResultData.EachRow[0].KagoWeight.OnWaterArea.ToString("0.000"));

                    docX.ReplaceText("#col16#", _applicationData.GammaC.ToString("0.0"));

                    docX.ReplaceText("#col17#", _applicationResultData.EachRow[0].KagoWeight.OnWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col18#", _applicationResultData.EachRow[0].KagoWeight.OnWaterArm.ToString("0.000"));

                    docX.ReplaceText("#col19#", _applicationResultData.EachRow[0].KagoWeight.OnWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col15#", "―");

                    docX.ReplaceText("#col16#", "―");

                    docX.ReplaceText("#col17#", "―");

                    docX.ReplaceText("#col18#", "―");

                    docX.ReplaceText("#col19#", "―");
                }

                // The below-water columns follow the same rule, using InWaterArea and GammaCW.
                if (_applicationResultData.EachRow[0].KagoWeight.InWaterArea != 0)
                {
                    docX.ReplaceText("#col20#", _applicationResultData.EachRow[0].KagoWeight.InWaterArea.ToString("0.000"));

                    docX.ReplaceText("#col21#", _applicationData.GammaCW.ToString("0.0"));

                    docX.ReplaceText("#col22#", _applicationResultData.EachRow[0].KagoWeight.InWaterForce.ToString("0.000"));

                    docX.ReplaceText("#col23#", _applicationResultData.EachRow[0].KagoWeight.InWaterArm.ToString("0.000"));

                    docX.ReplaceText("#col24#", _applicationResultData.EachRow[0].KagoWeight.InWaterMoment.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#col20#", "―");

                    docX.ReplaceText("#col21#", "―");

                    docX.ReplaceText("#col22#", "―");

                    docX.ReplaceText("#col23#", "―");

                    docX.ReplaceText("#col24#", "―");
                }
            }

            // Runs only after every block has been copied, so table-driven placeholders in any
            // block, including ones left unfilled above, are replaced in one pass.
            _docXHelper.ReplaceFromTable(docX, _replacementTable, false);

            // Chapter, picture and table numbers are filled last, after all content of this
            // section is in docX.
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);

            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);

            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        /// <summary>
        /// Searches the template for BlockTag again on every call and copies the paragraph range
        /// that FindParagraph returns, using its first element as the start and its second as the
        /// end, into destination.
        /// </summary>
        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            var x = _docXHelper.FindParagraph(Template, BlockTag);

            _docXHelper.CopyParagraphs(destination, Template, x[0], x[1]);
        }
    }
}
