/*
 * Holds product constants, grid colors, per-reference-book block limits and the order and titles
 * of the input flow steps, plus two event argument classes that carry temporary application and
 * result data between forms. Each dictionary method builds a new instance on every call.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms
{

    public static class ProductInfo
    {

        // 製品定義
        public static readonly string Edition = "";                 // 製品名称の文字列
        public static readonly string Version = "3.02";             // 製品番号の文字列
        public static readonly string ApplicationName = "ふとんかご Version3";
        public static readonly string ReportTemplateDir = "Report";
        public static readonly string SampleFilesDir = "Sample";
        public static readonly string TempReportImage = "TempReportImage";

        //  色の設定
        // スプレット
        public static readonly Color Spread_HederColor = Color.FromArgb(238, 238, 255);
        /// <summary>
        /// Background for read-only cells, a pale yellow.
        /// </summary>
        public static readonly Color ReadOnlyBackColor = Color.FromArgb(255, 255, 210);
        public static readonly Color Spread_SelectBorderColor = Color.Red;
        /// <summary>
        /// Border width used together with Spread_SelectBorderColor by SpreadFocusRenderer.
        /// </summary>
        public static readonly int Spread_SelectBorderLine = 2;

        //  最大縦ブロック数
        public static readonly int BlockMaxNum = 20;

        //  寸法線LayerVisible
        public static bool DimensionLineVisible = true;

        //  DorlevelXmlレイヤーの表示
        public static bool DorlevelXmlLayerVisible = false;

        //  在来土層の表示
        public static bool EarthMassVisible = false;

        //  リアルタイム計算の表示
        public static bool RealTimeCalculateVisible = true;

        //  スプレッドの選択枠を大きくする
        public static void SpreadFocusRenderer(FarPoint.Win.Spread.FpSpread ctrl)
        {
            // Replaces the grid's focus indicator with a solid border in Spread_SelectBorderColor,
            // Spread_SelectBorderLine wide.
            ctrl.FocusRenderer = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(Spread_SelectBorderColor, Spread_SelectBorderLine);
        }

        /// <summary>
        /// Maximum number of vertical blocks for a reference book: 20 for Dourodokou, Rubblenet and
        /// Jakago, 10 for Donou, and -1 for any other value.
        /// </summary>
        public static int GetBlockMaxNum(ReferencesBookType book)
        {
            int ret = -1;
            switch (book)
            {
                case ReferencesBookType.Dourodokou:
                case ReferencesBookType.Rubblenet:
                case ReferencesBookType.Jakago:
                    ret = 20;
                    break;

                case ReferencesBookType.Donou:
                    ret = 10;
                    break;
            }
            return ret;
        }

        public static Dictionary<InputFlowType, int> GetInputFlowOrder()
        {
            // Step indices run from 0 to 9 with no gaps, so a step can be compared with another
            // step by its number.
            return new Dictionary<InputFlowType, int>() 
            { 
                { InputFlowType.Start , 0 } ,
                { InputFlowType.SelectionBook , 1 } , 
                { InputFlowType.Structure , 2 } , 
                { InputFlowType.CalculationModel , 3 } , 
                { InputFlowType.BackSoil , 4 } , 
                { InputFlowType.Water , 5 } , 
                { InputFlowType.Fluid , 6 } , 
                { InputFlowType.CalculationConditions , 7 } , 
                { InputFlowType.CalculationResults , 8 } , 
                { InputFlowType.Calculated , 9 } ,
            };
        }

        /// <summary>
        /// チャイルドフォームの名称を返す
        /// </summary>
        /// <returns></returns>
        public static Dictionary<InputFlowType, string> GetInputFlowDictionary()
        {
            // CalculationResults is titled with the results screen and Calculated with the finished state; the
            // order follows GetInputFlowOrder.
            return new Dictionary<InputFlowType, string>() 
            { 
                { InputFlowType.Start , "スタート" } ,
                { InputFlowType.SelectionBook , "基準書選択" } , 
                { InputFlowType.Structure , "構造物" } , 
                { InputFlowType.CalculationModel , "検討モデル" } , 
                { InputFlowType.BackSoil , "背面土" } , 
                { InputFlowType.Water , "水位・水圧" } , 
                { InputFlowType.Fluid , "流体力・掃流力" } , 
                { InputFlowType.CalculationConditions , "計算条件" } , 
                { InputFlowType.CalculationResults , "計算結果" } , 
                { InputFlowType.Calculated , "計算済み" } ,
            };
        }



    }

    /// <summary>
    /// Carries temporary copies of the application and result data from a child form together with
    /// the dialog result it closed with.
    /// </summary>
    public class ChildFormEventArgs : System.EventArgs
    {
        public FutonKagoApplicationData TempolaryApplicationData;
        public FutonKagoApplicationResultData TempolaryResultData;

        public System.Windows.Forms.DialogResult DialogResult;
    }

    /// <summary>
    /// Same temporary data as ChildFormEventArgs, without a dialog result.
    /// </summary>
    public class ChildFormManagerEventArgs : System.EventArgs
    {
        public FutonKagoApplicationData TempolaryApplicationData;
        public FutonKagoApplicationResultData TempolaryResultData;
    }

}
