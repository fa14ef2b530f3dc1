/*
 * Builds the earth-pressure section of the report from the solver's first-row maximum result. It
 * chooses between the cutting and non-cutting variants, or returns early when the maximum pressure
 * is zero. Otherwise it appends numbered blocks copied from a separate template and fills their
 * placeholder tags. Each copied block is filled immediately after it is appended, because
 * ReplaceText works on the whole document. The page counter is advanced in step with the page
 * breaks. The method then applies the shared replacement table and the numbering pass, like the
 * other generators.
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
    public class EarthPressureBlockGenerator : DocumentBlockGeneratorBase
    {
        private FutonKagoApplicationData _applicationData;
        private FutonKagoApplicationResultData _applicationResultData;
        /// <summary>
        /// This value is joined to the template file name with a backslash, so it is expected
        /// without a trailing separator.
        /// </summary>
        private string _templateFolder;

        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public EarthPressureBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder) : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            // The template is loaded on every call, even when the zero-pressure path returns
            // early. Blocks are only copied out of it, and it is never written back.
            DocX docXTemplate = DocX.Load(_templateFolder + @"\背面に作用する土圧の算出テンプレート.docx");
            // Only one of BLOCK_M and BLOCK_K keeps its content, chosen by
            // ConsidersEarthPressureCutting. The other block is removed together with its content,
            // and the kept one loses only its tags.
            if (_applicationData.ConsidersEarthPressureCutting)
            {
                _docXHelper.RemoveBlock(docX, "##BLOCK_M##");
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_K##");
            }
            else
            {
                _docXHelper.RemoveBlock(docX, "##BLOCK_K##");
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_M##");
            }

            // Only the first row's maximum is tested. When its P is exactly zero, BLOCK_Z keeps
            // its content, no template blocks are appended and no page is added. The usual
            // finishing replacements run before the return.
            if (_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().P == 0)
            {
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_Z##");
                _docXHelper.ReplaceFromTable(docX, _replacementTable);
                _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
                _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
                _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);

                return;
            }
            // From here on P is nonzero, so BLOCK_Z is dropped and the detailed calculation pages
            // follow.
            _docXHelper.RemoveBlock(docX, "##BLOCK_Z##");

            docX.InsertPageBreak();
            page += 1;
            // Without cutting, BLOCK_A takes one above-water area, one in-water area and W. With
            // cutting, BLOCK_I takes two area pairs (polygons 2 and 3), W, W2 and the extra terms.
            if (_applicationData.ConsidersEarthPressureCutting == false)
            {
                copyBLOCK(docX, docXTemplate, "##BLOCK_A##");
                docX.ReplaceText("#S1#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().OnWaterPolygon.GetArea(), 3, 1.0E-10), "0.000"));
                docX.ReplaceText("#S2#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().InWaterPolygon.GetArea(), 3, 1.0E-10), "0.000"));
                docX.ReplaceText("#W#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().W), "0.000"));
            }
            else
            {
                copyBLOCK(docX, docXTemplate, "##BLOCK_I##");
                // BLOCK_I is counted as one page more than BLOCK_A, although no page break is
                // inserted here. Page therefore grows by three in this branch before BLOCK_H,
                // against two without cutting.
                page += 1;

                // Epsilon is the angle in degrees whose tangent is 1/N3. For example, N3 = 1.5
                // gives atan2(1, 1.5) ≈ 33.690.
                double epsilon = MathUtils.ToDegrees(Math.Atan2(1, _applicationData.N3));
                docX.ReplaceText("#epsilon#", customString(epsilon, "0.000"));
                // Values passed with addBracket print negatives in parentheses, so a DeltaDash of
                // −2.5 becomes "(−2.500)".
                docX.ReplaceText("#DeltaD#", customString(_applicationData.DeltaDash, "0.000", true));
                docX.ReplaceText("#Delta1#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Delta1), "0.000", true));

                docX.ReplaceText("#S1#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().OnWaterPolygon2.GetArea(), 3, 1.0E-10), "0.000"));
                docX.ReplaceText("#S2#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().InWaterPolygon2.GetArea(), 3, 1.0E-10), "0.000"));
                docX.ReplaceText("#S3#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().OnWaterPolygon3.GetArea(), 3, 1.0E-10), "0.000"));
                docX.ReplaceText("#S4#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().InWaterPolygon3.GetArea(), 3, 1.0E-10), "0.000"));

                docX.ReplaceText("#W1#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().W), "0.000"));
                docX.ReplaceText("#W2#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().W2), "0.000"));
                docX.ReplaceText("#X#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().X), "0.000"));
                // X is printed twice: #X# gets the plain signed text, and #adjustedSignX# gets the
                // bracketed form for negatives. The lambda pair works the same way.
                docX.ReplaceText("#adjustedSignX#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().X), "0.000", true));
                docX.ReplaceText("#lambda#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Lambda), "0.000"));
                docX.ReplaceText("#adjustedSignLambda#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Lambda), "0.000", true));
                docX.ReplaceText("#Bq2#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Bq2, 3, 1.0E-10), "0.000"));
            }

            //ページ送り←改ページ
            docX.InsertPageBreak();
            page += 1;

            // BLOCK_H mixes input values (unit weights, q, Phi, the Omega range, Delta) with the
            // solver's maximum-pressure Omega, Bq, P, Ph and Pv.
            copyBLOCK(docX, docXTemplate, "##BLOCK_H##");
            docX.ReplaceText("#GammaS#", customString(_applicationData.GammaS, "0.0"));
            docX.ReplaceText("#GammaSW#", customString(_applicationData.GammaSW, "0.0"));
            docX.ReplaceText("#Bq#", customString(MathUtils.RoundOff(_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Bq, 3, 1.0E-10), "0.000"));
            docX.ReplaceText("#q#", customString((_applicationData.Q), "0.0"));
            docX.ReplaceText("#Omega#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Omega), "0.0"));
            docX.ReplaceText("#Phi#", customString((_applicationData.Phi), "0.0"));
            docX.ReplaceText("#outputStartOmega#", customString((_applicationData.OmegaStart), "0.0"));
            docX.ReplaceText("#outputEndOmega#", customString((_applicationData.OmegaEnd), "0.0"));
            // When SpecifyAlpha is true, the user's AlphaSpecified is printed. Otherwise the Alpha
            // stored on the first row's Doatsu is printed.
            if (_applicationData.SpecifyAlpha == true)
            {
                docX.ReplaceText("#Alpha#", customString((_applicationData.AlphaSpecified), "0.000", true));
            }
            else
            {
                docX.ReplaceText("#Alpha#", customString((_applicationResultData.EachRow[0].Doatsu.Alpha), "0.000", true));
            }
            docX.ReplaceText("#Delta#", customString((_applicationData.Delta), "0.0"));
            docX.ReplaceText("#P#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().P), "0.000"));
            docX.ReplaceText("#Ph#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Ph), "0.000"));
            docX.ReplaceText("#Pv#", customString((_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Pv), "0.000"));

            // One BLOCK_C row is added per AroundMaxList entry, and its tags are filled right
            // after the copy. Since ReplaceText covers the whole document, filling all rows after
            // the loop would write one entry's values into every row.
            for (var i = 0; i < _applicationResultData.EachRow[0].Doatsu.AroundMaxList.Count; i++)
            {
                copyBLOCK(docX, docXTemplate, "##BLOCK_C##");


                docX.ReplaceText("#ListOmega#", _applicationResultData.EachRow[0].Doatsu.AroundMaxList[i].Omega.ToString("0.0"));
                docX.ReplaceText("#ListP#", _applicationResultData.EachRow[0].Doatsu.AroundMaxList[i].P.ToString("0.000"));
                docX.ReplaceText("#ListPv#", _applicationResultData.EachRow[0].Doatsu.AroundMaxList[i].Pv.ToString("0.000"));
                docX.ReplaceText("#ListPh#", _applicationResultData.EachRow[0].Doatsu.AroundMaxList[i].Ph.ToString("0.000"));

                // Only the row whose Omega exactly equals the maximum's Omega gets the note text.
                // Every other row has #note# replaced with an empty string, so no tag is left
                // behind.
                if (_applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Omega == _applicationResultData.EachRow[0].Doatsu.AroundMaxList[i].Omega)
                {
                    docX.ReplaceText("#note#", "最大土圧");
                }
                else
                {
                    docX.ReplaceText("#note#", "");
                }
            }

            docX.InsertPageBreak();
            page += 1;


            // When DividesKago is set, the output is the BLOCK_B header with N BLOCK_D pressure
            // rows, then the BLOCK_E header with N BLOCK_F arm and moment rows. Otherwise a single
            // BLOCK_G shows both sets of values for row 0 at height H1 + H0.
            if (_applicationData.DividesKago)
            {
                //計算過程
                copyBLOCK(docX, docXTemplate, "##BLOCK_B##");

                // Rows run from i = N down to 1 and read EachRow[i − 1], so EachRow needs at least
                // N entries. With N = 0 only the headers appear.
                for (int i = _applicationData.N; 0 < i; i--)
                {
                    int index = i - 1;

                    copyBLOCK(docX, docXTemplate, "##BLOCK_D##");
                    docX.ReplaceText("#i#", i.ToString());
                    // Height is (N − index)·H + H0. With N = 3, H = 0.5 and H0 = 0.2, i = 3 gives
                    // 0.700 and i = 1 gives 1.700, so EachRow[0] is paired with the largest
                    // height.
                    docX.ReplaceText("#height#", ((((_applicationData.N - index) * _applicationData.H) + _applicationData.H0).ToString("0.000")));
                    docX.ReplaceText("#omega#", _applicationResultData.EachRow[index].Doatsu.MaxDoatsu().Omega.ToString("0.0"));
                    docX.ReplaceText("#p#", _applicationResultData.EachRow[index].Doatsu.MaxDoatsu().P.ToString("0.000"));
                    docX.ReplaceText("#pv#", _applicationResultData.EachRow[index].Doatsu.MaxDoatsu().Pv.ToString("0.000"));
                    docX.ReplaceText("#ph#", _applicationResultData.EachRow[index].Doatsu.MaxDoatsu().Ph.ToString("0.000"));
                }

                copyBLOCK(docX, docXTemplate, "##BLOCK_E##");

                // The same descending order is used as for the pressure rows, so the #i# numbers
                // line up between the two tables.
                for (int i = _applicationData.N; 0 < i; i--)
                {
                    int index = i - 1;

                    copyBLOCK(docX, docXTemplate, "##BLOCK_F##");
                    docX.ReplaceText("#i#", i.ToString());
                    docX.ReplaceText("#armx#", _applicationResultData.EachRow[index].Total.SoilXArm.ToString("0.000"));
                    docX.ReplaceText("#army#", _applicationResultData.EachRow[index].Total.SoilYArm.ToString("0.000"));
                    docX.ReplaceText("#mr#", _applicationResultData.EachRow[index].Total.SoilResistingMoment.ToString("0.000"));
                    docX.ReplaceText("#mo#", _applicationResultData.EachRow[index].Total.SoilOverturningMoment.ToString("0.000"));
                }



            }
            else
            {
                copyBLOCK(docX, docXTemplate, "##BLOCK_G##");
               
                docX.ReplaceText("#height#", ((_applicationData.H1 + _applicationData.H0).ToString("0.000")));
                docX.ReplaceText("#omega#", _applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Omega.ToString("0.0"));
                docX.ReplaceText("#p#", _applicationResultData.EachRow[0].Doatsu.MaxDoatsu().P.ToString("0.000"));
                docX.ReplaceText("#pv#", _applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Pv.ToString("0.000"));
                docX.ReplaceText("#ph#", _applicationResultData.EachRow[0].Doatsu.MaxDoatsu().Ph.ToString("0.000"));
                docX.ReplaceText("#armx#", _applicationResultData.EachRow[0].Total.SoilXArm.ToString("0.000"));
                docX.ReplaceText("#army#", _applicationResultData.EachRow[0].Total.SoilYArm.ToString("0.000"));
                docX.ReplaceText("#mr#", _applicationResultData.EachRow[0].Total.SoilResistingMoment.ToString("0.000"));
                docX.ReplaceText("#mo#", _applicationResultData.EachRow[0].Total.SoilOverturningMoment.ToString("0.000"));

            }

            // The replacement table and numbering run last, so they also reach tags inside every
            // block appended above.
            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }
        /// <summary>
        /// FindParagraph's first two returned values are passed to CopyParagraphs as the start and
        /// end of the template range appended to destination. Each call appends a new copy, tags
        /// included.
        /// </summary>
        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            //Templateのパラグラフの二つの文字列の間であるパラグラフをコピーする。
            //決められたParagraphを追加する。

            var startEndNumber = _docXHelper.FindParagraph(Template, BlockTag);

            _docXHelper.CopyParagraphs(destination, Template, startEndNumber[0], startEndNumber[1]);

        }

        /// <summary>
        /// Negatives are written as the Unicode minus sign followed by the formatted absolute
        /// value, and addBracket wraps only negatives. A tiny negative such as −0.0001 with "0.000"
        /// still prints "−0.000", while zero and positives carry no sign.
        /// </summary>
        private String customString(double value, string format, bool addBracket = false)
        {
            String displayString;
            if (value >= 0)
            {
                displayString = value.ToString(format);
            }
            else
            {
                displayString = "−" + Math.Abs(value).ToString(format);
            }

            if (addBracket && value < 0)
            {
                displayString = "(" + displayString + ")";
            }
            return displayString;
        }
    }
}
