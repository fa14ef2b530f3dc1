/*
 * Serializable result records for a per-row stability calculation, grouped under one root object.
 * FutonKagoApplicationResultData holds the overall checks and one RowCalculationData per row. Each
 * row holds weights, earth-pressure trials, water pressure, load totals and check results. Every
 * class carries DisplayFiledNameConverter and DisplayFiledName labels for display, and
 * OptionalField members let streams written without those members still load. Beyond the data, the
 * only logic is a fix-up after deserialization, the search for the largest trial pressure in
 * TotalKusabiDoatsu, and an area call to GeoUtils.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dorlevel.ComponentModel;
using Dorlevel.Geometry;
using System.Runtime.Serialization;

namespace Dorlevel.Applications.FutonKago.Data
{
    /// <summary>
    /// Root result object. Its two Category constants sort the stability results and the per-row
    /// list under separate headings when displayed.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class FutonKagoApplicationResultData
    {
        public const string CategoryStabilityResult = "安定評価結果";
        public const string CategoryWorkingLoad = "段毎の計算結果";

        public class TrialWedgeData { }

        /// <summary>
        /// Marked OptionalField so streams without it still load. Deserialization of a
        /// [Serializable] object does not run the constructor, so the field then stays false and
        /// OnDeserialized decides its value.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        bool _hasCalculated;
        /// <summary>
        /// Absent in older streams, where it reads as 0; OnDeserialized treats that as an old file.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        int _fileVersion;

        [DisplayFiledName("仮想擁壁の場合の頂点座標群")]
        public List<Polygon> KagoPolygons { get; set; }

        [DisplayFiledName("かご配置の場合のかご1個1個の座標群")]
        public List<Polygon> KagoPlacementPolygons { get; set; }

        #region 安定検討

        [Category(CategoryStabilityResult)]
        [DisplayFiledName("袋体の極限圧縮強さに対して安定かどうか")]
        public bool SafesCompressive { get; set; }

        [Category(CategoryStabilityResult)]
        [DisplayFiledName("掃流力検討結果")]
        public TractiveData Tractive { get; set; }

        [Category(CategoryStabilityResult)]
        [DisplayFiledName("支持力検討結果")]
        public BearingData Bearing { get; set; }

        [Category(CategoryStabilityResult)]
        [DisplayFiledName("袋体の圧縮強さに対する検討結果")]
        public CompressiveData Compressive { get; set; }

        #endregion

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("段毎の計算結果")]
        public List<RowCalculationData> EachRow { get; set; }

        /// <summary>
        /// Plain wrapper over _hasCalculated with no check; setting it has no other effect.
        /// </summary>
        public bool HasCalculated
        {
            get { return _hasCalculated; }
            set { _hasCalculated = value; }
        }

        [DisplayFiledName("ファイルバージョン")]
        public int FileVersion
        {
            get { return _fileVersion; }
            set { _fileVersion = value; }
        }

        /// <summary>
        /// A new result is stamped with FileInfo.CurrentFileVersion, which controls how
        /// OnDeserialized treats it after a save and reload. The per-row list and the three
        /// sub-results start as empty objects rather than null; the two polygon lists are not
        /// created here and stay null until assigned.
        /// </summary>
        public FutonKagoApplicationResultData()
        {
            _fileVersion = FileInfo.CurrentFileVersion;
            EachRow = new List<RowCalculationData>();
            Bearing = new BearingData();
            Compressive = new CompressiveData();
            Tractive = new TractiveData();
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            // A stream saved at version 20000, or one with no _fileVersion at all (read as 0), is
            // marked calculated. A stream at 30000 or above keeps whatever _hasCalculated it
            // stored.
            if (_fileVersion < 30000)
            {
                HasCalculated = true;
            }
        }
    }

    /// <summary>
    /// Result of one trial wedge for earth pressure. TotalKusabiDoatsu keeps a list of these and
    /// picks the one with the largest P.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class KusabiDoatsu
    {
        [DisplayFiledName("すべり面角度 [°]")]
        public double Omega { get; set; }

        [DisplayFiledName("土圧 [kN]")]
        public double P { get; set; }

        [DisplayFiledName("土圧の水平力 [kN]")]
        public double Ph { get; set; }

        [DisplayFiledName("土圧の鉛直力 [kN]")]
        public double Pv { get; set; }

        [DisplayFiledName("水上座標群")]
        public Polygon OnWaterPolygon { get; set; }

        [DisplayFiledName("水中座標群")]
        public Polygon InWaterPolygon { get; set; }

        /// <summary>
        /// The second and third polygon pairs are OptionalField, like the later Bq2, W2, Delta1, X
        /// and Lambda fields. Loading a stream saved without them leaves these polygons null, not
        /// the empty polygons the constructor makes, and those doubles at 0.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        Polygon _onWaterPolygon2;
        public Polygon OnWaterPolygon2
        {
            get { return _onWaterPolygon2; }
            set { _onWaterPolygon2 = value; }
        }

        [OptionalField(VersionAdded = 2)]
        Polygon _inWaterPolygon2;
        public Polygon InWaterPolygon2
        {
            get { return _inWaterPolygon2; }
            set { _inWaterPolygon2 = value; }
        }

        [OptionalField(VersionAdded = 2)]
        Polygon _onWaterPolygon3;
        public Polygon OnWaterPolygon3
        {
            get { return _onWaterPolygon3; }
            set { _onWaterPolygon3 = value; }
        }

        [OptionalField(VersionAdded = 2)]
        Polygon _inWaterPolygon3;
        public Polygon InWaterPolygon3
        {
            get { return _inWaterPolygon3; }
            set { _inWaterPolygon3 = value; }
        }

        [DisplayFiledName("土くさび面積に影響する載荷幅")]
        public double Bq { get; set; }

        [OptionalField(VersionAdded = 2)]
        double _bq2;
        [DisplayFiledName("地山上部の土くさびに影響する載荷幅")]
        public double Bq2
        {
            get { return _bq2; }
            set { _bq2 = value; }
        }

        [DisplayFiledName("土くさびの重量")]
        public double W { get; set; }

        [OptionalField(VersionAdded = 2)]
        double _w2;
        [DisplayFiledName("地山上部の土くさびの重量")]
        public double W2
        {
            get { return _w2; }
            set { _w2 = value; }
        }

        [OptionalField(VersionAdded = 2)]
        double _delta1;
        [DisplayFiledName("仮想背面における壁面摩擦角 [°]")]
        public double Delta1 
        {
            get { return _delta1; }
            set { _delta1 = value; }
        }

        [OptionalField(VersionAdded = 2)]
        double _x;
        [DisplayFiledName("切土部土圧途中式X")]
        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        [OptionalField(VersionAdded = 2)]
        double _lambda;
        [DisplayFiledName("切土部土圧途中式λ")]
        public double Lambda
        {
            get { return _lambda; }
            set { _lambda = value; }
        }

        /// <summary>
        /// Only newly built instances get all six empty polygons; every double starts at 0.
        /// </summary>
        public KusabiDoatsu()
        {
            OnWaterPolygon = new Polygon();
            InWaterPolygon = new Polygon();
            OnWaterPolygon2 = new Polygon();
            InWaterPolygon2 = new Polygon();
            OnWaterPolygon3 = new Polygon();
            InWaterPolygon3 = new Polygon();
        }
    }

    /// <summary>
    /// The polyline is itself the point list, so Points returns this same instance, not a copy, and
    /// adding to Points changes the polyline.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class Polyline : List<Vector>
    {
        [DisplayFiledName("座標群")]
        public List<Vector> Points
        {
            get { return this; }
        }

        /// <summary>
        /// 多角形の面積を取得します
        /// </summary>
        /// <returns>多角形の面積</returns>
        public double GetArea()
        {
            // ToArray hands GeoUtils.GetArea a separate array of the current points in list order.
            return GeoUtils.GetArea(this.ToArray());
        }
    }

    /// <summary>
    /// Sliding check results for one row. Every member is a plain auto-property, and Safe is the
    /// only one without a display name.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class SlidingData
    {
        public bool Safe { get; set; }

        [DisplayFiledName("滑動に対する安全率")]
        public double Fs { get; set; }

        [DisplayFiledName("使用した摩擦係数")]
        public double My { get; set; }

        [DisplayFiledName("背面土と擁壁との等価な摩擦係数")]
        public double MyEp { get; set; }

        [DisplayFiledName("使用した粘着力")]
        public double C { get; set; }

        [DisplayFiledName("擁壁間の接触長さ")]
        public double L1 { get; set; }

        [DisplayFiledName("背面土と擁壁との接触長さ")]
        public double L2 { get; set; }
    }

    /// <summary>
    /// Like Polyline, the subtotal is itself the list it exposes.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class SubTotalKagoWeight : List<KagoWeight>
    {
        /// <summary>
        /// Returns this list itself, so edits through KagoWeight change the subtotal.
        /// </summary>
        [DisplayFiledName("自重(遮水シート有りなら2列、無しなら1列)")]
        public List<KagoWeight> KagoWeight
        {
            get { return this; }
        }

    }

    /// <summary>
    /// All earth-pressure trials for a row plus their arms. MaxDoatsu caches the trial with the
    /// largest P, and GetMaxDoatsuIndex rescans and refreshes that cache.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class TotalKusabiDoatsu 
    {
        [DisplayFiledName("土圧のアームX [m]")]
        public double XArm { get; set; }

        [DisplayFiledName("土圧のアームY [m]")]
        public double YArm { get; set; }

        /// <summary>
        /// A public field behind Alpha, marked OptionalField, so it reads 0 from streams saved
        /// without it.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        public double _alpha;

        [DisplayFiledName("全試行における土圧リスト")]
        public List<KusabiDoatsu> list { get; set; }

        /// <summary>
        /// 最大の主働土圧の計算結果を取得します
        /// </summary>
        /// <returns></returns>
        public KusabiDoatsu MaxDoatsu()
        {
            // Only the first call scans; later calls return the cached item even if list has
            // changed since, until GetMaxDoatsuIndex recomputes it.
            if (_MaxDoatsu == null)
            {
                // With max starting at 0 and a strict <, only a positive P can win, and ties keep
                // the earlier item: P values 10, 25, 25, 5 give index 1. If no P is above 0, index
                // stays 0 and list[0] is returned. An empty list makes list[0] throw.
                double max = 0;
                int index = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];

                    if (max < item.P)
                    {
                        max = item.P;
                        index = i;
                    }
                }

                _MaxDoatsu = list[index];
                _maxDoatsuIndex = index;
            }

            return _MaxDoatsu;
        }

        /// <summary>
        /// _MaxDoatsuをリセットし、インデックス番号をリセットし返します
        /// </summary>
        /// <returns></returns>
        public int GetMaxDoatsuIndex()
        {
            double max = 0;
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];

                if (max < item.P)
                {
                    max = item.P;
                    index = i;
                }
            }

            _MaxDoatsu = list[index];

            _maxDoatsuIndex = index;
            return _maxDoatsuIndex;
        }

        /// <summary>
        /// Set from outside; nothing in this class fills it or ties it to the maximum.
        /// </summary>
        [DisplayFiledName("出力用土圧リスト")]
        public List<KusabiDoatsu> AroundMaxList { get; set; }

        /// <summary>
        /// Although private, this auto-property's value is saved with a [Serializable] object, so a
        /// reloaded instance returns the saved maximum without rescanning.
        /// </summary>
        private KusabiDoatsu _MaxDoatsu { get; set; }

        public double Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        /// <summary>
        /// Starts at -1 and is written by both scans, but only GetMaxDoatsuIndex returns it.
        /// </summary>
        private int _maxDoatsuIndex = -1;
    }

    /// <summary>
    /// Row totals. Kago weight and soil entries are plain doubles, while water and fluid entries
    /// are nullable so they can hold no value instead of 0. Nothing here computes the totals; they
    /// are set from outside.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class TotalLoadData
    {
        [DisplayFiledName("自重鉛直荷重 [kN]")]
        public double KagoVerticalForce { get; set; }
        [DisplayFiledName("自重アームX [m]")]
        public double KagoXArm { get; set; }
        [DisplayFiledName("自重抵抗モーメント [kN・m]")]
        public double KagoResistingMoment { get; set; }

        [DisplayFiledName("土圧鉛直荷重 [kN]")]
        public double SoilVerticalForce { get; set; }
        [DisplayFiledName("土圧アームX [m]")]
        public double SoilXArm { get; set; }
        [DisplayFiledName("土圧抵抗モーメント [kN・m]")]
        public double SoilResistingMoment { get; set; }

        [DisplayFiledName("土圧水平荷重 [kN]")]
        public double SoilHorizontalForce { get; set; }
        [DisplayFiledName("土圧アームY [m]")]
        public double SoilYArm { get; set; }
        [DisplayFiledName("土圧転倒モーメント [kN・m]")]
        public double SoilOverturningMoment { get; set; }

        [DisplayFiledName("水圧鉛直荷重 [kN]")]
        public double? WaterVerticalForce { get; set; }
        [DisplayFiledName("水圧抵抗モーメント [kN・m]")]
        public double? WaterResistingMoment { get; set; }

        [DisplayFiledName("水圧水平荷重 [kN]")]
        public double? WaterHorizontalForce { get; set; }
        [DisplayFiledName("水圧転倒モーメント　[kN・m]")]
        public double? WaterOverturningMoment { get; set; }

        [DisplayFiledName("流体力水平荷重 [kN]")]
        public double? FluidHorizontalForce { get; set; }
        [DisplayFiledName("流体力転倒モーメント [kN・m]")]
        public double? FluidOverturningMoment { get; set; }

        [DisplayFiledName("合計鉛直荷重 [kN]")]
        public double TotalVerticalForce { get; set; }
        [DisplayFiledName("合計抵抗モーメント [kN・m]")]
        public double TotalResistingMoment { get; set; }

        [DisplayFiledName("合計水平荷重 [kN]")]
        public double TotalHorizontalForce { get; set; }
        [DisplayFiledName("合計転倒モーメント [kN・m]")]
        public double TotalOverturningMoment { get; set; }
    }

    /// <summary>
    /// Dm2 is nullable, unlike Dm1, so the back-face value can be absent.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class TractiveData
    {
        [DisplayFiledName("安定かどうか")]
        public bool Safe { get; set; }
        [DisplayFiledName("中詰材の必要粒形 [m]")]
        public double Dm1 { get; set; }
        [DisplayFiledName("中詰材の必要粒形(背面) [m]")]
        public double? Dm2 { get; set; }
    }

    /// <summary>
    /// Every force, arm and moment is nullable. With no constructor, the four polygons start null
    /// until assigned.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class WaterPressureType
    {
        [DisplayFiledName("前面水圧鉛直力 [kN/m]")]
        public double? FrontVerticalForce { get; set; }
        [DisplayFiledName("前面水圧水平力 [kN/m]")]
        public double? FrontHorizontalForce { get; set; }
        [DisplayFiledName("前面水圧Xアーム [m]")]
        public double? FrontXArm { get; set; }
        [DisplayFiledName("前面水圧Yアーム [m]")]
        public double? FrontYArm { get; set; }
        [DisplayFiledName("前面水圧抵抗モーメント [kN・m]")]
        public double? FrontResistingMoment { get; set; }
        [DisplayFiledName("前面水圧転倒モーメント [kN・m]")]
        public double? FrontOverturningMoment { get; set; }
        [DisplayFiledName("背面水圧鉛直力 [kN/m]")]
        public double? BackVerticalForce { get; set; }
        [DisplayFiledName("背面水圧水平力 [kN/m]")]
        public double? BackHorizontalForce { get; set; }
        [DisplayFiledName("背面水圧Xアーム [m]")]
        public double? BackXArm { get; set; }
        [DisplayFiledName("背面水圧Yアーム [m]")]
        public double? BackYArm { get; set; }
        [DisplayFiledName("背面水圧抵抗モーメント [kN・m]")]
        public double? BackResistingMoment { get; set; }
        [DisplayFiledName("背面水圧転倒モーメント [kN・m]")]
        public double? BackOverturningMoment { get; set; }
        [DisplayFiledName("合計鉛直力 [kN/m]")]
        public double? TotalVerticalForce { get; set; }
        [DisplayFiledName("合計水平力 [kN/m]")]
        public double? TotalHorizontalForce { get; set; }
        [DisplayFiledName("合計抵抗モーメント [kN・m]")]
        public double? TotalResistingMoment { get; set; }
        [DisplayFiledName("合計転倒モーメント [kN・m]")]
        public double? TotalOverturningMoment { get; set; }
        [DisplayFiledName("前面水圧鉛直力の面積座標群")]
        public Polygon FrontVerticalPolygon { get; set; }
        [DisplayFiledName("前面水圧水平力の面積座標群")]
        public Polygon FrontHorizontalPolygon { get; set; }
        [DisplayFiledName("背面水圧鉛直力の面積座標群")]
        public Polygon BackVerticalPolygon { get; set; }
        [DisplayFiledName("背面水圧水平力の面積座標群")]
        public Polygon BackHorizontalPolygon { get; set; }
    }

    /// <summary>
    /// Per-row result. Its Category constants share names with those of
    /// FutonKagoApplicationResultData but hold different text, so the two classes group under
    /// different headings.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class RowCalculationData
    {
        public const string CategoryStabilityResult = "安定評価";
        public const string CategoryWorkingLoad = "作用荷重";

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("自重小計")]
        public SubTotalKagoWeight SubTotalKagoWeight { get; set; }

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("自重")]
        public KagoWeight KagoWeight { get; set; }

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("土圧")]
        public TotalKusabiDoatsu Doatsu { get; set; }

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("水圧")]
        public WaterPressureType WaterPressure { get; set; }

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("流体力")]
        public FluidType Fluid { get; set; }

        [Category(CategoryWorkingLoad)]
        [DisplayFiledName("集計")]
        public TotalLoadData Total { get; set; }

        [DisplayFiledName("壁背面天端側の座標")]
        public Vector TopRetainingWallBackPoints { get; set; }

        [DisplayFiledName("壁背面底版側の座標")]
        public Vector BottomRetainingWallBackPoints { get; set; }

        [DisplayFiledName("壁背面と鉛直角のなす角 [°]")]
        public double Alpha { get; set; }

        [DisplayFiledName("滑動に対する検討結果")]
        public SlidingData Sliding { get; set; }

        [DisplayFiledName("転倒に対する検討結果")]
        public OverturningData Overturning { get; set; }

        [DisplayFiledName("擁壁底面のつま先から荷重の合力作用位置までの距離")]
        public double D { get; set; }

        [DisplayFiledName("底面幅")]
        public double B { get; set; }

        [DisplayFiledName("偏心量")]
        public double E { get; set; }

        /// <summary>
        /// Only SubTotalKagoWeight, Sliding and Overturning are created here. KagoWeight, Doatsu,
        /// WaterPressure, Fluid, Total and the two Vector points keep their defaults until
        /// assigned.
        /// </summary>
        public RowCalculationData()
        {
            this.SubTotalKagoWeight = new SubTotalKagoWeight();
            Sliding = new SlidingData();
            Overturning = new OverturningData();
        }
    }
}
