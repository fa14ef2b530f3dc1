using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    public partial class BlockRowReferenceForm : Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Solid), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty), false, false);
            this.label2 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.Spread = new FarPoint.Win.Spread.FpSpread();
            this.Spread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(258, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "本ソフトで検討可能な段数は表に示す通りです。";
            // 
            // buttonClose
            // 
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(218, 153);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(70, 28);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Spread
            // 
            this.Spread.AccessibleDescription = "Spread, Sheet1, Row 0, Column 0, 基準書";
            this.Spread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Spread.Enabled = false;
            this.Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.Spread.Location = new System.Drawing.Point(12, 49);
            this.Spread.Name = "Spread";
            this.Spread.RetainSelectionBlock = false;
            this.Spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spread_Sheet1});
            this.Spread.Size = new System.Drawing.Size(276, 89);
            this.Spread.TabIndex = 11;
            this.Spread.TabStop = false;
            this.Spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.Spread.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // Spread_Sheet1
            // 
            this.Spread_Sheet1.Reset();
            this.Spread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spread_Sheet1.ColumnCount = 2;
            this.Spread_Sheet1.RowCount = 4;
            this.Spread_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.Spread_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.Spread_Sheet1.Cells.Get(0, 0).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(0, 0).Locked = true;
            this.Spread_Sheet1.Cells.Get(0, 0).Value = "基準書";
            this.Spread_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.Spread_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.Spread_Sheet1.Cells.Get(0, 1).CanFocus = false;
            textCellType1.WordWrap = true;
            this.Spread_Sheet1.Cells.Get(0, 1).CellType = textCellType1;
            this.Spread_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(0, 1).Locked = true;
            this.Spread_Sheet1.Cells.Get(0, 1).Value = "段数";
            this.Spread_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.Spread_Sheet1.Cells.Get(1, 0).Border = complexBorder3;
            this.Spread_Sheet1.Cells.Get(1, 0).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(1, 0).CellType = textCellType2;
            this.Spread_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(1, 0).Locked = true;
            this.Spread_Sheet1.Cells.Get(1, 0).Value = "耐候性大型土のう";
            this.Spread_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.SystemColors.Info;
            this.Spread_Sheet1.Cells.Get(1, 1).Border = complexBorder4;
            this.Spread_Sheet1.Cells.Get(1, 1).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(1, 1).Locked = true;
            this.Spread_Sheet1.Cells.Get(1, 1).Value = "10段";
            this.Spread_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.Spread_Sheet1.Cells.Get(2, 0).Border = complexBorder5;
            this.Spread_Sheet1.Cells.Get(2, 0).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(2, 0).Locked = true;
            this.Spread_Sheet1.Cells.Get(2, 0).Value = "ラブルネット";
            this.Spread_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.SystemColors.Info;
            this.Spread_Sheet1.Cells.Get(2, 1).Border = complexBorder6;
            this.Spread_Sheet1.Cells.Get(2, 1).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(2, 1).Locked = true;
            this.Spread_Sheet1.Cells.Get(2, 1).Value = "20段";
            this.Spread_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.Spread_Sheet1.Cells.Get(3, 0).Border = complexBorder7;
            this.Spread_Sheet1.Cells.Get(3, 0).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(3, 0).CellType = textCellType3;
            this.Spread_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(3, 0).Locked = true;
            this.Spread_Sheet1.Cells.Get(3, 0).Value = "じゃかご工法";
            this.Spread_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.SystemColors.Info;
            this.Spread_Sheet1.Cells.Get(3, 1).Border = complexBorder8;
            this.Spread_Sheet1.Cells.Get(3, 1).CanFocus = false;
            this.Spread_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Spread_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.Spread_Sheet1.Cells.Get(3, 1).Locked = true;
            this.Spread_Sheet1.Cells.Get(3, 1).Value = "20段";
            this.Spread_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.Spread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spread_Sheet1.ColumnHeader.Visible = false;
            this.Spread_Sheet1.Columns.Get(0).Width = 166F;
            this.Spread_Sheet1.Columns.Get(1).Width = 110F;
            this.Spread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.Spread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.Spread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.Spread_Sheet1.RowHeader.Visible = false;
            this.Spread_Sheet1.Rows.Get(0).Height = 22F;
            this.Spread_Sheet1.Rows.Get(1).Height = 22F;
            this.Spread_Sheet1.Rows.Get(2).Height = 22F;
            this.Spread_Sheet1.Rows.Get(3).Height = 22F;
            this.Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // BlockRowReferenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 191);
            this.Controls.Add(this.Spread);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockRowReferenceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "各段列数";
            ((System.ComponentModel.ISupportInitialize)(this.Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spread_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonClose;
        private FarPoint.Win.Spread.FpSpread Spread;
        private FarPoint.Win.Spread.SheetView Spread_Sheet1;

    }
}
