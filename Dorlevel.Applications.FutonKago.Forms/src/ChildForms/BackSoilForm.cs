/*
 * Declares the back-soil input step entirely through the InputStepForm layout helpers, in display
 * order. Each group call starts a frame below the previous one, nextColumn moves the remaining
 * frames to a second column, and endLayout must come last to size the form. Each number row binds
 * a getter and setter on the temporary data, and the optional predicate enables the row only while
 * the data selects that input.
 */
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 背面土の入力フォーム (土圧を考慮する場合の工程)
    /// </summary>
    public class BackSoilForm : InputStepForm
    {
        public BackSoilForm()
        {
            Text = "背面土";
            OkAndCancelButtonVisible = true;
            group("土質定数");
            number("土の単位体積重量 γs", "kN/m³", 30, 1, d => d.GammaS, (d, v) => d.GammaS = v);
            number("内部摩擦角 φ", "°", 60, 1, d => d.Phi, (d, v) => d.Phi = v);
            group("壁面摩擦角 δ");
            radios(d => d.DeltaMethod, (d, v) => d.DeltaMethod = v,
                item("δ = φ", DeltaType.Phi), item("δ = 2φ/3", DeltaType.TwoThirdsPhi), item("任意に指定する", DeltaType.Manual));
            // Enabled only when DeltaMethod is Manual; the other two choices leave the box
            // disabled.
            number("壁面摩擦角 δ", "°", 60, 1, d => d.Delta, (d, v) => d.Delta = v, d => d.DeltaMethod == DeltaType.Manual);
            group("背面の法面");
            // Scale 1000 with 0 decimals: H0 = 2.5 in the data shows as 2500, and typing 3000
            // stores 3.
            number("法面高さ H0", "mm", 100000, 0, d => d.H0, (d, v) => d.H0 = v, null, 1000);
            number("法面勾配 1:N2", "", 10, 2, d => d.N2, (d, v) => d.N2 = v);
            number("天端から法尻までの幅 Bt", "mm", 100000, 0, d => d.Bt, (d, v) => d.Bt = v, null, 1000);
            group("上載荷重");
            number("上載荷重 q", "kN/m²", 1000, 1, d => d.Q, (d, v) => d.Q = v);
            number("法肩から載荷始点 L1", "mm", 100000, 0, d => d.L1, (d, v) => d.L1 = v, null, 1000);
            check("載荷終点 L2 を考慮する", d => d.ConsidersL2, (d, v) => d.ConsidersL2 = v);
            number("法肩から載荷終点 L2", "mm", 100000, 0, d => d.L2, (d, v) => d.L2 = v, d => d.ConsidersL2, 1000);
            nextColumn();
            group("試行くさび");
            number("角度間隔", "°", 10, 1, d => d.KusabiPitch, (d, v) => d.KusabiPitch = v);
            check("試行すべり角を指定する", d => d.SpecifyOmega, (d, v) => d.SpecifyOmega = v);
            number("試行すべり角 始点 ω", "°", 90, 1, d => d.OmegaStart, (d, v) => d.OmegaStart = v, d => d.SpecifyOmega);
            number("試行すべり角 終点 ω", "°", 90, 1, d => d.OmegaEnd, (d, v) => d.OmegaEnd = v, d => d.SpecifyOmega);
            check("背面勾配 α を指定する", d => d.SpecifyAlpha, (d, v) => d.SpecifyAlpha = v);
            // The only row here with a negative minimum, giving a range of -90 to 90.
            number("背面勾配 α", "°", 90, 1, d => d.AlphaSpecified, (d, v) => d.AlphaSpecified = v, d => d.SpecifyAlpha, 1, -90);
            check("土圧を求める段を指定する", d => d.SpecifyDoatsuRow, (d, v) => d.SpecifyDoatsuRow = v);
            // The value is cast to int on storing, with a minimum of 1.
            number("土圧を求める段 (1=最下段)", "段", 20, 0, d => d.DoatsuRow, (d, v) => d.DoatsuRow = (int)v, d => d.SpecifyDoatsuRow, 1, 1);
            group("切土部");
            check("切土部の土圧を考慮する", d => d.ConsidersEarthPressureCutting, (d, v) => d.ConsidersEarthPressureCutting = v);
            number("かかとから地山境界 Bc", "mm", 100000, 0, d => d.Bc, (d, v) => d.Bc = v, d => d.ConsidersEarthPressureCutting, 1000);
            number("地山境界の勾配 1:N3", "", 10, 2, d => d.N3, (d, v) => d.N3 = v, d => d.ConsidersEarthPressureCutting);
            number("地山境界の摩擦角 δ'", "°", 60, 1, d => d.DeltaDash, (d, v) => d.DeltaDash = v, d => d.ConsidersEarthPressureCutting);
            endLayout();
        }
    }
}
