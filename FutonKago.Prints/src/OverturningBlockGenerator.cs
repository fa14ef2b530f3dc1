/*
 * Builds the overturning-stability section of a report by copying tagged paragraph blocks from a
 * Word template into the target DocX and filling their '#name#' tokens with results. The switch on
 * the evaluation method picks which template blocks are copied and which values fill them; the
 * wall type only changes wording and sign symbols. Each block's tokens are filled right after it
 * is copied, because ReplaceText acts on every matching token in the document. After the switch,
 * replacements from the shared table and chapter, picture and table numbering run on the whole
 * document in a fixed order.
 */
using System;
using System.Collections.Generic;
using Novacode;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Emits one document block per call through the base class's generateDocument hook, reading
    /// values prepared before construction.
    /// </summary>
    public class OverturningBlockGenerator : DocumentBlockGeneratorBase
    {
        /// <summary>
        /// Inputs to the check, such as method, wall type, safety factor, B2, H1, N and the earth
        /// pressure flag.
        /// </summary>
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// Computed results; EachRow[0] feeds every summary, and the per-row table also reads
        /// EachRow[1] to EachRow[N-1].
        /// </summary>
        private FutonKagoApplicationResultData _applicationResultData;
        private string _templateFolder;
        /// <summary>
        /// Built with fixed string arguments and used both to find blocks in the template and for
        /// the final numbering and table replacements.
        /// </summary>
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        /// <summary>
        /// The folder path is joined to the template file name with a leading backslash, so it is
        /// expected without a trailing separator.
        /// </summary>
        public OverturningBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder)
            : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            DocX Template;
            // The template is reloaded on every call; blocks are only read from it, never written
            // back.
            Template = DocX.Load(this._templateFolder + @"\外的安定(転倒)に対する検討テンプレート.docx");

            //基本式の設定
            var method = _applicationData.OverturningEvaluateMethod;
            switch (method)
            {
                case ReferencesBookType.Dourodokou:
                    // Gravity walls get block A with eccentricity terms; any other wall type falls
                    // to block B, which shows only the resisting distance d.
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity)
                    {
                        copyBLOCK(docX, Template, "##BLOCK_A##");
                        docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                        docX.ReplaceText("#sigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                        docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                        docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                        docX.ReplaceText("#b2#", customString(_applicationResultData.EachRow[0].B, "0.000"));
                        // The same D value appears twice: plain under #d#, and bracketed when
                        // negative under #adjustedSignD#, for use inside a formula.
                        docX.ReplaceText("#adjustedSignD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));
                        docX.ReplaceText("#e#", customString(_applicationResultData.EachRow[0].E, "0.000"));
                        docX.ReplaceText("#absE#", customString(_applicationResultData.EachRow[0].Overturning.DorE, "0.000"));
                        docX.ReplaceText("#tolerance#", customString(_applicationResultData.EachRow[0].Overturning.ToleranceDorE, "0.000"));
                        if (_applicationResultData.EachRow[0].Overturning.Safe)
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
                    else // もたれ式擁壁の場合
                    {
                        copyBLOCK(docX, Template, "##BLOCK_B##");
                        docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                        docX.ReplaceText("#sigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                        docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                        docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                        docX.ReplaceText("#tolerance#", customString(_applicationResultData.EachRow[0].Overturning.ToleranceDorE, "0.000"));
                        if (_applicationResultData.EachRow[0].Overturning.Safe)
                        {
                            docX.ReplaceText("#safe#", "OK");
                            // In block B the comparison sign is the reverse of block A: a safe
                            // result prints '＞' and an unsafe one prints '≦'.
                            docX.ReplaceText("#inequality#", "＞");
                        }
                        else
                        {
                            docX.ReplaceText("#safe#", "OUT");
                            docX.ReplaceText("#inequality#", "≦");
                        }
                    }
                    break;

                case ReferencesBookType.Jakago: // 塀・柵等設計法案
                    // C1 and C3 are always copied; C2 is placed between them only when the total
                    // overturning moment is negative, matching the #moAbsSymbol# choice below.
                    copyBLOCK(docX, Template, "##BLOCK_C1##");
                    if (_applicationResultData.EachRow[0].Total.TotalOverturningMoment < 0)
                    {
                        copyBLOCK(docX, Template, "##BLOCK_C2##");
                    }
                    copyBLOCK(docX, Template, "##BLOCK_C3##");

                    // 計算内容部分のみ個別に置き換える。
                    if (_applicationData.RetainingWall == RetainingWallType.Leaning) //もたれ式の場合
                    {
                        // For leaning walls an extra sentence is inserted; for other types the
                        // token is cleared so no placeholder text remains.
                        docX.ReplaceText("#another#", @"なお、もたれ式の場合、良好な背後地盤に設置すると考え、合力作用点位置が底版中央の1/3よりも後方であれば安定として検討する。");
                    }
                    else
                    {
                        docX.ReplaceText("#another#", "");
                    }
                    // Only the allowed safety factor uses two decimals; every computed value here
                    // uses three.
                    docX.ReplaceText("#toleranceFs#", customString(_applicationData.OverturningSafetyFactor, "0.00"));
                    docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                    docX.ReplaceText("#sigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000"));
                    docX.ReplaceText("#fs#", customString(_applicationResultData.EachRow[0].Overturning.Fs, "0.000"));
                    docX.ReplaceText("#adjustedSignSigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                    docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                    docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                    // Unlike the other methods, b2 here comes from the input data's B2 rather than
                    // from the result row's B.
                    docX.ReplaceText("#b2#", customString(_applicationData.B2, "0.000"));
                    docX.ReplaceText("#adjustedSignD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));
                    docX.ReplaceText("#pureE#", customString(_applicationResultData.EachRow[0].E, "0.000"));
                    // This method makes two separate checks, a safety factor check (SafeFs) and an
                    // eccentricity check (SafeDorE), each with its own OK/OUT mark and sign.
                    if (_applicationResultData.EachRow[0].Overturning.SafeFs)
                    {
                        docX.ReplaceText("#safeFs#", "OK");
                        docX.ReplaceText("#inequalityFs#", "≧");
                    }
                    else
                    {
                        docX.ReplaceText("#safeFs#", "OUT");
                        docX.ReplaceText("#inequalityFs#", "＜");
                    }
                    docX.ReplaceText("#absE#", customString(_applicationResultData.EachRow[0].Overturning.DorE, "0.000"));
                    docX.ReplaceText("#toleranceE#", customString(_applicationResultData.EachRow[0].Overturning.ToleranceDorE, "0.000"));
                    // A gravity wall prints the eccentricity between '|' bars; other wall types
                    // print it bare.
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity)
                    {
                        docX.ReplaceText("#absSymbol#", "|");
                    }
                    else
                    {
                        docX.ReplaceText("#absSymbol#", "");
                    }
                    if (_applicationResultData.EachRow[0].Total.TotalOverturningMoment < 0)
                    {
                        docX.ReplaceText("#moAbsSymbol#", "|");
                    }
                    else
                    {
                        docX.ReplaceText("#moAbsSymbol#", "");
                    }
                    if (_applicationResultData.EachRow[0].Overturning.SafeDorE)
                    {
                        docX.ReplaceText("#safeE#", "OK");
                        docX.ReplaceText("#inequalityE#", "≦");
                    }
                    else
                    {
                        docX.ReplaceText("#safeE#", "OUT");
                        docX.ReplaceText("#inequalityE#", "＞");
                    }
                    break;

                case ReferencesBookType.Donou: // 「第９章 転倒に対する検討 解説資料」
                    // Block D holds the summary for the whole wall, filled from EachRow[0], before
                    // the page break and the per-row table.
                    copyBLOCK(docX, Template, "##BLOCK_D##");
                    docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                    docX.ReplaceText("#sigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                    docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                    docX.ReplaceText("#adjustedSignD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));
                    docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                    docX.ReplaceText("#b2#", customString(_applicationResultData.EachRow[0].B, "0.000"));
                    docX.ReplaceText("#pureE#", customString(_applicationResultData.EachRow[0].E, "0.000"));
                    docX.ReplaceText("#absE#", customString(_applicationResultData.EachRow[0].Overturning.DorE, "0.000"));
                    docX.ReplaceText("#tolerance#", customString(_applicationResultData.EachRow[0].Overturning.ToleranceDorE, "0.000"));
                    docX.ReplaceText("#h1#", customString(_applicationData.H1, "0.000"));
                    if (_applicationResultData.EachRow[0].Overturning.Safe)
                    {
                        docX.ReplaceText("#safe#", "OK");
                        docX.ReplaceText("#inequality#", "≦");
                    }
                    else
                    {
                        docX.ReplaceText("#safe#", "OUT");
                        docX.ReplaceText("#inequality#", "＞");
                    }
                    docX.InsertPageBreak();
                    // page is passed by ref, so the caller's page count grows by one for the break
                    // inserted here.
                    page++;

                    copyBLOCK(docX, Template, "##BLOCK_D1##");
                    // Rows are written from N down to 1, so row N comes first in the table;
                    // EachRow must hold at least N entries, and N of 0 or less adds no rows.
                    for (int itrNum = _applicationData.N; itrNum >= 1; itrNum += -1)
                    {
                        // Each D2 copy is filled before the next one is appended; since
                        // ReplaceText hits all matches, filling later would put one row's values
                        // into every copy.
                        copyBLOCK(docX, Template, "##BLOCK_D2##");
                        var row = _applicationResultData.EachRow[itrNum - 1];
                        docX.ReplaceText("#i#", itrNum.ToString());
                        // Row values are formatted with plain ToString, so negatives get an
                        // ordinary hyphen and no brackets, unlike the summary values.
                        docX.ReplaceText("#rowMv#", row.Total.TotalResistingMoment.ToString("0.000"));
                        docX.ReplaceText("#rowMo#", row.Total.TotalOverturningMoment.ToString("0.000"));
                        docX.ReplaceText("#rowV#", row.Total.TotalVerticalForce.ToString("0.000"));
                        docX.ReplaceText("#rowD#", row.D.ToString("0.000"));
                        docX.ReplaceText("#absE#", row.E.ToString("0.000"));
                        docX.ReplaceText("#to#", row.Overturning.ToleranceDorE.ToString("0.000"));
                        if (row.Overturning.Safe)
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
                    // The bars are used only for a gravity wall that ignores earth pressure; this
                    // runs after the loop, so it fills #absSymbol# in block D and in every row
                    // copy.
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity && !(_applicationData.ConsidersEarthPressure))
                    {
                        docX.ReplaceText("#absSymbol#", "|");
                    }
                    else
                    {
                        docX.ReplaceText("#absSymbol#", "");
                    }

                    break;

                // Block E uses the same values and OK/OUT rules as block D's summary, without the
                // per-row table.
                case ReferencesBookType.Rubblenet: // 「道路橋示方書（Ⅳ下部工）・同解説　（平成２４年３月）」
                    copyBLOCK(docX, Template, "##BLOCK_E##");
                    docX.ReplaceText("#sigmaMr#", customString(_applicationResultData.EachRow[0].Total.TotalResistingMoment, "0.000"));
                    docX.ReplaceText("#sigmaMo#", customString(_applicationResultData.EachRow[0].Total.TotalOverturningMoment, "0.000", true));
                    docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                    docX.ReplaceText("#d#", customString(_applicationResultData.EachRow[0].D, "0.000"));
                    docX.ReplaceText("#b2#", customString(_applicationResultData.EachRow[0].B, "0.000"));
                    docX.ReplaceText("#adjustedSignD#", customString(_applicationResultData.EachRow[0].D, "0.000", true));
                    docX.ReplaceText("#pureE#", customString(_applicationResultData.EachRow[0].E, "0.000"));
                    docX.ReplaceText("#absE#", customString(_applicationResultData.EachRow[0].Overturning.DorE, "0.000"));
                    docX.ReplaceText("#tolerance#", customString(_applicationResultData.EachRow[0].Overturning.ToleranceDorE, "0.000"));
                    docX.ReplaceText("#h1#", customString(_applicationData.H1, "0.000"));
                    if (_applicationResultData.EachRow[0].Overturning.Safe)
                    {
                        docX.ReplaceText("#safe#", "OK");
                        docX.ReplaceText("#inequality#", "≦");
                    }
                    else
                    {
                        docX.ReplaceText("#safe#", "OUT");
                        docX.ReplaceText("#inequality#", "＞");
                    }
                    if (_applicationData.RetainingWall == RetainingWallType.Gravity && !(_applicationData.ConsidersEarthPressure))
                    {
                        docX.ReplaceText("#absSymbol#", "|");
                    }
                    else
                    {
                        docX.ReplaceText("#absSymbol#", "");
                    }

                    break;
            }
            // Removes the first paragraph of the target document, without tracking the change,
            // before the document-wide replacements.
            docX.Paragraphs[0].Remove(false);
            // Table replacements run before the numbering steps, so numbering tokens that come
            // from the table are numbered too.
            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }

        /// <summary>
        /// Formats a value with the given pattern, using the minus-sign character instead of an
        /// ASCII hyphen for negatives; for example -2.5 with "0.000" gives "−2.500", and with
        /// addBracket set, "(−2.500)".
        /// </summary>
        private string customString(double value, string format, bool addBracket = false)
        {
            string s;
            // Zero and positive values keep the plain format; only a negative value is split into
            // a sign and its absolute value.
            if (value >= 0)
                s = value.ToString(format);
            else
                s = "−" + Math.Abs(value).ToString(format);
            // Brackets are added only when both the flag is set and the value is negative, so
            // positive values never get them.
            if (addBracket && value < 0)
                s = "(" + s + ")"; //全角のマイナス記号-をつける場合は半角括弧でくくる

            return s;
        }

        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            // The first two entries of the index list found for the tag are used as the range of
            // template paragraphs copied into the destination.
            var pIndex = _docXHelper.FindParagraph(Template, BlockTag);
            _docXHelper.CopyParagraphs(destination, Template, pIndex[0], pIndex[1]);
        }
    }
}
