/*
 * Draws the report figures and saves them as image files. Each figure has its own drawer, built
 * from the same application, result and file data. The earth-pressure figure, the fluid-force
 * figure, the water-pressure figure and the earth-pressure graph are only drawn when their option
 * is on. The cross-section figure is always drawn. Each drawer goes through the same steps: add
 * entities, update them, measure the drawing rectangle, fit the view, then render into its own
 * OutputImage. Each saved image is recorded under a fixed Japanese caption.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// レポートに掛ける図を作る。
    /// </summary>
    public static class ReportImageCreator
    {
        /// <summary>
        /// Returns a map from report caption to a saved image path. Images whose option is off are
        /// left out, and nothing is saved when saveDirectory does not exist.
        /// </summary>
        public static Dictionary<string, string> CreateImageList(FutonKagoApplicationData appData,FutonKagoApplicationResultData resultData, ApplicationFileData fileData, string saveDirectory)
        {
            // The map starts empty. When saveDirectory is missing, every enabled figure is still
            // drawn, but none is saved, so the map comes back empty.
            Dictionary<string, string> picturePaths = new Dictionary<string, string>();
            //土圧-----------------------
            if (appData.ConsidersEarthPressure)
            {
                // Each drawer gets its own new SharedObject wrappers around the same three data
                // objects.
                ReportEarthPressureDrawer earthPressureDrawer = new ReportEarthPressureDrawer(
                    new SharedObject<FutonKagoApplicationData>(appData),
                    new SharedObject<FutonKagoApplicationResultData>(resultData),
                    new SharedObject<ApplicationFileData>(fileData));

                // Entities must be added and updated before the drawing rectangle is measured and
                // the view fitted; Render then draws using that fit.
                earthPressureDrawer.AddEntities();
                earthPressureDrawer.UpdateEntities();
                var targetScreenArea = earthPressureDrawer.GetDrawingScreenRectangle();
                earthPressureDrawer.FitView(targetScreenArea);
                // The Graphics object is created from OutputImage, so rendering draws straight
                // into the bitmap that is saved below.
                Graphics g = Graphics.FromImage(earthPressureDrawer.OutputImage);
                // HighQuality smoothing and antialiased text are set before Render, so they apply
                // to everything the drawer paints.
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                earthPressureDrawer.Render(g);

                // The directory is checked only after rendering, so a missing directory skips the
                // save but not the drawing.
                if (Directory.Exists(saveDirectory))
                {
                    // A random file name keeps saved images from overwriting each other. The name
                    // has no image extension, and Save writes PNG when no format is given.
                    string fileName = Path.GetRandomFileName();
                    // Path.Combine builds the same full path twice, once here for the save and
                    // once for the map value, so the two always match.
                    earthPressureDrawer.OutputImage.Save(System.IO.Path.Combine(saveDirectory, fileName));
                    // Dictionary.Add throws on a repeated key; each caption is used once per call.
                    picturePaths.Add("土圧作用位置図", System.IO.Path.Combine(saveDirectory, fileName));
                }
            }

            //流体力------------------------------
            if (appData.ConsidersFruid)
            {
                // The fluid-force figure runs the same five steps in the same order as the
                // earth-pressure block above.
                ReportFruildDrawer fruildPressureDrawer = new ReportFruildDrawer(
                    new SharedObject<FutonKagoApplicationData>(appData),
                    new SharedObject<FutonKagoApplicationResultData>(resultData),
                    new SharedObject<ApplicationFileData>(fileData));

                fruildPressureDrawer.AddEntities();
                fruildPressureDrawer.UpdateEntities();
                var targetScreenArea = fruildPressureDrawer.GetDrawingScreenRectangle();
                fruildPressureDrawer.FitView(targetScreenArea);
                Graphics g = Graphics.FromImage(fruildPressureDrawer.OutputImage);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                fruildPressureDrawer.Render(g);

                // The save and the map entry follow the same rule as the earth-pressure figure;
                // this caption is "流体力作用位置図".
                if (Directory.Exists(saveDirectory))
                {
                    string fileName = Path.GetRandomFileName();
                    fruildPressureDrawer.OutputImage.Save(System.IO.Path.Combine(saveDirectory, fileName));
                    picturePaths.Add("流体力作用位置図", System.IO.Path.Combine(saveDirectory, fileName));
                }
            }


            //最大水圧------------
            if (appData.ConsidersWaterPressure)
            {
                // The water-pressure figure uses ReportWaterPressureDrawer2 and takes the same
                // three shared objects as the other drawers.
                ReportWaterPressureDrawer2 reportWaterProfileDrawer = new ReportWaterPressureDrawer2(
                    new SharedObject<FutonKagoApplicationData>(appData),
                    new SharedObject<FutonKagoApplicationResultData>(resultData),
                    new SharedObject<ApplicationFileData>(fileData));

                reportWaterProfileDrawer.AddEntities();
                reportWaterProfileDrawer.UpdateEntities();
                var targetScreenArea = reportWaterProfileDrawer.GetDrawingScreenRectangle();
                reportWaterProfileDrawer.FitView(targetScreenArea);
                Graphics g = Graphics.FromImage(reportWaterProfileDrawer.OutputImage);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                reportWaterProfileDrawer.Render(g);

                if (Directory.Exists(saveDirectory))
                {
                    string fileName = Path.GetRandomFileName();
                    reportWaterProfileDrawer.OutputImage.Save(System.IO.Path.Combine(saveDirectory, fileName));
                    picturePaths.Add("水圧作用位置図", System.IO.Path.Combine(saveDirectory, fileName));
                }
            }

            //二つ折れ線-------------
            ReportCalculationProfileDrawer reportCalculationProfileDrawer = new ReportCalculationProfileDrawer(
                new SharedObject<FutonKagoApplicationData>(appData),
                new SharedObject<FutonKagoApplicationResultData>(resultData),
                new SharedObject<ApplicationFileData>(fileData));

            // This block has no option check, so the cross-section is drawn on every call. When
            // the directory exists, its entry is always in the result.
            reportCalculationProfileDrawer.AddEntities();
            reportCalculationProfileDrawer.UpdateEntities();
            // The names targetScreenRectangle and g1 differ from targetScreenArea and g in the
            // other blocks. This block sits at method scope, and C# does not allow a local in an
            // enclosing scope to share its name with one in a nested block.
            var targetScreenRectangle = reportCalculationProfileDrawer.GetDrawingScreenRectangle();
            reportCalculationProfileDrawer.FitView(targetScreenRectangle);
            Graphics g1 = Graphics.FromImage(reportCalculationProfileDrawer.OutputImage);
            g1.SmoothingMode = SmoothingMode.HighQuality;
            g1.TextRenderingHint = TextRenderingHint.AntiAlias;
            reportCalculationProfileDrawer.Render(g1);

            // This is the same directory check as the other figures, so the cross-section is also
            // dropped from the map when the directory is missing.
            if (Directory.Exists(saveDirectory))
            {
                string fileName = Path.GetRandomFileName();
                reportCalculationProfileDrawer.OutputImage.Save(System.IO.Path.Combine(saveDirectory, fileName));
                picturePaths.Add("検討断面図", System.IO.Path.Combine(saveDirectory, fileName));
            }

            //土圧関係図
            if (appData.ConsidersEarthPressure)
            {
                // The earth-pressure graph director takes only the application and result data,
                // with no ApplicationFileData.
                ReportEarthPressureGraphDrawingDirector reportEarthPressureGraphDrawer = new ReportEarthPressureGraphDrawingDirector(
                    new SharedObject<FutonKagoApplicationData>(appData),
                    new SharedObject<FutonKagoApplicationResultData>(resultData));

                // The graph follows the same add, update, measure, fit and render order as the
                // other figures.
                reportEarthPressureGraphDrawer.AddEntities();
                reportEarthPressureGraphDrawer.UpdateEntities();
                var targetScreenArea = reportEarthPressureGraphDrawer.GetDrawingScreenRectangle();
                reportEarthPressureGraphDrawer.FitView(targetScreenArea);
                Graphics g = Graphics.FromImage(reportEarthPressureGraphDrawer.OutputImage);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                reportEarthPressureGraphDrawer.Render(g);

                if (Directory.Exists(saveDirectory))
                {

                    // Each call to GetRandomFileName gives a separate name, so this graph does not
                    // reuse the name saved for the earth-pressure figure.
                    var fileName = Path.GetRandomFileName();
                    reportEarthPressureGraphDrawer.OutputImage.Save(System.IO.Path.Combine(saveDirectory, fileName));
                    picturePaths.Add("土圧関係図", System.IO.Path.Combine(saveDirectory, fileName));
                }
            }


            // The map holds between zero and five entries, one for each figure that was both
            // enabled and saved.
            return picturePaths;
        }
    }
}
