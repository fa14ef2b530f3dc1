/*
 * Holds the input of one calculation, in m, kN and degrees, as a serializable record. Category
 * attributes sort the properties into sections, and each property also carries a DisplayFiledName
 * label. The constructor fills a complete default case, and LimitValue pulls the counts back into
 * range before they are used. GetSymbolDorE reads the method, wall type, N1 and the border line to
 * choose the overturning symbol. The free-placement fields form a chain with FreeBlocksMaker:
 * MakePlacement2nd reads FirstAutoPlacementBlocks, and AddBlocks reads SecondAutoPlacementBlocks
 * and AddingBlocks and writes BlocksPerStairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dorlevel.ComponentModel;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Esty;

namespace Dorlevel.Applications.FutonKago.Data
{
    /// <summary>
    /// 入力データ (m, kN, °). The calculator writes derived values back (N, H1, B1, B2, N1, δ, γ', the free placement).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DisplayFiledNameConverter))]
    public class FutonKagoApplicationData
    {
        /// <summary>
        /// These constants are the argument of each Category attribute below, so that all
        /// properties of one section carry identical section text.
        /// </summary>
        public const string CategoryBook = "基準書";
        public const string CategoryStructure = "構造";
        public const string CategoryFree = "任意配置";
        public const string CategoryBackSoil = "背面土";
        public const string CategoryWater = "水位";
        public const string CategoryFluid = "流体力・掃流力";
        public const string CategoryCondition = "計算条件";
        /// <summary>
        /// The materials section shares this one name with the estimate settings TankaSetting and
        /// EstyInput.
        /// </summary>
        public const string CategoryMaterial = "材料表";
        public const string CategoryReport = "報告書";

        #region 基準書
        [Category(CategoryBook), DisplayFiledName("設計要綱")] public ReferencesBookType ReferenceBook { get; set; }
        [Category(CategoryBook), DisplayFiledName("滑動の照査方法")] public ReferencesBookType SlidingEvaluateMethod { get; set; }
        [Category(CategoryBook), DisplayFiledName("転倒の照査方法")] public ReferencesBookType OverturningEvaluateMethod { get; set; }
        [Category(CategoryBook), DisplayFiledName("支持力の照査方法")] public ReferencesBookType BearingCapacityEvaluateMethod { get; set; }
        [Category(CategoryBook), DisplayFiledName("圧縮の照査方法")] public ReferencesBookType CompressiveEvaluateMethod { get; set; }
        [Category(CategoryBook), DisplayFiledName("掃流力の照査方法")] public ReferencesBookType TractiveEvaluateMethod { get; set; }
        [Category(CategoryBook), DisplayFiledName("段毎に分割して照査")] public bool DividesKago { get; set; }
        [Category(CategoryBook), DisplayFiledName("圧縮の照査を行う")] public bool CalculatesCompressive { get; set; }
        [Category(CategoryBook), DisplayFiledName("掃流力の照査を行う")] public bool CalculatesTractive { get; set; }
        #endregion

        #region 構造
        [Category(CategoryStructure), DisplayFiledName("かごの型式")] public KagoMethodType KagoMethod { get; set; }
        [Category(CategoryStructure), DisplayFiledName("擁壁の形式")] public RetainingWallType RetainingWall { get; set; }
        [Category(CategoryStructure), DisplayFiledName("入力モード")] public InputMode InputMode { get; set; }
        /// <summary>
        /// Row count; LimitValue raises it to at least 1 before using it as the upper bound of
        /// DoatsuRow.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("段数")] public int N { get; set; }
        /// <summary>
        /// Also the fallback for RowN: when RowN is null or empty, LimitValue replaces it with a
        /// single row holding TopN blocks.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("天端のかご個数")] public int TopN { get; set; }
        /// <summary>
        /// Index 0 is the bottom row, so the default { 3, 2, 1 } narrows upward to the TopN = 1 top
        /// row.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("段毎のかご個数 ([0]=最下段)")] public int[] RowN { get; set; }
        /// <summary>
        /// FreeBlocksMaker uses H as the row pitch: row i stands at y = i·H, and blocks are
        /// regrouped into rows by rounding their bottom y divided by H.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("かご高さ H [m]")] public double H { get; set; }
        /// <summary>
        /// FreeBlocksMaker gives every block this width and places each block added in front of a
        /// row exactly B further toward smaller X.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("かご幅 B [m]")] public double B { get; set; }
        [Category(CategoryStructure), DisplayFiledName("かご長さ L [m]")] public double L { get; set; }
        [Category(CategoryStructure), DisplayFiledName("擁壁高さ H1 [m]")] public double H1 { get; set; }
        [Category(CategoryStructure), DisplayFiledName("天端幅 B1 [m]")] public double B1 { get; set; }
        [Category(CategoryStructure), DisplayFiledName("底面幅 B2 [m]")] public double B2 { get; set; }
        /// <summary>
        /// GetSymbolDorE uses the sign of N1 for leaning walls: a positive N1 gives d, and zero or
        /// a negative value gives e.
        /// </summary>
        [Category(CategoryStructure), DisplayFiledName("前面勾配 1:N1")] public double N1 { get; set; }
        [Category(CategoryStructure), DisplayFiledName("かご単位体積重量 γc [kN/m³]")] public double GammaC { get; set; }
        [Category(CategoryStructure), DisplayFiledName("かご水中単位体積重量 γc' [kN/m³]")] public double GammaCW { get; set; }
        [Category(CategoryStructure), DisplayFiledName("底面に1個増設する")] public bool AddBottomBlock { get; set; }
        [Category(CategoryStructure), DisplayFiledName("正面図の積み方")] public FrontStackingType FrontStacking { get; set; }
        #endregion

        #region 任意配置
        /// <summary>
        /// Points run from bottom to top. FreeBlocksMaker takes the last point's Y as the top of
        /// the rows and puts each first-pass block's back face at the smallest X of the line within
        /// its row band.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("背面境界線 (下から上)")] public Polyline BackBorderLine { get; set; }
        [Category(CategoryFree), DisplayFiledName("既設ブロック幅 [m]")] public double ExistingBlockWidth { get; set; }
        /// <summary>
        /// Chooses floor or ceiling for the row count. With a line top of 3.4 and H = 1, true gives
        /// 3 rows and false gives 4; a top of exactly 3 gives 3 either way.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("天端の端数段を配置しない")] public bool CutTopBlocks { get; set; }
        /// <summary>
        /// Entry i adds that many blocks in front of row i in AddBlocks. Entries beyond the row
        /// count are ignored, and a null list adds none.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("段毎の追加個数 ([0]=最下段)")] public List<int> AddingBlocks { get; set; }
        /// <summary>
        /// First pass: one block per row against the border line; MakePlacement2nd regroups these
        /// by row before extending them.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("1次配置 (計算)")] public List<Polygon> FirstAutoPlacementBlocks { get; set; }
        /// <summary>
        /// Second pass, in which each row overlaps the one below; AddBlocks starts from these
        /// blocks.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("2次配置 (計算)")] public List<Polygon> SecondAutoPlacementBlocks { get; set; }
        [Category(CategoryFree), DisplayFiledName("3次配置 (計算)")] public List<Polygon> ThirdAutoPlacementBlocks { get; set; }
        /// <summary>
        /// Written by AddBlocks: the rows from the bottom, each ordered front to back by ascending
        /// X, after the rows below have been widened to support the ones above.
        /// </summary>
        [Category(CategoryFree), DisplayFiledName("段毎のかご (計算)")] public List<List<Polygon>> BlocksPerStairs { get; set; }
        #endregion

        #region 背面土
        [Category(CategoryBackSoil), DisplayFiledName("土圧を考慮する")] public bool ConsidersEarthPressure { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("切土部の土圧を考慮する")] public bool ConsidersEarthPressureCutting { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("かかとから地山境界までの距離 Bc [m]")] public double Bc { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("地山境界の勾配 1:N3")] public double N3 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("地山境界の摩擦角 δ' [°]")] public double DeltaDash { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("法面高さ H0 [m]")] public double H0 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("法面勾配 1:N2")] public double N2 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("天端から法尻までの幅 Bt [m]")] public double Bt { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("上載荷重 q [kN/m²]")] public double Q { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("法肩から載荷始点 L1 [m]")] public double L1 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("法肩から載荷終点 L2 [m]")] public double L2 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("載荷終点 L2 を考慮する")] public bool ConsidersL2 { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("内部摩擦角 φ [°]")] public double Phi { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("壁面摩擦角 δ [°]")] public double Delta { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("壁面摩擦角の決め方")] public DeltaType DeltaMethod { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("土の単位体積重量 γs [kN/m³]")] public double GammaS { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("土の水中単位体積重量 γs' [kN/m³]")] public double GammaSW { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("試行くさびの角度間隔 [°]")] public double KusabiPitch { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("試行すべり角 始点 [°]")] public double OmegaStart { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("試行すべり角 終点 [°]")] public double OmegaEnd { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("試行すべり角を指定する")] public bool SpecifyOmega { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("背面勾配αを指定する")] public bool SpecifyAlpha { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("指定する背面勾配α [°]")] public double AlphaSpecified { get; set; }
        [Category(CategoryBackSoil), DisplayFiledName("土圧を求める段を指定する")] public bool SpecifyDoatsuRow { get; set; }
        /// <summary>
        /// 1 is the bottom row. LimitValue clamps the value into 1..N.
        /// </summary>
        [Category(CategoryBackSoil), DisplayFiledName("土圧を求める段 (1=最下段)")] public int DoatsuRow { get; set; }
        #endregion

        #region 水位
        [Category(CategoryWater), DisplayFiledName("前面水位を考慮する")] public bool ConsidersFrontWater { get; set; }
        [Category(CategoryWater), DisplayFiledName("根入れ深さ Df [m]")] public double Df { get; set; }
        [Category(CategoryWater), DisplayFiledName("前面水深 Hd [m]")] public double Hd { get; set; }
        [Category(CategoryWater), DisplayFiledName("遮水シートを考慮する")] public bool ConsidersWaterShield { get; set; }
        [Category(CategoryWater), DisplayFiledName("シート背面の水位 H2 [m]")] public double H2 { get; set; }
        [Category(CategoryWater), DisplayFiledName("背面水位を考慮する")] public bool ConsidersBackWater { get; set; }
        [Category(CategoryWater), DisplayFiledName("水圧を考慮する")] public bool ConsidersWaterPressure { get; set; }
        [Category(CategoryWater), DisplayFiledName("水圧の鉛直力を考慮する")] public bool ConsidersWaterPressureVerticalForce { get; set; }
        [Category(CategoryWater), DisplayFiledName("水の単位体積重量 γw [kN/m³]")] public double GammaW { get; set; }
        [Category(CategoryWater), DisplayFiledName("浮力の扱い")] public BuoyancyType BuoyancyMethod { get; set; }
        #endregion

        #region 流体力・掃流力
        [Category(CategoryFluid), DisplayFiledName("流体力を考慮する")] public bool ConsidersFruid { get; set; }
        [Category(CategoryFluid), DisplayFiledName("水の密度 ρ [t/m³]")] public double Rho { get; set; }
        [Category(CategoryFluid), DisplayFiledName("抗力係数 Cd")] public double Cd { get; set; }
        [Category(CategoryFluid), DisplayFiledName("前面流速 Vd1 [m/s]")] public double Vd1 { get; set; }
        [Category(CategoryFluid), DisplayFiledName("背面流速 Vd2 [m/s]")] public double Vd2 { get; set; }
        [Category(CategoryFluid), DisplayFiledName("中詰材の粒径 Dm [m]")] public double Dm { get; set; }
        [Category(CategoryFluid), DisplayFiledName("無次元限界掃流力 τ*")] public double TauD { get; set; }
        [Category(CategoryFluid), DisplayFiledName("中詰材の水中比重 s")] public double s { get; set; }
        [Category(CategoryFluid), DisplayFiledName("重力加速度 g [m/s²]")] public double g { get; set; }
        #endregion

        #region 計算条件
        [Category(CategoryCondition), DisplayFiledName("滑動の安全率")] public double SlidingSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("転倒の安全率")] public double OverturningSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("支持力の安全率")] public double BearingSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("圧縮の安全率")] public double CompressiveSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("滑動の安全率 (既定)")] public double DefaultSlidingSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("転倒の安全率 (既定)")] public double DefaultOverturningSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("支持力の安全率 (既定)")] public double DefaultBearingSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("圧縮の安全率 (既定)")] public double DefaultCompressiveSafetyFactor { get; set; }
        [Category(CategoryCondition), DisplayFiledName("かご間の摩擦係数 μ1")] public double My1 { get; set; }
        [Category(CategoryCondition), DisplayFiledName("かごと背面土の摩擦係数 μ2")] public double My2 { get; set; }
        [Category(CategoryCondition), DisplayFiledName("底面の摩擦係数 μ3")] public double My3 { get; set; }
        [Category(CategoryCondition), DisplayFiledName("かご間の粘着力 c [kN/m²]")] public double C { get; set; }
        [Category(CategoryCondition), DisplayFiledName("底面の粘着力 ct [kN/m²]")] public double Ct { get; set; }
        [Category(CategoryCondition), DisplayFiledName("袋体の極限圧縮強さ Po [kN/m²]")] public double Po { get; set; }
        [Category(CategoryCondition), DisplayFiledName("許容支持力度 qa [kN/m²]")] public double SmallQa { get; set; }
        [Category(CategoryCondition), DisplayFiledName("極限支持力度 Qa [kN/m²]")] public double LargeQa { get; set; }
        [Category(CategoryCondition), DisplayFiledName("もたれ式の係数 κd")] public double KapaD { get; set; }
        [Category(CategoryCondition), DisplayFiledName("もたれ式の係数 κl")] public double KapaL { get; set; }
        #endregion

        #region 材料表・積算
        [Category(CategoryMaterial), DisplayFiledName("1袋当りの中詰め材の体積 [m³]")] public double m3PerKago { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("中詰め材の体積を自動計算")] public bool AutoCalculateBagMaterialVolume { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご長さを自動計算")] public bool AutoCalculateL { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("遮水シートの追加延長 [m]")] public double SheetExtendedLength { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご 種別")] public string kagoTypeName { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご 規格")] public string kagoStandardName { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご 単位")] public string kagoUnitName { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご 数量")] public string kagoNumber { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("かご 備考")] public string kagoNotes { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("中詰め材 規格")] public string kagoContentsStandardName { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("中詰め材 数量")] public string kagoContentsNumber { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("中詰め材 備考")] public string kagoContentsNotes { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("遮水シート 規格")] public string sheetStandardName { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("遮水シート 数量")] public string sheetNumber { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("遮水シート 備考")] public string sheetNotes { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("単価・歩掛")] public TankaSetting TankaSetting { get; set; }
        [Category(CategoryMaterial), DisplayFiledName("積算条件")] public EstyInput EstyInput { get; set; }
        #endregion

        #region 報告書
        [Category(CategoryReport), DisplayFiledName("業務名")] public string businessName { get; set; }
        [Category(CategoryReport), DisplayFiledName("箇所名")] public string fieldName { get; set; }
        [Category(CategoryReport), DisplayFiledName("報告書名")] public string reportName { get; set; }
        [Category(CategoryReport), DisplayFiledName("会社名")] public string corporateName { get; set; }
        #endregion

        /// <summary>
        /// 新規の値: 道路土工の重力式仮想擁壁 (H1 = 4 m, B1 = 2 m, 1:0.5). The block fields describe a 3-row gravity stack.
        /// </summary>
        public FutonKagoApplicationData()
        {
            // The chained assignment gives all six evaluation methods the same reference book.
            ReferenceBook = SlidingEvaluateMethod = OverturningEvaluateMethod = BearingCapacityEvaluateMethod =
                CompressiveEvaluateMethod = TractiveEvaluateMethod = ReferencesBookType.Dourodokou;
            KagoMethod = KagoMethodType.Quadrangle;
            RetainingWall = RetainingWallType.Gravity;
            // N, TopN and RowN agree here: three rows from the bottom holding 3, 2 and 1 blocks, 6
            // in total.
            N = 3; TopN = 1; RowN = new[] { 3, 2, 1 };
            H = B = L = 1; H1 = 4; B1 = 2; N1 = 0.5;
            GammaC = GammaCW = 18;
            // With H = 1 this line, which rises to y = 3, yields exactly 3 free-placement rows
            // whether CutTopBlocks is set or not. Its top point lies at larger X than its start,
            // so a Free wall gets d from GetSymbolDorE.
            BackBorderLine = new Polyline { new Vector(0, 0), new Vector(0.6, 3) };
            ExistingBlockWidth = 0.5;
            // An empty list rather than null, so AddBlocks runs its loop zero times and adds
            // nothing.
            AddingBlocks = new List<int>();
            ConsidersEarthPressure = true;
            N3 = 0.5; N2 = 1.5; Q = 10;
            Phi = 30; Delta = 20; DeltaMethod = DeltaType.Manual; DeltaDash = 20;
            GammaS = GammaSW = 18;
            // Row 1 is the bottom row, which lies within the 1..N range that LimitValue enforces.
            KusabiPitch = 1; OmegaStart = 30; OmegaEnd = 90; DoatsuRow = 1;
            GammaW = 9.8;
            Rho = 1; Cd = 2; Vd1 = Vd2 = 3; Dm = 0.15; TauD = 0.05; s = 1.65; g = 9.8;
            // Of the four default safety factors, the constructor sets only the sliding one; the
            // overturning, bearing and compressive defaults stay at 0 unless they are assigned
            // elsewhere.
            SlidingSafetyFactor = DefaultSlidingSafetyFactor = 1.5;
            OverturningSafetyFactor = 1.5;
            BearingSafetyFactor = 2;
            CompressiveSafetyFactor = 1.5;
            My1 = My2 = My3 = 0.6;
            Po = 200; SmallQa = 300; LargeQa = 600; KapaD = 0.6; KapaL = 0.5;
            AutoCalculateL = true;
            // All report and material text fields start as empty strings rather than null.
            kagoTypeName = kagoStandardName = kagoUnitName = kagoNumber = kagoNotes = kagoContentsStandardName = kagoContentsNumber =
                kagoContentsNotes = sheetStandardName = sheetNumber = sheetNotes = businessName = fieldName = reportName = corporateName = "";
            TankaSetting = new TankaSetting();
            EstyInput = new EstyInput();
        }

        /// <summary>
        /// 個数・段数を有効な範囲に収めます (段数と各段の個数は1以上、土圧を求める段は1～N).
        /// </summary>
        public void LimitValue()
        {
            // N is clamped first because the DoatsuRow clamp below uses it as its upper bound, and
            // N ≥ 1 keeps that range nonempty.
            N = Math.Max(N, 1);
            TopN = Math.Max(TopN, 1);
            // Relies on TopN already being at least 1 from the line above. Otherwise each entry is
            // raised to at least 1 while the array length stays the same, e.g. { 0, 2, -1 }
            // becomes { 1, 2, 1 }.
            RowN = RowN == null || RowN.Length == 0 ? new[] { TopN } : RowN.Select(n => Math.Max(n, 1)).ToArray();
            // Max is applied before Min, so with N = 3 a value of 5 becomes 3 and a value of 0
            // becomes 1.
            DoatsuRow = Math.Min(Math.Max(DoatsuRow, 1), N);
        }

        /// <summary>
        /// 転倒の照査に使う記号. 道路土工で背面が後ろに傾く(α&lt;0)壁は合力作用位置 d、それ以外は偏心量 e (FutonKagoCalculator.CalcOverturning).
        /// </summary>
        public string GetSymbolDorE()
        {
            // Any overturning method other than 道路土工 returns e, whatever the wall type.
            if (OverturningEvaluateMethod != ReferencesBookType.Dourodokou) return "e";
            switch (RetainingWall)
            {
                // A leaning wall with N1 = 0.5 returns d; N1 = 0 returns e.
                case RetainingWallType.Leaning: return N1 > 0 ? "d" : "e";
                // Only the first and last points are compared. A top point at larger X than the
                // bottom one gives d, e.g. (0, 0) to (0.6, 3); a vertical line or one ending at
                // smaller X gives e.
                case RetainingWallType.Free: return BackBorderLine.Last().X > BackBorderLine[0].X ? "d" : "e";
                // Gravity walls, and every wall type not listed above, use e.
                default: return "e";
            }
        }
    }
}
