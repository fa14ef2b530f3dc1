/*
 * Draws the exported cross-section onto a given layer. DorlevelXmlExport produces a feature
 * collection, and each feature whose index is flagged true in the static CheckList becomes a
 * polygon. Each polygon is shifted horizontally by the block's bottom-left X and stroked with a
 * pen picked from the feature name. When the static Bousi flag is set, a lime outline running from
 * the block's bottom edge up its right side is also added, with a blue label of its total length.
 * Both statics are shared by every instance, so CheckList must be filled in feature order before
 * AddDorlevelXMLLayer runs.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Forms.XmlExport;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.CommonXml;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図を生成するクラスです
    /// </summary>
    public class DorlevelXmlFigureGenerator
    {
        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<ApplicationFileData> _fileData;

        /// <summary>
        /// Entry i decides whether feature i of the export is drawn; the list's length, not the
        /// feature count, bounds the drawing loop, so features with no entry are skipped.
        /// </summary>
        public static List<bool> CheckList = new List<bool>();
        /// <summary>
        /// When true, AddDorlevelXMLLayer also draws the lime outline and its length label after
        /// the features.
        /// </summary>
        public static bool Bousi = false;
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="applicationData">アプリケーションデータ</param>
        /// <param name="resultData">結果データ</param>
        /// <param name="fileData">ファイルデータ</param>
        public DorlevelXmlFigureGenerator(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
        {
            // The three shared objects are wrapped here and handed on to the exporter in
            // AddDorlevelXMLLayer.
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<ApplicationFileData>(fileData);
        }

        /// <summary>
        /// 土留め図を作成
        /// </summary>
        public void AddDorlevelXMLLayer(IEnLayer layer)
        {
            var data = _applicationData.Value;
            var result = _resultData.Value;
            var tools = new KagoDrawingTools(data, result);

            var generator = new FigureGenerator(_applicationData, _resultData, _fileData, null, false);

            var xmlExport = new DorlevelXmlExport(_applicationData, _resultData, _fileData);
            var global = xmlExport.Export();
            var offset = tools.GetBottomLeftOfBlock();
            // Subtracting subX adds offset.X to each vertex X: with a bottom-left X of -3.5, subX
            // is 3.5 and a vertex at X 10 lands at 6.5, while Y values stay as exported.
            var subX = 0 - offset.X;
            for (int i = 0; i < CheckList.Count; i++)
            {
                if (CheckList[i])
                {
                    // The feature index follows the CheckList index, and a null feature is skipped
                    // without drawing anything.
                    var cmnFeature = global.GetAtFeature(i);
                    if (cmnFeature != null)
                    {
                        List<Vector> point = new List<Vector>();
                        for (int j = 0; j < cmnFeature.GetSizeShape(); j++)
                        {
                            var cmnShape = cmnFeature.GetAtShape(j);
                            point.Add(new Vector(cmnShape.GetVertexX() - subX, cmnShape.GetVertexY()));
                        }
                        var pen = GetPen(cmnFeature.Name);
                        var lines = new EnPolygon(point, new SharedObject<Pen>(pen), DrawTools2.GetBrush("透明ブラシ"));
                        layer.Add(lines);
                    }
                }
            }

            if (Bousi)
            {
                SharedObject<Pen> drawPen = new SharedObject<Pen>(new Pen(Color.Lime, 4));
                List<Vector> outline = new List<Vector>();
                outline.Add(tools.GetBottomLeftOfBlock());
                outline.Add(tools.GetBottomRightOfBlock());
                if(data.KagoMethod == KagoMethodType.Manual)
                {
                    // In the manual method the right side is traced by the kago's right-side
                    // points between 0 and N * B.
                    var point = tools.GetRightSidePointsOfKago(0, data.N * data.B);
                    outline.AddRange(point);
                }
                else
                {
                    // Otherwise the right side has two points: one on the right side at the
                    // bottom-left corner's Y, then the block's top-right corner.
                    outline.Add(new Vector(tools.GetRightSideX(outline[0].Y),outline[0].Y));
                    outline.Add(tools.GetTopRightOfBlock());
                }
                var line = new EnPolygon(outline, drawPen,
                                         DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(line);
                double kanyuu = 0;
                // Sums the lengths of consecutive segments, so there is no closing segment back to
                // the start: points (0,0), (4,0), (4,3) give 4 + 3 = 7, shown as 延長=7.000m.
                for(int i = 0; i < outline.Count -1;i++)
                {
                    kanyuu += (outline[i + 1] - outline[i]).Magnitude;
                }
                var lefft = tools.GetBottomLeftOfBlock();
                var righht = tools.GetBottomRightOfBlock();
                // The length label is centred horizontally on the midpoint of the block's bottom
                // edge.
                var mojiretsu = new EnFixedFontSizeText(string.Format("延長={0:0.000}m", kanyuu), Vector.Middle(lefft,righht),
                                                DrawTools2.GetFont("角度寸法線フォント"),
                                                new SharedObject<Brush>(Brushes.Blue));
                mojiretsu.Alignment = StringAlignment.Center;
                mojiretsu.LineAlignment = StringAlignment.Far;
                layer.Add(mojiretsu);
            }
        }

        /// <summary>
        /// The keywords are tested in a fixed order and the first match wins, so a name holding
        /// several keywords takes the earlier colour. Names with none of them get a thin gold pen,
        /// and a new Pen is created on each call.
        /// </summary>
        private Pen GetPen(string name)
        {
            if (name.Contains("地表"))
            {
                return new Pen(Color.Magenta, 4);
            }
            else if (name.Contains("地層"))
            {
                return new Pen(Color.Red, 3);
            }
            else if (name.Contains("水位"))
            {
                return new Pen(Color.Blue, 3);
            }
            else if (name.Contains("構造物"))
            {
                return new Pen(Color.Brown, 2);
            }
            else if (name.Contains("裏込め"))
            {
                return new Pen(Color.LightGreen, 2);
            }
            else if (name.Contains("基礎地盤"))
            {
                return new Pen(Color.DarkGreen, 2);
            }
            return new Pen(Color.Gold, 1);
        }
        /// <summary>
        /// Builds a closed point list by repeating the first point at the end. A single polygon is
        /// taken whole. Otherwise only the first two polygons are used: corners 0 and 3 come from
        /// the second and corners 1 and 2 from the first, so each needs at least four points.
        /// </summary>
        private List<Vector> getBlockPoints()
        {
            List<Vector> blockPoints = new List<Vector>();
            if (_resultData.Value.KagoPolygons.Count == 1)
            {
                blockPoints = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[0].Points);
                blockPoints.Add(blockPoints[0]);
            }
            else
            {
                List<Vector> upperKago = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[0].Points);
                List<Vector> lowerKago = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[1].Points);

                blockPoints = new List<Vector>();
                blockPoints.Add(lowerKago[0]);
                blockPoints.Add(upperKago[1]);
                blockPoints.Add(upperKago[2]);
                blockPoints.Add(lowerKago[3]);
                blockPoints.Add(lowerKago[0]);
            }
            return blockPoints;
        }
        /// <summary>
        /// Sets every existing CheckList entry to check without changing the list's length, so
        /// nothing happens while the list is empty.
        /// </summary>
        public static void SprdCheckAll(bool check)
        {
            for (int i = 0; i < CheckList.Count; i++)
                CheckList[i] = check;
        }
    }
}
