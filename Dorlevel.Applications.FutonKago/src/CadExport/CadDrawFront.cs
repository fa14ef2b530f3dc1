/*
 * Draws the front elevation of the basket wall as a fixed-width panel, FRONTLEN wide and H1 tall,
 * with the origin passed to Draw as its lower-left corner. Draw checks the size through CalcSize
 * and stores the data, the CAD writer, the origin and the line-type table in fields. It then
 * writes the title above the view and hands off to drawWall, which draws the courses through
 * drawWall_Block and adds break marks and dimensions. The private methods read only those fields,
 * so Draw must run before them. Layer and line type are set on the writer ahead of each group of
 * shapes that should use them.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Cad;
using Dorlevel.Geometry;
using System;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.CadExport
{
	/// <summary>
	/// CAD描画　正面図
	/// </summary>
	public class CadDrawFront
	{
		public const double DIMLINE_LEN = 0.5;          //寸法線の長さ
		public const int DEGITNUM = 0;                  //寸法の小数点以下の桁数
		public const double TITLESTRSIZE = 6.0;         //タイトル文字の高さ
		/// <summary>
		/// Fixed width of the front view in sheet units. It does not depend on the wall data. The
		/// horizontal dimension spans it too.
		/// </summary>
		public const double FRONTLEN = 5.0;				//基本100の時の寸法（この値が元になる)
		/// <summary>
		/// Lifts the horizontal dimension line this far above the top edge at H1.
		/// </summary>
		public const double EXTENDLEN = 0.1; // 寸法線の延長
		public const double OMITMARK_SIZE = 0.1;        //省略記号のサイズ
		public const double STRSIZE = 3;				//各種文字の大きさ


		private FutonKagoApplicationData m_data;
		private Cr5gen m_gcr5;
		private double m_ox;
		private double m_oy;
		/// <summary>
		/// Line-type handles indexed by the LineType enum; the array comes from the caller and is
		/// only read here.
		/// </summary>
		private short[] m_linetype;
		private double m_scale;

		public CadDrawFront()
		{
			m_data = null;
			m_gcr5 = null;
			m_ox = 0.0;
			m_oy = 0.0;
			m_linetype = null;
			m_scale = 0.0;
		}

		/// <summary>
		/// サイズを求める
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool CalcSize(ref double width, ref double height, FutonKagoApplicationData data)
		{
			// A zero or negative H1 rejects the view, so Draw returns without drawing anything,
			// not even the title.
			if (data.H1 <= 0.0)
			{
				return false;
			}
			// The width is the constant FRONTLEN whatever the wall data, so every joint, break
			// mark and the horizontal dimension are laid out inside that fixed span.
			width = FRONTLEN;
			height = data.H1;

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
		/// <param name="csHeight"></param>
		public void Draw(FutonKagoApplicationData data, Cr5gen gcr5, double ox, double oy, short[] linetype, double scale, double csHeight)
		{
			double width = 0.0;
			double height = 0.0;
			if (!CalcSize(ref width, ref height, data))
				return;
			this.m_data = data;
			this.m_gcr5 = gcr5;
			this.m_ox = ox;
			this.m_oy = oy;
			this.m_linetype = linetype;

			//タイトル文字
			//画層、線種設定
			gcr5.SetPropLayer((short)Layer.Frame);
			gcr5.SetPropLineType(this.m_linetype[(int)LineType.Text]);
			double x = this.m_ox + width / 2.0;
			// The title baseline sits csHeight + 2 above oy, so it is placed from the
			// cross-section height passed in rather than from H1.
			double y = this.m_oy + csHeight + 1.0 + 1.0;
			this.m_gcr5.CreateText("正面図", x, y, CadDrawFront.TITLESTRSIZE, CadDrawFront.TITLESTRSIZE, TextOffset.CenterBaseline, 0.0, 0.0);
			this.m_gcr5.EntryShape();
			// drawWall reads the fields assigned above, so it must come after them.
			this.drawWall();
		}

		/// <summary>
		/// 図面上のサイズを物理値に変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvSizeFromMeter(double sz)
		{
			return sz * m_scale / 1000.0;
		}
		/// <summary>
		/// 物理値を図面上のサイズに変換
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		private double cnvMeterFromSize(double meter)
		{
			return meter * 1000.0 / m_scale;
		}

		/// <summary>
		/// 構造物の描画
		/// </summary>
		private void drawWall()
		{
			//画層、線種設定
			m_gcr5.SetPropLayer((short)CadExport.Layer.Structure);
			m_gcr5.SetPropLineType(m_linetype[(int)CadExport.LineType.Structure]);
			//重要構造物
			drawWall_Block();
			//省略記号
			m_gcr5.SetPropLineType(m_linetype[(int)CadExport.LineType.DimLine]);
			// Break marks run along both vertical edges and reach OMITMARK_SIZE past the top (oy +
			// H1) and the bottom (oy).
			m_gcr5.DrawOmitLine(new PosD(m_ox, m_oy + m_data.H1 + OMITMARK_SIZE), new PosD(m_ox, m_oy - OMITMARK_SIZE), OMITMARK_SIZE);
			m_gcr5.DrawOmitLine(new PosD(m_ox + FRONTLEN, m_oy + m_data.H1 + OMITMARK_SIZE),
				new PosD(m_ox + FRONTLEN, m_oy - OMITMARK_SIZE), OMITMARK_SIZE);
			//寸法(V)
			m_gcr5.SetPropLayer((short)CadExport.Layer.DimLine);
			m_gcr5.SetPropLineType(m_linetype[(int)CadExport.LineType.DimLine]);
			// Vertical dimension of H1 along the right edge, using the offset -DIMLINE_LEN, the
			// opposite sign to the horizontal dimension's offset.
			m_gcr5.DrawSizeLineV(m_ox + FRONTLEN, m_oy, m_oy + m_data.H1, -1 * DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
			//寸法(H)
			m_gcr5.DrawSizeLineH(m_oy + m_data.H1 + EXTENDLEN, m_ox, m_ox + FRONTLEN, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);


		}
		/// <summary>
		/// 重要構造物らしきものの表示
		/// </summary>
		private void drawWall_Block()
		{
			//画層の設定
			m_gcr5.SetPropLayer((short)CadExport.Layer.Structure);
			m_gcr5.SetPropLineType(m_linetype[(int)CadExport.LineType.Structure]);
			//構造物を全部初めから描く
			//正面構造物の重ね
			if (m_data.KagoMethod == KagoMethodType.Quadrangle)
			{
				// Quadrangle mode draws only the top and bottom edges and returns, so no course
				// lines, joints or label appear.
				m_gcr5.DrawLine(m_ox, m_oy + m_data.H1, m_ox + FRONTLEN, m_oy + m_data.H1);
				m_gcr5.DrawLine(m_ox, m_oy,m_ox + FRONTLEN, m_oy);
				return;
			}
			//一つの重要構造物を基本とする
			double tsumizara_width = m_data.L;   // 蛇篭の幅
			// Draws N+1 horizontal lines, one for each course boundary from oy up to oy + H*N,
			// each FRONTLEN wide.
			for (int iN = 0; iN <= m_data.N; iN++)
			{
				double dedai = m_oy + m_data.H * iN;
				m_gcr5.DrawLine(m_ox, dedai, m_ox + FRONTLEN, dedai);
			}
			double iWCenter = m_ox + FRONTLEN / 2.0;/* 段の中心座標 */
			double saveX = 0.0;
			// Example: L = 1.0 gives floor(5 / 1.0) = 5, so the inner loop runs iW = 0..2; each
			// pass draws a joint and its mirror about the centre, which is why only half the count
			// is looped.
			int iWCount = (int)Math.Floor(FRONTLEN / tsumizara_width);/* 1段当たりに設置する蛇篭の個数 */

			for (int iN = 0; iN < m_data.N; iN++)
			{
				double iWALLy = m_oy + m_data.H * iN;
				for (int iW = 0; iW <= iWCount / 2; iW++)
				{
					switch (m_data.FrontStacking)
					{
						case FrontStackingType.staggered:
							// Even courses place joints at centre ± (L/2 + iW*L) and odd courses
							// at centre ± iW*L, shifting them by half a basket; with L = 1.0, even
							// courses get ox+1, 2, 3, 4 and odd courses ox+0.5, 1.5, 2.5, 3.5,
							// 4.5.
							if (iN % 2 == 0)
							{
								saveX = iWCenter + tsumizara_width / 2 + iW * tsumizara_width;
								// continue moves to the next iW of the for loop, so the right
								// joint and its mirrored left joint are both dropped once the
								// right one reaches the panel edge (iW = 2 gives ox+5 in the
								// example).
								if (saveX - m_ox >= FRONTLEN) continue;
								m_gcr5.DrawLine(saveX, iWALLy, saveX, iWALLy + m_data.H);
								saveX = iWCenter - tsumizara_width / 2 - iW * tsumizara_width;
								m_gcr5.DrawLine(saveX, iWALLy, saveX, iWALLy + m_data.H);
							}
							else
							{
								saveX = iWCenter + iW * tsumizara_width;
								m_gcr5.DrawLine(saveX, iWALLy, saveX, iWALLy + m_data.H);
								// At iW = 0 the single centre joint is drawn once, not twice.
								if (iW <= 0) continue;
								saveX = iWCenter - iW * tsumizara_width;
								m_gcr5.DrawLine(saveX, iWALLy, saveX, iWALLy + m_data.H);
							}
							break;
						case FrontStackingType.straight:
							{
								saveX = iWCenter + tsumizara_width / 2 + iW * tsumizara_width;
								if (saveX - m_ox < FRONTLEN)
								{
									// Straight stacking draws each joint from oy + H1 down to oy
									// as one line for every course, so joints run unbroken through
									// the wall.
									m_gcr5.DrawLine(saveX, m_oy + m_data.H1, saveX, m_oy);
									saveX = iWCenter - tsumizara_width / 2 - iW * tsumizara_width;
									m_gcr5.DrawLine(saveX, m_oy + m_data.H1, saveX, m_oy);
								}
								break;
							}
					}
				}
			}

			//かごのラベル表示
			//画層、線種設定
			m_gcr5.SetPropLayer((short)CadExport.Layer.DimLine);
			m_gcr5.SetPropLineType(m_linetype[(int)CadExport.LineType.DimLine]);
			double x = m_ox + FRONTLEN / 2.0;
			// The label's leader starts at mid-width, a quarter of a course height above the
			// bottom.
			double y = m_oy + m_data.H / 4;
			// CreateArrow opens the leader carrying kagoTypeName; the three AddPoint calls before
			// EntryShape give its path.
			this.m_gcr5.CreateArrow((m_data.kagoTypeName), STRSIZE, STRSIZE, 0.0);
			// 配置点
			m_gcr5.AddPoint(x, y);
			// The leader bends 0.25 right and 0.45 down, then runs horizontally to x + 2.0.
			m_gcr5.AddPoint(x + 0.25, y - 0.5 + 0.05);
			m_gcr5.AddPoint(x + 2.0, y - 0.5 + 0.05);
			this.m_gcr5.EntryShape();
			// The standard name sits bottom-left at y − 0.5, 0.05 under the leader's horizontal
			// run.
			this.m_gcr5.CreateText((m_data.kagoStandardName), x + 0.25, y - 0.5, STRSIZE, STRSIZE, TextOffset.BottomLeft, 0.0, 0.0);
			this.m_gcr5.EntryShape();
		}
	}
}
