/*
 * Builds the hydrostatic-pressure chapter of a .docx report from a template: generateDocument
 * loads the template, copies tagged paragraph blocks from it into the output in a fixed order, and
 * fills their placeholders with input values and computed water-pressure results. Which blocks are
 * copied depends on the retaining wall type, the water-shield and vertical-force flags, and
 * whether the back-side height h is zero. DocX.ReplaceText acts on the whole output document, so
 * each placeholder group is filled right after its blocks are copied and before later blocks reuse
 * the same names. Chapter, figure and table numbers are resolved last through the shared helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Novacode;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago;
using Dorlevel.Print.DocXUtils;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Works as a chapter generator: the base class receives the replacement table and calls
    /// generateDocument with the output document, chapter data and a page counter passed by
    /// reference.
    /// </summary>
    public class WaterPressureBlockGenerator : DocumentBlockGeneratorBase
    {
        #region privateメンバ

        /// <summary>
        /// Shared helper that finds tagged blocks in the template, copies them, and resolves the
        /// numbering markers at the end of generateDocument; the four marker strings are passed as
        /// they stand.
        /// </summary>
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        /// <summary>
        /// Input values for the report, such as the heights Df, Hd and H2, the row height H, the
        /// row count N and the option flags.
        /// </summary>
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Computed results; EachRow[0] supplies the single-value figures, and EachRow[index]
        /// supplies the per-row tables when the cages are divided.
        /// </summary>
        private FutonKagoApplicationResultData _applicationResultData;

        /// <summary>
        /// Folder that holds the template document; a backslash and the template file name are
        /// appended to it.
        /// </summary>
        private string _templateFolder;

        #endregion


        #region コンストラクタ


        //コンストラクタ
        public WaterPressureBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder) : base(replacementTable)
        {
            // This field is not declared in this class, so it belongs to the base; it is set here
            // as well as passed to the base constructor.
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }




        #endregion


        #region Overrideメソッド


        //４．静水圧
        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            //テンプレートの読み込み
            var templateDocX = DocX.Load(_templateFolder + @"\静水圧の算出テンプレート.docx");

            // Front-side height, Df + Hd, with no water-shield option. In the per-row tables a
            // row's front values show a dash once the row base (iRow - 1) * H reaches this height.
            var loadH = _applicationData.Df + _applicationData.Hd; //着床スパンの高さ
            // Back-side height: H2 when the water shield is considered, otherwise the same Df + Hd
            // as loadH. Zero or less removes the back-side explanation blocks below.
            var h = _applicationData.ConsidersWaterShield ? _applicationData.H2 : _applicationData.Df + _applicationData.Hd; //背面側の静水圧の算出に用いる高さ
            double l1 = 0;
            double l2 = 0;
            // l1 and l2 are only needed by the Free wall type blocks (B3 and C7/C8). In every
            // other case they stay 0.
            if (_applicationData.RetainingWall == RetainingWallType.Free && _applicationData.ConsidersWaterPressureVerticalForce)
            {
                // Starts min/max from the extreme doubles so the first vertex always replaces
                // them; this needs EachRow to have a row and each polygon at least three points.
                var xMin = double.MaxValue;
                var xMax = double.MinValue;
                for (int i = 0; i < 3; i++)
                {
                    // Only the first three vertices are read. For example, front X values 0.0, 1.2
                    // and 1.2 give xMin 0.0 and xMax 1.2, so l1 = 1.2.
                    xMin = Math.Min(xMin, _applicationResultData.EachRow[0].WaterPressure.FrontVerticalPolygon[i].X);
                    xMax = Math.Max(xMax, _applicationResultData.EachRow[0].WaterPressure.FrontVerticalPolygon[i].X);
                }
                l1 = xMax - xMin; //ベース幅

                // The min/max pair is reset before it is reused for the back polygon, so the front
                // span does not carry over.
                xMin = double.MaxValue;
                xMax = double.MinValue;
                for (int i = 0; i < 3; i++)
                {
                    xMin = Math.Min(xMin, _applicationResultData.EachRow[0].WaterPressure.BackVerticalPolygon[i].X);
                    xMax = Math.Max(xMax, _applicationResultData.EachRow[0].WaterPressure.BackVerticalPolygon[i].X);
                }
                // The unsigned span is multiplied by the sign of the back vertical force. For
                // example, span 0.350 with a negative force gives l2 = −0.350. A zero force gives
                // l2 = 0.
                l2 = (xMax - xMin) * Math.Sign(_applicationResultData.EachRow[0].WaterPressure.BackVerticalForce.Value); //持ち出し幅（正負の情報付き）
            }

            //構造検討ブロックをコピー
            copyBLOCK(docX, templateDocX, "##BLOCK_A##");
            // Fills the chapter number from the first counter entry plus one; this is replaced at
            // once because BLOCK_A is the only block copied so far.
            docX.ReplaceText("#pNum#", (chapterCounter[0] + 1).ToString());

            //環境条件選択ブロック
            if (_applicationData.RetainingWall != RetainingWallType.Free)
            {
                // This test uses h <= 0, while the later block tests use h != 0, so a negative h
                // takes the no-height wording here and still gets the back-side blocks further
                // down.
                if (h <= 0) //土のうの高さをを考慮しない場合
                {
                    if (_applicationData.ConsidersWaterPressureVerticalForce) //波及水圧鉛直荷重の影響を考慮する場合
                    {
                        // With no back height and the vertical force considered, non-Free walls
                        // get BLOCK_2 and Free walls get BLOCK_9.
                        copyBLOCK(docX, templateDocX, "##BLOCK_2##"); //静水圧鉛直荷重影響考慮なしWBアンカー無しと同じ文
                    }
                    else //波及水圧鉛直荷重の影響を考慮しない場合
                    {
                        copyBLOCK(docX, templateDocX, "##BLOCK_1##");
                    }
                }
                else //土のうの高さをを考慮する場合
                {
                    if (_applicationData.ConsidersWaterPressureVerticalForce) //波及水圧鉛直荷重の影響を考慮する場合
                    {
                        // With back height and the vertical force considered, Leaning walls get
                        // BLOCK_7 or BLOCK_4, and any other non-Free type gets BLOCK_6 or BLOCK_3,
                        // chosen by the water-shield flag.
                        if (_applicationData.RetainingWall == RetainingWallType.Leaning) //WAアンカーの場合
                        {
                            if (_applicationData.ConsidersWaterShield) //土のうを考慮する場合
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_7##");
                            }
                            else
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_4##");
                            }
                        }
                        else //WBアンカーの場合
                        {
                            if (_applicationData.ConsidersWaterShield) //土のうを考慮する場合
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_6##");
                            }
                            else
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_3##");
                            }
                        }
                    }
                    else //波及水圧鉛直荷重の影響を考慮しない場合
                    {
                        // Without the vertical force, the wall type makes no difference: BLOCK_8
                        // with the water shield, BLOCK_5 without. The Free branch below repeats
                        // this choice.
                        if (_applicationData.ConsidersWaterShield) //土のうを考慮する場合
                        {
                            copyBLOCK(docX, templateDocX, "##BLOCK_8##");
                        }
                        else
                        {
                            copyBLOCK(docX, templateDocX, "##BLOCK_5##");
                        }
                    }
                }
            }
            else
            {
                if (h <= 0) //土のうの高さをを考慮しない場合
                {
                    if (_applicationData.ConsidersWaterPressureVerticalForce) //波及水圧鉛直荷重の影響を考慮する場合
                    {
                        copyBLOCK(docX, templateDocX, "##BLOCK_9##"); //静水圧のみ作用時の背面切土アンカー考慮
                    }
                    else //波及水圧鉛直荷重の影響を考慮しない場合
                    {
                        copyBLOCK(docX, templateDocX, "##BLOCK_1##");
                    }
                }
                else //土のうの高さをを考慮する場合
                {
                    if (_applicationData.ConsidersWaterPressureVerticalForce) //波及水圧鉛直荷重の影響を考慮する場合
                    {
                        if (_applicationData.ConsidersWaterShield) //土のうを考慮する場合
                        {
                            // The Free wall with back height and the vertical force picks BLOCK_10
                            // with the water shield and BLOCK_11 without.
                            copyBLOCK(docX, templateDocX, "##BLOCK_10##");
                        }
                        else
                        {
                            copyBLOCK(docX, templateDocX, "##BLOCK_11##");
                        }
                    }
                    else //波及水圧鉛直荷重の影響を考慮しない場合
                    {
                        if (_applicationData.ConsidersWaterShield) //土のうを考慮する場合
                        {
                            copyBLOCK(docX, templateDocX, "##BLOCK_8##");
                        }
                        else
                        {
                            copyBLOCK(docX, templateDocX, "##BLOCK_5##");
                        }
                    }
                }
            }
            // Empty paragraph between the condition block and the calculation blocks.
            docX.InsertParagraph();

            //各ブロック
            copyBLOCK(docX, templateDocX, "##BLOCK_F##");
            // The water-shield figure block is added only when there is also a nonzero back
            // height.
            if (_applicationData.ConsidersWaterShield && h != 0)
            {
                copyBLOCK(docX, templateDocX, "##BLOCK_M##");
            }
            // M2 is for non-Free walls and M5 for Free walls; both are added only when the
            // vertical force is considered.
            if (_applicationData.ConsidersWaterPressureVerticalForce)
            {
                if (_applicationData.RetainingWall != RetainingWallType.Free)
                {
                    copyBLOCK(docX, templateDocX, "##BLOCK_M2##");
                }
                else
                {
                    copyBLOCK(docX, templateDocX, "##BLOCK_M5##");
                }
                // The M3 and M6 blocks apply only when there is back water height. The Leaning
                // type has no block here.
                if (h != 0)
                {
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity)
                    {
                        copyBLOCK(docX, templateDocX, "##BLOCK_M3##");
                    }
                    else if (_applicationData.RetainingWall == RetainingWallType.Free)
                    {
                        copyBLOCK(docX, templateDocX, "##BLOCK_M6##");
                    }
                }
            }
            // BLOCK_M4 and BLOCK_B are always copied. BLOCK_A1 is added only when the vertical
            // force is ignored.
            copyBLOCK(docX, templateDocX, "##BLOCK_M4##");
            if (!_applicationData.ConsidersWaterPressureVerticalForce)
            {
                copyBLOCK(docX, templateDocX, "##BLOCK_A1##");
            }
            copyBLOCK(docX, templateDocX, "##BLOCK_B##");
            if (_applicationData.ConsidersWaterPressureVerticalForce)
            {
                if (_applicationData.RetainingWall != RetainingWallType.Free)
                {
                    copyBLOCK(docX, templateDocX, "##BLOCK_B1##");
                }
                else if (_applicationData.RetainingWall == RetainingWallType.Free)
                {
                    // #lw1# is filled right after BLOCK_B3, so the base width l1 computed above
                    // lands only where that Free-wall block placed it.
                    copyBLOCK(docX, templateDocX, "##BLOCK_B3##");
                    docX.ReplaceText("#lw1#", customString(l1, "0.000"));
                }
                // The front vertical force must fill #pv# before any C block is copied, because
                // the back-side #pv# replace further down would otherwise overwrite these
                // placeholders too.
                docX.ReplaceText("#pv#", customString(_applicationResultData.EachRow[0].WaterPressure.FrontVerticalForce.Value, "0.000"));
            }
            copyBLOCK(docX, templateDocX, "##BLOCK_B2##");

            // Front-side values for #h#, #n1#, #gammaW# and #ph# are filled now, before the C
            // blocks bring in new copies of the same placeholders for the back side.
            docX.ReplaceText("#h#", customString(_applicationData.Hd + _applicationData.Df, "0.000"));
            docX.ReplaceText("#n1#", customString(_applicationData.N1, "0.00"));
            docX.ReplaceText("#gammaW#", customString(_applicationData.GammaW, "0.0"));
            docX.ReplaceText("#ph#", customString(_applicationResultData.EachRow[0].WaterPressure.FrontHorizontalForce.Value, "0.000"));

            // The back-side section, BLOCK_C and its variants, exists only when h is nonzero.
            if (h != 0)
            {
                copyBLOCK(docX, templateDocX, "##BLOCK_C##");
                if (_applicationData.ConsidersWaterPressureVerticalForce)
                {
                    // The switch has no default branch, so any wall type other than the three
                    // listed gets no C sub-block.
                    switch (_applicationData.RetainingWall)
                    {
                        case RetainingWallType.Gravity:
                            if (_applicationData.ConsidersWaterShield)
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C2##");
                            }
                            else
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C1##");
                            }
                            break;
                        case RetainingWallType.Leaning:
                            if (_applicationData.ConsidersWaterShield)
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C4##");
                            }
                            else
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C3##");
                            }
                            break;
                        // Only the Free-wall blocks use #lw2#. C7 is used with the water shield
                        // and C8 without, which is the reverse of the letter order for the other
                        // wall types.
                        case RetainingWallType.Free:
                            if (_applicationData.ConsidersWaterShield)
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C7##");
                            }
                            else
                            {
                                copyBLOCK(docX, templateDocX, "##BLOCK_C8##");
                            }
                            // In the Free wall type blocks, l2 is printed with a minus sign and
                            // in brackets when it is negative. For example, −0.350 becomes
                            // "(−0.350)".
                            docX.ReplaceText("#lw2#", customString(l2, "0.000", true));
                            break;
                    }
                }
                // Back-side closing block: C6 with the water shield, C5 without.
                if (_applicationData.ConsidersWaterShield)
                {
                    copyBLOCK(docX, templateDocX, "##BLOCK_C6##");
                }
                else
                {
                    copyBLOCK(docX, templateDocX, "##BLOCK_C5##");
                }
            }

            // #alpha#, #hd# and #df# are replaced only here, so any of these placeholders left in
            // earlier blocks of this chapter are filled with these values too.
            docX.ReplaceText("#alpha#", customString(_applicationResultData.EachRow[0].Alpha, "0.000"));
            if (_applicationData.ConsidersWaterShield)
            {
                // The back-side #h# is H2 with the water shield. Without it, the back-side #h#
                // equals the front-side value, Hd + Df.
                docX.ReplaceText("#h#", customString(_applicationData.H2, "0.000"));
            }
            else
            {
                docX.ReplaceText("#h#", customString(_applicationData.Hd + _applicationData.Df, "0.000"));
            }
            docX.ReplaceText("#gammaW#", customString(_applicationData.GammaW, "0.0"));
            if (_applicationData.ConsidersWaterPressureVerticalForce)
            {
                // The back vertical force fills the #pv# placeholders that the C blocks added; the
                // front ones were already replaced at the B stage.
                docX.ReplaceText("#pv#", customString(_applicationResultData.EachRow[0].WaterPressure.BackVerticalForce.Value, "0.000"));
            }
            docX.ReplaceText("#ph#", customString(_applicationResultData.EachRow[0].WaterPressure.BackHorizontalForce.Value, "0.000"));
            docX.ReplaceText("#n1#", customString(_applicationData.N1, "0.00"));
            // These use plain ToString rather than customString, so a negative value would print
            // with the ordinary hyphen instead of the "−" sign.
            docX.ReplaceText("#hd#", _applicationData.Hd.ToString("0.000"));
            docX.ReplaceText("#df#", _applicationData.Df.ToString("0.000"));
            // The summary tables start on a new page, and the shared page counter is advanced by
            // one for that break.
            docX.InsertPageBreak();
            page++;

            //集計表ブロック
            if (_applicationData.DividesKago)
            {
                // Divided-cage case: three tables (forces, lever arms, moments), each made of a
                // header block and one row block per cage row.
                copyBLOCK(docX, templateDocX, "##BLOCK_D##");
                // Rows are emitted from N down to 1, so the top row is printed first. index maps
                // the 1-based row number to EachRow, which needs at least N entries.
                for (int iRow = _applicationData.N; iRow > 0; iRow--)
                {
                    int index = iRow - 1;
                    copyBLOCK(docX, templateDocX, "##BLOCK_D1##");
                    // Each row's placeholders are replaced right after its row block is copied,
                    // before the next row block adds new copies of the same names.
                    docX.ReplaceText("#rowN#", iRow.ToString());

                    //波及水圧荷重
                    if (loadH <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#frontPv#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#frontPv#", _applicationResultData.EachRow[index].WaterPressure.FrontVerticalForce.Value.ToString("0.000"));
                    }

                    if (loadH <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#frontPh#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#frontPh#", _applicationResultData.EachRow[index].WaterPressure.FrontHorizontalForce.Value.ToString("0.000"));
                    }

                    //静水圧
                    if (h <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#backPv#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#backPv#", _applicationResultData.EachRow[index].WaterPressure.BackVerticalForce.Value.ToString("0.000"));
                    }

                    if (h <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#backPh#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#backPh#", _applicationResultData.EachRow[index].WaterPressure.BackHorizontalForce.Value.ToString("0.000"));
                    }

                    //合力
                    if ((loadH <= (iRow - 1) * _applicationData.H && h <= (iRow - 1) * _applicationData.H) || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#totalPv#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#totalPv#", _applicationResultData.EachRow[index].WaterPressure.TotalVerticalForce.Value.ToString("0.000"));
                    }
                    if (loadH <= (iRow - 1) * _applicationData.H && h <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#totalPh#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#totalPh#", _applicationResultData.EachRow[index].WaterPressure.TotalHorizontalForce.Value.ToString("0.000"));
                    }
                }

                copyBLOCK(docX, templateDocX, "##BLOCK_D2##");
                for (int iRow = _applicationData.N; iRow > 0; iRow--)
                {
                    int index = iRow - 1;
                    copyBLOCK(docX, templateDocX, "##BLOCK_D3##");
                    docX.ReplaceText("#rowN#", iRow.ToString());

                    //波及水圧荷重
                    if (loadH <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#fx#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#fx#", _applicationResultData.EachRow[index].WaterPressure.FrontXArm.Value.ToString("0.000"));
                    }

                    if (loadH <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#fy#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#fy#", _applicationResultData.EachRow[index].WaterPressure.FrontYArm.Value.ToString("0.000"));
                    }

                    //静水圧
                    if (h <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#bx#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#bx#", _applicationResultData.EachRow[index].WaterPressure.BackXArm.Value.ToString("0.000"));
                    }

                    if (h <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#by#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#by#", _applicationResultData.EachRow[index].WaterPressure.BackYArm.Value.ToString("0.000"));
                    }
                }

                copyBLOCK(docX, templateDocX, "##BLOCK_D4##");
                for (int iRow = _applicationData.N; iRow > 0; iRow--)
                {
                    int index = iRow - 1;
                    copyBLOCK(docX, templateDocX, "##BLOCK_D5##");
                    docX.ReplaceText("#rowN#", iRow.ToString());

                    //波及水圧荷重
                    if (loadH <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#fmr#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#fmr#", _applicationResultData.EachRow[index].WaterPressure.FrontResistingMoment.Value.ToString("0.000"));
                    }

                    if (loadH <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#fmo#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#fmo#", _applicationResultData.EachRow[index].WaterPressure.FrontOverturningMoment.Value.ToString("0.000"));
                    }

                    //静水圧
                    if (h <= (iRow - 1) * _applicationData.H || !_applicationData.ConsidersWaterPressureVerticalForce)
                    {
                        docX.ReplaceText("#bmr#", "―");
                    }
                    else
                    {
                        docX.ReplaceText("#bmr#", _applicationResultData.EachRow[index].WaterPressure.BackResistingMoment.Value.ToString("0.000"));
                    }

                    if (h <= (iRow - 1) * _applicationData.H)
                    {
                        docX.ReplaceText("#bmo#", "―");
                    }
                    else {
                        docX.ReplaceText("#bmo#", _applicationResultData.EachRow[index].WaterPressure.BackOverturningMoment.Value.ToString("0.000"));
                    }
                }
            }
            else
            {
                // Undivided case: a single summary block filled from EachRow[0]. The
                // vertical-force, lever-arm and resisting-moment cells are all dashes when the
                // vertical force is ignored.
                copyBLOCK(docX, templateDocX, "##BLOCK_E##");
                if (_applicationData.ConsidersWaterPressureVerticalForce)
                {
                    docX.ReplaceText("#frontPv#", _applicationResultData.EachRow[0].WaterPressure.FrontVerticalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#backPv#", _applicationResultData.EachRow[0].WaterPressure.BackVerticalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#totalPv#", _applicationResultData.EachRow[0].WaterPressure.TotalVerticalForce.Value.ToString("0.000"));
                    docX.ReplaceText("#fx#", _applicationResultData.EachRow[0].WaterPressure.FrontXArm.Value.ToString("0.000"));
                    docX.ReplaceText("#bx#", _applicationResultData.EachRow[0].WaterPressure.BackXArm.Value.ToString("0.000"));
                    docX.ReplaceText("#fmr#", _applicationResultData.EachRow[0].WaterPressure.FrontResistingMoment.Value.ToString("0.000"));
                    docX.ReplaceText("#bmr#", _applicationResultData.EachRow[0].WaterPressure.BackResistingMoment.Value.ToString("0.000"));
                    docX.ReplaceText("#totalmr#", _applicationResultData.EachRow[0].WaterPressure.TotalResistingMoment.Value.ToString("0.000"));
                }
                else
                {
                    docX.ReplaceText("#frontPv#", "―");
                    docX.ReplaceText("#backPv#", "―");
                    docX.ReplaceText("#totalPv#", "―");
                    docX.ReplaceText("#fx#", "―");
                    docX.ReplaceText("#bx#", "―");
                    docX.ReplaceText("#fmr#", "―");
                    docX.ReplaceText("#bmr#", "―");
                    docX.ReplaceText("#totalmr#", "―");
                }
                // Horizontal forces, vertical lever arms and overturning moments are always
                // printed, because they do not depend on the vertical-force option.
                docX.ReplaceText("#frontPh#", _applicationResultData.EachRow[0].WaterPressure.FrontHorizontalForce.Value.ToString("0.000"));
                docX.ReplaceText("#backPh#", _applicationResultData.EachRow[0].WaterPressure.BackHorizontalForce.Value.ToString("0.000"));
                docX.ReplaceText("#totalPh#", _applicationResultData.EachRow[0].WaterPressure.TotalHorizontalForce.Value.ToString("0.000"));
                docX.ReplaceText("#fy#", _applicationResultData.EachRow[0].WaterPressure.FrontYArm.Value.ToString("0.000"));
                docX.ReplaceText("#by#", _applicationResultData.EachRow[0].WaterPressure.BackYArm.Value.ToString("0.000"));
                docX.ReplaceText("#fmo#", _applicationResultData.EachRow[0].WaterPressure.FrontOverturningMoment.Value.ToString("0.000"));
                docX.ReplaceText("#bmo#", _applicationResultData.EachRow[0].WaterPressure.BackOverturningMoment.Value.ToString("0.000"));
                docX.ReplaceText("#totalmo#", _applicationResultData.EachRow[0].WaterPressure.TotalOverturningMoment.Value.ToString("0.000"));
            }
            
            // Numbering runs after every block of this chapter has been copied, so it sees all the
            // chapter, figure and table markers at once.
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }
        #endregion

        #region privateメソッド

        //ブロックをコピーするメソッド
        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            // The helper is expected to return the start and end positions of the tagged block in
            // the template; only the first two entries are used.
            var blockStartEndPair = _docXHelper.FindParagraph(Template, BlockTag);
            // Copies that paragraph range from the template into the destination document. Callers
            // replace the copied placeholders afterwards.
            _docXHelper.CopyParagraphs(destination, Template, blockStartEndPair[0], blockStartEndPair[1]);
        }

        //正の場合、数字を出力するメソッド。
        //負の場合、数字の前に「−」を付けるメソッド。
        //addBracket = trueの場合、負で括弧「()」で括る。
        private string customString(double value, string format, bool addBracket = false)
        {
            // Formats a value so that negatives carry the "−" sign rather than the hyphen that
            // ToString would produce.
            string s;
            // Zero and positive values are formatted directly. For example, 1.2 with "0.000" gives
            // "1.200".
            if (value >= 0)
            {
                s = value.ToString(format);
            }
            else
            {
                // The sign is decided from the unrounded value. For example, −0.0004 with "0.000"
                // becomes "−0.000", because only the absolute value is rounded.
                s = "−" + Math.Abs(value).ToString(format);
            }
            // The brackets are added only when both conditions hold, so a positive value never
            // gets brackets, even when addBracket is true.
            if (addBracket && value < 0)
            {
                s = "(" + s + ")";
            }
            return s;
        }

        #endregion
    }
}
