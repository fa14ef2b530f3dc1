/*
 * Picks the report figures that match the current calculation options and renders each through the
 * shared Draw sequence. It shows one zoomable tab per figure. The option flags are read once from
 * applicationData.Value, so the tabs do not follow later changes to the data. Draw is also used by
 * TestEarthPressureForm, so its call order is what every report director must support.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 計算書に載せる図 (ReportImageCreator と同じ組) をタブで表示します。
    /// </summary>
    public class ReportFiguresForm : Form
    {
        public ReportFiguresForm(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
        {
            Text = "計算書 出力図";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            var data = applicationData.Value;
            // The order of this list is the tab order. The cross-section figure is added
            // unconditionally, so the form always has at least one tab.
            var figures = new List<KeyValuePair<string, IReportDrawingDirector>>();
            if (data.ConsidersEarthPressure)
            {
                figures.Add(new KeyValuePair<string, IReportDrawingDirector>("土圧作用位置図", new ReportEarthPressureDrawer(applicationData, resultData, fileData)));
            }
            if (data.ConsidersFruid)
            {
                figures.Add(new KeyValuePair<string, IReportDrawingDirector>("流体力作用位置図", new ReportFruildDrawer(applicationData, resultData, fileData)));
            }
            if (data.ConsidersWaterPressure)
            {
                figures.Add(new KeyValuePair<string, IReportDrawingDirector>("水圧作用位置図", new ReportWaterPressureDrawer2(applicationData, resultData, fileData)));
            }
            figures.Add(new KeyValuePair<string, IReportDrawingDirector>("検討断面図", new ReportCalculationProfileDrawer(applicationData, resultData, fileData)));
            // The earth pressure graph is checked separately so that its tab comes after the
            // cross-section tab rather than next to the other earth pressure figure.
            if (data.ConsidersEarthPressure)
            {
                figures.Add(new KeyValuePair<string, IReportDrawingDirector>("土圧関係図", new ReportEarthPressureGraphDrawingDirector(applicationData, resultData)));
            }
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var figure in figures)
            {
                var page = new TabPage(figure.Key);
                page.Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = Draw(figure.Value) });
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
        }

        /// <summary>
        /// 図を作り直して出力画像に描きます。
        /// </summary>
        internal static Image Draw(IReportDrawingDirector director)
        {
            // Clearing first means a director reused for a second call starts from an empty set.
            // UpdateEntities runs after AddEntities so it works on the complete set.
            director.ClearEntities();
            director.AddEntities();
            director.UpdateEntities();
            // The view is fitted to the director's own screen rectangle before rendering, so the
            // figure is scaled to the image bounds.
            director.FitView(director.GetDrawingScreenRectangle());
            // The Graphics is disposed here, while the image stays with the director and is handed
            // back to the caller.
            using (var g = Graphics.FromImage(director.OutputImage))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                director.Render(g);
            }
            return director.OutputImage;
        }
    }
}
