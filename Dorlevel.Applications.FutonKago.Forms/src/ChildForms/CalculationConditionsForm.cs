/*
 * Declares the calculation-condition input step with the InputStepForm helpers. The enable
 * predicates tie each input to the evaluation methods in the data: usesUltimate switches between
 * the ultimate-value inputs and the allowable-value inputs, while the kago-method and Dourodokou
 * checks gate the rest. A reference button is inserted next to the μ3 box.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Forms.ReferenceForms;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 計算条件の入力フォーム。照査方法 (基準書) ごとに計算が読む項目だけを入力可能にする。
    /// </summary>
    public class CalculationConditionsForm : InputStepForm
    {
        public CalculationConditionsForm()
        {
            Text = "計算条件";
            OkAndCancelButtonVisible = true;
            group("安全率");
            number("滑動", "", 10, 2, d => d.SlidingSafetyFactor, (d, v) => d.SlidingSafetyFactor = v);
            // Enabled only for the Jakago overturning method.
            number("転倒", "", 10, 2, d => d.OverturningSafetyFactor, (d, v) => d.OverturningSafetyFactor = v,
                d => d.OverturningEvaluateMethod == ReferencesBookType.Jakago);
            number("支持力", "", 10, 2, d => d.BearingSafetyFactor, (d, v) => d.BearingSafetyFactor = v, d => usesUltimate(d.BearingCapacityEvaluateMethod));
            number("圧縮", "", 10, 2, d => d.CompressiveSafetyFactor, (d, v) => d.CompressiveSafetyFactor = v, d => usesUltimate(d.CompressiveEvaluateMethod));
            group("摩擦係数・粘着力");
            var my3Box = number("底面の摩擦係数 μ3", "", 2, 2, d => d.My3, (d, v) => d.My3 = v);
            // Placed inside the μ3 row panel at x 266, overlapping the box's right edge by 4
            // pixels, hence BringToFront below.
            var reference = new Button { Text = "参考", Location = new Point(266, 0), Size = new Size(60, 25) };
            reference.Click += (s, e) =>
            {
                var form = new my0ReferenceForm();
                // ReferenceBook is read at click time, so the data from the latest
                // SetApplicationData is used; the μ3 box itself is handed to the dialog.
                form.SetData(_tempolaryAppData.ReferenceBook, my3Box);
                form.ShowDialog(this);
            };
            my3Box.Parent.Controls.Add(reference);
            reference.BringToFront();
            number("底面の粘着力 ct", "kN/m²", 1000, 1, d => d.Ct, (d, v) => d.Ct = v);
            // μ1, μ2 and c apply only to the manual kago method.
            number("かご間の摩擦係数 μ1", "", 2, 2, d => d.My1, (d, v) => d.My1 = v, d => d.KagoMethod == KagoMethodType.Manual);
            number("かごと背面土の摩擦係数 μ2", "", 2, 2, d => d.My2, (d, v) => d.My2 = v, d => d.KagoMethod == KagoMethodType.Manual);
            number("かご間の粘着力 c", "kN/m²", 1000, 1, d => d.C, (d, v) => d.C = v, d => d.KagoMethod == KagoMethodType.Manual);
            group("支持力");
            // qa and Qa have opposite predicates, so exactly one of them is enabled for any
            // method.
            number("許容支持力度 qa", "kN/m²", 10000, 1, d => d.SmallQa, (d, v) => d.SmallQa = v, d => !usesUltimate(d.BearingCapacityEvaluateMethod));
            number("極限支持力度 Qa", "kN/m²", 10000, 1, d => d.LargeQa, (d, v) => d.LargeQa = v, d => usesUltimate(d.BearingCapacityEvaluateMethod));
            number("もたれ式の係数 κd", "", 1, 2, d => d.KapaD, (d, v) => d.KapaD = v, d => d.BearingCapacityEvaluateMethod == ReferencesBookType.Dourodokou);
            number("もたれ式の係数 κl", "", 1, 2, d => d.KapaL, (d, v) => d.KapaL = v, d => d.BearingCapacityEvaluateMethod == ReferencesBookType.Dourodokou);
            group("袋体の圧縮");
            number("袋体の極限圧縮強さ Po", "kN/m²", 10000, 1, d => d.Po, (d, v) => d.Po = v, d => usesUltimate(d.CompressiveEvaluateMethod));
            endLayout();
        }

        /// <summary>
        /// 大型土のう・ラブルネットの照査は極限値と安全率で行う (支持力 Qa、圧縮 Po)。
        /// </summary>
        private static bool usesUltimate(ReferencesBookType method)
        {
            return method == ReferencesBookType.Donou || method == ReferencesBookType.Rubblenet;
        }
    }
}
