/*
 * Declares the water level and water pressure input step through the InputStepForm builders. Each
 * field names a label, unit, limits and a getter/setter on the data, and some add a condition for
 * when the field is enabled.
 */
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 水位・水圧の入力フォーム (前面水位を考慮する場合の工程)
    /// </summary>
    public class WaterForm : InputStepForm
    {
        public WaterForm()
        {
            Text = "水位・水圧";
            OkAndCancelButtonVisible = true;
            group("水位");
            number("根入れ深さ Df", "mm", 100000, 0, d => d.Df, (d, v) => d.Df = v, null, 1000);
            number("前面水深 Hd", "mm", 100000, 0, d => d.Hd, (d, v) => d.Hd = v, null, 1000);
            // Enabled only when the water shield is considered.
            number("シート背面の水位 H2", "mm", 100000, 0, d => d.H2, (d, v) => d.H2 = v, d => d.ConsidersWaterShield, 1000);
            group("水圧");
            number("水の単位体積重量 γw", "kN/m³", 20, 2, d => d.GammaW, (d, v) => d.GammaW = v, d => d.ConsidersWaterPressure);
            group("浮力の扱い");
            radios(d => d.BuoyancyMethod, (d, v) => d.BuoyancyMethod = v, item("考慮しない", BuoyancyType.None),
                item("単位体積重量から9kN/m³差し引く", BuoyancyType.Minus9), item("任意で設定する", BuoyancyType.Manual));
            // Enabled only when buoyancy is set manually; the soil weight below also needs earth
            // pressure to be considered.
            number("かごの水中単位体積重量 γc'", "kN/m³", 30, 1, d => d.GammaCW, (d, v) => d.GammaCW = v, d => d.BuoyancyMethod == BuoyancyType.Manual);
            number("土の水中単位体積重量 γs'", "kN/m³", 30, 1, d => d.GammaSW, (d, v) => d.GammaSW = v,
                d => d.BuoyancyMethod == BuoyancyType.Manual && d.ConsidersEarthPressure);
            endLayout();
        }
    }
}
