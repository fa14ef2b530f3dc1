/*
 * Adds the dimension lines, labels and short action-point marks for the water pressure results to
 * one layer, using only the first row of result data. It first derives a water height h2 and
 * several visibility flags from the application switches. It then draws the horizontal forces Pwh1
 * and Pwh2 with their arms y1 and y2, and, when enabled, the vertical forces Pwv1 and Pwv2 with
 * their arms x1 and x2. It finishes with the Hd(+Df) and H2 water heights. Positions are anchored
 * on the _pwh1Points, _pwh2Points and _pwv1Points arrays, which are read unconditionally and so
 * must be filled before this call. A pixel offset is turned into drawing units by dividing it by
 * ScreenScale and then by PaperScreen.
 */
using System.Drawing;

using Dorlevel.Drawing;
using Dorlevel.Geometry;
using Dorlevel.Drawing.Drawers;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Figures;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図を生成するクラス。
    /// 
    /// 要求されるプロパティ ...
    /// ScreenScale
    /// PaperScreen
    /// 
    /// 必要な定数
    /// int   WaterLeftWidth         // 水位の左幅
    /// int   GroundRightWidth       // 造成地の右幅
    /// </summary>
    public partial class FigureGenerator
    {
        /// <summary>
        /// 迫より出る水圧の寸法線と文字列を配置する
        /// </summary>
        /// <param name="layer"></param>
        public void AddWaterPressureDimensionLineLayer(IEnLayer layer)
        {
            // The application data and result data are read once here and then used as data and
            // resultData.
            var data = _applicationData.Value;
            var resultData = _resultData.Value;

            var tools = new KagoDrawingTools(data, resultData);

            // 擁壁と土嚢の場合は高さが変わるため計算
            // 土嚢は斜め土留めの場合、上面位置が変わるため計算
            double h2 = 0;
            // With front water and no water shield, h2 = Df + Hd; for example Df 0.3 and Hd 1.2
            // give 1.5. With front water, a shield and back water, h2 = H2. In every other case h2
            // stays 0.
            if ( _applicationData.Value.ConsidersFrontWater ) {
                if (!_applicationData.Value.ConsidersWaterShield) {
                    h2 = _applicationData.Value.Df + _applicationData.Value.Hd;
                }
                else if (_applicationData.Value.ConsidersBackWater) {
                    h2 = _applicationData.Value.H2;
                }
            }

            // 表示判定
            bool pwh1Visible = _applicationData.Value.Hd > 1e-5 && _applicationData.Value.ConsidersFrontWater;
            // Pwh2 is shown only when the shield is on and h2 is positive. That means front water
            // and back water are both considered and H2 > 0. Pwh1 needs Hd above the 1e-5
            // tolerance as well as front water.
            bool pwh2Visible = _applicationData.Value.ConsidersWaterShield && h2 > 0 ? true : false; // 遮水シートオフの時は地下水位が設定される

            double pwh1StartX, pwh1EndY;
            // pwh1StartX sits 20 px left of the first Pwh1 point, and the left-hand dimensions are
            // stacked further out from it. With ScreenScale 1 and PaperScreen 20, 20 px equals 1
            // drawing unit.
            pwh1StartX = _pwh1Points[0].X - 20 / ScreenScale / PaperScreen;
            pwh1EndY = _applicationData.Value.Hd + _applicationData.Value.Df;

            double pwh2StartX;
            // pwh2StartX is the x of the third Pwh2 point. The right-hand dimensions are placed 40
            // px and 70 px beyond it.
            pwh2StartX = _pwh2Points[2].X;

            // This block also runs when dfVisible is true, even if Pwh1 itself is hidden.
            if (pwh1Visible || dfVisible ) {
                {
                    // The y1 dimension runs from the left water edge at height 0 to the front arm
                    // height. It is placed 20 px left of pwh1StartX, which is 40 px left of the
                    // first Pwh1 point.
                    var start = new Vector( -WaterLeftWidth / ScreenScale / PaperScreen, 0 );
                    var end = new Vector( _pwh1Points[1].X - 69 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                    var z = pwh1StartX - 20 / ScreenScale / PaperScreen;
                    // The arm is shown multiplied by 1000, so an arm of 0.45 is labelled "y1=450".
                    var text = string.Format( "y1={0}", resultData.EachRow[0].WaterPressure.FrontYArm * 1000.0 ) ;
                    var line = new EnVerticalDimensionLine(
                        start, end, z, text,
                        font: DrawTools2.GetFont("寸法線フォント"),
                        brush: DrawTools2.GetBrush("寸法線ブラシ"),
                        arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                        pen: DrawTools2.GetPen("寸法線ペン")
                    );
                    line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                    line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                    layer.Add( line );
                }

                {
                    var text = "Pwh1";
                    // With Far alignment the label ends 25 px left of the second Pwh1 point. That
                    // is exactly where the action mark drawn below ends, so the text sits just
                    // beyond the mark.
                    var location = new Vector( _pwh1Points[1].X - 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                    var font = DrawTools2.GetFont("pvフォント");
                    var brush = DrawTools2.GetBrush("pvブラシ");
                    var pvWord = new EnFixedFontSizeText( text, location, font, brush );
                    pvWord.Alignment = StringAlignment.Far;
                    pvWord.LineAlignment = StringAlignment.Center;
                    layer.Add( pvWord );
                }

                {
                    var position = new Vector( _pwh1Points[1].X, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                    var cross = new Vector( _pwh1Points[1].X - 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                    var pen = DrawTools2.GetPen("作用位置線ペン");
                    var line = new EnLine( position, cross, pen );
                    layer.Add( line );
                }
            }

            // The vertical-force items also require ConsidersWaterPressureVerticalForce to be set.
            if (data.ConsidersWaterPressureVerticalForce) {
                if (pwh1Visible || dfVisible ) {
                    {
                        // The x1 dimension runs from the first Pwv1 point at height 0 to the
                        // action point, which lies FrontXArm to the right of the second Pwv1
                        // point. It is drawn at −30 px.
                        var start = new Vector( _pwv1Points[0].X, 0 );
                        var end = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                        var locationY = -30 / ScreenScale / PaperScreen;
                        var text = string.Format( "x1={0}", resultData.EachRow[0].WaterPressure.FrontXArm * 1000.0 ) ;
                        var line = new EnHorizontalDimensionLine(
                            start, end, locationY, text,
                            font: DrawTools2.GetFont("寸法線フォント"),
                            brush: DrawTools2.GetBrush("寸法線ブラシ"),
                            arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                            pen: DrawTools2.GetPen("寸法線ペン")
                        );
                        line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                        line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                        // The text is offset 2 px from the line and aligned Far on its line axis.
                        line.DistanceOfTextOnScreen = 2;
                        line.TextLineAlignment = StringAlignment.Far;
                        layer.Add( line );
                    }

                    {
                        var text = "Pwv1";
                        var locationX = _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value;
                        // The Pwv1 label is offset 25 px in +y from the action point, the same
                        // span the mark line below covers.
                        var locationY = resultData.EachRow[0].WaterPressure.FrontYArm.Value + 25 / ScreenScale / PaperScreen;
                        var location = new Vector( locationX, locationY );
                        var font = DrawTools2.GetFont("pvフォント");
                        var brush = DrawTools2.GetBrush("pvブラシ");
                        var pvWord = new EnFixedFontSizeText( text, location, font, brush );
                        pvWord.Alignment = StringAlignment.Center;
                        pvWord.LineAlignment = StringAlignment.Near;
                        layer.Add( pvWord );
                    }

                    {
                        var location = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value );
                        var cross = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value + 25 / ScreenScale / PaperScreen );
                        var pen = DrawTools2.GetPen("作用位置線ペン");
                        var line = new EnLine( location, cross, pen );
                        layer.Add( line );
                    }
                }

                // Because && binds tighter than ||, this reads pwh2Visible ||
                // (!ConsidersWaterShield && (dfVisible || pwh1Visible)). So without a shield the
                // back-side items appear whenever the front-side ones do.
                if (pwh2Visible || !data.ConsidersWaterShield && (dfVisible || pwh1Visible) ) {
                    {
                        var start = new Vector( _pwv1Points[0].X, 0 );
                        var end = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                        // For the Gravity wall type the x2 extension line reaches the action point; for
                        // other types it stops 35 pixels lower, where the Pwv2 mark ends.
                        end = end - new Vector( 0, data.RetainingWall == RetainingWallType.Gravity ? 0 : 35 / ScreenScale / PaperScreen );
                        // The line is drawn at −60 px, twice the x1 offset, so the x2 dimension
                        // sits beyond x1 instead of on top of it.
                        var locationY = -60 / ScreenScale / PaperScreen;
                        var text = string.Format( "x2={0}", resultData.EachRow[0].WaterPressure.BackXArm * 1000.0 ) ;
                        var line = new EnHorizontalDimensionLine(
                            start, end, locationY, text,
                            font: DrawTools2.GetFont("寸法線フォント"),
                            brush: DrawTools2.GetBrush("寸法線ブラシ"),
                            arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                            pen: DrawTools2.GetPen("寸法線ペン")
                        );
                        line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                        line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                        layer.Add( line );
                    }

                    {
                        var text = "Pwv2";
                        var locationX = _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value;
                        // For the Gravity type the Pwv2 label and mark point upward from the action
                        // point, otherwise downward, so the sign flips the 25-pixel offset.
                        var locationY = resultData.EachRow[0].WaterPressure.BackYArm.Value - (25 / ScreenScale / PaperScreen * ( data.RetainingWall == RetainingWallType.Gravity ? -1 : 1 ));
                        var location = new Vector( locationX, locationY );
                        var font = DrawTools2.GetFont("pvフォント");
                        var brush = DrawTools2.GetBrush("pvブラシ");
                        var pvWord = new EnFixedFontSizeText( text, location, font, brush );
                        pvWord.Alignment = StringAlignment.Center;
                        pvWord.LineAlignment = data.RetainingWall == RetainingWallType.Gravity ? StringAlignment.Near : StringAlignment.Far;
                        layer.Add( pvWord );
                    }

                    {
                        var location = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                        var cross = new Vector( _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value - (25 / ScreenScale / PaperScreen * (data.RetainingWall == RetainingWallType.Gravity ? -1 : 1)));
                        var pen = DrawTools2.GetPen("作用位置線ペン");
                        var line = new EnLine( location, cross, pen );
                        layer.Add( line );
                    }
                }
            }

            // The same condition as for Pwv2 decides whether y2 and Pwh2 are drawn.
            if ( pwh2Visible || !data.ConsidersWaterShield && (dfVisible || pwh1Visible) ) {
                double x;
                // With earth pressure the y2 extension line starts 40 px right of pwh2StartX.
                // Otherwise it starts GroundRightWidth px beyond the structure's right side. In
                // both cases the dimension line itself stays at pwh2StartX + 40 px.
                if ( data.ConsidersEarthPressure ) {
                    x = pwh2StartX + 40 / ScreenScale / PaperScreen;
                }
                else {
                    x = tools.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen;
                }

                {
                    var start = new Vector( x, 0 );
                    var end = new Vector( _pwh2Points[0].X + 69 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                    var z = pwh2StartX + 40 / ScreenScale / PaperScreen;
                    var text = string.Format( "y2={0}", resultData.EachRow[0].WaterPressure.BackYArm * 1000.0 );
                    var line = new EnVerticalDimensionLine(
                        start, end, z, text,
                        font: DrawTools2.GetFont("寸法線フォント"),
                        brush: DrawTools2.GetBrush("寸法線ブラシ"),
                        arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                        pen: DrawTools2.GetPen("寸法線ペン")
                    );
                    line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                    line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                    layer.Add( line );
                }

                {
                    var text = "Pwh2";
                    // With Near alignment the label starts 27 px right of the first Pwh2 point, 2
                    // px past the end of the 25 px action mark.
                    var location = new Vector( _pwh2Points[0].X + 27 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                    var font = DrawTools2.GetFont("pvフォント");
                    var brush = DrawTools2.GetBrush("pvブラシ");
                    var pvWord = new EnFixedFontSizeText( text, location, font, brush );
                    pvWord.Alignment = StringAlignment.Near;
                    pvWord.LineAlignment = StringAlignment.Center;
                    layer.Add( pvWord );
                }

                {
                    var location = new Vector( _pwh2Points[0].X, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                    var cross = new Vector( _pwh2Points[0].X + 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.BackYArm.Value );
                    var pen = DrawTools2.GetPen("作用位置線ペン");
                    var line = new EnLine( location, cross, pen );
                    layer.Add( line );
                }
            }

            if ( dfVisible ||pwh1Visible ) {
                // The "+Df" part of the label appears only when Df exceeds the tolerance, but the
                // value is always the sum. For example, Df 0.3 and Hd 1.2 give "Hd+Df=1500", and
                // Df 0 gives "Hd=1200".
                var text = (_applicationData.Value.Df > 1e-5 ? "Hd+Df" : "Hd");
                // The line is placed 50 px left of pwh1StartX, outside the y1 dimension at 20 px,
                // so the two do not overlap.
                var line = new EnVerticalDimensionLine(
                    new Vector( -WaterLeftWidth / ScreenScale / PaperScreen, 0 ),
                    new Vector( -WaterLeftWidth / ScreenScale / PaperScreen, pwh1EndY ),
                    pwh1StartX - 50 / ScreenScale / PaperScreen,
                    string.Format( "{0}={1}", text, (_applicationData.Value.Df + _applicationData.Value.Hd) * 1000 ),
                    font: DrawTools2.GetFont("寸法線フォント"),
                    brush: DrawTools2.GetBrush("寸法線ブラシ"),
                    arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                    pen: DrawTools2.GetPen("寸法線ペン")
                );
                line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add( line );
            }

            // ハの字部分の水位
            if ( pwh2Visible ) {
                // The start is chosen the same way as for y2 but 70 px out, and the line sits at
                // pwh2StartX + 70 px, outside y2. An h2 of 1.8 is labelled "H2=1800".
                double x;
                if ( data.ConsidersEarthPressure ) {
                    x = pwh2StartX + 70 / ScreenScale / PaperScreen;
                }
                else {
                    x = tools.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen;
                }

                var line = new EnVerticalDimensionLine(
                    new Vector( x, 0 ),
                    new Vector( x, h2 ),
                    pwh2StartX + 70 / ScreenScale / PaperScreen,
                    string.Format( "H2={0}", h2 * 1000 ),
                    font: DrawTools2.GetFont("寸法線フォント"),
                    brush: DrawTools2.GetBrush("寸法線ブラシ"),
                    arrowPen: DrawTools2.GetPen("寸法線矢印ペン"),
                    pen: DrawTools2.GetPen("寸法線ペン")
                );
                line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add( line );
            }
        }
    }
}
