using System.Collections.Generic;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Print.DocXUtils;
using Novacode;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Writes the tractive-force chapter from the replacement table (dm, taud, s, g, vd1, vd2,
    /// calcDm1, calcDm2, targetDm, tractivesafe, inequality) and the water depths the calculator
    /// used. The back-side check (block B) is kept only when the calculator made one (Dm2 set).
    /// </summary>
    public class TractiveBlockGenerator : DocumentBlockGeneratorBase
    {
        private FutonKagoApplicationData _applicationData;
        private FutonKagoApplicationResultData _applicationResultData;
        private DocXHelper _docXHelper = new DocXHelper("#@", "#", "##", "##");

        public TractiveBlockGenerator(ReplacementTable replacementTable, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData applicationResultData) : base(replacementTable)
        {
            _applicationData = applicationData;
            _applicationResultData = applicationResultData;
        }

        protected override void generateDocument(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page)
        {
            if (_applicationResultData.Tractive.Dm2 == null)
            {
                _docXHelper.RemoveBlock(docX, "##BLOCK_B##");
            }
            else
            {
                _docXHelper.RemoveBlockTag(docX, "##BLOCK_B##");
            }
            // Front depth Hd; back depth H2 − Df behind a water shield, otherwise Hd.
            docX.ReplaceText("#hd1#", _applicationData.Hd.ToString("0.000"));
            docX.ReplaceText("#hd2#", (_applicationData.ConsidersWaterShield ? _applicationData.H2 - _applicationData.Df : _applicationData.Hd).ToString("0.000"));
            _docXHelper.ReplaceFromTable(docX, _replacementTable);
            _docXHelper.ReplaceWithChapterNumber(docX, chapterInfos, chapterCounter);
            _docXHelper.ReplaceWithPictureNumber(docX, chapterInfos);
            _docXHelper.ReplaceWithTableNumber(docX, chapterInfos);
        }
    }
}
