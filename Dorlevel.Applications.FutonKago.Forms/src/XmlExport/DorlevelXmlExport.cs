/*
 * Converts the current cross-section into a CmnGlobal of named polylines: ground surfaces,
 * structures, backfill, the natural-ground boundary, water levels and the foundation ground.
 * Points come from KagoDrawingTools and the result polygons. When earth pressure is considered,
 * the back-soil surface comes from FigureGenerator. Each point is shifted so that x is measured
 * from the block's bottom-left corner. The horizontal extent is set once and shared by the front
 * ground, water and foundation lines.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using Dorlevel.CommonXml;
using Dorlevel.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Forms.XmlExport
{
    /// <summary>
    /// 検討断面を地形データ（名前の付いた線の集まり）にします。
    /// x座標はブロック左下からの距離、y座標は基礎底面からの高さです。
    /// </summary>
    public class DorlevelXmlExport
    {
        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<ApplicationFileData> _fileData;

        public DorlevelXmlExport(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<ApplicationFileData>(fileData);
        }

        /// <summary>
        /// 青葉共通地形データとしてファイルに書き出します。
        /// </summary>
        public void Export(string fileName)
        {
            Export().Save(fileName);
        }

        /// <summary>
        /// 地表、地層（地山境界）、水位、構造物、裏込め、基礎地盤を返します。
        /// </summary>
        public CmnGlobal Export()
        {
            var data = _applicationData.Value;
            var result = _resultData.Value;
            var tools = new KagoDrawingTools(data, result);
            // With manual placement, the structure and the front x come from
            // KagoPlacementPolygons. Otherwise the structure comes from KagoPolygons and the front
            // follows the N1 batter.
            var manual = data.KagoMethod == KagoMethodType.Manual;
            var origin = tools.GetBottomLeftOfBlock();
            var height = tools.GetBlockHeight();
            // 背面土の上面 (天端の背面側から右端まで)。
            var upper = data.ConsidersEarthPressure ? new FigureGenerator(_applicationData, _resultData, _fileData, null, false).GetBackSoilUpperPoints() : null;
            // 前面側は壁高さと同じ幅だけ出し、背面側は背面土の右端まで（背面土がなければ壁高さ分）。
            var leftX = origin.X - height;
            // For example, with origin x 0 and height 3, the section starts at x = -3. It ends at
            // the last back-soil point, or at the right side plus 3 when earth pressure is off.
            var rightX = upper != null ? upper.Last().X : tools.GetRightSideX() + height;
            var global = new CmnGlobal();
            void add(string name, IEnumerable<Vector> points)
            {
                // 続けて同じ点 (幅 0 の法面など) は 1 つにします。
                var feature = new CmnFeature(name);
                var last = Vector.Empty;
                foreach (var p in points)
                {
                    if ((p - last).Magnitude < 1e-9) continue;
                    // Only x is shifted, by origin.X; y is written unchanged.
                    feature.AddShape(new CmnShape(p.X - origin.X, p.Y));
                    last = p;
                }
                global.AddFeature(feature);
            }
            // 高さ y の段の前面 x（四角形の擁壁は前面勾配の線上）。
            double frontX(double y)
            {
                // For example, with N1 = 0.5, a height of 1.2 gives a front x of origin.X + 0.6.
                if (!manual) return origin.X + y * data.N1;
                // The row is y / H, capped at the last row. The first polygon of that row is found
                // by summing the counts of the rows below it. For example, H = 1, y = 1.5 and RowN
                // = {3, 2} give row 1 and index 3.
                int row = System.Math.Min((int)(y / data.H), data.RowN.Length - 1), index = data.RowN.Take(row).Sum();
                return result.KagoPlacementPolygons[index][0].X;
            }

            // 前面の地表は根入れ深さ Df（水位の画面で入力）の高さ。
            var df = data.ConsidersFrontWater ? data.Df : 0;
            add("地表(前面)", new[] { new Vector(leftX, df), new Vector(frontX(df), df) });
            // Without a back-soil surface, the back ground runs from the block's bottom-right
            // corner to (rightX, 0).
            add("地表(背面)", upper ?? new List<Vector> { tools.GetBottomRightOfBlock(), new Vector(rightX, 0) });
            foreach (var block in manual ? result.KagoPlacementPolygons : result.KagoPolygons)
            {
                add("構造物", block.Concat(new[] { block[0] }));
            }
            var free = data.RetainingWall == RetainingWallType.Free;
            if (free && data.BackBorderLine != null && 1 < data.BackBorderLine.Count)
            {
                var shifted = data.BackBorderLine.Select(p => p + new Vector(data.ExistingBlockWidth, 0)).ToList();
                // The existing block is outlined by the back border line, then the same line
                // shifted right by ExistingBlockWidth and walked in reverse, so the outline closes
                // without crossing itself.
                add("構造物(既設ブロック)", data.BackBorderLine.Concat(Enumerable.Reverse(shifted)).Concat(new[] { data.BackBorderLine[0] }));
            }
            if (upper != null)
            {
                // 壁の背面 (下から上) に背面土の上面と右端の縦線をつないで裏込めの範囲とします。
                var outline = free ? data.BackBorderLine.Select(p => p + new Vector(data.ExistingBlockWidth, 0)).ToList()
                    : manual ? tools.GetRightSidePointsOfKago(0, height) : new List<Vector> { tools.GetBottomRightOfBlock() };
                var surface = upper.Concat(new[] { new Vector(upper.Last().X, 0) }).ToList();
                if (data.ConsidersEarthPressureCutting)
                {
                    // 地山境界: かかとから Bc の点から勾配 1:N3 で地表と交わるまで。裏込めはその手前まで。
                    var p2 = (free ? new Vector(data.ExistingBlockWidth, 0) : tools.GetBottomRightOfBlock()) + new Vector(data.Bc, 0);
                    // The trial segment rises (height + H0) × 2 above p2. If it meets no surface
                    // segment, no boundary is added and the backfill keeps the whole surface.
                    var top = (height + data.H0) * 2;
                    var p3 = p2 + new Vector(data.N3 * top, top);
                    var hit = new Vector();
                    for (int i = 0; i < surface.Count - 1; i++)
                    {
                        if (GeoUtils.GetIntersection(p2, p3, surface[i], surface[i + 1], ref hit))
                        {
                            add("地層(地山境界)", new[] { p2, hit });
                            // The surface is cut after the segment that was hit and closed back
                            // down to p2, so the backfill stops at the boundary.
                            surface = surface.Take(i + 1).Concat(new[] { hit, p2 }).ToList();
                            break;
                        }
                    }
                }
                // The backfill is traced along the wall back, then the surface, then back to the
                // wall's first point.
                add("裏込め", outline.Concat(surface).Concat(new[] { outline[0] }));
            }
            if (data.ConsidersFrontWater)
            {
                // 遮水シートがなければ背面の水位は前面と同じなので断面を横切ります。
                var y = data.Df + data.Hd;
                // The sheet only applies with manual placement; otherwise the front level runs all
                // the way to rightX.
                var shield = data.ConsidersWaterShield && manual;
                add("水位(前面)", new[] { new Vector(leftX, y), new Vector(shield ? tools.GetWaterShieldX(y) : rightX, y) });
                // The back level is drawn only when H2 is above zero.
                if (shield && 0 < data.H2)
                {
                    add("水位(背面)", new[] { new Vector(tools.GetWaterShieldX(data.H2), data.H2), new Vector(rightX, data.H2) });
                }
            }
            add("基礎地盤", new[] { new Vector(leftX, 0), new Vector(rightX, 0) });
            return global;
        }
    }
}
