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
        /// Background for cells the user cannot edit.
        /// </summary>
        public static readonly Color ReadOnlyBackColor = Color.FromArgb(255, 255, 210);
        public static readonly Color Spread_SelectBorderColor = Color.Red;
        /// <summary>
        /// Border width, in pixels, of the selection frame drawn by SpreadFocusRenderer.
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
            // Replaces the grid's default focus frame with a solid frame in the colour and width
            // above.
            ctrl.FocusRenderer = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(Spread_SelectBorderColor, Spread_SelectBorderLine);
        }

        /// <summary>
        /// Returns -1 for any standard not listed, so callers must treat a negative value as no
        /// known limit.
        /// </summary>
        public static int GetBlockMaxNum(ReferencesBookType book)
        {
            int ret = -1;
            switch (book)
            {
                case ReferencesBookType.Central:
                case ReferencesBookType.ImperialHousehold:
                case ReferencesBookType.Kokudo2007:
                    ret = 20;
                    break;

                case ReferencesBookType.Tsuhanii:
                    ret = 10;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Step indices run from 0 to 9 with no gaps; the keys must match those in
        /// GetInputFlowDictionary, so a new step goes into both.
        /// </summary>
        public static Dictionary<InputFlowType, int> GetInputFlowOrder()
        {
            return new Dictionary<InputFlowType, int>() 
            { 
                { InputFlowType.START , 0 } ,
                { InputFlowType.REFERENCE , 1 } , 
                { InputFlowType.STRUCTURE , 2 } , 
                { InputFlowType.MODEL , 3 } , 
                { InputFlowType.MASS , 4 } , 
                { InputFlowType.WATER , 5 } , 
                { InputFlowType.FORCE , 6 } , 
                { InputFlowType.CONDITION , 7 } , 
                { InputFlowType.CALCLATE , 8 } , 
                { InputFlowType.RESULT , 9 } ,
            };
        }

        /// <summary>
        /// チャイルドフォームの名称を返す
        /// </summary>
        /// <returns></returns>
        public static Dictionary<InputFlowType, string> GetInputFlowDictionary()
        {
            // CALCLATE is titled with the results screen and RESULT with the finished state; the
            // order follows GetInputFlowOrder.
            return new Dictionary<InputFlowType, string>() 
            { 
                { InputFlowType.START , "スタート" } ,
                { InputFlowType.REFERENCE , "基準書選択" } , 
                { InputFlowType.STRUCTURE , "構造物" } , 
                { InputFlowType.MODEL , "検討モデル" } , 
                { InputFlowType.MASS , "背面土" } , 
                { InputFlowType.WATER , "水位・水圧" } , 
                { InputFlowType.FORCE , "流体力・掃流力" } , 
                { InputFlowType.CONDITION , "計算条件" } , 
                { InputFlowType.CALCLATE , "計算結果" } , 
                { InputFlowType.RESULT , "計算済み" } ,
            };
        }



    }

    public class ChildFormEventArgs : System.EventArgs
    {
        /// <summary>
        /// These carry working copies of the input and result data between a child form and its
        /// owner.
        /// </summary>
        public FutonKagoApplicationData TempolaryApplicationData;
        public FutonKagoApplicationResultData TempolaryResultData;

        /// <summary>
        /// Tells the owner how the child form was closed, so it can decide whether to keep the
        /// working copies.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult;
    }

    public class ChildFormManagerEventArgs : System.EventArgs
    {
        public FutonKagoApplicationData TempolaryApplicationData;
        public FutonKagoApplicationResultData TempolaryResultData;
    }

}
