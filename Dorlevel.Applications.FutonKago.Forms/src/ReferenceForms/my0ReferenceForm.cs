/*
 * Shows four friction-coefficient tables, one for each manual, stacked at the same spot so that
 * only one panel is visible at a time. A caller passes a manual type and a target numeric box to
 * SetData. SetData stores the box, then picks the panel and the combo text. The user can switch
 * tables with the combo. The OK handler reads the active cell of the table named by the combo
 * text, converts it to decimal, writes it into the stored box and closes. SetData has to run
 * before OK, because the handler uses the stored box directly.
 */
using ComponentFactory.Krypton.Toolkit;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Dorlevel.Applications.FutonKago.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
	/// <summary>
	/// Dialog listing base-friction coefficients from four manuals; OK copies the active table cell
	/// into the numeric box passed to SetData.
	/// </summary>
	public class my0ReferenceForm : Form
	{
		/// <summary>
		/// Only SetData assigns this, and only ok_Click writes to it.
		/// </summary>
		private KryptonNumericUpDown _my0Box;

		private IContainer components = null;

		private Button button2;

		private Button button1;

		private FpSpread douroSpread;

		private SheetView sheetView1;

		private Label label2;

		private Label label1;

		private Label label4;

		private ComboBox selectBox;

		private Panel douroPanel;

		private Panel donouPanel;

		private Label label5;

		private FpSpread donouSpread;

		private SheetView donouSpread_Sheet1;

		private Panel rubblenetPanel;

		private FpSpread rubblenetSpread;

		private SheetView rubblenetSpread_Sheet1;

		private Label label6;

		private Label label7;

		private Panel jakagoPanel;

		private FpSpread jakagoSpread;

		private SheetView jakagoSpread_Sheet1;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label3;

		private Label label12;

		public my0ReferenceForm()
		{
			this.InitializeComponent();
			// The designer places the panels apart; stacking them at one spot works because only
			// one is visible at a time.
			this.donouPanel.Location = new Point(this.douroPanel.Location.X, this.douroPanel.Location.Y);
			this.rubblenetPanel.Location = new Point(this.douroPanel.Location.X, this.douroPanel.Location.Y);
			this.jakagoPanel.Location = new Point(this.douroPanel.Location.X, this.douroPanel.Location.Y);
			ProductInfo.SpreadFocusRenderer(this.douroSpread);
			ProductInfo.SpreadFocusRenderer(this.donouSpread);
			ProductInfo.SpreadFocusRenderer(this.rubblenetSpread);
			ProductInfo.SpreadFocusRenderer(this.jakagoSpread);
			// Crops the form to the stacked-panel area, well below the designer ClientSize of
			// 1173x557.
			this.Width = 560;
			this.Height = 345;
			// Each active cell starts on the first coefficient; for the donou table that is column
			// 3, not 2.
			this.douroSpread.ActiveSheet.SetActiveCell(1, 2);
			this.donouSpread.ActiveSheet.SetActiveCell(1, 3);
			this.rubblenetSpread.ActiveSheet.SetActiveCell(1, 2);
			this.jakagoSpread.ActiveSheet.SetActiveCell(1, 2);
		}

		/// <summary>
		/// Call before showing the dialog; OK writes to the box stored here.
		/// </summary>
		public void SetData(ReferencesBookType book, KryptonNumericUpDown my0Box)
		{
			this._my0Box = my0Box;
			this.SetSelectPanel(book);
		}

		/// <summary>
		/// Hides all four panels first, so an enum value outside the listed cases leaves every
		/// panel hidden and the combo text unchanged.
		/// </summary>
		private void SetSelectPanel(ReferencesBookType book)
		{
			this.douroPanel.Visible = false;
			this.donouPanel.Visible = false;
			this.rubblenetPanel.Visible = false;
			this.jakagoPanel.Visible = false;
			switch (book)
			{
			case ReferencesBookType.Dourodokou:
			// Both enum values share the same road-earthwork table.
			case ReferencesBookType.None:
				// These strings must match the selectBox items and the cases in ok_Click and
				// selectBox_SelectedIndexChanged.
				this.selectBox.Text = "道路土工";
				this.douroPanel.Visible = true;
				break;
			case ReferencesBookType.Donou:
				this.selectBox.Text = "耐候性大型土のう";
				this.donouPanel.Visible = true;
				break;
			case ReferencesBookType.Rubblenet:
				this.selectBox.Text = "ラブルネット";
				this.rubblenetPanel.Visible = true;
				break;
			case ReferencesBookType.Jakago:
				this.selectBox.Text = "じゃかご";
				this.jakagoPanel.Visible = true;
				break;
			}
		}

		/// <summary>
		/// Any text other than the four names leaves every panel hidden.
		/// </summary>
		private void selectBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Hiding all four first keeps the stacked panels from showing on top of each other
			// after a switch.
			this.douroPanel.Visible = false;
			this.donouPanel.Visible = false;
			this.rubblenetPanel.Visible = false;
			this.jakagoPanel.Visible = false;
			string text = this.selectBox.Text;
			if (text != null)
			{
				if (!(text == "道路土工"))
				{
					if (!(text == "耐候性大型土のう"))
					{
						if (!(text == "じゃかご"))
						{
							if (!(text == "ラブルネット"))
							{
								return;
							}
							this.rubblenetPanel.Visible = true;
							return;
						}
						else
						{
							this.jakagoPanel.Visible = true;
							return;
						}
					}
					else
					{
						this.donouPanel.Visible = true;
						return;
					}
				}
				else
				{
					this.douroPanel.Visible = true;
					return;
				}
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// An unmatched name assigns nothing but still closes the dialog.
			switch (this.selectBox.Text)
			{
			case "道路土工":
				// Numeric cells hold doubles such as 0.7, which Convert.ToDecimal turns into 0.7m.
				// Header and label cells set CanFocus to false, so the active cell can only sit on
				// cells that take focus.
				this._my0Box.Value = Convert.ToDecimal(this.douroSpread.ActiveSheet.ActiveCell.Value);
				break;
			case "耐候性大型土のう":
				this._my0Box.Value = Convert.ToDecimal(this.donouSpread.ActiveSheet.ActiveCell.Value);
				break;
			case "ラブルネット":
				// Row 2 holds the text "（0.3程度）", which Convert.ToDecimal cannot parse, so 0.3 is
				// assigned directly instead.
				if (this.rubblenetSpread.ActiveSheet.ActiveRowIndex == 2)
				{
					this._my0Box.Value = Convert.ToDecimal(0.3);
				}
				else
				{
					this._my0Box.Value = Convert.ToDecimal(this.rubblenetSpread.ActiveSheet.ActiveCell.Value);
				}
				break;
			case "じゃかご":
				this._my0Box.Value = Convert.ToDecimal(this.jakagoSpread.ActiveSheet.ActiveCell.Value);
				break;
			}
			this.Close();
		}

		/// <summary>
		/// Closes without touching the stored box, so OK and Cancel differ only in whether the box
		/// was written.
		/// </summary>
		private void cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Disposes only the designer container; the box from SetData belongs to the caller.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the four sheets. Coefficient cells get the Info back colour and, apart from the
		/// rubblenet row-2 text cell, a one-decimal number type. Header and label cells set
		/// CanFocus to false. The row and column positions here must stay in step with the
		/// constructor's SetActiveCell calls and the row-2 check in ok_Click.
		/// </summary>
		private void InitializeComponent()
		{
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("ja-JP", false);
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder26 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder27 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder28 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder29 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder30 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder31 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder32 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder33 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder34 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder35 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder36 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder37 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder38 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder39 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder40 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder41 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder42 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder43 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder44 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder45 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder46 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder47 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder48 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder49 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder50 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder51 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder52 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder53 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder54 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder55 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder56 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder57 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder58 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder59 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder60 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder61 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder62 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType13 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder63 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder64 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder65 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder66 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder67 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder68 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder69 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType14 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder70 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType24 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder71 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder72 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder73 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType15 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder74 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType25 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder75 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType26 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder76 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder77 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType16 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder78 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType27 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder79 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder80 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.ComplexBorder complexBorder81 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType17 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.ComplexBorder complexBorder82 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinBlueInDarkBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType28 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.button2 = new Button();
            this.button1 = new Button();
            this.douroSpread = new FpSpread();
            this.sheetView1 = new SheetView();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.selectBox = new ComboBox();
            this.douroPanel = new Panel();
            this.label9 = new Label();
            this.donouPanel = new Panel();
            this.label10 = new Label();
            this.label5 = new Label();
            this.donouSpread = new FpSpread();
            this.donouSpread_Sheet1 = new SheetView();
            this.rubblenetPanel = new Panel();
            this.label11 = new Label();
            this.rubblenetSpread = new FpSpread();
            this.rubblenetSpread_Sheet1 = new SheetView();
            this.label6 = new Label();
            this.label7 = new Label();
            this.jakagoPanel = new Panel();
            this.label3 = new Label();
            this.jakagoSpread = new FpSpread();
            this.jakagoSpread_Sheet1 = new SheetView();
            this.label8 = new Label();
            this.label12 = new Label();
            ((System.ComponentModel.ISupportInitialize)this.douroSpread).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.sheetView1).BeginInit();
            this.douroPanel.SuspendLayout();
            this.donouPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.donouSpread).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.donouSpread_Sheet1).BeginInit();
            this.rubblenetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.rubblenetSpread).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rubblenetSpread_Sheet1).BeginInit();
            this.jakagoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.jakagoSpread).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.jakagoSpread_Sheet1).BeginInit();
            this.SuspendLayout();
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(378, 269);
            this.button2.Name = "button2";
            this.button2.Size = new Size(70, 28);
            this.button2.TabIndex = 5;
            this.button2.Text = "代入";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += this.ok_Click;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(459, 269);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 28);
            this.button1.TabIndex = 6;
            this.button1.Text = "キャンセル";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += this.cancel_Click;
            this.douroSpread.AccessibleDescription = "douroSpread, Sheet1, Row 0, Column 0, せん断面の条件";
            this.douroSpread.BorderStyle = BorderStyle.None;
            this.douroSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.douroSpread.Location = new Point(5, 22);
            this.douroSpread.Name = "douroSpread";
            this.douroSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.douroSpread.Sheets.AddRange(new SheetView[]
			{
				this.sheetView1
			});
            this.douroSpread.Size = new Size(512, 133);
            this.douroSpread.TabIndex = 4;
            this.douroSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.douroSpread.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.sheetView1.Reset();
            this.sheetView1.SheetName = "Sheet1";
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView1.ColumnCount = 4;
            this.sheetView1.RowCount = 5;
            this.sheetView1.Cells.Get(0, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(0, 0).Border = complexBorder1;
            this.sheetView1.Cells.Get(0, 0).CanFocus = false;
            this.sheetView1.Cells.Get(0, 0).CellType = textCellType1;
            this.sheetView1.Cells.Get(0, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(0, 0).Locked = true;
            this.sheetView1.Cells.Get(0, 0).Value = "せん断面の条件";
            this.sheetView1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(0, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(0, 1).Border = complexBorder2;
            this.sheetView1.Cells.Get(0, 1).CanFocus = false;
            textCellType2.Multiline = true;
            this.sheetView1.Cells.Get(0, 1).CellType = textCellType2;
            this.sheetView1.Cells.Get(0, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(0, 1).Locked = true;
            this.sheetView1.Cells.Get(0, 1).Value = "支持地盤\r\nの種類";
            this.sheetView1.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(0, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(0, 2).Border = complexBorder3;
            this.sheetView1.Cells.Get(0, 2).CanFocus = false;
            textCellType3.Multiline = true;
            textCellType3.WordWrap = true;
            this.sheetView1.Cells.Get(0, 2).CellType = textCellType3;
            this.sheetView1.Cells.Get(0, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(0, 2).Value = "設計に用いる摩擦係数";
            this.sheetView1.Cells.Get(0, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(0, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(0, 3).Border = complexBorder4;
            this.sheetView1.Cells.Get(0, 3).CanFocus = false;
            textCellType4.Multiline = true;
            textCellType4.WordWrap = true;
            this.sheetView1.Cells.Get(0, 3).CellType = textCellType4;
            this.sheetView1.Cells.Get(0, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(0, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(0, 3).Locked = true;
            this.sheetView1.Cells.Get(0, 3).Value = "付着力cB";
            this.sheetView1.Cells.Get(0, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(1, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(1, 0).Border = complexBorder5;
            this.sheetView1.Cells.Get(1, 0).CanFocus = false;
            this.sheetView1.Cells.Get(1, 0).CellType = textCellType5;
            this.sheetView1.Cells.Get(1, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(1, 0).Locked = true;
            this.sheetView1.Cells.Get(1, 0).RowSpan = 2;
            this.sheetView1.Cells.Get(1, 0).Value = "岩または礫とコンクリート";
            this.sheetView1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(1, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(1, 1).Border = complexBorder6;
            this.sheetView1.Cells.Get(1, 1).CanFocus = false;
            this.sheetView1.Cells.Get(1, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(1, 1).Locked = true;
            this.sheetView1.Cells.Get(1, 1).Value = "岩盤";
            this.sheetView1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(1, 2).BackColor = SystemColors.Info;
            this.sheetView1.Cells.Get(1, 2).Border = complexBorder7;
            numberCellType1.DecimalPlaces = 1;
            numberCellType1.MaximumValue = 10000000.0;
            numberCellType1.MinimumValue = -10000000.0;
            this.sheetView1.Cells.Get(1, 2).CellType = numberCellType1;
            this.sheetView1.Cells.Get(1, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(1, 2).Locked = true;
            this.sheetView1.Cells.Get(1, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.sheetView1.Cells.Get(1, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.sheetView1.Cells.Get(1, 2).ParseFormatString = "N";
            this.sheetView1.Cells.Get(1, 2).Value = 0.7;
            this.sheetView1.Cells.Get(1, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(1, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(1, 3).Border = complexBorder8;
            this.sheetView1.Cells.Get(1, 3).CanFocus = false;
            this.sheetView1.Cells.Get(1, 3).CellType = textCellType6;
            this.sheetView1.Cells.Get(1, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(1, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(1, 3).Locked = true;
            this.sheetView1.Cells.Get(1, 3).Value = "考慮しない";
            this.sheetView1.Cells.Get(1, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(2, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(2, 0).Border = complexBorder9;
            this.sheetView1.Cells.Get(2, 0).CanFocus = false;
            this.sheetView1.Cells.Get(2, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(2, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(2, 0).Locked = true;
            this.sheetView1.Cells.Get(2, 0).Value = "土と基礎のコンクリートの間に割栗石または砕石を敷く場合";
            this.sheetView1.Cells.Get(2, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(2, 1).Border = complexBorder10;
            this.sheetView1.Cells.Get(2, 1).CanFocus = false;
            this.sheetView1.Cells.Get(2, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(2, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(2, 1).Locked = true;
            this.sheetView1.Cells.Get(2, 1).Value = "礫層";
            this.sheetView1.Cells.Get(2, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(2, 2).BackColor = SystemColors.Info;
            this.sheetView1.Cells.Get(2, 2).Border = complexBorder11;
            numberCellType2.DecimalPlaces = 1;
            numberCellType2.MaximumValue = 10000000.0;
            numberCellType2.MinimumValue = -10000000.0;
            this.sheetView1.Cells.Get(2, 2).CellType = numberCellType2;
            this.sheetView1.Cells.Get(2, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(2, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(2, 2).Locked = true;
            this.sheetView1.Cells.Get(2, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.sheetView1.Cells.Get(2, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.sheetView1.Cells.Get(2, 2).ParseFormatString = "N";
            this.sheetView1.Cells.Get(2, 2).Value = 0.6;
            this.sheetView1.Cells.Get(2, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(2, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(2, 3).Border = complexBorder12;
            this.sheetView1.Cells.Get(2, 3).CanFocus = false;
            this.sheetView1.Cells.Get(2, 3).CellType = textCellType7;
            this.sheetView1.Cells.Get(2, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(2, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(2, 3).Locked = true;
            this.sheetView1.Cells.Get(2, 3).Value = "考慮しない";
            this.sheetView1.Cells.Get(2, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(3, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(3, 0).Border = complexBorder13;
            this.sheetView1.Cells.Get(3, 0).CanFocus = false;
            textCellType8.Multiline = true;
            this.sheetView1.Cells.Get(3, 0).CellType = textCellType8;
            this.sheetView1.Cells.Get(3, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(3, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(3, 0).Locked = true;
            this.sheetView1.Cells.Get(3, 0).RowSpan = 2;
            this.sheetView1.Cells.Get(3, 0).Value = "土と基礎のコンクリートの間に\r\n割栗石または砕石を敷く場合";
            this.sheetView1.Cells.Get(3, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheetView1.Cells.Get(3, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(3, 1).Border = complexBorder14;
            this.sheetView1.Cells.Get(3, 1).CanFocus = false;
            this.sheetView1.Cells.Get(3, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(3, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(3, 1).Locked = true;
            this.sheetView1.Cells.Get(3, 1).Value = "砂質土";
            this.sheetView1.Cells.Get(3, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(3, 2).BackColor = SystemColors.Info;
            this.sheetView1.Cells.Get(3, 2).Border = complexBorder15;
            numberCellType3.DecimalPlaces = 1;
            numberCellType3.MaximumValue = 10000000.0;
            numberCellType3.MinimumValue = -10000000.0;
            this.sheetView1.Cells.Get(3, 2).CellType = numberCellType3;
            this.sheetView1.Cells.Get(3, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(3, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(3, 2).Locked = true;
            this.sheetView1.Cells.Get(3, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.sheetView1.Cells.Get(3, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.sheetView1.Cells.Get(3, 2).ParseFormatString = "N";
            this.sheetView1.Cells.Get(3, 2).Value = 0.6;
            this.sheetView1.Cells.Get(3, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(3, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(3, 3).Border = complexBorder16;
            this.sheetView1.Cells.Get(3, 3).CanFocus = false;
            this.sheetView1.Cells.Get(3, 3).CellType = textCellType9;
            this.sheetView1.Cells.Get(3, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(3, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(3, 3).Locked = true;
            this.sheetView1.Cells.Get(3, 3).Value = "考慮しない";
            this.sheetView1.Cells.Get(3, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(4, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(4, 0).Border = complexBorder17;
            this.sheetView1.Cells.Get(4, 0).CanFocus = false;
            this.sheetView1.Cells.Get(4, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(4, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(4, 0).Locked = true;
            this.sheetView1.Cells.Get(4, 0).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.sheetView1.Cells.Get(4, 0).ParseFormatInfo).NumberDecimalDigits = 0;
            this.sheetView1.Cells.Get(4, 0).ParseFormatString = "n";
            this.sheetView1.Cells.Get(4, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(4, 1).Border = complexBorder18;
            this.sheetView1.Cells.Get(4, 1).CanFocus = false;
            this.sheetView1.Cells.Get(4, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(4, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(4, 1).Locked = true;
            this.sheetView1.Cells.Get(4, 1).Value = "粘性土";
            this.sheetView1.Cells.Get(4, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(4, 2).BackColor = SystemColors.Info;
            this.sheetView1.Cells.Get(4, 2).Border = complexBorder19;
            numberCellType4.DecimalPlaces = 1;
            numberCellType4.MaximumValue = 10000000.0;
            numberCellType4.MinimumValue = -10000000.0;
            this.sheetView1.Cells.Get(4, 2).CellType = numberCellType4;
            this.sheetView1.Cells.Get(4, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(4, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(4, 2).Locked = true;
            this.sheetView1.Cells.Get(4, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.sheetView1.Cells.Get(4, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.sheetView1.Cells.Get(4, 2).ParseFormatString = "N";
            this.sheetView1.Cells.Get(4, 2).Value = 0.5;
            this.sheetView1.Cells.Get(4, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.Cells.Get(4, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.sheetView1.Cells.Get(4, 3).Border = complexBorder20;
            this.sheetView1.Cells.Get(4, 3).CanFocus = false;
            this.sheetView1.Cells.Get(4, 3).CellType = textCellType10;
            this.sheetView1.Cells.Get(4, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.sheetView1.Cells.Get(4, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheetView1.Cells.Get(4, 3).Locked = true;
            this.sheetView1.Cells.Get(4, 3).Value = "考慮しない";
            this.sheetView1.Cells.Get(4, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.sheetView1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = Color.Red;
            this.sheetView1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.ColumnHeader.Visible = false;
            this.sheetView1.Columns.Get(0).Width = 250f;
            this.sheetView1.Columns.Get(1).Width = 110f;
            this.sheetView1.Columns.Get(2).Width = 72f;
            this.sheetView1.Columns.Get(3).Width = 80f;
            this.sheetView1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.sheetView1.FilterBarHeaderStyle.NoteIndicatorColor = Color.Red;
            this.sheetView1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.sheetView1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            this.sheetView1.RowHeader.Columns.Default.Resizable = false;
            this.sheetView1.RowHeader.Visible = false;
            this.sheetView1.Rows.Get(0).Height = 44f;
            this.sheetView1.Rows.Get(1).Height = 22f;
            this.sheetView1.Rows.Get(2).Height = 22f;
            this.sheetView1.Rows.Get(3).Height = 22f;
            this.sheetView1.Rows.Get(4).Height = 22f;
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label2.Location = new Point(167, 189);
            this.label2.Name = "label2";
            this.label2.Size = new Size(345, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "(社)日本道路協会\u3000道路土工 擁壁工指針\u3000平成24年7月 p.70";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label1.Location = new Point(5, 157);
            this.label1.Name = "label1";
            this.label1.Size = new Size(503, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "注)プレキャストコンクリートでは、基礎底面が岩盤であっても摩擦係数は0.6を超えないものとする。";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "種類";
            this.selectBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.selectBox.FormattingEnabled = true;
            this.selectBox.Items.AddRange(new object[]
			{
				"道路土工",
				"耐候性大型土のう",
				"ラブルネット",
				"じゃかご"
			});
            this.selectBox.Location = new Point(45, 12);
            this.selectBox.Name = "selectBox";
            this.selectBox.Size = new Size(121, 20);
            this.selectBox.TabIndex = 12;
            this.selectBox.SelectedIndexChanged += this.selectBox_SelectedIndexChanged;
            this.douroPanel.Controls.Add(this.label9);
            this.douroPanel.Controls.Add(this.douroSpread);
            this.douroPanel.Controls.Add(this.label2);
            this.douroPanel.Controls.Add(this.label1);
            this.douroPanel.Location = new Point(12, 47);
            this.douroPanel.Name = "douroPanel";
            this.douroPanel.Size = new Size(532, 216);
            this.douroPanel.TabIndex = 14;
            this.label9.AutoSize = true;
            this.label9.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label9.Location = new Point(145, 3);
            this.label9.Name = "label9";
            this.label9.Size = new Size(235, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "擁壁底面と地盤との間の摩擦係数と付着力";
            this.donouPanel.Controls.Add(this.label10);
            this.donouPanel.Controls.Add(this.label12);
            this.donouPanel.Controls.Add(this.label5);
            this.donouPanel.Controls.Add(this.donouSpread);
            this.donouPanel.Location = new Point(567, 47);
            this.donouPanel.Name = "donouPanel";
            this.donouPanel.Size = new Size(532, 216);
            this.donouPanel.TabIndex = 15;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label10.Location = new Point(150, 3);
            this.label10.Name = "label10";
            this.label10.Size = new Size(225, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "滑動に対する安定検討に用いる摩擦係数";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9.75f);
            this.label5.Location = new Point(39, 172);
            this.label5.Name = "label5";
            this.label5.Size = new Size(470, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "(一財)土木研究センター\u3000「耐候性大型土のう積層工法」 設計・施工マニュアル [改訂版]";
            this.donouSpread.AccessibleDescription = "donouSpread, Sheet1, Row 0, Column 0, 適用";
            this.donouSpread.BorderStyle = BorderStyle.None;
            this.donouSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.donouSpread.Location = new Point(5, 22);
            this.donouSpread.Name = "donouSpread";
            this.donouSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.donouSpread.Sheets.AddRange(new SheetView[]
			{
				this.donouSpread_Sheet1
			});
            this.donouSpread.Size = new Size(507, 146);
            this.donouSpread.TabIndex = 9;
            this.donouSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.donouSpread.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.donouSpread_Sheet1.Reset();
            this.donouSpread_Sheet1.SheetName = "Sheet1";
            this.donouSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.donouSpread_Sheet1.ColumnCount = 4;
            this.donouSpread_Sheet1.RowCount = 6;
            this.donouSpread_Sheet1.Cells.Get(0, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(0, 0).Border = complexBorder21;
            this.donouSpread_Sheet1.Cells.Get(0, 0).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(0, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(0, 0).Value = "適用";
            this.donouSpread_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(0, 1).Border = complexBorder22;
            this.donouSpread_Sheet1.Cells.Get(0, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.donouSpread_Sheet1.Cells.Get(0, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(0, 1).Value = "対象部位";
            this.donouSpread_Sheet1.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(0, 2).Border = complexBorder23;
            this.donouSpread_Sheet1.Cells.Get(0, 2).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(0, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 2).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(0, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(0, 3).Border = complexBorder24;
            this.donouSpread_Sheet1.Cells.Get(0, 3).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(0, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(0, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(0, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(0, 3).Value = "設計に用いる摩擦係数";
            this.donouSpread_Sheet1.Cells.Get(0, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(1, 0).Border = complexBorder25;
            this.donouSpread_Sheet1.Cells.Get(1, 0).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(1, 0).Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.donouSpread_Sheet1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(1, 0).RowSpan = 4;
            this.donouSpread_Sheet1.Cells.Get(1, 0).Value = "仮設土留め構造物";
            this.donouSpread_Sheet1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(1, 1).Border = complexBorder26;
            this.donouSpread_Sheet1.Cells.Get(1, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.donouSpread_Sheet1.Cells.Get(1, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(1, 1).Value = "袋体と袋体との摩擦係数";
            this.donouSpread_Sheet1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(1, 2).Border = complexBorder27;
            this.donouSpread_Sheet1.Cells.Get(1, 2).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(1, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 2).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo).NumberDecimalDigits = 0;
            this.donouSpread_Sheet1.Cells.Get(1, 2).ParseFormatString = "n";
            this.donouSpread_Sheet1.Cells.Get(1, 3).BackColor = SystemColors.Info;
            this.donouSpread_Sheet1.Cells.Get(1, 3).Border = complexBorder28;
            numberCellType5.DecimalPlaces = 1;
            numberCellType5.MaximumValue = 10000000.0;
            numberCellType5.MinimumValue = -10000000.0;
            this.donouSpread_Sheet1.Cells.Get(1, 3).CellType = numberCellType5;
            this.donouSpread_Sheet1.Cells.Get(1, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(1, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(1, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(1, 3).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(1, 3).ParseFormatInfo).NumberDecimalDigits = 1;
            this.donouSpread_Sheet1.Cells.Get(1, 3).ParseFormatString = "N";
            this.donouSpread_Sheet1.Cells.Get(1, 3).Value = 0.5;
            this.donouSpread_Sheet1.Cells.Get(1, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(2, 0).Border = complexBorder29;
            this.donouSpread_Sheet1.Cells.Get(2, 0).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(2, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(2, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(2, 1).Border = complexBorder30;
            this.donouSpread_Sheet1.Cells.Get(2, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(2, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(2, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(2, 1).RowSpan = 3;
            this.donouSpread_Sheet1.Cells.Get(2, 1).Value = "土と袋体との摩擦係数";
            this.donouSpread_Sheet1.Cells.Get(2, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(2, 2).Border = complexBorder31;
            this.donouSpread_Sheet1.Cells.Get(2, 2).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(2, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(2, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 2).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(2, 2).Value = "礫質土";
            this.donouSpread_Sheet1.Cells.Get(2, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 3).BackColor = SystemColors.Info;
            this.donouSpread_Sheet1.Cells.Get(2, 3).Border = complexBorder32;
            numberCellType6.DecimalPlaces = 1;
            numberCellType6.MaximumValue = 10000000.0;
            numberCellType6.MinimumValue = -10000000.0;
            this.donouSpread_Sheet1.Cells.Get(2, 3).CellType = numberCellType6;
            this.donouSpread_Sheet1.Cells.Get(2, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(2, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(2, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(2, 3).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(2, 3).ParseFormatInfo).NumberDecimalDigits = 1;
            this.donouSpread_Sheet1.Cells.Get(2, 3).ParseFormatString = "N";
            this.donouSpread_Sheet1.Cells.Get(2, 3).Value = 0.6;
            this.donouSpread_Sheet1.Cells.Get(2, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(3, 0).Border = complexBorder33;
            this.donouSpread_Sheet1.Cells.Get(3, 0).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(3, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(3, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(3, 1).Border = complexBorder34;
            this.donouSpread_Sheet1.Cells.Get(3, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(3, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(3, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(3, 1).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(3, 1).ParseFormatInfo).NumberDecimalDigits = 0;
            this.donouSpread_Sheet1.Cells.Get(3, 1).ParseFormatString = "n";
            this.donouSpread_Sheet1.Cells.Get(3, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(3, 2).Border = complexBorder35;
            this.donouSpread_Sheet1.Cells.Get(3, 2).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(3, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(3, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 2).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(3, 2).Value = "砂質土";
            this.donouSpread_Sheet1.Cells.Get(3, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 3).BackColor = SystemColors.Info;
            this.donouSpread_Sheet1.Cells.Get(3, 3).Border = complexBorder36;
            numberCellType7.DecimalPlaces = 1;
            numberCellType7.MaximumValue = 10000000.0;
            numberCellType7.MinimumValue = -10000000.0;
            this.donouSpread_Sheet1.Cells.Get(3, 3).CellType = numberCellType7;
            this.donouSpread_Sheet1.Cells.Get(3, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(3, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(3, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(3, 3).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(3, 3).ParseFormatInfo).NumberDecimalDigits = 1;
            this.donouSpread_Sheet1.Cells.Get(3, 3).ParseFormatString = "N";
            this.donouSpread_Sheet1.Cells.Get(3, 3).Value = 0.5;
            this.donouSpread_Sheet1.Cells.Get(3, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(4, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(4, 0).Border = complexBorder37;
            this.donouSpread_Sheet1.Cells.Get(4, 0).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(4, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(4, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(4, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(4, 1).Border = complexBorder38;
            this.donouSpread_Sheet1.Cells.Get(4, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(4, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(4, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(4, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(4, 2).Border = complexBorder39;
            this.donouSpread_Sheet1.Cells.Get(4, 2).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(4, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(4, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(4, 2).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(4, 2).Value = "粘性土";
            this.donouSpread_Sheet1.Cells.Get(4, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(4, 3).BackColor = SystemColors.Info;
            this.donouSpread_Sheet1.Cells.Get(4, 3).Border = complexBorder40;
            numberCellType8.DecimalPlaces = 1;
            numberCellType8.MaximumValue = 10000000.0;
            numberCellType8.MinimumValue = -10000000.0;
            this.donouSpread_Sheet1.Cells.Get(4, 3).CellType = numberCellType8;
            this.donouSpread_Sheet1.Cells.Get(4, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.donouSpread_Sheet1.Cells.Get(4, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(4, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(4, 3).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.donouSpread_Sheet1.Cells.Get(4, 3).ParseFormatInfo).NumberDecimalDigits = 1;
            this.donouSpread_Sheet1.Cells.Get(4, 3).ParseFormatString = "N";
            this.donouSpread_Sheet1.Cells.Get(4, 3).Value = 0.4;
            this.donouSpread_Sheet1.Cells.Get(4, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(5, 0).Border = complexBorder41;
            this.donouSpread_Sheet1.Cells.Get(5, 0).CanFocus = false;
            textCellType11.Multiline = true;
            this.donouSpread_Sheet1.Cells.Get(5, 0).CellType = textCellType11;
            this.donouSpread_Sheet1.Cells.Get(5, 0).Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.donouSpread_Sheet1.Cells.Get(5, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 0).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(5, 0).Value = "仮締切工及び\r\n仮護岸工";
            this.donouSpread_Sheet1.Cells.Get(5, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(5, 1).Border = complexBorder42;
            this.donouSpread_Sheet1.Cells.Get(5, 1).CanFocus = false;
            this.donouSpread_Sheet1.Cells.Get(5, 1).ColumnSpan = 2;
            this.donouSpread_Sheet1.Cells.Get(5, 1).Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.donouSpread_Sheet1.Cells.Get(5, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 1).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(5, 1).Value = "河床と袋体との摩擦係数";
            this.donouSpread_Sheet1.Cells.Get(5, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.donouSpread_Sheet1.Cells.Get(5, 2).Border = complexBorder43;
            this.donouSpread_Sheet1.Cells.Get(5, 3).BackColor = SystemColors.Info;
            this.donouSpread_Sheet1.Cells.Get(5, 3).Border = complexBorder44;
            numberCellType9.DecimalPlaces = 1;
            numberCellType9.MaximumValue = 10000000.0;
            numberCellType9.MinimumValue = -10000000.0;
            this.donouSpread_Sheet1.Cells.Get(5, 3).CellType = numberCellType9;
            this.donouSpread_Sheet1.Cells.Get(5, 3).Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.donouSpread_Sheet1.Cells.Get(5, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.donouSpread_Sheet1.Cells.Get(5, 3).Locked = true;
            this.donouSpread_Sheet1.Cells.Get(5, 3).Value = 0.4;
            this.donouSpread_Sheet1.Cells.Get(5, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.donouSpread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.donouSpread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = Color.Red;
            this.donouSpread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.donouSpread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.donouSpread_Sheet1.ColumnHeader.Visible = false;
            this.donouSpread_Sheet1.Columns.Get(0).Width = 117f;
            this.donouSpread_Sheet1.Columns.Get(1).Width = 160f;
            this.donouSpread_Sheet1.Columns.Get(2).Width = 80f;
            this.donouSpread_Sheet1.Columns.Get(3).Width = 150f;
            this.donouSpread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.donouSpread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = Color.Red;
            this.donouSpread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.donouSpread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.donouSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            this.donouSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.donouSpread_Sheet1.RowHeader.Visible = false;
            this.donouSpread_Sheet1.Rows.Get(0).Height = 22f;
            this.donouSpread_Sheet1.Rows.Get(1).Height = 22f;
            this.donouSpread_Sheet1.Rows.Get(2).Height = 22f;
            this.donouSpread_Sheet1.Rows.Get(3).Height = 22f;
            this.donouSpread_Sheet1.Rows.Get(4).Height = 22f;
            this.donouSpread_Sheet1.Rows.Get(5).Height = 35f;
            this.donouSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.rubblenetPanel.Controls.Add(this.label11);
            this.rubblenetPanel.Controls.Add(this.rubblenetSpread);
            this.rubblenetPanel.Controls.Add(this.label6);
            this.rubblenetPanel.Controls.Add(this.label7);
            this.rubblenetPanel.Location = new Point(58, 320);
            this.rubblenetPanel.Name = "rubblenetPanel";
            this.rubblenetPanel.Size = new Size(532, 190);
            this.rubblenetPanel.TabIndex = 16;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label11.Location = new Point(94, 3);
            this.label11.Name = "label11";
            this.label11.Size = new Size(225, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "滑動に対する安定検討に用いる摩擦係数";
            this.rubblenetSpread.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 支持地盤の種類";
            this.rubblenetSpread.BorderStyle = BorderStyle.None;
            this.rubblenetSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.rubblenetSpread.Location = new Point(5, 22);
            this.rubblenetSpread.Name = "rubblenetSpread";
            this.rubblenetSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.rubblenetSpread.Sheets.AddRange(new SheetView[]
			{
				this.rubblenetSpread_Sheet1
			});
            this.rubblenetSpread.Size = new Size(448, 132);
            this.rubblenetSpread.TabIndex = 14;
            this.rubblenetSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.rubblenetSpread.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.rubblenetSpread_Sheet1.Reset();
            this.rubblenetSpread_Sheet1.SheetName = "Sheet1";
            this.rubblenetSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.rubblenetSpread_Sheet1.ColumnCount = 3;
            this.rubblenetSpread_Sheet1.RowCount = 6;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).Border = complexBorder45;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).CellType = textCellType12;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).Value = "支持地盤の種類";
            this.rubblenetSpread_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).Border = complexBorder46;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).CanFocus = false;
            textCellType13.Multiline = true;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).CellType = textCellType13;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).Value = "支持地盤\r\nの種類";
            this.rubblenetSpread_Sheet1.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).Border = complexBorder47;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).CanFocus = false;
            textCellType14.Multiline = true;
            textCellType14.WordWrap = true;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).CellType = textCellType14;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).Value = "設計に用いる摩擦係数";
            this.rubblenetSpread_Sheet1.Cells.Get(0, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).Border = complexBorder48;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).CellType = textCellType15;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).RowSpan = 5;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).Value = "地盤と袋体との摩擦係数";
            this.rubblenetSpread_Sheet1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).Border = complexBorder49;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).Value = "岩盤";
            this.rubblenetSpread_Sheet1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).BackColor = SystemColors.Info;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).Border = complexBorder50;
            numberCellType10.DecimalPlaces = 1;
            numberCellType10.MaximumValue = 10000000.0;
            numberCellType10.MinimumValue = -10000000.0;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).CellType = numberCellType10;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).ParseFormatString = "N";
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).Value = 0.7;
            this.rubblenetSpread_Sheet1.Cells.Get(1, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).Border = complexBorder51;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).CellType = textCellType16;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).Value = "地盤と袋体との摩擦係数";
            this.rubblenetSpread_Sheet1.Cells.Get(2, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).Border = complexBorder52;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).Value = "（平滑な岩盤面）";
            this.rubblenetSpread_Sheet1.Cells.Get(2, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).BackColor = SystemColors.Info;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).Border = complexBorder53;
            textCellType17.BackgroundImage = new FarPoint.Win.Picture(null, FarPoint.Win.RenderStyle.Normal, Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Center);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).CellType = textCellType17;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(2, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).ParseFormatString = "N";
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).Value = "（0.3程度）";
            this.rubblenetSpread_Sheet1.Cells.Get(2, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).Border = complexBorder54;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 0).Value = "土と基礎のコンクリートの間に割栗石または砕石を敷く場合";
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).Border = complexBorder55;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).Value = "礫層";
            this.rubblenetSpread_Sheet1.Cells.Get(3, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).BackColor = SystemColors.Info;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).Border = complexBorder56;
            numberCellType11.DecimalPlaces = 1;
            numberCellType11.MaximumValue = 10000000.0;
            numberCellType11.MinimumValue = -10000000.0;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).CellType = numberCellType11;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(3, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).ParseFormatString = "N";
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).Value = 0.6;
            this.rubblenetSpread_Sheet1.Cells.Get(3, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).Border = complexBorder57;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).CanFocus = false;
            textCellType18.Multiline = true;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).CellType = textCellType18;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).Value = "土と基礎のコンクリートの間に\r\n割栗石または砕石を敷く場合";
            this.rubblenetSpread_Sheet1.Cells.Get(4, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).Border = complexBorder58;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).Value = "砂質土";
            this.rubblenetSpread_Sheet1.Cells.Get(4, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).BackColor = SystemColors.Info;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).Border = complexBorder59;
            numberCellType12.DecimalPlaces = 1;
            numberCellType12.MaximumValue = 10000000.0;
            numberCellType12.MinimumValue = -10000000.0;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).CellType = numberCellType12;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(4, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).ParseFormatString = "N";
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).Value = 0.6;
            this.rubblenetSpread_Sheet1.Cells.Get(4, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).Border = complexBorder60;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(5, 0).ParseFormatInfo).NumberDecimalDigits = 0;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 0).ParseFormatString = "n";
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).Border = complexBorder61;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).CanFocus = false;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).Value = "粘性土";
            this.rubblenetSpread_Sheet1.Cells.Get(5, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).BackColor = SystemColors.Info;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).Border = complexBorder62;
            numberCellType13.DecimalPlaces = 1;
            numberCellType13.MaximumValue = 10000000.0;
            numberCellType13.MinimumValue = -10000000.0;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).CellType = numberCellType13;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).Locked = true;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.rubblenetSpread_Sheet1.Cells.Get(5, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).ParseFormatString = "N";
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).Value = 0.5;
            this.rubblenetSpread_Sheet1.Cells.Get(5, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.rubblenetSpread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = Color.Red;
            this.rubblenetSpread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.rubblenetSpread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.ColumnHeader.Visible = false;
            this.rubblenetSpread_Sheet1.Columns.Get(0).Width = 165f;
            this.rubblenetSpread_Sheet1.Columns.Get(1).Width = 133f;
            this.rubblenetSpread_Sheet1.Columns.Get(2).Width = 150f;
            this.rubblenetSpread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.rubblenetSpread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = Color.Red;
            this.rubblenetSpread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.rubblenetSpread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.rubblenetSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            this.rubblenetSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.rubblenetSpread_Sheet1.RowHeader.Visible = false;
            this.rubblenetSpread_Sheet1.Rows.Get(0).Height = 22f;
            this.rubblenetSpread_Sheet1.Rows.Get(1).Height = 22f;
            this.rubblenetSpread_Sheet1.Rows.Get(2).Height = 22f;
            this.rubblenetSpread_Sheet1.Rows.Get(3).Height = 22f;
            this.rubblenetSpread_Sheet1.Rows.Get(4).Height = 22f;
            this.rubblenetSpread_Sheet1.Rows.Get(5).Height = 22f;
            this.rubblenetSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label6.Location = new Point(283, 196);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0, 13);
            this.label6.TabIndex = 16;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label7.Location = new Point(6, 158);
            this.label7.Name = "label7";
            this.label7.Size = new Size(480, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "(一財)土木研究センター「ラブルネット積層工法」 設計・施工マニュアル\u3000平成27年1月 p.40";
            this.jakagoPanel.Controls.Add(this.label3);
            this.jakagoPanel.Controls.Add(this.jakagoSpread);
            this.jakagoPanel.Controls.Add(this.label8);
            this.jakagoPanel.Location = new Point(630, 285);
            this.jakagoPanel.Name = "jakagoPanel";
            this.jakagoPanel.Size = new Size(529, 183);
            this.jakagoPanel.TabIndex = 17;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label3.Location = new Point(145, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(235, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "基礎底面と地盤との間の摩擦係数と付着力";
            this.jakagoSpread.AccessibleDescription = "jakagoSpread, Sheet1, Row 0, Column 0, せん断面の条件";
            this.jakagoSpread.BorderStyle = BorderStyle.None;
            this.jakagoSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.jakagoSpread.Location = new Point(5, 22);
            this.jakagoSpread.Name = "jakagoSpread";
            this.jakagoSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.jakagoSpread.Sheets.AddRange(new SheetView[]
			{
				this.jakagoSpread_Sheet1
			});
            this.jakagoSpread.Size = new Size(512, 132);
            this.jakagoSpread.TabIndex = 9;
            this.jakagoSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.jakagoSpread.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.jakagoSpread_Sheet1.Reset();
            this.jakagoSpread_Sheet1.SheetName = "Sheet1";
            this.jakagoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.jakagoSpread_Sheet1.ColumnCount = 4;
            this.jakagoSpread_Sheet1.RowCount = 5;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).Border = complexBorder63;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).CellType = textCellType19;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).Value = "せん断面の条件";
            this.jakagoSpread_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).Border = complexBorder64;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).CanFocus = false;
            textCellType20.Multiline = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).CellType = textCellType20;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).Value = "支持地盤\r\nの種類";
            this.jakagoSpread_Sheet1.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).Border = complexBorder65;
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).CanFocus = false;
            textCellType21.Multiline = true;
            textCellType21.WordWrap = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).CellType = textCellType21;
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).Value = "摩擦係数μ＝tanφB";
            this.jakagoSpread_Sheet1.Cells.Get(0, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).Border = complexBorder66;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).CanFocus = false;
            textCellType22.Multiline = true;
            textCellType22.WordWrap = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).CellType = textCellType22;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).Value = "付着力cB";
            this.jakagoSpread_Sheet1.Cells.Get(0, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).Border = complexBorder67;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).CellType = textCellType23;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).RowSpan = 2;
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).Value = "岩または礫とコンクリート";
            this.jakagoSpread_Sheet1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).Border = complexBorder68;
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).Value = "岩盤";
            this.jakagoSpread_Sheet1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).BackColor = SystemColors.Info;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).Border = complexBorder69;
            numberCellType14.DecimalPlaces = 1;
            numberCellType14.MaximumValue = 10000000.0;
            numberCellType14.MinimumValue = -10000000.0;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).CellType = numberCellType14;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.jakagoSpread_Sheet1.Cells.Get(1, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).ParseFormatString = "N";
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).Value = 0.7;
            this.jakagoSpread_Sheet1.Cells.Get(1, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).Border = complexBorder70;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).CellType = textCellType24;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).Value = "考慮しない";
            this.jakagoSpread_Sheet1.Cells.Get(1, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).Border = complexBorder71;
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(2, 0).Value = "土と基礎のコンクリートの間に割栗石または砕石を敷く場合";
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).Border = complexBorder72;
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).Value = "礫層";
            this.jakagoSpread_Sheet1.Cells.Get(2, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).BackColor = SystemColors.Info;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).Border = complexBorder73;
            numberCellType15.DecimalPlaces = 1;
            numberCellType15.MaximumValue = 10000000.0;
            numberCellType15.MinimumValue = -10000000.0;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).CellType = numberCellType15;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.jakagoSpread_Sheet1.Cells.Get(2, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).ParseFormatString = "N";
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).Value = 0.6;
            this.jakagoSpread_Sheet1.Cells.Get(2, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).Border = complexBorder74;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).CellType = textCellType25;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).Value = "考慮しない";
            this.jakagoSpread_Sheet1.Cells.Get(2, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).Border = complexBorder75;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).CanFocus = false;
            textCellType26.Multiline = true;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).CellType = textCellType26;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).RowSpan = 2;
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).Value = "土と基礎のコンクリートの間に\r\n割栗石または砕石を敷く場合";
            this.jakagoSpread_Sheet1.Cells.Get(3, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).Border = complexBorder76;
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).Value = "砂質土";
            this.jakagoSpread_Sheet1.Cells.Get(3, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).BackColor = SystemColors.Info;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).Border = complexBorder77;
            numberCellType16.DecimalPlaces = 1;
            numberCellType16.MaximumValue = 10000000.0;
            numberCellType16.MinimumValue = -10000000.0;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).CellType = numberCellType16;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.jakagoSpread_Sheet1.Cells.Get(3, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).ParseFormatString = "N";
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).Value = 0.6;
            this.jakagoSpread_Sheet1.Cells.Get(3, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).Border = complexBorder78;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).CellType = textCellType27;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).Value = "考慮しない";
            this.jakagoSpread_Sheet1.Cells.Get(3, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).Border = complexBorder79;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.jakagoSpread_Sheet1.Cells.Get(4, 0).ParseFormatInfo).NumberDecimalDigits = 0;
            this.jakagoSpread_Sheet1.Cells.Get(4, 0).ParseFormatString = "n";
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).Border = complexBorder80;
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).Value = "粘性土";
            this.jakagoSpread_Sheet1.Cells.Get(4, 1).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).BackColor = SystemColors.Info;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).Border = complexBorder81;
            numberCellType17.DecimalPlaces = 1;
            numberCellType17.MaximumValue = 10000000.0;
            numberCellType17.MinimumValue = -10000000.0;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).CellType = numberCellType17;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.jakagoSpread_Sheet1.Cells.Get(4, 2).ParseFormatInfo).NumberDecimalDigits = 1;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).ParseFormatString = "N";
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).Value = 0.5;
            this.jakagoSpread_Sheet1.Cells.Get(4, 2).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).BackColor = Color.FromArgb(210, 234, 240);
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).Border = complexBorder82;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).CanFocus = false;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).CellType = textCellType28;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).Font = new Font("MS UI Gothic", 9.75f);
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).Locked = true;
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).Value = "考慮しない";
            this.jakagoSpread_Sheet1.Cells.Get(4, 3).VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.jakagoSpread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = Color.Red;
            this.jakagoSpread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.jakagoSpread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.ColumnHeader.Visible = false;
            this.jakagoSpread_Sheet1.Columns.Get(0).Width = 250f;
            this.jakagoSpread_Sheet1.Columns.Get(1).Width = 110f;
            this.jakagoSpread_Sheet1.Columns.Get(2).Width = 72f;
            this.jakagoSpread_Sheet1.Columns.Get(3).Width = 80f;
            this.jakagoSpread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            this.jakagoSpread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = Color.Red;
            this.jakagoSpread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.jakagoSpread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.Top;
            this.jakagoSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            this.jakagoSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.jakagoSpread_Sheet1.RowHeader.Visible = false;
            this.jakagoSpread_Sheet1.Rows.Get(0).Height = 44f;
            this.jakagoSpread_Sheet1.Rows.Get(1).Height = 22f;
            this.jakagoSpread_Sheet1.Rows.Get(2).Height = 22f;
            this.jakagoSpread_Sheet1.Rows.Get(3).Height = 22f;
            this.jakagoSpread_Sheet1.Rows.Get(4).Height = 22f;
            this.jakagoSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label8.Location = new Point(152, 158);
            this.label8.Name = "label8";
            this.label8.Size = new Size(362, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "日本じゃかご協会 じゃかご工法の手引きと解説\u3000平成20年5月\u3000p.97";
            this.label12.AutoSize = true;
            this.label12.Font = new Font("MS UI Gothic", 9.75f);
            this.label12.Location = new Point(390, 190);
            this.label12.Name = "label12";
            this.label12.Size = new Size(119, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "平成29年10月\u3000p.39";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1173, 557);
            this.ControlBox = false;
            base.Controls.Add(this.jakagoPanel);
            base.Controls.Add(this.rubblenetPanel);
            base.Controls.Add(this.donouPanel);
            base.Controls.Add(this.douroPanel);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.selectBox);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "my0ReferenceForm";
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "基礎底面と地盤との間の摩擦係数と付着力";
            ((System.ComponentModel.ISupportInitialize)this.douroSpread).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sheetView1).EndInit();
            this.douroPanel.ResumeLayout(false);
            this.douroPanel.PerformLayout();
            this.donouPanel.ResumeLayout(false);
            this.donouPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.donouSpread).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.donouSpread_Sheet1).EndInit();
            this.rubblenetPanel.ResumeLayout(false);
            this.rubblenetPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.rubblenetSpread).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rubblenetSpread_Sheet1).EndInit();
            this.jakagoPanel.ResumeLayout(false);
            this.jakagoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.jakagoSpread).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.jakagoSpread_Sheet1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
