using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// ブロック延長 L の解説と現在の値。
    /// </summary>
    public class BlockExtensionReferenceForm : ReferenceTextForm
    {
        /// <summary>
        /// The current values are read once, when the form is built. They are not refreshed if the
        /// data changes while the form is open.
        /// </summary>
        public BlockExtensionReferenceForm(FutonKagoApplicationData data) : base("ブロック延長の解説",
            "■ブロック延長 L\n" +
            "　ブロック 1 個の奥行き方向 (擁壁の延長方向) の長さです。\n" +
            "　自動計算 : L = かご幅 B (平面で正方形とします)。\n" +
            "　じゃかごは数量を延長 (m) で数えるため L を使いません (L = 2m)。\n\n" +
            "■ブロック個数 (10m当り)\n" +
            "　個数 = 段毎の個数の合計 × 10 / L\n" +
            "　じゃかご : 延長 = 段毎の個数の合計 × 10 (m)\n\n" +
            string.Format("■現在の値\n　B = {0:0.000} m、L = {1:0.000} m ({2})", data.B, data.L, data.AutoCalculateL ? "自動計算" : "手入力"))
        {
        }
    }
}
