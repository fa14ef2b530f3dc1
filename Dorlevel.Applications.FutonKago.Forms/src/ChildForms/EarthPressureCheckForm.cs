/*
 * Shows the earth-pressure check, rendering the graph for a chosen tier and trial slip angle and
 * reporting that choice. The base EarthPressureSelectForm calls the Draw and OnSelected overrides.
 * Draw renders a 440×320 image, the same size given to the base, and OnSelected forwards both
 * indices through OnChangeSelect.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using System;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    public delegate void OnChangeSelectEventHandler(object sender, EarthPressureCheckFormEventArgs e);

    public class EarthPressureCheckFormEventArgs : EventArgs
    {
        /// <summary>
        /// Nullable, though OnSelected here always sets both.
        /// </summary>
        public int? SelectedEachRowIndex { get; set; }
        public int? SelectedOmegaIndex { get; set; }
    }

    /// <summary>
    /// 土圧チェック: 段ごと・試行すべり角 ω ごとの土圧と土圧関係図を表示し、選んだ段と ω を OnChangeSelect で知らせます。
    /// </summary>
    public class EarthPressureCheckForm : EarthPressureSelectForm
    {
        public event OnChangeSelectEventHandler OnChangeSelect;

        public EarthPressureCheckForm(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
            : base(applicationData, resultData, new Size(440, 320))
        {
            Text = "土圧チェック";
        }

        /// <summary>
        /// Drawn from the base's _applicationData and _resultData as they stand at call time.
        /// </summary>
        protected override Image Draw(int rowIndex, int omegaIndex) =>
            ReportFiguresForm.Draw(new EarthPressureGraphDrawer(_applicationData, _resultData, rowIndex, omegaIndex, new Size(440, 320)));

        protected override void OnSelected(int rowIndex, int omegaIndex)
        {
            OnChangeSelect?.Invoke(this, new EarthPressureCheckFormEventArgs { SelectedEachRowIndex = rowIndex, SelectedOmegaIndex = omegaIndex });
        }
    }
}
