/*
 * Explanation dialog for adding a block at the foundation: when the option can be chosen, and how
 * the block count and fill quantity include the extra block.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 基礎部へのブロック追加の解説。
    /// </summary>
    public class AddBlockReferenceForm : ReferenceTextForm
    {
        public AddBlockReferenceForm() : base("基礎部にブロックを追加の解説",
            "■基礎部にブロックを追加\n" +
            "　耐候性大型土のうで、重力式・自由配置以外の擁壁のときに選べます。\n" +
            "　最下段の背面側 (最下段の右隣) にブロックを 1 個増設します。\n\n" +
            "■数量への反映\n" +
            "　ブロック個数 (10m当り) = (段毎の個数の合計 + 1) × 10 / L\n" +
            "　中詰め材の数量も 1 個分を加えて計算します。\n" +
            "　横断図には増設したブロックと、それを含む底面幅の寸法を描きます。")
        {
        }
    }
}
