/*
 * Works out reference points, widths, heights and edge x-values for the kago layout drawings,
 * using the input data and the placed kago polygons held in the two fields. Methods branch on the
 * placement method (Quadrangle, Manual or other) and the retaining wall type. Quadrangle geometry
 * comes from H1, N1, B1 and B2, while the other methods read KagoPlacementPolygons. That list is
 * indexed row by row: the sum of RowN over the rows below gives the first kago of a row, and that
 * sum minus one gives the last kago of the row below. The code treats vertices 0/1 as the bottom
 * and top of a kago's left edge and 3/2 as the bottom and top of its right edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// かご配置描画図を作るために使用するようなツールをまとめておくためのクラス。
    /// ここのメンバ関数はKagoDrawDirectorクラスとKagoProfileDrawDirectorクラス専用のため、
    /// 慎重に利用すること
    /// </summary>
    public class KagoDrawingTools
    {
        /// <summary>
        /// Input data and result data are set only in the constructor. Every method reads them on
        /// each call rather than caching anything.
        /// </summary>
        private FutonKagoApplicationData _appData;
        private FutonKagoApplicationResultData _resultData;

        public KagoDrawingTools(FutonKagoApplicationData appData, FutonKagoApplicationResultData resultData)
        {
            _appData = appData;
            _resultData = resultData;
        }

        /// <summary>
        /// 試行くさびの作用点を返します。
        /// 一番下の列の下から２番目のかごの右端(壁なし)もしくは左端(壁あり)のかごと
        /// ブロック上面との交点。
        /// 
        /// テトラブロック擁壁の場合は、
        /// 背面側突き出し部の角度で試行くさびを引く
        /// </summary>
        /// <returns></returns>
        public Vector GetTrialWedgePoint()
        {
            // The offset stays zero for the Dourodokou reference book. For the other books it
            // starts from vertex 0 of the first placed kago.
            var append = new Vector(0, 0);
            if (_appData.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                append = _resultData.KagoPlacementPolygons[0].Points[0];
                if (_appData.RetainingWall == RetainingWallType.Leaning)
                {
                    // Leaning walls shift left by N1*H. For example, N1=0.5, H=1 and vertex 0 at
                    // (2,0) give an offset of (1.5,0).
                    append += new Vector(-_appData.N1*_appData.H, 0);
                }
                else if(_appData.RetainingWall == RetainingWallType.Free)
                {
                    append += new Vector(_appData.ExistingBlockWidth, 0);
                }
            }
            // The offset is added to the first in-water polygon vertex of the row-0 earth pressure
            // case that MaxDoatsu picks.
            return _resultData.EachRow[0].Doatsu.MaxDoatsu().InWaterPolygon[0] + append;
        }

        /// <summary>
        /// 航空２２段積みの場合は、
        /// 航空１６段積みの最終行右端のかごを返します。
        /// 
        /// 選定図/競合図の場合は、
        /// 最終行の右端のかごを返します。
        /// 
        /// </summary>
        /// <returns></returns>
        public Polygon GetUpperRightKagoPolygon()
        {
            return _resultData.KagoPlacementPolygons.Last();
        }

        /// <summary>
        /// マニュアル配置の場合は、
        /// 二つ折れ線の左下を返します。
        /// 航空の場合は、
        /// ブロックの底面右角から底面との交点を計算します。
        /// 
        /// 本体擁壁無しの場合は、
        /// 出力データの左下の角を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetBottomLeftOfArea()
        {
            // Gravity walls always use the origin, whatever the placement method.
            if (_appData.RetainingWall == RetainingWallType.Gravity)
            {
                return new Vector(0, 0);
            }

            Vector bottomPoint;
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                // The line through the block's top-left point and vertex 1 of the first kago is
                // extended down to y=0.
                Vector topPoint = GetTopLeftOfBlock();
                Vector linePoint1 = _resultData.KagoPlacementPolygons[0][1];
                double slant = (linePoint1.Y - topPoint.Y)/(linePoint1.X - topPoint.X);
                double sabun = linePoint1.Y;
                // x is measured from linePoint1. For example, topPoint (1,3) and linePoint1 (2,1)
                // give slant -2 and x 0.5, so the result is (2.5,0).
                double x = (0 - sabun)/slant;
                bottomPoint = new Vector(linePoint1.X + x, 0);
            }
            else
            {
                bottomPoint = new Vector(0,0);
            }

            return bottomPoint;
        }

        /// <summary>
        ///  マニュアル配置の場合は、
        /// ブロック上面側端の延長と底面との交点を返します。
        /// 航空の場合は、
        /// 選定図では最多ブロック数分横に移動した位置を返します。
        /// 競合図の場合は、
        /// ブロック上面側端の延長と底面との交点を返します。
        /// 
        /// かご配置方法が二つ折れ線で
        /// 本体擁壁あり(壁面が左向きの場合)のときは、
        /// 上辺の右端と最終行最終列の右端で表される直線と底面との交点を返します。
        /// 
        /// かご配置方法が二つ折れ線で
        /// 本体擁壁無しのときは、
        /// 出力データの右下の角を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetBottomRightOfArea()
        {
            if (_appData.RetainingWall == RetainingWallType.Gravity)
            {
                // With a Gravity wall and Manual placement, the result is vertex 3 of the last
                // kago in the bottom row.
                if (_appData.KagoMethod == KagoMethodType.Manual)
                {
                    return _resultData.KagoPlacementPolygons[_appData.RowN[0] - 1][3];
                }

                // Two slope runs of H1*N1 plus the top width. For example, H1=2, N1=0.5 and B1=3
                // give (5,0).
                return new Vector(_appData.H1 * _appData.N1 * 2 + _appData.B1, 0);
            }

            Vector bottomPoint;
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                // The line through the block's top-right point and vertex 2 of the last bottom-row
                // kago is extended to y=0.
                Vector topPoint = GetTopRightOfBlock();
                Vector linePoint1 = _resultData.KagoPlacementPolygons[_appData.RowN[0] - 1][2];
                double slant = (linePoint1.Y - topPoint.Y) / (linePoint1.X - topPoint.X);
                double sabun = (topPoint.Y);
                // Unlike GetBottomLeftOfArea, the offset here is measured from topPoint. For
                // example, topPoint (4,3) and linePoint1 (5,1) give slant -2 and x 1.5, so the
                // result is (5.5,0).
                double x = (0 - sabun) / slant;
                bottomPoint = new Vector(topPoint.X + x, 0);
            }
            else
            {
                bottomPoint = new Vector(_appData.B1, 0);
            }
            return bottomPoint;
        }

        /// <summary>
        /// yを与えた時にブロックの側面の左側を表す垂直線のX座標
        /// ふとんかごのプロファイルの高さを与えることを想定しているが、
        /// 高さ0のプロファイルの高さを与えると底面幅Df/2のX座標が返ります。
        /// 航空２２段積みの場合は
        /// プロファイルの高さ/ブロック標準高さを超えた場合には、
        /// numberOfRow=次数のかご寸法一味右端を返します。
        /// numberOfRow=次数のかご群の寸法をオーバーした物を入力値にしてはいけません
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetLeftSideX(double y)
        {
            // For Quadrangle the x grows linearly with y at slope N1.
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return y*_appData.N1;
            }

            // For the other methods, y is not used. The row is chosen from (Hd+Df)/H instead.
            int indexOfRowN = 0;
            // For example, Hd=1.5, Df=0.5 and H=1 give 3 rows. The count is clamped to the number
            // of rows so the sum below stays within RowN.
            int number = (int) ((_appData.Hd + _appData.Df)/_appData.H )+ 1;
            number = Math.Min(_appData.RowN.Length, number);
            for (int i = 0; i < number; i++)
            {
                indexOfRowN += _appData.RowN[i];
            }
            // The counts of the chosen rows are summed, minus one, to get the last kago of the
            // highest chosen row. Its vertex 0 x is returned.
            return _resultData.KagoPlacementPolygons[indexOfRowN - 1].Points[0].X;
        }

        /// <summary>
        /// /二つ折れ線のブロック部分の高さ、＋左勾配部分の高さ(Hd+Df)
        /// </summary>
        /// <returns></returns>
        public double GetHeightOfWall()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return _appData.H1;
            }

            // Manual and the other methods stack RowN.Length rows of height H. This matches
            // GetBlockHeight.
            return _appData.H*_appData.RowN.Length;
        }

        /// <summary>
        /// 航空２２段積みの場合は、
        /// 航空１６段積みの最終行の左下を返します。
        /// 
        /// 選定図/競合図の場合は
        /// 設計者とりわけふとんかごの面で区切られた最終行の左下を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetBottomLeftOfBlock()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return new Vector(0, 0);
            }
            else
            {
                // The first placed kago is the one in the bottom row, so its vertex 0 is used.
                return _resultData.KagoPlacementPolygons[0].Points[0];
            }
        }

        /// <summary>
        /// 選定図/競合図の場合は
        /// 航空１６段積みの最終行の右下を返します。
        /// 
        /// 航空２２段積みの場合は
        /// 設計者とりわけふとんかごの面で区切られた最終行の右下を返します。
        /// 
        /// かご配置方法が二積で
        /// 本体擁壁無しのときは、
        /// 出力データの右下の角を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetBottomRightOfBlock()
        {
            // For Manual, both branches return vertex 3 of the last bottom-row kago. The Free
            // branch also returns the origin when there are no rows.
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                if (_appData.RetainingWall == RetainingWallType.Free)
                {
                    if (_appData.RowN.Length == 0)
                    {
                        return new Vector(0, 0);
                    }
                    return _resultData.KagoPlacementPolygons[_appData.RowN[0] - 1][3];
                }
                return _resultData.KagoPlacementPolygons[_appData.RowN[0] - 1][3];
            }

            if (_appData.RetainingWall == RetainingWallType.Gravity)
            {
                // Gravity uses the same bottom-right x as GetBottomRightOfArea.
                return new Vector(_appData.H1*_appData.N1*2 + _appData.B1, 0);
            }

            return new Vector(_appData.B1, 0);
        }

        /// <summary>
        /// 選定図/競合図の場合は
        /// 航空１６段積みの最終行の右下を返します。
        /// 
        /// 航空２２段積みの場合は
        /// 設計者とりわけふとんかごの面で区切られた最終行右上を返します。
        /// 
        /// A,B,N1,H全てが1の場合は
        /// (3,1)を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetTopRightOfBlock()
        {
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                return _resultData.KagoPlacementPolygons.Last()[2];
            }
            // For example, H1=2, N1=0.5 and B1=3 give (4,2), which is one slope run plus the top
            // width at height H1.
            return new Vector(_appData.H1*_appData.N1 + _appData.B1, _appData.H1);
        }

        /// <summary>
        /// 航空２２段積みの場合は
        /// 設計者とりわけふとんかごの面で区切られた最終行左上を返します。
        /// 
        /// 航空１６段積みの場合は、
        /// 航空１６段積みの最終行左上を返します。
        /// 
        /// A,B,N1,H全てが1の場合は
        /// (1,1)を返します。
        /// </summary>
        /// <returns></returns>
        public Vector GetTopLeftOfBlock()
        {
            if (_appData.KagoMethod == KagoMethodType.Manual)
            {
                // Summing every row count except the top row's gives the index of the first kago
                // in the top row. For example, RowN {3,2,1} gives index 5.
                int end = 0;
                for (int i = 0; i < _appData.RowN.Length - 1; i++)
                {
                    end += _appData.RowN[i];
                }
                return _resultData.KagoPlacementPolygons[end][1];
            }
            return new Vector(_appData.H1 * _appData.N1, _appData.H1);
        }

        /// <summary>
        /// 上面幅を返す
        /// 航空でRowNの最終行がmaxRowNならB*maxRowNを返す
        /// マニュアルモードならB1を返す
        /// </summary>
        /// <returns></returns>
        public double GetTopWidthOfBlock()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return _appData.B1;
            }

            // The top row's kago count times the kago width B.
            return _appData.B*_appData.RowN.Last();
        }

        /// <summary>
        /// 航空なら入力値上下幅のB * 入力値段数（入力値最大幅の場合maxRowN）、
        /// 重力なら入力値下幅を返す。
        /// </summary>
        /// <returns></returns>
        public double GetBottomWidthOfBlock()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return _appData.B2;
            }
            // The bottom row's kago count times B.
            return _appData.B*_appData.RowN[0];
        }

        /// <summary>
        /// yを与えた時にブロックの側面の右側を表す垂直線のX座標
        /// 航空の場合は-1を返す
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetRightSideX(double y)
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                // A Leaning wall's right face moves right with height from B1. Otherwise the face
                // moves left from B2.
                if (_appData.RetainingWall == RetainingWallType.Leaning)
                {
                    return _appData.B1 + y*_appData.N1;
                }
                    return _appData.B2 - y*_appData.N1;
            }

            // -1 is returned for every method other than Quadrangle.
            return -1;
        }

        /// <summary>
        /// 二つ折れ線のブロック部分の高さを返す。
        /// 航空なら入力値設置段数＊入力値H、
        /// 擁壁ありなら入力値H。
        /// </summary>
        /// <returns></returns>
        public double GetBlockHeight()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                return _appData.H1;
            }

            return _appData.H*_appData.RowN.Length;
        }

        /// <summary>
        /// 入力値底面幅 + 入力値高さ * 入力値段数
        /// ゲタ有でN1=1ならB2+H.
        /// ゲタ無しN1=1ならB1
        /// </summary>
        /// <returns></returns>
        public double GetRightSideX()
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                if (_appData.RetainingWall == RetainingWallType.Leaning)
                {
                    // At the top (y=H1), a Leaning wall reaches B1 plus one slope run.
                    return _appData.B1 + _appData.H1*_appData.N1;
                }
                    return _appData.B2;
            }

            // Takes the largest vertex 2 x over all kagos. Starting from 0 means an empty list, or
            // one with only negative x, returns 0.
            double maxX = 0;
            foreach (var kago in _resultData.KagoPlacementPolygons)
            {
                maxX = Math.Max(maxX, kago.Points[2].X);
            }
            return maxX;
        }

        /// <summary>
        /// *プロファイルの高さを与える。
        /// 水密シートの幅＋その高さに相当するかごの面上の座標Xを返す。
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetWaterShieldX(double y)
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                throw new ArgumentException("この関数はかご配置モードがマニュアルモードの時のみ有効です。");
            }

            // Dividing by a hair less than H puts a y on a row boundary, or one just below it
            // through rounding, into the upper row. For example, with H=1, a y of 2 maps to row 2.
            int number = (int) (y/(_appData.H - 1e-10));
            // Rows above the top are clamped to the top row. For example, RowN {3,2,1}, H=1 and
            // y=1.5 pick row 1, whose first kago is polygon 3.
            number = Math.Min(_appData.RowN.Length - 1, number);

            int indexOfRowN = 0;
            for (int i = 0; i < number; i++)
            {
                indexOfRowN += _appData.RowN[i];
            }

            // The clamp keeps the index inside the polygon list when the row sums exceed its
            // count.
            indexOfRowN = Math.Min(_resultData.KagoPlacementPolygons.Count - 1, indexOfRowN);
            return _resultData.KagoPlacementPolygons[indexOfRowN].Points[2].X;
        }

        /// <summary>
        /// 指定した範囲内にある水密シートの変曲点を返します。
        /// モード：選定　かご枠ポリゴンのうちifの条件を満たすかご枠に対して、下のfor文の中を行う。
        /// 
        /// 　下のfor文の中で変曲点が定義内にある場合は、変曲点を出力に追加。
        /// 　定義外にある場合は変曲点との接線となる定義の境界線上にある点を算出し出力に追加。
        /// </summary>
        /// <param name="lowerY"></param>
        /// <param name="upperY"></param>
        /// <returns></returns>
        public List<Vector> GetWaterShildPoints(double lowerY, double upperY)
        {
            if (_appData.KagoMethod == KagoMethodType.Quadrangle)
            {
                throw new ArgumentException("この関数はかご配置モードがマニュアルモードの時のみ有効です。");
            }

            List<Vector> points = new List<Vector>();
            int indexOfRowN = 0;
            for (int i = 0; i < _appData.RowN.Length; i++)
            {
                // Only the first kago of each row is checked, along its right edge from vertex 3
                // up to vertex 2.
                Polygon kago = _resultData.KagoPlacementPolygons[indexOfRowN];

                // The vertex is kept when it lies within the range widened by the tolerance on
                // both sides.
                if (lowerY - ThresholdValues.EarthPressureAcceptableRange < kago.Points[3].Y)
                {
                    if (kago.Points[3].Y < upperY + ThresholdValues.EarthPressureAcceptableRange)
                    {
                        points.Add(kago.Points[3]);
                    }
                }
                // Where lowerY falls strictly inside the edge, the point where the edge crosses
                // lowerY is added. The upper crossing below is handled the same way.
                if (kago.Points[3].Y < lowerY)
                {
                    if (lowerY < kago.Points[2].Y)
                    {
                        points.Add(new Vector(kago.Points[3].X, lowerY));
                    }
                }
                if (lowerY - ThresholdValues.EarthPressureAcceptableRange < kago.Points[2].Y)
                {
                    if (kago.Points[2].Y < upperY + ThresholdValues.EarthPressureAcceptableRange)
                    {
                        points.Add(kago.Points[2]);
                    }
                }
                if (kago.Points[3].Y < upperY)
                {
                    if (upperY < kago.Points[2].Y)
                    {
                        points.Add(new Vector(kago.Points[2].X, upperY));
                    }
                }
                // Points come out per row in this order: bottom vertex, lower crossing, top
                // vertex, upper crossing.
                indexOfRowN += _appData.RowN[i];
            }

            return points;
        }

        /// <summary>
        /// かごのふとんかごブロックとして最も外側の面で切られた面を返す。
        /// なので、図には残しておくが、こういう確認用としても使える。
        /// </summary>
        /// <param name="lowerY"></param>
        /// <param name="upperY"></param>
        /// <returns></returns>
        public List<Vector> GetLeftSidePointsOfKago(double lowerY, double upperY)
        {
            var points = new List<Vector>();
            int indexOfRowN = 0;
            foreach (int numberOfKago in _appData.RowN)
            {
                // For each row, the left edge (vertex 0 to vertex 1) of the row's first kago is
                // used.
                Polygon kago = _resultData.KagoPlacementPolygons[indexOfRowN];

                // A vertex counts only when it lies inside the range by more than the tolerance. A
                // vertex that sits on a bound is instead covered by the crossing point below, so
                // it is not added twice.
                if (lowerY < kago.Points[0].Y - ThresholdValues.EarthPressureAcceptableRange)
                {
                    if (kago.Points[0].Y + ThresholdValues.EarthPressureAcceptableRange < upperY)
                    {
                        points.Add(kago.Points[0]);
                    }
                }

                // lowerY lies on this edge when it is between the two vertex heights, with the
                // tolerance making the ends inclusive.
                if (Math.Abs(kago.Points[0].Y - lowerY) < ThresholdValues.EarthPressureAcceptableRange ||
                    kago.Points[0].Y < lowerY)
                {
                    if (Math.Abs(lowerY - kago.Points[1].Y) < ThresholdValues.EarthPressureAcceptableRange ||
                        lowerY < kago.Points[1].Y)
                    {
                        points.Add(new Vector(kago.Points[0].X, lowerY));
                    }
                }

                if (lowerY < kago.Points[1].Y - ThresholdValues.EarthPressureAcceptableRange)
                {
                    if (kago.Points[1].Y + ThresholdValues.EarthPressureAcceptableRange < upperY)
                    {
                        points.Add(kago.Points[1]);
                    }
                }

                // The same inclusive test at upperY adds the top crossing point.
                if (Math.Abs(kago.Points[0].Y - upperY) < ThresholdValues.EarthPressureAcceptableRange ||
                    kago.Points[0].Y < upperY)
                {
                    if (Math.Abs(upperY - kago.Points[1].Y) < ThresholdValues.EarthPressureAcceptableRange ||
                        upperY < kago.Points[1].Y)
                    {
                        points.Add(new Vector(kago.Points[1].X, upperY));
                    }
                }

                indexOfRowN += numberOfKago;
            }
            return points;
        }

        /// <summary>
        /// スレッショルドされかごの壁面部分のみを抜き出す。
        /// 変曲点を含む直線を引くので、高さの指定が上端下端ともにできない。
        /// それらしくするには、
        /// result.lastがスレッショルド上端高さ
        /// result.firstがスレッショルド下端高さ(ただし、それを越えている可能性がある)
        /// となるが、使用される予定はないので仕様対応しなさいとのこと。
        /// </summary>
        /// <param name="lowerY"></param>
        /// <param name="upperY"></param>
        /// <returns></returns>
        public List<Vector> GetRightSidePointsOfKago(double lowerY, double upperY)
        {
            var points = new List<Vector>();
            int indexOfRowN = 0;
            foreach (int numberOfKago in _appData.RowN)
            {
                // The index is advanced before use, so it points at the last kago of the current
                // row, whose right edge (vertex 3 to vertex 2) is used.
                indexOfRowN += numberOfKago;
                Polygon kago = _resultData.KagoPlacementPolygons[indexOfRowN - 1];

                // These are the same four tests as in GetLeftSidePointsOfKago, applied to the
                // right edge.
                if (lowerY < kago.Points[3].Y - ThresholdValues.EarthPressureAcceptableRange)
                {
                    if (kago.Points[3].Y + ThresholdValues.EarthPressureAcceptableRange < upperY)
                    {
                        points.Add(kago.Points[3]);
                    }
                }

                if (Math.Abs(kago.Points[3].Y - lowerY) < ThresholdValues.EarthPressureAcceptableRange ||
                    kago.Points[3].Y < lowerY)
                {
                    if (Math.Abs(lowerY - kago.Points[2].Y) < ThresholdValues.EarthPressureAcceptableRange ||
                        lowerY < kago.Points[2].Y)
                    {
                        points.Add(new Vector(kago.Points[3].X, lowerY));
                    }
                }

                if (lowerY < kago.Points[2].Y - ThresholdValues.EarthPressureAcceptableRange)
                {
                    if (kago.Points[2].Y + ThresholdValues.EarthPressureAcceptableRange < upperY)
                    {
                        points.Add(kago.Points[2]);
                    }
                }

                if (Math.Abs(kago.Points[3].Y - upperY) < ThresholdValues.EarthPressureAcceptableRange ||
                    kago.Points[3].Y < upperY)
                {
                    if (Math.Abs(upperY - kago.Points[2].Y) < ThresholdValues.EarthPressureAcceptableRange ||
                        upperY < kago.Points[2].Y)
                    {
                        points.Add(new Vector(kago.Points[2].X, upperY));
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// 配置された全ふとんかごの右下xyのうち最大のxと最小のyを返す
        /// </summary>
        /// <returns></returns>
        public Vector SearchRightBottomOfAllKagos()
        {
            // An empty list gives (0, double.MaxValue).
            double maxX = 0;
            double minY = double.MaxValue;

            foreach (Polygon ケージ in _resultData.KagoPlacementPolygons)
            {
                // A new largest x resets minY to that kago's vertex 3 y. Kagos whose x ties within
                // 1e-10 keep the smaller y. For example, x/y pairs (3,0), (5,1) and (5,0.5) give
                // (5,0.5).
                if (maxX < (ケージ.Points[2].X))
                {
                    maxX = (ケージ.Points[2].X);
                    minY = (ケージ.Points[3].Y);
                }
                else if (Math.Abs(ケージ.Points[2].X - maxX) < 0.0000000001)
                {
                    minY = Math.Min(minY, (ケージ.Points[3].Y));
                }
            }

            return new Vector(maxX, minY);
        }
    }
}
