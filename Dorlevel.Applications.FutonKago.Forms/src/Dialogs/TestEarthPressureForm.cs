/*
 * Development variant of the earth pressure selection form. For the chosen row and ω index it
 * builds a test drawer and draws it through ReportFiguresForm.Draw.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 開発ツール: 段と ω を選んで、その試行くさびの土圧作用位置の図 (TestEarthPresureDrawer) を表示します。
    /// </summary>
    public class TestEarthPressureForm : EarthPressureSelectForm
    {
        private readonly SharedObject<ApplicationFileData> _fileData;

        public TestEarthPressureForm(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
            : base(applicationData, resultData, new Size(590, 400))
        {
            // The field is assigned before UpdateControls runs, so any Draw that follows already
            // has the file data.
            _fileData = fileData;
            Text = "土圧チェック (開発)";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            UpdateControls();
        }

        /// <summary>
        /// A new drawer is built on every call, so each selection is drawn from fresh entities.
        /// </summary>
        protected override Image Draw(int rowIndex, int omegaIndex) =>
            ReportFiguresForm.Draw(new TestEarthPresureDrawer(_applicationData, _resultData, _fileData, rowIndex, omegaIndex));
    }
}
