/*
 * Explanation dialog for the water-stop sheet quantity per 10 m: the developed length for each
 * wall type, plus an extra length that is noted in the material table when it is not zero.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 遮水シートの追加延長の解説。
    /// </summary>
    public class SheetExtensionReferenceForm : ReferenceTextForm
    {
        public SheetExtensionReferenceForm() : base("遮水シート追加延長の解説",
            "■遮水シートの数量 (10m当り)\n" +
            "　数量 = (シートの展開長 + 追加延長) × 10 (m²)\n\n" +
            "■シートの展開長\n" +
            "　自由配置以外 : N・H + (N − 1)・H・N1\n" +
            "　自由配置     : N・H + 各段の背面位置の差の合計\n" +
            "　(N : 段数、H : かご高さ、N1 : 前面勾配)\n\n" +
            "■追加延長\n" +
            "　計算した展開長に加える長さです。\n" +
            "　0 以外のときは材料表の備考に「追加延長 : ○.○m」と記載します。")
        {
        }
    }
}
