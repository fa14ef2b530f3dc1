/*
 * Lays out the whole standard drawing sheet. Draw registers the six layers and eight line types,
 * sizes the paper from its size, direction and scale, and draws the frame and title. It then
 * places the cross-section, the front view to its right and the material table below, and draws
 * each part only if its CalcSize succeeds. The m_linetype handles filled by init and the m_scale
 * set in Draw are passed to every part, so init must run before any drawing call. Layout constants
 * become sheet lengths through cnvSizeFromMeter, which multiplies by the scale over 1000.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Cad;
using Dorlevel.ComponentModel;
using Dorlevel.Geometry;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.CadExport
{
	/// <summary>
	/// 画層
	/// </summary>
	public enum Layer
	{
		Structure = 0,
		Ground,
		Water,
		DimLine,
		Table,
		Frame
    }

	/// <summary>
	/// 線種
	/// </summary>
	public enum LineType
	{
		Structure = 0,   // 重要構造物
		Ground,          // 原地盤線
		Water,           // 水位
		DimLine,         //　寸法線
		TableLine,       //　表の線
		CenterLine,      // 中心線
		Text,			 // 文字
		FrameLine,       //　枠線
		/// <summary>
		/// Count is not a line type; it only sizes the handle array.
		/// </summary>
		Count            //　要素数
	}
	/// <summary>
	/// CAD描画　メイン
	/// </summary>
	public class CadDrawMain : IcadDrawer
	{
		private const double TITLETOPSPACE = 5;     //タイトル文字の上の余白
		private const double TITLESTRSIZE = 10;     //タイトル文字の大きさ
		private const double SCALESTRSIZE = 5;      //縮尺の文字の大きさ
		private const double V_SPACEER_LEN = 0.5;   //縦方向のスペーサ
		private const double H_SPACEER_LEN = 10;    //横方向のスペーサ
		private const double DRAWINGTOP = 1;        //画図開始点

		private FutonKagoApplicationData m_data = null;
		private FutonKagoApplicationResultData m_resultData = null;
		private double m_scale = 0.0;
		private double m_width = 0.0;
		private double m_height = 0.0;
		private short[] m_linetype = null;
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="data"></param>
		/// <param name="resultData"></param>
		public CadDrawMain(FutonKagoApplicationData data, FutonKagoApplicationResultData resultData)
		{
			m_data = data;
			// One slot for each LineType member before Count; init fills every slot.
			m_resultData = resultData;			m_linetype = new short[(int)LineType.Count];
		}

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="gcr5"></param>
		/// <param name="size"></param>
		/// <param name="dir"></param>
		/// <returns></returns>
		public void Draw(Cr5gen gcr5, PaperSize size, PaperDirection dir, int scale)
		{
			// Without input data nothing is drawn, not even the frame or the title.
			if (null == m_data)
			{
				return;
			}
			//線種、画層の初期化
			init(gcr5);
			//用紙サイズの計算
			Cr5gen.CalcPaperSize(ref m_width, ref m_height, size, dir, scale);
			// m_scale is set before the first cnvSizeFromMeter call, since that method multiplies
			// by it.
			m_scale = scale;
			//図面製図スペースの計算
			drawPaper(gcr5);
			//タイトル文字
			drawTitle(gcr5, scale);
			// Example at scale 100: 5 and 10 convert to 0.5 and 1.0, so top = m_height − 1.5, the
			// lower edge of the title band.
			double top = m_height - cnvSizeFromMeter(TITLETOPSPACE) - cnvSizeFromMeter(TITLESTRSIZE);
			double X = 0; //初期化しておく
			double Y = 0;

			//クロスセクション
			CadDrawCrossSection crosssection = new CadDrawCrossSection();
			double csWidth = 0.0;
			double csHeight = 0.0;
			crosssection.m_scale = scale;
			if (crosssection.CalcSize(ref csWidth, ref csHeight, m_data, m_resultData))
			{
				// The cross-section ends 1.5 left of the three-fifths mark of the sheet width, and
				// its top edge (Y + csHeight) is three DRAWINGTOP below top.
				X = m_width / 5 * 3 - csWidth - 1.5;
				Y = top - DRAWINGTOP - csHeight - DRAWINGTOP - DRAWINGTOP;
				crosssection.Draw(m_data, m_resultData, gcr5, X, Y, m_linetype, m_scale);
			}
			// -----------------------------------------------------------------
			//正面図はクロスセクションの右横に配置する
			{
				double width = 0.0;
				double height = 0.0;
				var front = new CadDrawFront();
				if (front.CalcSize(ref width, ref height, m_data))
				{
					// Substituting X gives m_width*3/5 + cnvSizeFromMeter(20); if the
					// cross-section was not drawn, X, csWidth, csHeight and Y are still 0 and the
					// view starts at 1.5 + cnvSizeFromMeter(20) on the bottom edge.
					X = X + csWidth + 1.5 + cnvSizeFromMeter(20);
					front.Draw(m_data, gcr5, X, Y, m_linetype, m_scale, csHeight);
				}
			}
			double TableHeight = 0;
			double TableWidth = 0;
            // -----------------------------------------------------------------
            //材料表は下に配置する
			var cadDrawTable = new CadDrawMaterialTable();	//材料表
			if (cadDrawTable.CalcSize(ref TableWidth, ref TableHeight, m_data, m_scale))
            {
				// The table is centred on the sheet, with its title origin 2.0 below the
				// cross-section's origin; the table draws downward from that point.
				X = m_width / 2 - TableWidth / 2;
				Y = Y - 1.5 - V_SPACEER_LEN;
				cadDrawTable.Draw( m_data, gcr5, X, Y, m_linetype, m_scale);
			}
		}

		/// <summary>
		/// 画面上のサイズを物理値に変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvSizeFromMeter(double sz)
		{
			// Example: scale 100 turns 20 into 2.0.
			return sz * m_scale / 1000.0;
		}
		/// <summary>
		/// 物理値を画面上のサイズに変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvMeterFromSize(double meter)
		{
			return meter * 1000.0 / m_scale;
		}



		#region 描画関係
		/// <summary>
		/// 用紙製図
		/// </summary>
		/// <param name="gcr5"></param>
		private void drawPaper(Cr5gen gcr5)
		{
			//画層設定
			gcr5.SetPropLayer((short)Layer.Frame);
			gcr5.SetPropLineType(m_linetype[(int)LineType.FrameLine]);
			// The frame rectangle covers the whole sheet, from (0, 0) to the computed paper width
			// and height.
			gcr5.DrawRectangle(0, 0, m_width, m_height);
		}
		/// <summary>
		/// タイトル製図
		/// </summary>
		/// <param name="gcr5"></param>
		private void drawTitle(Cr5gen gcr5, int scale)
		{
			// 画層、線種設定
			gcr5.SetPropLayer((short)Layer.Frame);
			gcr5.SetPropLineType(m_linetype[(int)LineType.Text]);
			// タイトル文字
			string Title_name = "標準図";
			double lenX = m_width / 2.0;
			double lenY = m_height - cnvSizeFromMeter(TITLETOPSPACE);
			gcr5.CreateText(Title_name, lenX, lenY, TITLESTRSIZE, TITLESTRSIZE, TextOffset.CenterBaseline, 0, 0);
			gcr5.EntryShape();

			// 縮尺
			double X = lenX + cnvSizeFromMeter(TITLESTRSIZE) * 2.0;
			// At scale 100 the scale text starts 2.0 right of centre and sits 0.5 below the title
			// baseline, producing for example S=1:100.
			double Y = lenY - cnvSizeFromMeter(TITLESTRSIZE) + cnvSizeFromMeter(SCALESTRSIZE);

			// 文字表示
			string scale_str = "S=1:" + scale.ToString();
			gcr5.CreateText(scale_str, X, Y, SCALESTRSIZE, SCALESTRSIZE, TextOffset.BottomLeft, 0, 0);
			gcr5.EntryShape();

		}
		#endregion

		/// <summary>
		/// Names each layer at its enum index and stores each AddLineType handle at its LineType
		/// index, where every drawing class later looks it up.
		/// </summary>
		private void init(Cr5gen gcr5)
		{
			gcr5.SetLayerName((short)Layer.Structure, "Structure", "Structure");
			gcr5.SetLayerName((short)Layer.Ground, "Ground", "Ground");
			gcr5.SetLayerName((short)Layer.Water, "Water", "Water");
			gcr5.SetLayerName((short)Layer.DimLine, "DimLine", "DimLine");
			gcr5.SetLayerName((short)Layer.Table, "Table", "Table");
			gcr5.SetLayerName((short)Layer.Frame, "Frame", "Frame");
			m_linetype[(int)LineType.Structure] = gcr5.AddLineType("structure", LineStyle.Line, 5, Color.Red, Color.Red);
			m_linetype[(int)LineType.Ground] = gcr5.AddLineType("ground", LineStyle.Line, 2, Color.Black, Color.White);
			m_linetype[(int)LineType.Water] = gcr5.AddLineType("water", LineStyle.Line, 2, Color.Blue, Color.Aqua);
			m_linetype[(int)LineType.DimLine] = gcr5.AddLineType("dimline", LineStyle.Line, 1, Color.Black, Color.White);
			m_linetype[(int)LineType.TableLine] = gcr5.AddLineType("tableline", LineStyle.Line, 2, Color.Black, Color.White);
			m_linetype[(int)LineType.CenterLine] = gcr5.AddLineType("centerline", LineStyle.Line1Dot1Space, 1, Color.Red, Color.Red);
			m_linetype[(int)LineType.Text] = gcr5.AddLineType("text", LineStyle.Line, 5, Color.Black, Color.White);
			m_linetype[(int)LineType.FrameLine] = gcr5.AddLineType("frameline", LineStyle.Line, 5, Color.Yellow, Color.Yellow);

		}
	}
}
