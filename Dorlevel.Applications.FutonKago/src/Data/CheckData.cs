/*
 * Result records for the stability checks: self weight, bearing, bag compression, overturning and
 * fluid force. The file also holds the file version, a height tolerance and a deep-copy helper.
 * Each record class is [Serializable] and names DisplayFiledNameConverter as its TypeConverter,
 * and every property carries a DisplayFiledName label that includes its unit. The [Serializable]
 * mark is what lets DeepCopyUtils.DeepCopy clone these records, because BinaryFormatter refuses
 * types that lack it. The records only hold values; nothing in this file computes them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Dorlevel.ComponentModel;

namespace Dorlevel.Applications.FutonKago.Data
{
    /// <summary>
    /// 自重(水中部と水上部)
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class KagoWeight
    {
        [DisplayFiledName("水中部面積 [m²]")] public double InWaterArea { get; set; }
        [DisplayFiledName("水中部重量 [kN]")] public double InWaterForce { get; set; }
        [DisplayFiledName("水中部アーム [m]")] public double InWaterArm { get; set; }
        [DisplayFiledName("水中部モーメント [kN・m]")] public double InWaterMoment { get; set; }
        [DisplayFiledName("水上部面積 [m²]")] public double OnWaterArea { get; set; }
        [DisplayFiledName("水上部重量 [kN]")] public double OnWaterForce { get; set; }
        [DisplayFiledName("水上部アーム [m]")] public double OnWaterArm { get; set; }
        [DisplayFiledName("水上部モーメント [kN・m]")] public double OnWaterMoment { get; set; }
    }

    /// <summary>
    /// 支持力の検討結果
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class BearingData
    {
        [DisplayFiledName("つま先側地盤反力度 [kN/m²]")] public double q1 { get; set; }
        [DisplayFiledName("かかと側地盤反力度 [kN/m²]")] public double q2 { get; set; }
        [DisplayFiledName("最大地盤反力度 [kN/m²]")] public double QMax { get; set; }
        [DisplayFiledName("背面に作用する反力 [kN/m²]")] public double Qt { get; set; }
        [DisplayFiledName("鉛直反力 [kN]")] public double Qv { get; set; }
        [DisplayFiledName("つま先側鉛直反力度 [kN/m²]")] public double Qv1 { get; set; }
        [DisplayFiledName("かかと側鉛直反力度 [kN/m²]")] public double Qv2 { get; set; }
        [DisplayFiledName("背面の長さ [m]")] public double L { get; set; }
        [DisplayFiledName("支持力に対する安全率")] public double Fs { get; set; }
        /// <summary>
        /// Safe is stored on its own and nothing here sets it from Fs, so whoever fills the record
        /// must keep the flag and the factor consistent.
        /// </summary>
        [DisplayFiledName("安定かどうか")] public bool Safe { get; set; }
    }

    /// <summary>
    /// 袋体の圧縮強さに対する検討結果
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class CompressiveData
    {
        [DisplayFiledName("圧縮応力度 [kN/m²]")] public double Pm { get; set; }
        [DisplayFiledName("圧縮に対する安全率")] public double Fs { get; set; }
        [DisplayFiledName("安定かどうか")] public bool Safe { get; set; }
    }

    /// <summary>
    /// 転倒の検討結果
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class OverturningData
    {
        /// <summary>
        /// Per its label, DorE holds either the eccentricity e or the resultant position d,
        /// whichever the check used, and ToleranceDorE is the limit for that same quantity.
        /// </summary>
        [DisplayFiledName("偏心量e または 合力作用位置d [m]")] public double DorE { get; set; }
        [DisplayFiledName("e または d の許容値 [m]")] public double ToleranceDorE { get; set; }
        [DisplayFiledName("転倒に対する安全率")] public double Fs { get; set; }
        /// <summary>
        /// Safe, SafeDorE and SafeFs are three separate flags, and none of them is derived from the
        /// others in this class.
        /// </summary>
        [DisplayFiledName("安定かどうか")] public bool Safe { get; set; }
        [DisplayFiledName("e または d が許容値を満たすか")] public bool SafeDorE { get; set; }
        [DisplayFiledName("安全率を満たすか")] public bool SafeFs { get; set; }
    }

    /// <summary>
    /// 流体力
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class FluidType
    {
        /// <summary>
        /// Every FluidType value is a nullable double, so a force, arm or moment can be left null.
        /// The other result records always hold a number.
        /// </summary>
        [DisplayFiledName("前面流体力 [kN]")] public double? FrontForce { get; set; }
        [DisplayFiledName("前面流体力Yアーム [m]")] public double? FrontYArm { get; set; }
        [DisplayFiledName("前面流体力転倒モーメント [kN・m]")] public double? FrontOverturningMoment { get; set; }
        [DisplayFiledName("背面流体力 [kN]")] public double? BackForce { get; set; }
        [DisplayFiledName("背面流体力Yアーム [m]")] public double? BackYArm { get; set; }
        [DisplayFiledName("背面流体力転倒モーメント [kN・m]")] public double? BackOverturningMoment { get; set; }
        [DisplayFiledName("合計流体力 [kN]")] public double? TotalForce { get; set; }
        [DisplayFiledName("合計転倒モーメント [kN・m]")] public double? TotalOverturningMoment { get; set; }
    }

    /// <summary>
    /// ファイルの版
    /// </summary>
    public static class FileInfo
    {
        /// <summary>
        /// 3.00.00. Result data of older files carries a smaller number (see FutonKagoApplicationResultData.OnDeserialized).
        /// </summary>
        public const int CurrentFileVersion = 30000;
    }

    /// <summary>
    /// 判定に使う許容誤差
    /// </summary>
    public static class ThresholdValues
    {
        /// <summary>
        /// 土圧作用範囲の上下端とかごの角の高さを同じとみなす差 [m]
        /// </summary>
        public const double EarthPressureAcceptableRange = 1e-5;
    }

    /// <summary>
    /// Clones a [Serializable] object graph by a round trip through memory, so the copy shares no
    /// objects with the source.
    /// </summary>
    public static class DeepCopyUtils
    {
        /// <summary>
        /// BinaryFormatter で直列化し直した複製を返します。型は [Serializable] であること。
        /// </summary>
        public static T DeepCopy<T>(T source)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                // Serialize leaves the position at the end of the written data. Without rewinding
                // to 0, Deserialize would find nothing to read and throw.
                stream.Position = 0;
                // The cast to T holds because the stream contains exactly the graph of source. If
                // any type in that graph is not marked [Serializable], Serialize has already
                // thrown SerializationException.
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
