/*
 * Builds the bearing-capacity section of a report by copying tagged paragraph blocks from a Word
 * template into the target document and filling their placeholder tokens with input and result
 * values. generateDocument first picks blocks by evaluation method, then by wall type and by where
 * the resultant acts: D is compared against fractions of B2, or |E| against B2/6. It replaces that
 * branch's tokens across the whole destination document, then removes the first paragraph and runs
 * the DocXHelper passes for the replacement table and for chapter, figure and table numbers.
 * copyBLOCK copies one tagged block, and customString formats signed numbers with a minus sign and
 * optional parentheses.
 */
using System;
using System.Collections.Generic;


using Novacode;

using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;
using Dorlevel.Print.DocXUtils;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// The base class receives the replacement table, and generateDocument overrides the base hook
    /// that writes this block's content into a shared DocX.
    /// </summary>
    public class BearingBlockGenerator : DocumentBlockGeneratorBase
    {
        /// <summary>
        /// Design inputs such as B2, KapaD, SmallQa and the evaluation method, read only by
        /// generateDocument.
        /// </summary>
        FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Computed results; only the first row of EachRow and the Bearing results are read here.
        /// </summary>
        FutonKagoApplicationResultData _applicationResultData;
        /// <summary>
        /// Folder that holds the Word template; a backslash and the file name are appended to it on
        /// each generateDocument call.
        /// </summary>
        string _templateFolder;
        /// <summary>
        /// One helper instance, built with fixed delimiter strings, serves the block lookup, the
        /// paragraph copying and the four replacement passes at the end of generateDocument.
        /// </summary>
        DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        /// <summary>
        /// Stores references only and does no work; the template is not opened until
        /// generateDocument runs.
        /// </summary>
        public BearingBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder) : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }

        /// <summary>
        /// The page counter is passed by reference, and this method raises it by one only in the
        /// non-gravity A3 branch; chapterInfos and chapterCounter are passed straight to the
        /// numbering passes.
        /// </summary>
        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            // The template is loaded again on every call, and every copyBLOCK call in the chosen
            // branch reads from this one instance.
            DocX template = DocX.Load(_templateFolder + @"\外的安定(支持)に対する検討テンプレート.docx");
            // An unlisted method reaches default, which copies nothing, but the paragraph removal
            // and replacement passes below still run.
            switch (_applicationData.BearingCapacityEvaluateMethod)
            {
                case ReferencesBookType.Dourodokou:
                    {
                        // The gravity case brackets D with B2/3 and 2·B2/3. With B2 = 3.0, D = 0.8
                        // selects BLOCK_B2, D = 1.5 selects BLOCK_B1 and D = 2.5 selects BLOCK_B3.
                        // BLOCK_B always comes first and BLOCK_B4 always comes last.
                        if (_applicationData.RetainingWall == RetainingWallType.Gravity)
                        {
                            copyBLOCK(docX, template, @"##BLOCK_B##");
                            if (_applicationResultData.EachRow[0].D < _applicationData.B2 / 3)
                            {
                                copyBLOCK(docX, template, "##BLOCK_B2##");
                            }
                            else if (_applicationResultData.EachRow[0].D <= _applicationData.B2 * 2 / 3)
                            {
                                copyBLOCK(docX, template, "##BLOCK_B1##");
                            }
                            else
                            {
                                copyBLOCK(docX, template, "##BLOCK_B3##");
                            }
                            copyBLOCK(docX, template, "##BLOCK_B4##");

                            // The thresholds are rounded to three decimals before formatting, so
                            // with B2 = 1.0 the text shows 0.333 and 0.667.
                            docX.ReplaceText("#a#", customString(MathUtils.RoundOff(_applicationData.B2 / 3, 3), "0.000"));
                            docX.ReplaceText("#b#", customString(MathUtils.RoundOff(_applicationData.B2 * 2 / 3, 3), "0.000"));

                            // The plain token and the "adjustedSign" token get the same value; the
                            // second one is wrapped in parentheses only when the value is
                            // negative.
                            docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                            docX.ReplaceText("#adjustedSignD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));

                            docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                            docX.ReplaceText("#adjustedSignSigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000", true));

                            docX.ReplaceText("#b2#", customString(_applicationData.B2, "0.000"));
                            docX.ReplaceText("#adjustedSignE#", customString(_applicationResultData.EachRow[0].E, "0.000", true));

                            docX.ReplaceText("#qmax#", customString(_applicationResultData.Bearing.QMax, "0.000"));
                            docX.ReplaceText("#qa#", customString(_applicationData.SmallQa, "0.0"));
                            // q1 and q2 skip customString, so a negative value prints with an
                            // ASCII hyphen and never gets parentheses.
                            docX.ReplaceText("#q1#", _applicationResultData.Bearing.q1.ToString("0.000"));
                            docX.ReplaceText("#q2#", _applicationResultData.Bearing.q2.ToString("0.000"));

                            docX.ReplaceText("#bracketE#", customString(_applicationResultData.EachRow[0].E, "0.000", true));

                            // The Safe flag sets both the verdict word and the comparison symbol,
                            // so the two always agree.
                            if (_applicationResultData.Bearing.Safe)
                            {
                                docX.ReplaceText("#safe#", "OK");
                                docX.ReplaceText("#inequality#", "≦");
                            }
                            else
                            {
                                docX.ReplaceText("#safe#", "OUT");
                                docX.ReplaceText("#inequality#", "＞");
                            }
                        }
                        else
                        {
                            // The non-gravity case uses B2/3 and B2/2 as thresholds. With B2 =
                            // 3.0, D = 0.9 selects BLOCK_A2, D = 1.2 selects BLOCK_A1, and D = 2.0
                            // takes the A3 path.
                            copyBLOCK(docX, template, @"##BLOCK_A##");
                            if (_applicationResultData.EachRow[0].D < _applicationData.B2 / 3)
                            {
                                copyBLOCK(docX, template, "##BLOCK_A2##");
                            }
                            else if (_applicationResultData.EachRow[0].D <= _applicationData.B2 / 2)
                            {
                                copyBLOCK(docX, template, "##BLOCK_A1##");
                                // #bracketE# is filled only in this branch; BLOCK_A3d is copied
                                // later and does not trigger another fill.
                                docX.ReplaceText("#bracketE#", customString(_applicationResultData.EachRow[0].E, "0.000", true));
                            }
                            else
                            {
                                // This is the only place the method advances the caller's page
                                // count.
                                page++;
                                copyBLOCK(docX, template, "##BLOCK_A3##");
                                // The check uses the unrounded product KapaD·B2. With KapaD = 0.8
                                // and B2 = 3.0 the limit is 2.4, so D = 2.0 adds BLOCK_A3a, while
                                // D = 2.6 adds BLOCK_A3b, a page break and then BLOCK_A3b2.
                                if (_applicationResultData.EachRow[0].D <= _applicationData.KapaD * _applicationData.B2)
                                {
                                    // (d'≦k'B2のとき)
                                    copyBLOCK(docX, template, "##BLOCK_A3a##");
                                }
                                else
                                {
                                    // (d'＞k'B2のとき)
                                    copyBLOCK(docX, template, "##BLOCK_A3b##");
                                    // The page break sits between the two halves of the A3b text,
                                    // and the page counter is not raised for it.
                                    docX.InsertPageBreak();
                                    copyBLOCK(docX, template, "##BLOCK_A3b2##");
                                }
                                // BLOCK_A3c follows either sub-case, so the tokens below are
                                // filled once all A3 blocks are in place.
                                copyBLOCK(docX, template, "##BLOCK_A3c##");
                                docX.ReplaceText("#kapaD#", customString(_applicationData.KapaD, "0.00"));
                                docX.ReplaceText("#bracketKapaD#", customString(_applicationData.KapaD, "0.00", true));
                                docX.ReplaceText("#bracketKapaL#", customString(_applicationData.KapaL, "0.00", true));
                                // #judgeQt# prints the same limit as the branch above, rounded to
                                // three decimals; the comparison itself used the unrounded value.
                                docX.ReplaceText("#judgeQt#", customString(MathUtils.RoundOff(_applicationData.KapaD * _applicationData.B2, 3), "0.000"));
                                docX.ReplaceText("#qt#", customString(_applicationResultData.Bearing.Qt, "0.000"));
                                docX.ReplaceText("#bracketQt#", customString(_applicationResultData.Bearing.Qt, "0.000", true));
                                docX.ReplaceText("#qv#", customString(_applicationResultData.Bearing.Qv, "0.000"));
                                docX.ReplaceText("#bracketQv#", customString(_applicationResultData.Bearing.Qv, "0.000", true));
                                docX.ReplaceText("#qv1#", customString(_applicationResultData.Bearing.Qv1, "0.000"));
                                docX.ReplaceText("#qv2#", customString(_applicationResultData.Bearing.Qv2, "0.000"));
                                docX.ReplaceText("#alpha#", customString(_applicationResultData.EachRow[0].Alpha, "0.000"));
                                // #alpha# keeps the sign of Alpha, while #theta# prints its
                                // magnitude. For Alpha = -0.35, alpha shows −0.350 and theta shows
                                // 0.350.
                                docX.ReplaceText("#theta#", customString(Math.Abs(_applicationResultData.EachRow[0].Alpha), "0.000"));
                                docX.ReplaceText("#l#", customString(_applicationResultData.Bearing.L, "0.000"));
                                docX.ReplaceText("#bracketL#", customString(_applicationResultData.Bearing.L, "0.000", true));
                                docX.ReplaceText("#h1#", customString(_applicationData.H1, "0.000"));
                                docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                                docX.ReplaceText("#bracketSigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                            }
                            // BLOCK_A3d is appended for every non-gravity case. Unlike the gravity
                            // branch, #a# and #b# here are formatted without rounding to three
                            // decimals first, so the shown digits come from ToString.
                            copyBLOCK(docX, template, @"##BLOCK_A3d##");
                            docX.ReplaceText("#a#", customString(_applicationData.B2 / 3, "0.000"));
                            docX.ReplaceText("#b#", customString(_applicationData.B2 / 2, "0.000"));
                            docX.ReplaceText("#b2#", customString(_applicationData.B2, "0.000"));
                            docX.ReplaceText("#bracketB2#", customString(_applicationData.B2, "0.000", true));
                            docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                            docX.ReplaceText("#bracketD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));
                            docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                            docX.ReplaceText("#bracketSigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000", true));
                            docX.ReplaceText("#qmax#", customString(_applicationResultData.Bearing.QMax, "0.000"));
                            docX.ReplaceText("#q1#", _applicationResultData.Bearing.q1.ToString("0.000"));
                            docX.ReplaceText("#q2#", _applicationResultData.Bearing.q2.ToString("0.000"));
                            docX.ReplaceText("#qa#", customString(_applicationData.SmallQa, "0.0"));
                            // Same verdict logic as the gravity case, using the combined text of
                            // every block copied in this branch.
                            if (_applicationResultData.Bearing.Safe)
                            {
                                docX.ReplaceText("#safe#", "OK");
                                docX.ReplaceText("#inequality#", "≦");
                            }
                            else
                            {
                                docX.ReplaceText("#safe#", "OUT");
                                docX.ReplaceText("#inequality#", "＞");
                            }
                        }
                        break;
                    }
                // This method checks the magnitude of E against B2/6 and so ignores its sign. With
                // B2 = 3.0 the limit is 0.5: E = -0.4 selects BLOCK_D1 and E = 0.7 selects
                // BLOCK_D2.
                case ReferencesBookType.Jakago:
                    {
                        copyBLOCK(docX, template, "##BLOCK_D##");
                        if (Math.Abs(_applicationResultData.EachRow[0].E) <= _applicationData.B2 / 6.0)
                        {
                            copyBLOCK(docX, template, "##BLOCK_D1##");
                        }
                        else
                        {
                            copyBLOCK(docX, template, "##BLOCK_D2##");
                        }
                        copyBLOCK(docX, template, "##BLOCK_D3##");

                        docX.ReplaceText("#absE#", customString(Math.Abs(_applicationResultData.EachRow[0].E), "0.000"));
                        // #6b# prints the B2/6 limit rounded to three decimals, so B2 = 1.0 prints
                        // 0.167.
                        docX.ReplaceText("#6b#", customString(MathUtils.RoundOff(_applicationData.B2 / 6.0, 3), "0.000"));

                        docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                        docX.ReplaceText("#b#", customString(_applicationData.B2, "0.000"));
                        docX.ReplaceText("#adjustedSignE#", customString(_applicationResultData.EachRow[0].E, "0.000", true));
                        docX.ReplaceText("#qmax#", customString(_applicationResultData.Bearing.QMax, "0.000"));
                        docX.ReplaceText("#q1#", _applicationResultData.Bearing.q1.ToString("0.000"));
                        docX.ReplaceText("#q2#", _applicationResultData.Bearing.q2.ToString("0.000"));

                        docX.ReplaceText("#adjustedSignSigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000", true));
                        docX.ReplaceText("#qa#", customString(_applicationData.SmallQa, "0.0"));
                        // #e# keeps the sign of E, while #absE# above prints its magnitude.
                        docX.ReplaceText("#e#", customString(_applicationResultData.EachRow[0].E, "0.000"));


                        if (_applicationResultData.Bearing.Safe)
                        {
                            docX.ReplaceText("#safe#", "OK");
                            docX.ReplaceText("#inequality#", "≦");
                        }
                        else
                        {
                            docX.ReplaceText("#safe#", "OUT");
                            docX.ReplaceText("#inequality#", "＞");
                        }
                        break;
                    }
                // These two methods share BLOCK_C and use LargeQa, whereas the other branches use
                // SmallQa.
                case ReferencesBookType.Donou:
                case ReferencesBookType.Rubblenet:
                    {
                        copyBLOCK(docX, template, "##BLOCK_C##");
                        docX.ReplaceText("#tolerance#", customString(_applicationData.BearingSafetyFactor, "0.00"));
                        docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                        docX.ReplaceText("#b2#", customString(_applicationData.B2, "0.000"));
                        docX.ReplaceText("#qmax#", customString(_applicationResultData.Bearing.QMax, "0.000"));
                        docX.ReplaceText("#qa#", customString(_applicationData.LargeQa, "0.0"));
                        docX.ReplaceText("#fs#", customString(_applicationResultData.Bearing.Fs, "0.000"));

                        // Here the comparison symbols point the other way from the other branches:
                        // a safe result prints ≧ and an unsafe one prints ＜.
                        if (_applicationResultData.Bearing.Safe)
                        {
                            docX.ReplaceText("#safe#", "OK");
                            docX.ReplaceText("#inequality#", "≧");
                        }
                        else
                        {
                            docX.ReplaceText("#safe#", "OUT");
                            docX.ReplaceText("#inequality#", "＜");
                        }
                        break;
                    }
                default:
                    break;
            }

            // 空行（先頭の段落）を削除する
            docX.Paragraphs[0].Remove(false);

            // 置き換えテーブルから置き換え文字列を作成し、ドキュメントの指定文字列を置き換えていきます。
            _docXHelper.ReplaceFromTable(docX, _replacementTable);

            // 章番号置換
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);

            // 図番号置換
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);

            // 表番号置換
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        /// <summary>
        /// Looks up the block by its tag in the template and copies the range bounded by the first
        /// two entries of the lookup result to the end of the destination. Each call appends, so
        /// the order of the calls sets the order of the blocks in the output.
        /// </summary>
        void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            var p = _docXHelper.FindParagraph(Template, BlockTag);
            _docXHelper.CopyParagraphs(destination, Template, p[0], p[1]);
        }

        /// <summary>
        /// Formats value with the given pattern. Negative values get the Unicode minus sign
        /// (U+2212) in front of the formatted magnitude. For example, -1.5 with "0.000" gives
        /// "−1.500", and with addBracket it gives "(−1.500)". Zero and positive values are returned
        /// plain and never get brackets.
        /// </summary>
        string customString(double value, string format, bool addBracket = false)
        {
            string ret;
            if (value >= 0)
            {
                ret = value.ToString(format);
            }
            else
            {
                ret = @"−" + Math.Abs(value).ToString(format);
            }
            // Brackets depend on the raw sign, so -0.0001 becomes "(−0.000)" even though the
            // digits are zero.
            if (addBracket) { if (value < 0) ret = @"(" + ret + @")"; }
            return ret;
        }
    }
}
