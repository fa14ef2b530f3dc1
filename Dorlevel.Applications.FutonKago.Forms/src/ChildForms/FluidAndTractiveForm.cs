/*
 * Declares the fluid-force and tractive-force input step with the InputStepForm helpers. The
 * density and drag-coefficient rows are enabled only while ConsidersFruid is set, the two velocity
 * rows always, and the four tractive rows only while CalculatesTractive is set.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 流体力・掃流力の入力フォーム (流体力を考慮するか掃流力を照査する場合の工程)
    /// </summary>
    public class FluidAndTractiveForm : InputStepForm
    {
        public FluidAndTractiveForm()
        {
            Text = "流体力・掃流力";
            OkAndCancelButtonVisible = true;
            group("流体力");
            number("水の密度 ρ", "t/m³", 5, 2, d => d.Rho, (d, v) => d.Rho = v, d => d.ConsidersFruid);
            number("抗力係数 Cd", "", 10, 2, d => d.Cd, (d, v) => d.Cd = v, d => d.ConsidersFruid);
            group("流速");
            number("前面流速 Vd1", "m/s", 50, 2, d => d.Vd1, (d, v) => d.Vd1 = v);
            number("背面流速 Vd2", "m/s", 50, 2, d => d.Vd2, (d, v) => d.Vd2 = v);
            group("掃流力");
            // Shown in mm: Dm = 0.15 appears as 150.
            number("中詰材の粒径 Dm", "mm", 10000, 0, d => d.Dm, (d, v) => d.Dm = v, d => d.CalculatesTractive, 1000);
            number("無次元限界掃流力 τ*", "", 1, 3, d => d.TauD, (d, v) => d.TauD = v, d => d.CalculatesTractive);
            number("中詰材の水中比重 s", "", 10, 2, d => d.s, (d, v) => d.s = v, d => d.CalculatesTractive);
            number("重力加速度 g", "m/s²", 20, 2, d => d.g, (d, v) => d.g = v, d => d.CalculatesTractive);
            endLayout();
        }
    }
}
