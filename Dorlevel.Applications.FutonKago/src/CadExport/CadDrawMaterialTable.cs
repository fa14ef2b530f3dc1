/*
 * Draws the material quantity table: a title, a per-length note at the table's right edge, a
 * COLNUM-column grid and the rows of text. Draw first calls CalcSize, which stores the scale that
 * cnvSizeFromMeter reads. It then stores the data, writer, origin and line types in fields before
 * drawTableFrame and drawTable read them. Cell positions come from calcX and calcY, which convert
 * ColWidth, ROWHEIGHT and the title spacing into sheet units, so the grid lines and the text share
 * one layout. The table has 3 rows, or 4 when ConsidersWaterShield adds the sheet row, and both
 * the frame and the text follow that flag.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Cad;

namespace Dorlevel.Applications.FutonKago.CadExport
{
	/// <summary>
	/// CAD描画　材料表
	/// </summary>
	public class CadDrawMaterialTable
	{
        public const int COLNUM = 5;
		/// <summary>
		/// Column widths in layout units, in column order; their sum is the table width. At scale
		/// 100 they become 4, 10, 3, 3 and 10, for 30 in total.
		/// </summary>
		public double[] ColWidth = {
			40,
			100,
			30,
			30,
			100
		};

		/// <summary>
		/// Title text height, which calcY also uses as the drop from oy to the space above the
		/// grid.
		/// </summary>
		public const double TITLESTRSIZE = 6;
		public const double TITLEUNDERSPACE = 2;		// タイトルと表の間隔
		public const double ROWHEIGHT = 8;              //行の高さ
		public const double TABLESTR = 4;				//文字サイズ
		private FutonKagoApplicationData m_data;
		private Cr5gen m_gcr5;
		private double m_ox;
		private double m_oy;
		private short[] m_linetype;
		private double m_scale;

		/// <summary>
		/// 初期化
		/// </summary>
		public CadDrawMaterialTable()
		{
			m_data = null;
			m_gcr5 = null;
			m_ox = 0.0;
			m_oy = 0.0;
			m_linetype = null;
			m_scale = 0.0;
		}
		/// <summary>
		/// テーブルの行数
		/// </summary>
		/// <returns></returns>
		public int RowNum()
		{
			// Until Draw stores the data, m_data is null and the count is 4, so a CalcSize call
			// made before Draw sizes the height for 4 rows.
			if(m_data == null)
			{
				return 4;
			}
			// Header, basket and filling rows, plus the sheet row when ConsidersWaterShield is
			// true.
			return (m_data.ConsidersWaterShield == false) ? 3 : 4;
		}

		/// <summary>
		/// サイズを求める
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool CalcSize(ref double width, ref double height, FutonKagoApplicationData data, double scale)
		{
			// The scale is stored before the width loop because cnvSizeFromMeter reads m_scale.
			m_scale = scale;
			width = 0.0;
			for(int i = 0; i < COLNUM; ++i)
            {
				width += cnvSizeFromMeter(ColWidth[i]);
            }
			// Example: at scale 100 with 3 rows, 0.8 * 3 = 2.4.
			height = cnvSizeFromMeter(ROWHEIGHT) * RowNum();
			// Always reports success; the data argument is not read.
			return true;
		}


		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="data"></param>
		/// <param name="gcr5"></param>
		/// <param name="ox"></param>
		/// <param name="oy"></param>
		/// <param name="linetype"></param>
		/// <param name="scale"></param>
		public void Draw(FutonKagoApplicationData data,  Cr5gen gcr5, double ox, double oy, short[] linetype, double scale)
		{
			double width = 0.0;
			double height = 0.0;
			if (!CalcSize(ref width, ref height, data, scale))
				return;
			this.m_data = data;
			this.m_gcr5 = gcr5;
			this.m_ox = ox;
			this.m_oy = oy;
			this.m_linetype = linetype;
			gcr5.SetPropLayer((short)Layer.Frame);
			gcr5.SetPropLineType(m_linetype[(int)LineType.Text]);
            //材料
            m_gcr5.CreateText("材料表", m_ox, m_oy, TITLESTRSIZE, TITLESTRSIZE, TextOffset.BottomLeft, 0.0, 0.0);
            m_gcr5.EntryShape();
			// The table line type is set before the note, so the note and the grid use it; the
			// layer stays Frame until drawTableFrame switches it to Table.
			gcr5.SetPropLineType(m_linetype[(int)LineType.TableLine]);

			//10.0m当り
			m_gcr5.CreateText("10.0m当り", m_ox + width, m_oy - cnvSizeFromMeter(TITLEUNDERSPACE), TABLESTR, TABLESTR, TextOffset.BottomRight, 0.0, 0.0);
            m_gcr5.EntryShape();
			// The frame is drawn before the text; both rely on the fields assigned above.
			drawTableFrame();
			drawTable();		}

		/// <summary>
		/// 図面上のサイズを物理値に変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvSizeFromMeter(double sz)
		{
			return sz * this.m_scale / 1000.0;
		}
		/// <summary>
		/// 物理値を図面上のサイズに変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvMeterFromSize(double meter)
		{
			return meter * 1000.0 / this.m_scale;
		}

		/// <summary>
		/// セルの始点ｙを算出
		/// </summary>
		/// <param name="iy"></param>
		/// <returns></returns>
		private double calcY(int iy)
		{
			// Row top edges step down from the grid top: at scale 100, calcY(0) = oy − 0.6 − 0.2 =
			// oy − 0.8 and each row is 0.8 lower, so calcY(RowNum()) is the bottom edge.
			return m_oy - cnvSizeFromMeter(TITLESTRSIZE) - cnvSizeFromMeter(TITLEUNDERSPACE) - (iy * cnvSizeFromMeter(ROWHEIGHT));
		}

		/// <summary>
		/// セルの始点ｘを算出
		/// </summary>
		/// <param name="ix"></param>
		/// <returns></returns>
		private double calcX(int ix)
		{
			// Left edge of column ix, found by summing the widths before it, so calcX(COLNUM) is
			// the right edge. At scale 100, calcX(2) = ox + 4 + 10 = ox + 14.
			double sx = m_ox;
			for(int i = 0; i < ix; ++i)
            {
				sx += cnvSizeFromMeter(ColWidth[i]);
			}
			return sx;
		}

		private double calcXcenter(int ix)
		{
			double xs = calcX(ix);
			double xe = calcX(ix + 1);
			// Midpoint of column ix, where cell text is centred; at scale 100, calcXcenter(1) is
			// ox + 9.
			return (xs + xe) / 2.0;
		}

		/// <summary>
		/// 遮水シート長さ
		/// </summary>
		/// <returns></returns>
		private double calcWaterShieldLength()
		{
			double saveN_Index = 1.0; /* 計算結果を保存するための変数 */
			double saveGW_RID = 0.0; /* 　　 〃　　 */
			// Length = H*N + H*index*(N − 1); Donou, Rubblenet and Jakago use index B/(2H) for
			// gravity walls and N1 for leaning walls, while Dourodokou, any other wall type and
			// any other book give 0.
			if (m_data.CompressiveEvaluateMethod == ReferencesBookType.Dourodokou)
			{
				return 0.0;
			}
			else if ((m_data.CompressiveEvaluateMethod == ReferencesBookType.Donou)
				 || (m_data.CompressiveEvaluateMethod == ReferencesBookType.Rubblenet)
				 || (m_data.CompressiveEvaluateMethod == ReferencesBookType.Jakago))
			{
				if (m_data.RetainingWall == RetainingWallType.Gravity)
				{
					// Example: B = 2.0 and H = 0.5 give index 2.0; with N = 3 the length is 1.5 +
					// 0.5 * 2.0 * 2 = 3.5.
					saveN_Index = m_data.B / (m_data.H * 2.0); //もたれを少なく見当して、段数を２倍に
				}
				else if (m_data.RetainingWall == RetainingWallType.Leaning)
				{
					// Example: N1 = 0.3, H = 0.5 and N = 3 give 1.5 + 0.5 * 0.3 * 2 = 1.8.
					saveN_Index = m_data.N1;
				}
				else
				{
					return 0.0;
				}
				double saveCHS_H_tate = m_data.H * m_data.N;
				double saveREN_len_hori= m_data.H * saveN_Index * (m_data.N - 1);
				return saveCHS_H_tate + saveREN_len_hori;
			}
            // ReferencesBookType.None and any other value reach this return.
            return 0.0;
        }

        /// <summary>
        /// テーブル枠
        /// </summary>
        private void drawTableFrame()
		{
			var ws = m_data.ConsidersWaterShield;
			double width = 0.0;
			double height = 0.0;
			// The width is recomputed so the horizontal lines span exactly the width CalcSize
			// reports.
			if (!CalcSize(ref width, ref height, m_data, m_scale))
			{
				return;
			}

			m_gcr5.SetPropLayer((short)Layer.Table);
			m_gcr5.SetPropLineType(m_linetype[(int)LineType.TableLine]);


			// 横線（上端,1,2,3 下端)
			for (int i = 0; i < RowNum() + 1; ++i)
            {
				// RowNum()+1 horizontal lines run from calcY(0) at the top to calcY(RowNum()) at
				// the bottom; each is a two-point line shape committed by EntryShape.
				double y = calcY(i);
				this.m_gcr5.CreateLine();
				this.m_gcr5.AddPoint(this.m_ox, y);
				this.m_gcr5.AddPoint(this.m_ox + width, y);
				this.m_gcr5.EntryShape();
			}
			// 縦線（上端,1,2,3 下端)
			double ys = calcY(0);
			// ye equals calcY(RowNum()), so the vertical lines end on the bottom horizontal line.
			double ye = ys - cnvSizeFromMeter(ROWHEIGHT) * RowNum();
			// COLNUM + 1 vertical lines, one at each column boundary from calcX(0) to
			// calcX(COLNUM).
			for (int i = 0; i < COLNUM + 1; ++i)
            {
				double x = calcX(i);
				this.m_gcr5.CreateLine();
				this.m_gcr5.AddPoint(x, ys);
				this.m_gcr5.AddPoint(x, ye);
				this.m_gcr5.EntryShape();
			}
		}

		/// <summary>
		/// 材料表
		/// </summary>
		private void drawTable()
		{
			m_gcr5.SetPropLayer((short)Layer.Table);
			m_gcr5.SetPropLineType(m_linetype[(int)LineType.TableLine]);

			// Drops each baseline half of (row height + text height) below the row's top line,
			// centring the text in the 8-unit row.
			double font_adj = cnvSizeFromMeter((ROWHEIGHT + TABLESTR) / 2.0);
			// colnum counts rows here, not columns, and advances after each row.
			int colnum = 0;
            // 1行目
            double Cy = calcY(colnum) - font_adj;
			// The index passed to calcXcenter picks the column; all text is centred on that x at
			// the row baseline Cy.
			double Cx = calcXcenter(0);
			m_gcr5.CreateText("工　種", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(1);
			m_gcr5.CreateText("規　格", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(2);
			m_gcr5.CreateText("単　位", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(3);
			m_gcr5.CreateText("数　量", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(4);
			m_gcr5.CreateText("備　考", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			colnum++;

			// Row 1 holds the basket's type, standard, unit, quantity and notes from the data.
			Cy = calcY(colnum) - font_adj;
			Cx = calcXcenter(0);
			m_gcr5.CreateText(m_data.kagoTypeName, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(1);
			m_gcr5.CreateText(m_data.kagoStandardName, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(2);
			m_gcr5.CreateText(m_data.kagoUnitName, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(3);
			m_gcr5.CreateText(m_data.kagoNumber, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(4);
			m_gcr5.CreateText(m_data.kagoNotes, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			colnum++;

			// Row 2 is the filling material, with the fixed unit m3.
			Cy = calcY(colnum) - font_adj;
			Cx = calcXcenter(0);
			m_gcr5.CreateText("中詰め材", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(1);
			m_gcr5.CreateText(m_data.kagoContentsStandardName, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(2);
			m_gcr5.CreateText("m3", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(3);
			m_gcr5.CreateText(m_data.kagoContentsNumber, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			Cx = calcXcenter(4);
			m_gcr5.CreateText(m_data.kagoContentsNotes, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
			m_gcr5.EntryShape();
			colnum++;

			// The sheet row appears only with ConsidersWaterShield, which matches the fourth row
			// that RowNum counts and the frame draws.
			if(m_data.ConsidersWaterShield)
            {
				Cy = calcY(colnum) - font_adj;
				Cx = calcXcenter(0);
				m_gcr5.CreateText("遮水シート", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
				m_gcr5.EntryShape();
				Cx = calcXcenter(1);
				m_gcr5.CreateText(m_data.sheetStandardName, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
				m_gcr5.EntryShape();
				Cx = calcXcenter(2);
				m_gcr5.CreateText("m2", Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
				m_gcr5.EntryShape();
				Cx = calcXcenter(3);
				m_gcr5.CreateText(m_data.sheetNumber, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
				m_gcr5.EntryShape();
				Cx = calcXcenter(4);
				m_gcr5.CreateText(m_data.sheetNotes, Cx, Cy, TABLESTR, TABLESTR, TextOffset.CenterBaseline, 0, 0);
				m_gcr5.EntryShape();
				colnum++;
			}

        }
    }
}
