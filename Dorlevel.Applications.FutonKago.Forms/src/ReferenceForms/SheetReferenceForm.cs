/*
 * Explanation dialog for the water level options. It covers how the front level comes from Df and
 * Hd, how a water-stop sheet gives the back side its own level H2, and the hydrostatic pressure
 * option.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 水位と遮水シートの考え方の解説。
    /// </summary>
    public class SheetReferenceForm : ReferenceTextForm
    {
        public SheetReferenceForm() : base("水位・遮水シートの解説",
            "■水位を考慮する\n" +
            "　前面の水位は、基礎底面から根入れ深さ Df と前面水深 Hd を加えた高さ (Df + Hd) です。\n" +
            "　水位以下のかごは水中単位体積重量 γc' で自重を計算します。\n\n" +
            "■遮水シートを使う\n" +
            "　かごを配置する工法で、水位を考慮するときに選べます。\n" +
            "　かごの背面側にシートを張り、シート背面の水位 H2 を前面の水位とは別に与えます。\n" +
            "　シートより前のかごは前面の水位、シートの背面側は水位 H2 で水中重量を計算します。\n" +
            "　遮水シートを使わない場合、背面の水位は前面の水位と同じ高さです。\n\n" +
            "■水圧を考慮する\n" +
            "　水位を考慮するときに選べます。前面と背面の水位による静水圧を段ごとに求めます。")
        {
        }
    }
}
