/*
 * Explanation dialog for the vertical water force on an inclined wall. The force is found per row
 * on the front and back and added to the stability check as a resisting moment.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 水圧の鉛直力の解説。
    /// </summary>
    public class VerticalWaterPressureReferenceForm : ReferenceTextForm
    {
        public VerticalWaterPressureReferenceForm() : base("鉛直力の解説",
            "■鉛直力を考慮する\n" +
            "　水圧を考慮するときに選べます。\n" +
            "　壁面が傾いている場合、壁面と水位の線で囲まれた部分の水の重さ (面積 × γw) が\n" +
            "　壁面に鉛直に作用します。前面・背面それぞれについて段ごとに鉛直力を求め、\n" +
            "　そのアームから抵抗モーメントを計算して安定計算に加えます。")
        {
        }
    }
}
