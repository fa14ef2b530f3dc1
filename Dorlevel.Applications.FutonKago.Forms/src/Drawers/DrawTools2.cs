/*
 * Builds a static, name-keyed registry of drawing resources and plain settings that drawing code
 * shares instead of creating its own. The registry holds pens, brushes and fonts wrapped in
 * SharedObject<T>, along with bare values: int font sizes, double spacing values and a Color. The
 * static constructor creates the dictionary and fills it once through init. Callers then read
 * entries with Get<T> or the typed pen, brush and font shortcuts, each of which casts the stored
 * object by key. Some entries are built from or changed through earlier ones, so the order of the
 * Add calls inside init matters.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 共有オブジェクトのディクショナリー
    /// </summary>
    public static class DrawTools2
    {
        /// <summary>
        /// Holds every shared entry under its Japanese key. It is assigned only in the static
        /// constructor, so all lookups read the same objects.
        /// </summary>
        private static ValuesDictionary _values;

        /// <summary>
        ///  共有オブジェクトのディクショナリー
        /// </summary>
        /// <typeparam name="T">共有オブジェクトの種類</typeparam>
        public static T Get<T>(string name)
        {
            // No conversion is done, so T must match the stored type exactly: "寸法線-補助線離れ" was
            // stored as 8.0 and must be read as double, while "pvフォントサイズ" was stored as 14 and
            // must be read as int.
            return (T)_values[name];
        }

        /// <summary>
        /// ペンの共有オブジェクト取得
        /// </summary>
        public static SharedObject<Pen> GetPen(string name)
        {
            // The entry must have been added as SharedObject<Pen>, which is how every pen in init
            // is stored.
            return (SharedObject<Pen>)_values[name];
        }
        /// <summary>
        /// ブラシの共有オブジェクト取得
        /// </summary>
        public static SharedObject<Brush> GetBrush(string name)
        {
            // Both SolidBrush and HatchBrush entries come back through this method, because init
            // wraps each of them as SharedObject<Brush>.
            return (SharedObject<Brush>)_values[name];
        }
        /// <summary>
        /// フォントの共有オブジェクト取得
        /// </summary>
        public static SharedObject<Font> GetFont(string name)
        {
            // Works for every font entry, since init stores each one as SharedObject<Font>.
            return (SharedObject<Font>)_values[name];
        }
        

        /// <summary>
        /// The runtime runs this once, before any static member is first used, so each lookup sees
        /// a fully filled dictionary.
        /// </summary>
        static DrawTools2()
        {
            // The dictionary must exist before init runs, because init both adds to _values and
            // reads back from it through GetPen and _values.Get during the fill.
            _values = new ValuesDictionary();
            init();
        }

        /// <summary>
        /// Each font whose size has its own entry reads that int back and casts it to float as it
        /// is built, so the font keeps the size read at that moment. Changing the size entry
        /// afterwards would not resize the font.
        /// </summary>
        private static void init()
        {
            //ペン
            _values.Add("透明ペン", new SharedObject<Pen>(new Pen(Color.Transparent, 1)));
            //ブラシ
            _values.Add("透明ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(0, Color.Transparent))));

            //ペン
            _values.Add("地面ペン", new SharedObject<Pen>(new Pen(Color.Brown, 1)));
            //ブラシ
            _values.Add("地面ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(230, Color.Chocolate))));

            //ペン
            _values.Add("かごペン", new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2)));
            //ブラシ
            _values.Add("かごブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.DarkGray))));

            //ペン
            _values.Add("背面土ペン", new SharedObject<Pen>(new Pen(Color.SaddleBrown, 3)));
            //ブラシ
            _values.Add("背面土ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Tan))));

            //ペン
            _values.Add("背面土ペン2", new SharedObject<Pen>(new Pen(Color.FromArgb(255, 200, 140, 100), 2)));
            // The pen has to be added before its dash pattern can be set through GetPen. GDI+
            // scales dash lengths by pen width, so width 2 with {2, 2} gives 4-unit dashes and
            // 4-unit gaps.
            GetPen("背面土ペン2").Value.DashPattern = new float[] { 2, 2 };
            //ブラシ
            _values.Add("背面土ブラシ2", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, 200, 140, 100))));

            //フォントサイズ
            _values.Add("寸法線フォントサイズ", 10);
            //フォント
            _values.Add("寸法線フォント", new SharedObject<Font>(new Font("Arial", (float)_values.Get<int>("寸法線フォントサイズ"), FontStyle.Regular, GraphicsUnit.Pixel)));

            //ペン
            _values.Add("寸法線ペン", new SharedObject<Pen>(new Pen(Color.Black, 1)));
            //ブラシ
            _values.Add("寸法線ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Black))));

            //ペン
            var temp_寸法線矢印ペン = new Pen(Color.Black, 1);
            // The arguments are the arrowhead's width and height, and false leaves it unfilled.
            // The cap also scales with pen width, which is 1 here.
            temp_寸法線矢印ペン.CustomStartCap = new AdjustableArrowCap(4, 8, false);
            // The same open arrowhead goes on both ends of the line.
            temp_寸法線矢印ペン.CustomEndCap = new AdjustableArrowCap(4, 8, false);
            // Round joins soften the corners where the segments of a multi-segment path meet.
            temp_寸法線矢印ペン.LineJoin = LineJoin.Round;
            _values.Add("寸法線矢印ペン", new SharedObject<Pen>(temp_寸法線矢印ペン));

            //フォント
            _values.Add("寸法線フォント2", new SharedObject<Font>(new Font("Arial", 1, FontStyle.Regular, GraphicsUnit.Pixel)));

            //フォントサイズ
            _values.Add("背面土パラメーターフォントサイズ", 14);
            //フォント
            _values.Add("背面土パラメーターフォント", new SharedObject<Font>(new Font("ＭＳ ゴシック", (float)_values.Get<int>("背面土パラメーターフォントサイズ"), FontStyle.Regular, GraphicsUnit.Pixel)));

            //フォントサイズ
            _values.Add("角度寸法線フォントサイズ", 12);
            //フォント
            _values.Add("角度寸法線フォント", new SharedObject<Font>(new Font("Arial", (float)_values.Get<int>("角度寸法線フォントサイズ"), FontStyle.Regular, GraphicsUnit.Pixel)));

            //既存寸法変数
            _values.Add("寸法線-補助線離れ", 8.0);
            // These spacing values are stored as doubles, so they must be read with Get<double>.
            _values.Add("寸法線-補助線延長", 3.0);
            _values.Add("寸法線-テキスト離れ", 2.0);
            // This is the only negative entry among these spacing values.
            _values.Add("寸法線-下配置テキスト離れ",-3.0);

            //ペン
            _values.Add("角度寸法線ペン", new SharedObject<Pen>(new Pen(Color.Red, 1)));

            //ペン
            _values.Add("上載荷重ペン", new SharedObject<Pen>(new Pen(Color.Black, 1)));
            //ブラシ
            _values.Add("上載荷重ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Black))));

            //ペン
            var temp_上載荷重矢印ペン = new Pen(Color.Black, 1);
            // The arrowhead is filled and goes on the start point only. Because it is smaller than
            // the 4 by 8 dimension-line arrow, it also draws smaller.
            temp_上載荷重矢印ペン.CustomStartCap = new AdjustableArrowCap(2, 5, true);
            _values.Add("上載荷重矢印ペン", new SharedObject<Pen>(temp_上載荷重矢印ペン));

            //既存変数
            _values.Add("pvフォントサイズ", 14);
            //ペン
            var temp3 = new Pen(Color.Red, 1);
            // This uses the same filled start cap as the surcharge arrow pen, but on a red pen.
            temp3.CustomStartCap = new AdjustableArrowCap(2, 5, true);
            _values.Add("pvラインペン", new SharedObject<Pen>(temp3));
            //フォント
            _values.Add("pvフォント", new SharedObject<Font>(new Font("Arial", (float)_values.Get<int>("pvフォントサイズ"), FontStyle.Bold, GraphicsUnit.Pixel)));
            //ブラシ
            _values.Add("pvブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(180, Color.Red))));
            //フォント
            _values.Add("pvフォント2", new SharedObject<Font>(new Font("Arial", _values.Get<int>("pvフォントサイズ") - 4, FontStyle.Bold, GraphicsUnit.Pixel)));

            //ペン
            _values.Add("土圧赤ペン", new SharedObject<Pen>(new Pen(Color.Red, 2)));

            //ペン
            _values.Add("勾配線ペン", new SharedObject<Pen>(new Pen(Color.Black, 1)));
            // At width 1 this gives 4-unit dashes and 2-unit gaps.
            GetPen("勾配線ペン").Value.DashPattern = new float[] { 4,2 };

            //ペン
            _values.Add("水位ペン", new SharedObject<Pen>(new Pen(Color.DodgerBlue, 2)));
            //ブラシ
            _values.Add("水位ブラシ", new SharedObject<Brush>(new HatchBrush(HatchStyle.ForwardDiagonal, Color.FromArgb(200, Color.DodgerBlue), Color.Transparent)));

            //ペン
            _values.Add("遮水シート線ペン", new SharedObject<Pen>(new Pen(Color.FromArgb(200, Color.Yellow), 3)));

            //ペン
            _values.Add("水圧ポリゴン線", new SharedObject<Pen>(new Pen(Color.FromArgb(255, Color.RoyalBlue), 3)));

            //ペン
            var temp2 = new Pen(Color.FromArgb(255, Color.DeepPink), 2);
            // The filled 4 by 6 start cap scales with the pen's width of 2, so it draws larger
            // than the same numbers would on a 1-wide pen.
            temp2.CustomStartCap = new AdjustableArrowCap(4, 6, true);
            _values.Add("水圧矢印", new SharedObject<Pen>(temp2));

            //ペン
            var temp = new Pen(Color.Red, 1);
            // The open 4 by 8 start cap matches the dimension-line arrow, but this pen is red and
            // has only one arrowhead.
            temp.CustomStartCap = new AdjustableArrowCap(4, 8, false);
            _values.Add("作用位置線ペン", new SharedObject<Pen>(temp));

            //ペン
            _values.Add("流体力線", new SharedObject<Pen>(new Pen(Color.FromArgb(255, Color.Blue), 2)));
            //ペン
            var temp4 = new Pen(Color.FromArgb(255, Color.Blue), 2);
            // Unlike the other arrow pens here, this one puts its arrowhead on the end point.
            temp4.CustomEndCap = new AdjustableArrowCap(3, 5, true);
            _values.Add("流体力矢印", new SharedObject<Pen>(temp4));
            //ペン
            _values.Add("仮想擁壁", new SharedObject<Pen>(new Pen(Color.FromArgb(255, Color.Blue), 2)));

            //ペン
            _values.Add("土圧関係図-折れ線ペン", new SharedObject<Pen>(new Pen(Color.Red, 1)));
            // The entries prefixed 土圧関係図 are grouped together. Each dashed one among them gets its
            // pattern right after its own Add.
            _values.Add("土圧関係図-背景ペン", new SharedObject<Pen>(new Pen(Color.DimGray, 1)));
            // Wrapping FromArgb(230, 230, 230) in FromArgb(255, ...) keeps that light gray fully
            // opaque.
            _values.Add("土圧関係図-背景ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.FromArgb(230, 230, 230)))));
            _values.Add("土圧関係図-補助線ペン", new SharedObject<Pen>(new Pen(Color.FromArgb(150, Color.IndianRed), 1)));
            // At width 1 this gives 4-unit dashes and 4-unit gaps. The alpha of 150 keeps the pen
            // semi-transparent.
            GetPen("土圧関係図-補助線ペン").Value.DashPattern = new float[] { 4, 4 };

            _values.Add("土圧関係図-選択ペン", new SharedObject<Pen>(new Pen(Color.FromArgb(150, Color.DarkBlue), 1)));
            // This uses the same 4/4 dashing as the auxiliary-line pen, but in dark blue.
            GetPen("土圧関係図-選択ペン").Value.DashPattern = new float[] { 4, 4 };
            

            // The marker pen and marker brush are both solid red, so outline and fill match.
            _values.Add("土圧関係図-マーカーペン", new SharedObject<Pen>(new Pen(Color.Red, 1)));
            _values.Add("土圧関係図-マーカーブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Red))));
            _values.Add("土圧関係図-目盛線ペン", new SharedObject<Pen>(new Pen(Color.Gray, 1)));
            // At width 1 this gives a short 2/2 dash for the grid lines.
            GetPen("土圧関係図-目盛線ペン").Value.DashPattern = new float[] { 2, 2 };

            //フォント
            _values.Add("スタート画面テキストフォント", new SharedObject<Font>(new Font("ＭＳ ゴシック", 1, FontStyle.Regular, GraphicsUnit.Pixel)));
            //ブラシ
            _values.Add("スタート画面テキストブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Chocolate))));

            //既存変数
            _values.Add("背景色", Color.FromArgb(255, 250, 250, 250));

            //ペン
            _values.Add("背面境界線ペン", new SharedObject<Pen>(new Pen(Color.DeepPink, 4)));
            // At width 4 the {2, 2} pattern scales to 8-unit dashes and 8-unit gaps.
            GetPen("背面境界線ペン").Value.DashPattern = new float[] { 2, 2 };

            //ペン
            _values.Add("任意配置かごペン1", new SharedObject<Pen>(new Pen(Color.Blue, 2)));

            //ブラシ
            _values.Add("任意配置かごブラシ1", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.Cyan))));

            //ペン
            _values.Add("任意配置かごペン2", new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2)));

            //ブラシ
            _values.Add("任意配置かごブラシ2", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(150, Color.MidnightBlue))));

            //ペン
            _values.Add("追加かごペン", new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2)));

            //ブラシ
            _values.Add("追加かごブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(100, Color.MidnightBlue))));

            //ペン
            _values.Add("既設ブロックペン", new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2)));

            //ブラシ
            _values.Add("既設ブロックブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.LightGray))));

            //ペン
            _values.Add("土圧作用位置線ペン", new SharedObject<Pen>(new Pen(Color.DarkMagenta, 2)));
            // At width 2 this gives 4-unit dashes and 4-unit gaps.
            GetPen("土圧作用位置線ペン").Value.DashPattern = new float[] { 2, 2 };

            //ペン
            _values.Add("試行くさびピッチペン", new SharedObject<Pen>(new Pen(Color.RosyBrown, 1)));

            //ペン
            _values.Add("任意配置原点ペン", new SharedObject<Pen>(new Pen(Color.Black, 3)));

            //フォント
            _values.Add("任意配置原点フォント", new SharedObject<Font>(new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel)));
            //ブラシ
            _values.Add("任意配置原点ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.White))));

            //フォント
            _values.Add("土圧グラフ選択フォント", new SharedObject<Font>(new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel)));
            //ブラシ
            _values.Add("土圧グラフ選択ブラシ", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.MediumBlue))));
            //フォント
            _values.Add("土圧グラフ選択フォント2", new SharedObject<Font>(new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel)));
            //ブラシ
            _values.Add("土圧グラフ選択ブラシ2", new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.White))));


            //ペン
            _values.Add("土塊ペン", new SharedObject<Pen>(new Pen(Color.FromArgb(255,Color.MediumBlue), 1)));

            //ブラシ
            _values.Add("土塊ブラシ", new SharedObject<Brush>(new HatchBrush(HatchStyle.ForwardDiagonal,Color.FromArgb(200,Color.MediumBlue), Color.Transparent)));



        }
    }
}
