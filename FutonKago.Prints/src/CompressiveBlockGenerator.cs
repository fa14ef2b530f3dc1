/*
 * Builds the internal stability (compressive) check section of a Word report. It loads a template
 * document, copies tagged paragraph blocks from it into the destination document, and fills
 * placeholders with input and result values. The evaluation method decides which method-specific
 * block is copied and which row's values are printed. Chapter numbers are substituted after all
 * blocks have been copied and filled.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;
using Novacode;
using System;
using System.Collections.Generic;

namespace FutonKago.Prints.Generators
{
    public class CompressiveBlockGenerator : DocumentBlockGeneratorBase
    {
        FutonKagoApplicationData _applicationData;
        FutonKagoApplicationResultData _applicationResultData;
        string _templateFolder;
        DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public CompressiveBlockGenerator(ReplacementTable replacementTable,
            FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData, string templateFolder)
            : base(replacementTable)
        {
            _replacementTable = replacementTable;
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
            _templateFolder = templateFolder;
        }


        /// <summary>
        /// 内的安定性による検討書のドキュメントを生成する
        /// </summary>
        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            // 検討式文書を読み込み
            DocX t1 = DocX.Load(_templateFolder + @"\内的安定に対する検討テンプレート.docx");
            // Blocks are appended in call order, so A, then the method block, then D fixes the
            // paragraph order of the output. Text replacement runs over the whole document, so
            // each copy must come before the replacements that target its placeholders.
            copyBLOCK(docX, t1, "##BLOCK_A##");
            // A method other than Donou or Rubblenet copies no method block and leaves #block# as
            // it is.
            switch (_applicationData.CompressiveEvaluateMethod)
            {
                case ReferencesBookType.Donou:
                    docX.ReplaceText("#block#", "耐候性大型土のう積み工");
                    copyBLOCK(docX, t1, "##BLOCK_B##");
                    break;

                case ReferencesBookType.Rubblenet:
                    docX.ReplaceText("#block#", "ラブルネット積層工法");
                    copyBLOCK(docX, t1, "##BLOCK_C##");
                    break;
            }
            copyBLOCK(docX, t1, "##BLOCK_D##");
            // For example, a safety factor of 1.5 is written as "1.50".
            docX.ReplaceText("#tolerance#", customString(_applicationData.CompressiveSafetyFactor, "0.00"));
            switch (_applicationData.CompressiveEvaluateMethod)
            {
                case ReferencesBookType.Donou:
                    // Donou reports the second row (index 1); with fewer than two rows, sigmaV is
                    // printed as 0.000.
                    if (_applicationResultData.EachRow.Count > 1)
                        docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[1].Total.TotalVerticalForce, "0.000"));
                    else
                        docX.ReplaceText("#sigmaV#", customString(0, "0.000"));
                    // b2 is the row's RowN value times B; for example, RowN[1] = 3 and B = 1.2
                    // give "3.600".
                    docX.ReplaceText("#b2#", customString(_applicationData.RowN[1] * _applicationData.B, "0.000"));
                    break;

                case ReferencesBookType.Rubblenet:
                    // Rubblenet reports the first row (index 0) for both sigmaV and b2.
                    docX.ReplaceText("#sigmaV#", customString(_applicationResultData.EachRow[0].Total.TotalVerticalForce, "0.000"));
                    docX.ReplaceText("#b2#", customString(_applicationData.RowN[0] * _applicationData.B, "0.000"));
                    break;
            }
            docX.ReplaceText("#pm#", customString(_applicationResultData.Compressive.Pm, "0.000"));
            docX.ReplaceText("#po#", customString(_applicationData.Po, "0.0"));
            docX.ReplaceText("#fs#", customString(_applicationResultData.Compressive.Fs, "0.000"));
            // The Safe flag chooses both the verdict text and the comparison sign shown between
            // the printed values.
            if (_applicationResultData.Compressive.Safe == true)
            {
                docX.ReplaceText("#safe#", "OK");
                docX.ReplaceText("#inequality#", "≧");
            }
            else
            {
                docX.ReplaceText("#safe#", "OUT");
                docX.ReplaceText("#inequality#", "＜");
            }
            // This runs after every block is in place, so chapter numbers inside any copied block
            // are replaced too.
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
        }


        private void copyBLOCK(DocX destination, DocX Template, string BlockTag)
        {
            // The first two entries of the returned list are passed as the bounds of the paragraph
            // range to copy.
            List<int> range = _docXHelper.FindParagraph(Template, BlockTag);
            _docXHelper.CopyParagraphs(destination, Template, range[0], range[1]);
        }

        /// <summary>
        /// 数値をドキュメントに出力する際に少数フォーマットを変更する
        /// </summary>
        private string customString(double value, string format, bool addBracket = false)
        {
            string buf;
            // Values of zero or more are formatted directly, and negative values use a "−" sign
            // before their absolute value; for example, -1.2345 with "0.000" becomes "−1.235".
            if (value >= 0)
            {
                buf = value.ToString(format);
            }
            else
            {
                buf = "−" + (Math.Abs(value)).ToString(format);
            }

            // With addBracket, only negative results are wrapped, for example "(−1.235)".
            if (addBracket && (value < 0))
            {
                buf = "(" + buf + ")";
            }

            return buf;
        }
    }
}
