/*
 * Runs the construction estimate for the reference book chosen in the application data. It hands
 * the work to one of three per-book calculators, each of which fills a shared EstyResult. The
 * decimal-place constants are public so other classes can use them. BousiLen must be set on the
 * instance before Calc when the book is Jakago, because only that branch reads it. GetEstyMoney
 * repeats the whole calculation on each call.
 */
using System.Linq;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 積算計算.
    /// </summary>
    public class EstyCalc
    {
        #region 定義
        /// <summary>
        /// 小数点位置 : デフォルト.
        /// </summary>
        public const int DECP_DEFAULT = -1;
        /// <summary>
        /// 小数点位置 : 世話役、ワーカー(S)、ワーカー(G)の日数.
        /// </summary>
        public const int DECP_STAFF = 1;
        /// <summary>
        /// 小数点位置 : 数量.
        /// </summary>
        public const int DECP_NUMBER = 0;
        /// <summary>
        /// 小数点位置 : 燃料.
        /// </summary>
        public const int DECP_FUEL = 1;
        /// <summary>
        /// 小数点位置 : 雑材料.
        /// </summary>
        public const int DECP_ZAPPI = 0;
        /// <summary>
        /// 小数点位置 : 補正係数.
        /// </summary>
        public const int DECP_HOSEIK = 2;
        /// <summary>
        /// 小数点位置 : 大型土のう, 土砂量.
        /// </summary>
        public const int DECP_DONOU_DOSHA = 3;
        /// <summary>
        /// 小数点位置 : 製作・据付(一連),中詰石量.
        /// </summary>
        public const int DECP_RUBBLE_NAKAZUME = 3;
        /// <summary>
        /// 小数点位置 : 設置(階段式),ふとんかご,詰石量.
        /// </summary>
        public const int DECP_JAKAGO_TUMEISHIQ = 3;
        /// <summary>
        /// 小数点位置 : 設置(階段式),ふとんかご,棒We214.
        /// </summary>
        public const int DECP_JAKAGO_BOUSIS = 3;
        /// <summary>
        /// 小数点位置 : 設置(階段式),ふとんかご,バックホウ.
        /// </summary>
        public const int DECP_JAKAGO_BACKHOE = 3;
        #endregion

        /// <summary>
        /// Read only in the Jakago branch of Calc and passed straight to EstyCalcJakago.Calc. The
        /// other books ignore it.
        /// </summary>
        public double BousiLen { get; set; }
        #region メソッド
        /// <summary>
        /// 計算する.
        /// </summary>
        /// <param name="appData">アプリケーションデータ</param>
        /// <returns>積算結果.</returns>
        public EstyResult Calc(FutonKagoApplicationData appData)
        {
            // A fresh result for each call. The chosen calculator fills it through the ref
            // parameter, and a book type outside the three cases returns it unfilled.
            var ret = new EstyResult();
            TankaSetting tanka = appData.TankaSetting;
            ReferencesBookType type = appData.ReferenceBook;


            switch(type)
            {
                case ReferencesBookType.Donou:
                    // kagoNumber and kagoContentsNumber are strings read with double.Parse, so
                    // empty or non-numeric text throws here instead of giving a zero count.
                    double donouNum = double.Parse(appData.kagoNumber);
                    double donouContents = double.Parse(appData.kagoContentsNumber);
                    FutonKago.Esty.EstyCalcDonou donouCalc = new FutonKago.Esty.EstyCalcDonou(appData);
                    donouCalc.Calc(donouNum, donouContents, appData.EstyInput, tanka, ref ret);
                    break;
                case ReferencesBookType.Rubblenet:
                    double rubblenetNum = double.Parse(appData.kagoNumber);
                    double rubblenetContents = double.Parse(appData.kagoContentsNumber);
                    FutonKago.Esty.EstyCalcRubblenet rubblenetCalc = new FutonKago.Esty.EstyCalcRubblenet(appData);
                    rubblenetCalc.Calc(rubblenetNum, rubblenetContents, appData.EstyInput, tanka, ref ret);
                    break;
                case ReferencesBookType.Jakago:
                    // Jakago gets the unit count by summing RowN instead of parsing kagoNumber.
                    // For RowN {3, 4, 2} the count is 9, and an empty sequence gives 0.
                    int jakagoNum = appData.RowN.Sum();
                    double jakagoContents = double.Parse(appData.kagoContentsNumber);
                    FutonKago.Esty.EstyCalcJakago jakagoCalc = new FutonKago.Esty.EstyCalcJakago(appData);
                    jakagoCalc.Calc(jakagoNum, jakagoContents, this.BousiLen, appData.EstyInput, tanka, ref ret);
                    break;
            }

            
            return ret;
        }
        /// <summary>
        /// 工事損料を計算する.
        /// </summary>
        /// <returns>工事原価金額.</returns>
        public int GetEstyMoney(FutonKagoApplicationData appData)
        {
            // Builds a new EstyResult through Calc on every call and returns the amount it
            // reports. Nothing is cached between calls.
            return this.Calc(appData).GetEstyMoney();
        }
        #endregion

    }
}
