/*
 * Lets the user edit labour rates, book-specific unit prices, estimation parameters and a
 * work-rate table for the reference book held in the caller's application data. The constructor
 * records the book and keeps a deep copy of the setting for Cancel. It then lays out the grids per
 * book in SetControl and fills them through SetDlgItem and SetBugaSpread. GetDlgItem and
 * GetBugaSpread move edits back into the live setting by walking the same tables in the same
 * order, so grid row i pairs with model row i. OK, file save and the fixed-value button read the
 * grids first; file load, factory reset and the fixed-value dialog change the setting and then
 * refill the grids.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 単価・歩掛設定画面クラス
    /// </summary>
    public class TankaForm : System.Windows.Forms.Form
    {
        #region "Designer Form"
        //Form は Dispose をオーバーライドして、コンポーネント一覧を消去します。
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not when the
            // finalizer runs.
            if (disposing)
            {
                // InitializeComponent never creates this container, so it stays null, and this
                // check keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposal releases the child controls, including the four spreads.
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更できます。  
        //コード エディタは使用しないでください。
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Its DialogResult closes the form only after the Click handler has run, so GetDlgItem has
        /// written the grids into the setting before the caller sees OK.
        /// </summary>
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Worker labour rates from the common table, with a name column and an editable value
        /// column.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread SprdWorker;
        private FarPoint.Win.Spread.SheetView SprdWorker_Sheet1;
        /// <summary>
        /// Book-specific unit prices with name, value and a designer-locked unit column.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread SprdTanka;
        private FarPoint.Win.Spread.SheetView SprdTanka_Sheet1;
        /// <summary>
        /// Work-rate grid with 17 columns and a two-row header. SetBugaSpreadRow and SetBugaSpread
        /// set its lock state row by row.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread SprdBuga;
        private FarPoint.Win.Spread.SheetView SprdBuga_Sheet1;
        /// <summary>
        /// Estimation parameters for the selected book. Its value cells may get their own precision
        /// in SetDlgItem.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread SprdPrm;
        private FarPoint.Win.Spread.SheetView SprdPrm_Sheet1;
        private System.Windows.Forms.Label lblWorker;
        private System.Windows.Forms.Label lblTanka;
        private System.Windows.Forms.Label lblPrm;
        /// <summary>
        /// Its text is replaced at runtime by SetBugaSpread, and SetControl sets its colour from
        /// the book.
        /// </summary>
        private System.Windows.Forms.Label lblBuga;
        /// <summary>
        /// Opens TankaFileForm, which either saves the current setting to a file or loads one into
        /// it.
        /// </summary>
        private System.Windows.Forms.Button tankaFileButton;
        /// <summary>
        /// Explains the blue name colour that SetDlgItem applies to rows shared by all books.
        /// </summary>
        private System.Windows.Forms.Label lblBlueStr;
        /// <summary>
        /// Reads the grids into the setting, then opens TankaFixedForm on that setting.
        /// </summary>
        private System.Windows.Forms.Button tankaFixedButton;
        /// <summary>
        /// Resets the setting to its initial values after a Yes/No confirmation.
        /// </summary>
        private System.Windows.Forms.Button setDefaultButton;

        /// <summary>
        /// Builds the grids' columns, cell types, ranges and header text. SetControl later rewrites
        /// several header texts and one column's precision, so the user does not always see these
        /// designer values. The attribute makes the debugger step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType13 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType14 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType15 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType16 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType17 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType18 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            SprdWorker = new FarPoint.Win.Spread.FpSpread();
            SprdWorker_Sheet1 = new FarPoint.Win.Spread.SheetView();
            SprdTanka = new FarPoint.Win.Spread.FpSpread();
            SprdTanka_Sheet1 = new FarPoint.Win.Spread.SheetView();
            SprdBuga = new FarPoint.Win.Spread.FpSpread();
            SprdBuga_Sheet1 = new FarPoint.Win.Spread.SheetView();
            SprdPrm = new FarPoint.Win.Spread.FpSpread();
            SprdPrm_Sheet1 = new FarPoint.Win.Spread.SheetView();
            lblWorker = new System.Windows.Forms.Label();
            lblTanka = new System.Windows.Forms.Label();
            lblPrm = new System.Windows.Forms.Label();
            lblBuga = new System.Windows.Forms.Label();
            tankaFileButton = new System.Windows.Forms.Button();
            lblBlueStr = new System.Windows.Forms.Label();
            tankaFixedButton = new System.Windows.Forms.Button();
            setDefaultButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(SprdWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdWorker_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdTanka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdTanka_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdBuga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdBuga_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdPrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SprdPrm_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            cancelButton.Location = new System.Drawing.Point(809, 611);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 28);
            cancelButton.TabIndex = 13;
            cancelButton.Text = "キャンセル";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            // 
            // okButton
            // 
            okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            okButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            okButton.Location = new System.Drawing.Point(728, 611);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 28);
            okButton.TabIndex = 12;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new System.EventHandler(okButton_Click);
            // 
            // SprdWorker
            // 
            SprdWorker.AccessibleDescription = "SprdWorker, Sheet1, Row 0, Column 0, ";
            SprdWorker.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdWorker.EditModeReplace = true;
            SprdWorker.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SprdWorker.Location = new System.Drawing.Point(12, 31);
            SprdWorker.Name = "SprdWorker";
            SprdWorker.RetainSelectionBlock = false;
            SprdWorker.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdWorker.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            SprdWorker_Sheet1});
            SprdWorker.Size = new System.Drawing.Size(211, 204);
            SprdWorker.TabIndex = 1;
            SprdWorker.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.SprdWorker.KeyDown += new System.Windows.Forms.KeyEventHandler(SprdWorker_KeyDown);
            // 
            // SprdWorker_Sheet1
            // 
            SprdWorker_Sheet1.Reset();
            SprdWorker_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            SprdWorker_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            SprdWorker_Sheet1.ColumnCount = 2;
            SprdWorker_Sheet1.RowCount = 9;
            SprdWorker_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdWorker_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdWorker_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdWorker_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdWorker_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            SprdWorker_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdWorker_Sheet1.ColumnHeader.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdWorker_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "作業員";
            SprdWorker_Sheet1.ColumnHeader.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdWorker_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "単価(円/人)";
            SprdWorker_Sheet1.Columns.Get(0).CellType = textCellType1;
            SprdWorker_Sheet1.Columns.Get(0).Label = "作業員";
            SprdWorker_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdWorker_Sheet1.Columns.Get(0).Width = 120F;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.MaximumValue = 100000000;
            numberCellType1.MinimumValue = 0;
            numberCellType1.Separator = ",";
            numberCellType1.ShowSeparator = true;
            SprdWorker_Sheet1.Columns.Get(1).CellType = numberCellType1;
            SprdWorker_Sheet1.Columns.Get(1).Label = "単価(円/人)";
            SprdWorker_Sheet1.Columns.Get(1).Locked = false;
            SprdWorker_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdWorker_Sheet1.Columns.Get(1).Width = 85F;
            SprdWorker_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdWorker_Sheet1.DefaultStyle.Locked = true;
            SprdWorker_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdWorker_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            SprdWorker_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdWorker_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdWorker_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdWorker_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            SprdWorker_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdWorker_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            SprdWorker_Sheet1.RowHeader.Columns.Default.Resizable = false;
            SprdWorker_Sheet1.RowHeader.Visible = false;
            SprdWorker_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // SprdTanka
            // 
            SprdTanka.AccessibleDescription = "SprdTanka, Sheet1, Row 0, Column 0, ";
            SprdTanka.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdTanka.EditModeReplace = true;
            SprdTanka.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SprdTanka.Location = new System.Drawing.Point(237, 31);
            SprdTanka.Name = "SprdTanka";
            SprdTanka.RetainSelectionBlock = false;
            SprdTanka.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdTanka.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            SprdTanka_Sheet1});
            SprdTanka.Size = new System.Drawing.Size(315, 204);
            SprdTanka.TabIndex = 3;
            SprdTanka.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.SprdTanka.KeyDown += new System.Windows.Forms.KeyEventHandler(SprdTanka_KeyDown);
            // 
            // SprdTanka_Sheet1
            // 
            SprdTanka_Sheet1.Reset();
            SprdTanka_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            SprdTanka_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            SprdTanka_Sheet1.ColumnCount = 3;
            SprdTanka_Sheet1.RowCount = 9;
            SprdTanka_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdTanka_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdTanka_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdTanka_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdTanka_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            SprdTanka_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "項目名";
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "値";
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdTanka_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "単位";
            SprdTanka_Sheet1.Columns.Get(0).CellType = textCellType2;
            SprdTanka_Sheet1.Columns.Get(0).Label = "項目名";
            SprdTanka_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdTanka_Sheet1.Columns.Get(0).Width = 170F;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.MaximumValue = 100000000;
            numberCellType2.MinimumValue = 0;
            numberCellType2.Separator = ",";
            numberCellType2.ShowSeparator = true;
            SprdTanka_Sheet1.Columns.Get(1).CellType = numberCellType2;
            SprdTanka_Sheet1.Columns.Get(1).Label = "値";
            SprdTanka_Sheet1.Columns.Get(1).Locked = false;
            SprdTanka_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdTanka_Sheet1.Columns.Get(2).CellType = textCellType3;
            SprdTanka_Sheet1.Columns.Get(2).Label = "単位";
            SprdTanka_Sheet1.Columns.Get(2).Locked = true;
            SprdTanka_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdTanka_Sheet1.Columns.Get(2).Width = 80F;
            SprdTanka_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdTanka_Sheet1.DefaultStyle.Locked = true;
            SprdTanka_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdTanka_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            SprdTanka_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdTanka_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdTanka_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdTanka_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            SprdTanka_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdTanka_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            SprdTanka_Sheet1.RowHeader.Columns.Default.Resizable = false;
            SprdTanka_Sheet1.RowHeader.Visible = false;
            SprdTanka_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // SprdBuga
            // 
            SprdBuga.AccessibleDescription = "SprdBuga, Sheet1, Row 0, Column 0, ";
            SprdBuga.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            SprdBuga.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdBuga.EditModeReplace = true;
            SprdBuga.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SprdBuga.Location = new System.Drawing.Point(12, 266);
            SprdBuga.Name = "SprdBuga";
            SprdBuga.RetainSelectionBlock = false;
            SprdBuga.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdBuga.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            SprdBuga_Sheet1});
            SprdBuga.Size = new System.Drawing.Size(871, 330);
            SprdBuga.TabIndex = 8;
            this.SprdBuga.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.SprdBuga_Change);
            this.SprdBuga.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SprdBuga_KeyDown);
            // 
            // SprdBuga_Sheet1
            // 
            SprdBuga_Sheet1.Reset();
            SprdBuga_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            SprdBuga_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            SprdBuga_Sheet1.ColumnCount = 17;
            SprdBuga_Sheet1.ColumnHeader.RowCount = 2;
            SprdBuga_Sheet1.RowCount = 13;
            SprdBuga_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdBuga_Sheet1.Cells.Get(0, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdBuga_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdBuga_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdBuga_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            SprdBuga_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 0).RowSpan = 2;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "工種";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 1).RowSpan = 2;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "条件";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 2).RowSpan = 2;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "詰石量(m3)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 3).ColumnSpan = 3;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "編成人員";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 6).ColumnSpan = 2;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "日当り施工量";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 8).ColumnSpan = 4;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "10袋当りの作業日数";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 12).RowSpan = 2;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "諸雑費(%)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 13).ColumnSpan = 4;
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "バックホウ運転";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 15).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 15).Value = "値";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 16).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(0, 16).Value = "単位";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 3).Value = "世話役(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 4).Value = "特殊作業員(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 5).Value = "普通作業員(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 6).Value = "施工量 D(袋/日)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 7).Value = "10袋当りの作業日数(日/10袋)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 8).Value = "世話役(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 9).Value = "特殊作業員(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 10).Value = "普通作業員(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 11).Value = "バックホウ運転(日)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 13).Value = "特殊運転手(人)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 14).Value = "燃料(リットル)";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 15).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 15).Value = "機械損料";
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 16).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdBuga_Sheet1.ColumnHeader.Cells.Get(1, 16).Value = "諸雑費(%)";
            SprdBuga_Sheet1.ColumnHeader.Rows.Get(1).Height = 45F;
            SprdBuga_Sheet1.Columns.Get(0).CellType = textCellType4;
            SprdBuga_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(0).Width = 100F;
            SprdBuga_Sheet1.Columns.Get(1).CellType = textCellType5;
            SprdBuga_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(1).Width = 80F;
            numberCellType3.DecimalPlaces = 1;
            numberCellType3.MaximumValue = 100000000;
            numberCellType3.MinimumValue = 0;
            numberCellType3.Separator = ",";
            numberCellType3.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(2).CellType = numberCellType3;
            SprdBuga_Sheet1.Columns.Get(2).Locked = false;
            SprdBuga_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(2).Width = 50F;
            numberCellType4.DecimalPlaces = 1;
            numberCellType4.MaximumValue = 1000;
            numberCellType4.MinimumValue = 0;
            numberCellType4.Separator = ",";
            numberCellType4.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(3).CellType = numberCellType4;
            SprdBuga_Sheet1.Columns.Get(3).Label = "世話役(人)";
            SprdBuga_Sheet1.Columns.Get(3).Locked = false;
            SprdBuga_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(3).Width = 50F;
            numberCellType5.DecimalPlaces = 1;
            numberCellType5.MaximumValue = 1000;
            numberCellType5.MinimumValue = 0;
            numberCellType5.Separator = ",";
            numberCellType5.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(4).CellType = numberCellType5;
            SprdBuga_Sheet1.Columns.Get(4).Label = "特殊作業員(人)";
            SprdBuga_Sheet1.Columns.Get(4).Locked = false;
            SprdBuga_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(4).Width = 50F;
            numberCellType6.DecimalPlaces = 1;
            numberCellType6.MaximumValue = 1000;
            numberCellType6.MinimumValue = 0;
            numberCellType6.Separator = ",";
            numberCellType6.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(5).CellType = numberCellType6;
            SprdBuga_Sheet1.Columns.Get(5).Label = "普通作業員(人)";
            SprdBuga_Sheet1.Columns.Get(5).Locked = false;
            SprdBuga_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(5).Width = 50F;
            numberCellType7.DecimalPlaces = 0;
            numberCellType7.MaximumValue = 1000;
            numberCellType7.MinimumValue = 0;
            numberCellType7.Separator = ",";
            numberCellType7.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(6).CellType = numberCellType7;
            SprdBuga_Sheet1.Columns.Get(6).Label = "施工量 D(袋/日)";
            SprdBuga_Sheet1.Columns.Get(6).Locked = false;
            SprdBuga_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            numberCellType8.DecimalPlaces = 3;
            numberCellType8.MaximumValue = 10000000;
            numberCellType8.MinimumValue = 0;
            numberCellType8.Separator = ",";
            numberCellType8.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(7).CellType = numberCellType8;
            SprdBuga_Sheet1.Columns.Get(7).Label = "10袋当りの作業日数(日/10袋)";
            SprdBuga_Sheet1.Columns.Get(7).Locked = true;
            SprdBuga_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            numberCellType9.DecimalPlaces = 3;
            numberCellType9.MaximumValue = 1000;
            numberCellType9.MinimumValue = 0;
            numberCellType9.Separator = ",";
            numberCellType9.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(8).CellType = numberCellType9;
            SprdBuga_Sheet1.Columns.Get(8).Label = "世話役(人)";
            SprdBuga_Sheet1.Columns.Get(8).Locked = false;
            SprdBuga_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(8).Width = 50F;
            numberCellType10.DecimalPlaces = 3;
            numberCellType10.MaximumValue = 1000;
            numberCellType10.MinimumValue = 0;
            numberCellType10.Separator = ",";
            numberCellType10.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(9).CellType = numberCellType10;
            SprdBuga_Sheet1.Columns.Get(9).Label = "特殊作業員(人)";
            SprdBuga_Sheet1.Columns.Get(9).Locked = false;
            SprdBuga_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(9).Width = 50F;
            numberCellType11.DecimalPlaces = 3;
            numberCellType11.MaximumValue = 1000;
            numberCellType11.MinimumValue = 0;
            numberCellType11.Separator = ",";
            numberCellType11.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(10).CellType = numberCellType11;
            SprdBuga_Sheet1.Columns.Get(10).Label = "普通作業員(人)";
            SprdBuga_Sheet1.Columns.Get(10).Locked = false;
            SprdBuga_Sheet1.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(10).Width = 50F;
            numberCellType12.DecimalPlaces = 3;
            numberCellType12.MaximumValue = 1000;
            numberCellType12.MinimumValue = 0;
            numberCellType12.Separator = ",";
            numberCellType12.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(11).CellType = numberCellType12;
            SprdBuga_Sheet1.Columns.Get(11).Label = "バックホウ運転(日)";
            SprdBuga_Sheet1.Columns.Get(11).Locked = false;
            SprdBuga_Sheet1.Columns.Get(11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            numberCellType13.DecimalPlaces = 1;
            numberCellType13.MaximumValue = 1000;
            numberCellType13.MinimumValue = 0;
            numberCellType13.Separator = ",";
            numberCellType13.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(12).CellType = numberCellType13;
            SprdBuga_Sheet1.Columns.Get(12).Locked = false;
            SprdBuga_Sheet1.Columns.Get(12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(12).Width = 50F;
            numberCellType14.DecimalPlaces = 1;
            numberCellType14.MaximumValue = 1000;
            numberCellType14.MinimumValue = 0;
            numberCellType14.Separator = ",";
            numberCellType14.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(13).CellType = numberCellType14;
            SprdBuga_Sheet1.Columns.Get(13).Label = "特殊運転手(人)";
            SprdBuga_Sheet1.Columns.Get(13).Locked = false;
            SprdBuga_Sheet1.Columns.Get(13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(13).Width = 50F;
            numberCellType15.DecimalPlaces = 1;
            numberCellType15.MaximumValue = 1000;
            numberCellType15.MinimumValue = 0;
            numberCellType15.Separator = ",";
            numberCellType15.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(14).CellType = numberCellType15;
            SprdBuga_Sheet1.Columns.Get(14).Label = "燃料(リットル)";
            SprdBuga_Sheet1.Columns.Get(14).Locked = false;
            SprdBuga_Sheet1.Columns.Get(14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(14).Width = 50F;
            numberCellType16.DecimalPlaces = 2;
            numberCellType16.MaximumValue = 10000000;
            numberCellType16.MinimumValue = 0;
            numberCellType16.Separator = ",";
            numberCellType16.ShowSeparator = true;
            SprdBuga_Sheet1.Columns.Get(15).CellType = numberCellType16;
            SprdBuga_Sheet1.Columns.Get(15).Label = "機械損料";
            SprdBuga_Sheet1.Columns.Get(15).Locked = false;
            SprdBuga_Sheet1.Columns.Get(15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(15).Width = 50F;
            numberCellType17.DecimalPlaces = 1;
            numberCellType17.MaximumValue = 1000;
            numberCellType17.MinimumValue = 0;
            SprdBuga_Sheet1.Columns.Get(16).CellType = numberCellType17;
            SprdBuga_Sheet1.Columns.Get(16).Label = "諸雑費(%)";
            SprdBuga_Sheet1.Columns.Get(16).Locked = false;
            SprdBuga_Sheet1.Columns.Get(16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdBuga_Sheet1.Columns.Get(16).Width = 50F;
            SprdBuga_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdBuga_Sheet1.DefaultStyle.Locked = true;
            SprdBuga_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdBuga_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            SprdBuga_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdBuga_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdBuga_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdBuga_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            SprdBuga_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdBuga_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            SprdBuga_Sheet1.RowHeader.Columns.Default.Resizable = false;
            SprdBuga_Sheet1.RowHeader.Columns.Get(0).Width = 41F;
            SprdBuga_Sheet1.RowHeader.Visible = false;
            SprdBuga_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // SprdPrm
            // 
            SprdPrm.AccessibleDescription = "SprdPrm, Sheet1, Row 0, Column 0, ";
            SprdPrm.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdPrm.EditModeReplace = true;
            SprdPrm.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SprdPrm.Location = new System.Drawing.Point(567, 31);
            SprdPrm.Name = "SprdPrm";
            SprdPrm.RetainSelectionBlock = false;
            SprdPrm.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            SprdPrm.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            SprdPrm_Sheet1});
            SprdPrm.Size = new System.Drawing.Size(315, 204);
            SprdPrm.TabIndex = 6;
            SprdPrm.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.SprdPrm.KeyDown += new System.Windows.Forms.KeyEventHandler(SprdPrm_KeyDown);
            // 
            // SprdPrm_Sheet1
            // 
            SprdPrm_Sheet1.Reset();
            SprdPrm_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            SprdPrm_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            SprdPrm_Sheet1.ColumnCount = 3;
            SprdPrm_Sheet1.RowCount = 9;
            SprdPrm_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdPrm_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdPrm_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdPrm_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdPrm_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            SprdPrm_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "項目名";
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "値";
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            SprdPrm_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "単位";
            SprdPrm_Sheet1.Columns.Get(0).CellType = textCellType6;
            SprdPrm_Sheet1.Columns.Get(0).Label = "項目名";
            SprdPrm_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdPrm_Sheet1.Columns.Get(0).Width = 170F;
            numberCellType18.DecimalPlaces = 3;
            numberCellType18.MaximumValue = 100000000;
            numberCellType18.MinimumValue = 0;
            numberCellType18.Separator = ",";
            numberCellType18.ShowSeparator = true;
            SprdPrm_Sheet1.Columns.Get(1).CellType = numberCellType18;
            SprdPrm_Sheet1.Columns.Get(1).Label = "値";
            SprdPrm_Sheet1.Columns.Get(1).Locked = false;
            SprdPrm_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdPrm_Sheet1.Columns.Get(2).CellType = textCellType7;
            SprdPrm_Sheet1.Columns.Get(2).Label = "単位";
            SprdPrm_Sheet1.Columns.Get(2).Locked = true;
            SprdPrm_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            SprdPrm_Sheet1.Columns.Get(2).Width = 80F;
            SprdPrm_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdPrm_Sheet1.DefaultStyle.Locked = true;
            SprdPrm_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdPrm_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            SprdPrm_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdPrm_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            SprdPrm_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            SprdPrm_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            SprdPrm_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            SprdPrm_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            SprdPrm_Sheet1.RowHeader.Columns.Default.Resizable = false;
            SprdPrm_Sheet1.RowHeader.Visible = false;
            SprdPrm_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblWorker
            // 
            lblWorker.AutoSize = true;
            lblWorker.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblWorker.Location = new System.Drawing.Point(12, 13);
            lblWorker.Name = "lblWorker";
            lblWorker.Size = new System.Drawing.Size(49, 13);
            lblWorker.TabIndex = 0;
            lblWorker.Text = "労務費";
            // 
            // lblTanka
            // 
            lblTanka.AutoSize = true;
            lblTanka.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblTanka.Location = new System.Drawing.Point(237, 13);
            lblTanka.Name = "lblTanka";
            lblTanka.Size = new System.Drawing.Size(35, 13);
            lblTanka.TabIndex = 2;
            lblTanka.Text = "単価";
            // 
            // lblPrm
            // 
            lblPrm.AutoSize = true;
            lblPrm.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblPrm.Location = new System.Drawing.Point(567, 13);
            lblPrm.Name = "lblPrm";
            lblPrm.Size = new System.Drawing.Size(63, 13);
            lblPrm.TabIndex = 5;
            lblPrm.Text = "積算条件";
            // 
            // lblBuga
            // 
            lblBuga.AutoSize = true;
            lblBuga.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblBuga.Location = new System.Drawing.Point(12, 250);
            lblBuga.Name = "lblBuga";
            lblBuga.Size = new System.Drawing.Size(77, 13);
            lblBuga.TabIndex = 7;
            lblBuga.Text = "○○○歩掛";
            // 
            // tankaFileButton
            // 
            tankaFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            tankaFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tankaFileButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tankaFileButton.Location = new System.Drawing.Point(142, 611);
            tankaFileButton.Name = "tankaFileButton";
            tankaFileButton.Size = new System.Drawing.Size(133, 28);
            tankaFileButton.TabIndex = 10;
            tankaFileButton.Text = "ファイルから読み込む";
            tankaFileButton.UseVisualStyleBackColor = false;
            tankaFileButton.Click += new System.EventHandler(tankaFileButton_Click);
            // 
            // lblBlueStr
            // 
            lblBlueStr.AutoSize = true;
            lblBlueStr.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblBlueStr.ForeColor = System.Drawing.Color.Blue;
            lblBlueStr.Location = new System.Drawing.Point(342, 13);
            lblBlueStr.Name = "lblBlueStr";
            lblBlueStr.Size = new System.Drawing.Size(205, 13);
            lblBlueStr.TabIndex = 4;
            lblBlueStr.Text = "※青文字の項目は全基準で共通です";
            // 
            // tankaFixedButton
            // 
            tankaFixedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            tankaFixedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tankaFixedButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tankaFixedButton.Location = new System.Drawing.Point(607, 611);
            tankaFixedButton.Name = "tankaFixedButton";
            tankaFixedButton.Size = new System.Drawing.Size(99, 28);
            tankaFixedButton.TabIndex = 11;
            tankaFixedButton.Text = "既定値の設定";
            tankaFixedButton.UseVisualStyleBackColor = false;
            tankaFixedButton.Click += new System.EventHandler(tankaFixedButton_Click);
            // 
            // setDefaultButton
            // 
            setDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            setDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            setDefaultButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            setDefaultButton.Location = new System.Drawing.Point(12, 611);
            setDefaultButton.Name = "setDefaultButton";
            setDefaultButton.Size = new System.Drawing.Size(121, 28);
            setDefaultButton.TabIndex = 9;
            setDefaultButton.Text = "出荷時の値をセット";
            setDefaultButton.UseVisualStyleBackColor = true;
            setDefaultButton.Click += new System.EventHandler(setDefaultButton_Click);
            // 
            // TankaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 649);
            this.ControlBox = false;
            this.Controls.Add(this.setDefaultButton);
            this.Controls.Add(this.tankaFixedButton);
            this.Controls.Add(this.lblBlueStr);
            this.Controls.Add(this.tankaFileButton);
            this.Controls.Add(this.lblBuga);
            this.Controls.Add(this.lblPrm);
            this.Controls.Add(this.lblTanka);
            this.Controls.Add(this.lblWorker);
            this.Controls.Add(this.SprdPrm);
            this.Controls.Add(this.SprdBuga);
            this.Controls.Add(this.SprdTanka);
            this.Controls.Add(this.SprdWorker);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MinimumSize = new System.Drawing.Size(915, 480);
            this.Name = "TankaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "単価・歩掛設定";
            ((System.ComponentModel.ISupportInitialize)(SprdWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdWorker_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdTanka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdTanka_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdBuga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdBuga_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdPrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SprdPrm_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Column indices for SprdWorker, SprdTanka and SprdPrm. SprdWorker has only two columns,
        /// so CLM_UNIT is used only for the other two sheets.
        /// </summary>
        const int CLM_NAME = 0;
        const int CLM_VALU = 1;
        /// <summary>
        /// The unit text comes from each row's Unit field and is locked in the designer. GetDlgItem
        /// never reads it back.
        /// </summary>
        const int CLM_UNIT = 2;
        /// <summary>
        /// Column indices of SprdBuga. They must follow the designer's 17 columns, because the
        /// header spans depend on this order: 編成人員 covers 3 to 5, the days group 8 to 11, and
        /// バックホウ運転 13 to 16.
        /// </summary>
        const int COL_PROC = 0;
        const int COL_COND = 1;
        /// <summary>
        /// The stone volume column is hidden by SetControl. SetBugaSpreadRow never fills it, and
        /// GetBugaSpreadRow never reads it.
        /// </summary>
        const int COL_TUME = 2;
        const int COL_SSWA = 3;
        const int COL_SWKS = 4;
        const int COL_SWKG = 5;
        /// <summary>
        /// This is the upper end of the staff group, columns 3 to 6, whose lock follows
        /// IsInputDays.
        /// </summary>
        const int COL_DDAY = 6;
        /// <summary>
        /// Locked in the designer and filled from DaysConstructTen, but never read back into the
        /// row.
        /// </summary>
        const int COL_DTEN = 7;
        const int COL_DSWA = 8;
        const int COL_DWKS = 9;
        const int COL_DWKG = 10;
        /// <summary>
        /// This is the upper end of the days group, 8 to 11. It is shown only for Jakago but filled
        /// and locked for every book.
        /// </summary>
        const int COL_DBHO = 11;
        /// <summary>
        /// This is the lower end of the group 12 to 16, which GetBugaSpreadRow reads whatever
        /// IsInputDays holds.
        /// </summary>
        const int COL_ZAPI = 12;
        const int COL_BDRV = 13;
        const int COL_BFUL = 14;
        const int COL_BLOS = 15;
        /// <summary>
        /// This is the last column, so a range from COL_PROC to here covers the whole row.
        /// </summary>
        const int COL_BZAP = 16;

        /// <summary>
        /// This is the caller's object, not a copy, so every change made here is visible to the
        /// caller.
        /// </summary>
        private FutonKagoApplicationData _tempolaryAppData;                 // テンポラリプロジェクトデータ
        /// <summary>
        /// Captured once in the constructor. Every per-book branch in this form tests this field,
        /// not the caller's current ReferenceBook.
        /// </summary>
        private ReferencesBookType _referencesBook;                         // 採用する基準書
        /// <summary>
        /// Only the Cancel handler reads this field. It assigns a fresh deep copy of it back to the
        /// caller, so this saved copy itself is never changed.
        /// </summary>
        private TankaSetting _backSetting;                                  // 設定退避用

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_applicationData"></param>
        public TankaForm(FutonKagoApplicationData _applicationData)
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();

            // 入力データ参照
            _tempolaryAppData = _applicationData;
            // The layout, labels, lock rules and table choice all depend on this value. The book
            // cannot change while the dialog is open.
            _referencesBook = _tempolaryAppData.ReferenceBook;
            // The dialog writes straight into the caller's TankaSetting: grid reads, file loads
            // and factory reset all change it in place. This deep copy is the only state that
            // Cancel can restore.
            _backSetting = DeepCopyUtils.DeepCopy(_tempolaryAppData.TankaSetting);  // 設定退避用

            // イベント初期化
            SetControl();

            // ダイアログセット
            SetDlgItem();
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        private void SetControl()
        {
            // スプレッド初期設定
            SprdUtils.SetDefaultSpread(SprdWorker, false, true, false);
            SprdUtils.SetDefaultSpread(SprdTanka, false, true, false);
            SprdUtils.SetDefaultSpread(SprdPrm, false, true, false);
            // SprdBuga is the only grid passed true as the last argument to
            // SprdUtils.SetDefaultSpread.
            SprdUtils.SetDefaultSpread(SprdBuga, false, true, true);

            // 歩掛ラベル色
            lblBuga.ForeColor = TankaSettingFile.GetColor(_referencesBook);

            // 歩掛項目名
            SheetView sheet_buga = SprdBuga.ActiveSheet;
            // These replace the designer's header texts with line breaks. The 45-point second
            // header row fits up to three lines.
            sheet_buga.ColumnHeader.Cells[1, COL_TUME].Text = "詰石量\n(m3)";
            sheet_buga.ColumnHeader.Cells[1, COL_SSWA].Text = "世話役\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_SWKS].Text = "特殊\n作業員\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_SWKG].Text = "普通\n作業員\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_DDAY].Text = "施工量\nD\n(袋/日)";
            sheet_buga.ColumnHeader.Cells[1, COL_DTEN].Text = "10袋当りの\n作業日数\n(日/10袋)";

            // 蛇かごの場合は10m当り
            if (_referencesBook != ReferencesBookType.Jakago)
            {
                // 10袋当りの作業日数
                sheet_buga.ColumnHeader.Cells[0, COL_DSWA].Text = "10袋当りの作業日数";
            }
            else
            {
                // 10m当りの作業日数
                sheet_buga.ColumnHeader.Cells[0, COL_DSWA].Text = "10m当りの作業日数";
            }

            sheet_buga.ColumnHeader.Cells[1, COL_DSWA].Text = "世話役\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_DWKS].Text = "特殊\n作業員\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_DWKG].Text = "普通\n作業員\n(人)";
            // This is written to header row 0 because, in the designer, this cell spans both
            // header rows.
            sheet_buga.ColumnHeader.Cells[0, COL_ZAPI].Text = "諸雑費\n(%)";

            // 蛇かごの場合は1時間当り
            NumberCellType driverCellType = (NumberCellType)sheet_buga.Columns[COL_BDRV].CellType;
            // The same NumberCellType instance serves the whole driver column, so changing its
            // precision affects every row. Jakago works per hour and needs 3 decimals; the other
            // books work per day and use 1.
            if (_referencesBook != ReferencesBookType.Jakago)
            {
                sheet_buga.ColumnHeader.Cells[1, COL_DBHO].Text = "バックホウ\n運転\n(日)";
                sheet_buga.ColumnHeader.Cells[0, COL_BDRV].Text = "バックホウ運転 1日当り";
                // Because the column shares one cell type, this precision applies to every driver
                // cell in the grid.
                driverCellType.DecimalPlaces = 1;

            }
            else
            {
                sheet_buga.ColumnHeader.Cells[1, COL_DBHO].Text = "バックホウ\n運転\n(h)";
                sheet_buga.ColumnHeader.Cells[0, COL_BDRV].Text = "バックホウ運転 1時間当り";
                driverCellType.DecimalPlaces = 3;
            }
            // The remaining second-row texts are the same for every book.
            sheet_buga.ColumnHeader.Cells[1, COL_BDRV].Text = "特殊\n運転手\n(人)";
            sheet_buga.ColumnHeader.Cells[1, COL_BFUL].Text = "燃料\n(リットル)";
            // Donou labels the machine column as a rental fee; the other books label it as a loss
            // cost.
            if (_referencesBook == ReferencesBookType.Donou)
            {
                sheet_buga.ColumnHeader.Cells[1, COL_BLOS].Text = "機械\n賃料";
            }
            else
            {
                sheet_buga.ColumnHeader.Cells[1, COL_BLOS].Text = "機械\n損料";
            }
            // Unlike the misc-cost header at COL_ZAPI, this one sits only in the second header row
            // under the backhoe group.
            sheet_buga.ColumnHeader.Cells[1, COL_BZAP].Text = "諸雑費\n(%)";

            // 蛇かごの場合は編成人員を非表示
            sheet_buga.Columns[COL_SSWA, COL_DTEN].Visible = _referencesBook != ReferencesBookType.Jakago;  //世話役以下

            // The stone volume column is always hidden, whatever the book.
            sheet_buga.Columns[COL_TUME].Visible = false;
            // The backhoe-days column is shown only for Jakago.
            sheet_buga.Columns[COL_DBHO].Visible = _referencesBook == ReferencesBookType.Jakago;  //蛇かごのみ
        }

        /// <summary>
        /// ダイアログセット
        /// </summary>
        private void SetDlgItem()
        {
            // This is the live setting, not a copy. Calling SetDlgItem again after a load, a reset
            // or a fixed-value change therefore shows the new state.
            TankaSetting setting = _tempolaryAppData.TankaSetting;

            // FpSprdWorker (共通)
            TankaTable tankaTable = setting.GetTable(ETankaCategory.Common);
            // Unlike SprdTanka and SprdPrm, this grid is never resized here, so it keeps the
            // designer's 9 rows.
            SheetView sheet = SprdWorker.ActiveSheet;
            for (int row = 0; row < tankaTable.Count; row++)
            {
                TankaRow tankaRow = tankaTable.GetAt(row);
                sheet.Cells[row, CLM_NAME].Text = tankaRow.Name;
                // Worker rates are always common to every book, so they are always blue.
                sheet.Cells[row, CLM_NAME].ForeColor = Color.Blue;
                sheet.Cells[row, CLM_VALU].Value = tankaRow.Tanka;
                // Turns the input method editor off on the value cell so that digits are typed
                // directly.
                sheet.Cells[row, CLM_VALU].ImeMode = ImeMode.Disable;
            }
            // Rows past the table are blanked and locked, so entries left from a longer table
            // cannot be edited.
            for (int row = tankaTable.Count; row < sheet.RowCount; row++)
            {
                sheet.Cells[row, CLM_NAME, row, CLM_VALU].Text = "";
                sheet.Cells[row, CLM_NAME, row, CLM_VALU].Locked = true;
            }


            // 基準書別単価
            int iBlueCtg = 0;
            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                // If the book matches none of the three, tankaTable is still the common table and
                // iBlueCtg stays 0.
                tankaTable = setting.GetTable(ETankaCategory.Donou);
                // Rows whose Category equals this value are book-specific and drawn black. All
                // others are drawn blue, matching the label saying blue items are common to every
                // book.
                iBlueCtg = 4;
            }
            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                tankaTable = setting.GetTable(ETankaCategory.Rubblenet);
                iBlueCtg = 8;
            }
            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                tankaTable = setting.GetTable(ETankaCategory.Jakago);
                iBlueCtg = 16;
            }
            // FpSprdTanka
            sheet = SprdTanka.ActiveSheet;
            // The sheet only grows to fit the table and never shrinks. Surplus rows are blanked by
            // the next loop.
            if (sheet.RowCount < tankaTable.Count)
            {
                sheet.RowCount = tankaTable.Count;
            }
            // Grid row i holds table row i. GetDlgItem depends on this order when it writes the
            // values back.
            for (int row = 0; row < tankaTable.Count; row++)
            {
                TankaRow tankaRow = tankaTable.GetAt(row);
                sheet.Cells[row, CLM_NAME].Text = tankaRow.Name;
                // Worked example: for Donou, iBlueCtg is 4, so a row with Category 4 is drawn
                // black and a row with any other Category is drawn blue.
                sheet.Cells[row, CLM_NAME].ForeColor = (tankaRow.Category == iBlueCtg) ? Color.Black : Color.Blue;
                sheet.Cells[row, CLM_VALU].Value = tankaRow.Tanka;
                sheet.Cells[row, CLM_VALU].ImeMode = ImeMode.Disable;
                // The unit is shown for display only. Its column is locked, and GetDlgItem does
                // not read it.
                sheet.Cells[row, CLM_UNIT].Value = tankaRow.Unit;
            }
            for (int row = tankaTable.Count; row < sheet.RowCount; row++)
            {
                sheet.Cells[row, CLM_NAME, row, CLM_UNIT].Text = "";
                sheet.Cells[row, CLM_NAME, row, CLM_UNIT].Locked = true;
            }

            // 積算条件
            PrmTable prmTable = null;
            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                prmTable = setting.Donou.PrmTable;
            }
            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                prmTable = setting.Rubblenet.PrmTable;
            }
            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                prmTable = setting.Jakago.PrmTable;
            }
            // When the book matches none of the three, prmTable stays null and SprdPrm is left as
            // it was.
            if (prmTable != null)
            {
                sheet = SprdPrm.ActiveSheet;
                if (sheet.RowCount < prmTable.Count)
                {
                    sheet.RowCount = prmTable.Count;
                }
                for (int row = 0; row < prmTable.Count; row++)
                {
                    PrmRow prmRow = prmTable.GetAt(row);
                    sheet.Cells[row, CLM_NAME].Text = prmRow.Name;
                    // A negative DecimalPlaces keeps the column's designer cell type, which has 3
                    // decimals.
                    if (prmRow.DecimalPlaces >= 0)
                    {
                        // 小数点以下
                        NumberCellType cellTypeN = new NumberCellType();
                        // A row with DecimalPlaces 0 gets an integer-only cell. The new cell type
                        // sets only DecimalPlaces, so the column's range and separator settings
                        // are not carried over to it.
                        cellTypeN.DecimalPlaces = prmRow.DecimalPlaces;
                        // Each cell gets its own cell type, so one row's precision does not change
                        // the others.
                        sheet.Cells[row, CLM_VALU].CellType = cellTypeN;
                    }
                    sheet.Cells[row, CLM_VALU].Value = prmRow.Value;
                    sheet.Cells[row, CLM_VALU].ImeMode = ImeMode.Disable;
                    // As in SprdTanka, the unit goes into the designer-locked third column.
                    sheet.Cells[row, CLM_UNIT].Value = prmRow.Unit;
                }
                for (int row = prmTable.Count; row < sheet.RowCount; row++)
                {
                    sheet.Cells[row, CLM_NAME, row, CLM_UNIT].Text = "";
                    sheet.Cells[row, CLM_NAME, row, CLM_UNIT].Locked = true;
                }
            }

            // 歩掛
            SetBugaSpread();
        }

        /// <summary>
        /// Fills SprdBuga from the selected book's rows and sets lblBuga. It applies per-book
        /// blanking and locking after SetBugaSpreadRow's own locks, then locks the rows past the
        /// data. SetDlgItem calls it, and so does each change in the grid for non-Jakago books.
        /// </summary>
        private void SetBugaSpread()
        {
            TankaSetting setting = _tempolaryAppData.TankaSetting;
            string process1 = "";
            // This is tracked apart from process1, so a condition is written only when its text
            // differs from the row above, even across a process change. Example: process A with
            // condition X followed by process B with condition X leaves B's first condition cell
            // unwritten.
            string condition1 = "";
            SheetView sheet = SprdBuga.ActiveSheet;
            // This holds the number of data rows. It stays 0 when the book matches none, and then
            // the final loop locks all 13 designer rows.
            int iRowCnt = 0;

            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                // The label becomes the book's fixed explanation followed by the word for work
                // rate.
                lblBuga.Text = TankaSettingFile.GetFixedExplain(ETankaType.Donou) + "歩掛";
                BugaDonou bugaDonou = setting.Donou;

                // 歩掛スプレッド
                for (int row = 0; row < bugaDonou.Count; row++)
                {
                    // The model row index is used as the sheet row index. The sheet is not resized
                    // here and keeps the designer's 13 rows.
                    BugaDonouRow bugdDonouRow = bugaDonou.GetCommonRow(row);

                    // 工種名
                    if (bugdDonouRow.GetProcess() != process1)
                    {
                        process1 = bugdDonouRow.GetProcess();
                        // A name is written only when it differs from the row above, so a run of
                        // rows with the same process shows it once. process1 starts empty, so an
                        // empty first name writes nothing.
                        sheet.Cells[row, COL_PROC].Text = process1;
                    }

                    // 条件
                    if (bugdDonouRow.GetCondition() != condition1)
                    {
                        condition1 = bugdDonouRow.GetCondition();
                        sheet.Cells[row, COL_COND].Text = condition1;
                    }

                    // 歩掛スプレッド編集
                    SetBugaSpreadRow(row, bugdDonouRow);

                    // In Donou, Remove rows have no ordinary worker, so both worker cells for that
                    // role are blanked.
                    if (bugdDonouRow.DonouProcess == EstyDonouProcess.Remove)
                    {
                        // 普通作業員なし
                        sheet.Cells[row, COL_SWKG].Text = "";
                        // This must follow SetBugaSpreadRow, which resets Locked on both worker
                        // ranges. Run before it, this lock would be overwritten.
                        sheet.Cells[row, COL_SWKG].Locked = true;
                        sheet.Cells[row, COL_DWKG].Text = "";
                        sheet.Cells[row, COL_DWKG].Locked = true;
                    }
                    if (bugdDonouRow.DonouProcess == EstyDonouProcess.Setting ||
                        bugdDonouRow.DonouProcess == EstyDonouProcess.Remove)
                    {
                        // For these two processes the Above6m condition has no backhoe
                        // operation, so all four backhoe columns are blanked and locked.
                        if (bugdDonouRow.DonouCondition == EstyDonouCondition.Above6m)
                        {
                            // バックホウ運転なし
                            sheet.Cells[row, COL_BDRV, row, COL_BZAP].Text = "";
                            sheet.Cells[row, COL_BDRV, row, COL_BZAP].Locked = true;
                        }
                    }
                }

                // Rows from here down to the sheet's end are locked below.
                iRowCnt = bugaDonou.Count;
            }

            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                lblBuga.Text = TankaSettingFile.GetFixedExplain(ETankaType.Rubblenet) + "歩掛";
                BugaRubblenet bugaRubblenet = setting.Rubblenet;

                // 歩掛スプレッド
                for (int row = 0; row < bugaRubblenet.Count; row++)
                {
                    // Same grouping of process and condition names as in the Donou branch, with
                    // the same starting values.
                    BugaRubblenetRow bugaRubblenetRow = bugaRubblenet.GetCommonRow(row);

                    // 工種名
                    if (bugaRubblenetRow.GetProcess() != process1)
                    {
                        process1 = bugaRubblenetRow.GetProcess();
                        sheet.Cells[row, COL_PROC].Text = process1;
                    }

                    // 条件
                    if (bugaRubblenetRow.GetCondition() != condition1)
                    {
                        condition1 = bugaRubblenetRow.GetCondition();
                        sheet.Cells[row, COL_COND].Text = condition1;
                    }

                    // 歩掛スプレッド編集
                    SetBugaSpreadRow(row, bugaRubblenetRow);

                    // These processes have no backhoe operation at all, whatever the condition.
                    if (bugaRubblenetRow.RubblenetProcess == EstyRubblenetProcess.Remove ||
                        bugaRubblenetRow.RubblenetProcess == EstyRubblenetProcess.Setting)
                    {
                        // バックホウ運転なし
                        sheet.Cells[row, COL_BDRV, row, COL_BZAP].Text = "";
                        // Rubblenet applies no worker blanking. Only the backhoe group is cleared,
                        // and only for these two processes.
                        sheet.Cells[row, COL_BDRV, row, COL_BZAP].Locked = true;
                    }

                }
                iRowCnt = bugaRubblenet.Count;
            }

            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                lblBuga.Text = TankaSettingFile.GetFixedExplain(ETankaType.Jakago) + "歩掛";
                BugaJakago bugaJakago = setting.Jakago;
                // Jakago adds no blanking of its own. Its staff columns are hidden, yet
                // SetBugaSpreadRow still fills them.
                for (int row = 0; row < bugaJakago.Count; row++)
                {
                    BugaJakagoRow bugaJakagoRow = bugaJakago.GetCommonRow(row);

                    // 工種名
                    if (bugaJakagoRow.GetProcess() != process1)
                    {
                        process1 = bugaJakagoRow.GetProcess();
                        sheet.Cells[row, COL_PROC].Text = process1;
                    }

                    // 条件
                    if (bugaJakagoRow.GetCondition() != condition1)
                    {
                        condition1 = bugaJakagoRow.GetCondition();
                        sheet.Cells[row, COL_COND].Text = condition1;
                    }

                    // 歩掛スプレッド編集
                    SetBugaSpreadRow(row, bugaJakagoRow);
                }
                iRowCnt = bugaJakago.Count;
            }
            // Rows past the data are locked across every column so they cannot be edited.
            for (int row = iRowCnt; row < sheet.RowCount; row++)
            {
                // This runs after the per-book branch, so the lock also covers rows left over from
                // a previous fill with more data.
                sheet.Cells[row, COL_PROC, row, COL_BZAP].Locked = true;
            }
        }

        /// <summary>
        /// セット歩掛スプレッド
        /// </summary>
        /// <param name="row"></param>
        /// <param name="bugaRow"></param>
        private void SetBugaSpreadRow(int row, BugaCommonRow bugaRow)
        {
            SheetView sheet = SprdBuga.ActiveSheet;

            // 作業員
            sheet.Cells[row, COL_SSWA].Value = bugaRow.StaffSewayaku;
            sheet.Cells[row, COL_SWKS].Value = bugaRow.StaffWorkerS;
            // These five columns, 3 to 7, hold the staff-based inputs and the derived days per
            // ten.
            sheet.Cells[row, COL_SWKG].Value = bugaRow.StaffWorkerG;
            sheet.Cells[row, COL_DDAY].Value = bugaRow.ConstructPerDay;
            sheet.Cells[row, COL_DTEN].Value = bugaRow.DaysConstructTen;
            // IsInputDays picks the editable group. When it is false, the staff and per-day
            // columns are open and the days columns are locked; when it is true, the reverse. The
            // locked days-per-ten column sits outside both ranges.
            sheet.Cells[row, COL_SSWA, row, COL_DDAY].Locked = bugaRow.IsInputDays;

            // 作業員作業日数
            sheet.Cells[row, COL_DSWA].Value = bugaRow.DaysSewayaku;
            sheet.Cells[row, COL_DWKS].Value = bugaRow.DaysWorkerS;
            sheet.Cells[row, COL_DWKG].Value = bugaRow.DaysWorkerG;
            // DaysBackhoe is written for every book, even though SetControl hides this column
            // except for Jakago.
            sheet.Cells[row, COL_DBHO].Value = bugaRow.DaysBackhoe;
            // This range includes COL_DBHO, so the backhoe days follow the same switch as the
            // worker days.
            sheet.Cells[row, COL_DSWA, row, COL_DBHO].Locked = !bugaRow.IsInputDays;

            // バックホウ運転
            sheet.Cells[row, COL_ZAPI].Value = bugaRow.ZappiPercent;
            // Columns 12 to 16 are written here without any change to their lock. Their lock comes
            // from the designer or from SetBugaSpread.
            sheet.Cells[row, COL_BDRV].Value = bugaRow.BackhoeStaffDriverS;
            sheet.Cells[row, COL_BFUL].Value = bugaRow.BackhoeFuel;
            sheet.Cells[row, COL_BLOS].Value = bugaRow.BackhoeMachineCosts;
            sheet.Cells[row, COL_BZAP].Value = bugaRow.BackhoeZappiPercent;
            // Turns the input method off across the whole row, from the process column to the last
            // backhoe column.
            sheet.Cells[row, COL_PROC, row, COL_BZAP].ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// 単価・歩掛・積算条件取得
        /// </summary>
        private void GetDlgItem()
        {
            // Writes the grids back into the live setting, in the same table order that SetDlgItem
            // used. OK, the file-save branch and the fixed-value button all call it before they
            // use the setting.
            TankaSetting setting = _tempolaryAppData.TankaSetting;


            // FpSprdWorker (共通)
            TankaTable tankaTable = setting.GetTable(ETankaCategory.Common);
            for (int row = 0; row < tankaTable.Count; row++)
            {
                // Only the rows in the table are read back. Blank rows past the table are ignored.
                tankaTable.GetAt(row).Tanka = SprdUtils.GetText(SprdWorker, row, CLM_VALU);
            }


            // 基準書別単価
            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                // This must choose the same table as SetDlgItem, because SprdTanka row i is
                // written into table row i.
                tankaTable = setting.GetTable(ETankaCategory.Donou);
            }
            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                tankaTable = setting.GetTable(ETankaCategory.Rubblenet);
            }
            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                tankaTable = setting.GetTable(ETankaCategory.Jakago);
            }

            // FpSprdTanka
            for (int row = 0; row < tankaTable.Count; row++)
            {
                // Like the worker loop, only the table's own rows are read. The blank locked rows
                // below are skipped.
                tankaTable.GetAt(row).Tanka = SprdUtils.GetText(SprdTanka, row, CLM_VALU);
            }


            // 積算条件
            PrmTable prmTable = null;
            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                // The per-book parameter table is chosen the same way as in SetDlgItem, keeping
                // SprdPrm row i paired with table row i.
                prmTable = setting.Donou.PrmTable;
            }
            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                prmTable = setting.Rubblenet.PrmTable;
            }
            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                prmTable = setting.Jakago.PrmTable;
            }

            if (prmTable != null)
            {
                for (int row = 0; row < prmTable.Count; row++)
                {
                    // PrmTable is null when the book matches none of the three, and nothing is
                    // read back then.
                    prmTable.GetAt(row).Value = SprdUtils.GetText(SprdPrm, row, CLM_VALU);
                }
            }

            // 歩掛
            GetBugaSpread();
        }

        /// <summary>
        /// 歩掛項目取得
        /// </summary>
        private void GetBugaSpread()
        {
            // Mirrors SetBugaSpread's loop. Grid row i maps to GetCommonRow(i), so the two must
            // walk the same rows in the same order.
            TankaSetting setting = _tempolaryAppData.TankaSetting;

            // 土のう
            if (_referencesBook == ReferencesBookType.Donou)
            {
                BugaDonou bugaDonou = setting.Donou;
                for (int row = 0; row < bugaDonou.Count; row++)
                {
                    BugaDonouRow bugaDonouRow = bugaDonou.GetCommonRow(row);
                    // Each row object is updated in place, so the change reaches the caller's
                    // setting directly.
                    GetBugaSpreadRow(row, bugaDonouRow);
                }
            }
            // ラブルネット
            else if (_referencesBook == ReferencesBookType.Rubblenet)
            {
                BugaRubblenet bugaRubblenet = setting.Rubblenet;
                for (int row = 0; row < bugaRubblenet.Count; row++)
                {
                    BugaRubblenetRow bugaRubblenetRow = bugaRubblenet.GetCommonRow(row);
                    GetBugaSpreadRow(row, bugaRubblenetRow);
                }
            }
            // 蛇かご
            else if (_referencesBook == ReferencesBookType.Jakago)
            {
                BugaJakago bugaJakago = setting.Jakago;
                for (int row = 0; row < bugaJakago.Count; row++)
                {
                    BugaJakagoRow bugaJakagoRow = bugaJakago.GetCommonRow(row);
                    GetBugaSpreadRow(row, bugaJakagoRow);
                }

            }
        }

        /// <summary>
        /// 取得歩掛スプレッド
        /// </summary>
        /// <param name="row"></param>
        /// <param name="bugaRow"></param>
        private void GetBugaSpreadRow(int row, BugaCommonRow bugaRow)
        {
            SheetView sheet = SprdBuga.ActiveSheet;

            // 作業員
            if (!bugaRow.IsInputDays)
            {
                // Only the group that SetBugaSpreadRow left unlocked is read. The values of the
                // locked group stay as the row object already held them.
                bugaRow.StaffSewayaku = SprdUtils.GetText(SprdBuga, row, COL_SSWA);
                bugaRow.StaffWorkerS = SprdUtils.GetText(SprdBuga, row, COL_SWKS);
                bugaRow.StaffWorkerG = SprdUtils.GetText(SprdBuga, row, COL_SWKG);
                bugaRow.ConstructPerDay = SprdUtils.GetText(SprdBuga, row, COL_DDAY);
            }
            // 作業員作業日数
            else
            {
                // COL_DBHO is read here for every book once IsInputDays is true, including books
                // where SetControl hides it.
                bugaRow.DaysSewayaku = SprdUtils.GetText(SprdBuga, row, COL_DSWA);
                bugaRow.DaysWorkerS = SprdUtils.GetText(SprdBuga, row, COL_DWKS);
                bugaRow.DaysWorkerG = SprdUtils.GetText(SprdBuga, row, COL_DWKG);
                bugaRow.DaysBackhoe = SprdUtils.GetText(SprdBuga, row, COL_DBHO);
            }

            // バックホウ運転
            bugaRow.ZappiPercent = SprdUtils.GetText(SprdBuga, row, COL_ZAPI);
            // These backhoe values, and the misc-cost value above, are read whatever IsInputDays
            // holds. That includes cells SetBugaSpread blanked and locked.
            bugaRow.BackhoeStaffDriverS = SprdUtils.GetText(SprdBuga, row, COL_BDRV);
            bugaRow.BackhoeFuel = SprdUtils.GetText(SprdBuga, row, COL_BFUL);
            bugaRow.BackhoeMachineCosts = SprdUtils.GetText(SprdBuga, row, COL_BLOS);
            bugaRow.BackhoeZappiPercent = SprdUtils.GetText(SprdBuga, row, COL_BZAP);
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // 単価・歩掛・積算条件取得
            GetDlgItem();
        }

        /// <summary>
        /// FpSprdWorkerキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SprdWorker_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集列
            if (SprdWorker.ActiveSheet.ActiveColumnIndex == CLM_VALU)
            {
                // Only the value column passes the key event to SprdUtils.KeyDownDelete. Keys
                // pressed in the name column are left to the grid.
                SprdUtils.KeyDownDelete(SprdWorker, e);
            }
        }

        /// <summary>
        /// FpSprdTankaキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SprdTanka_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集列
            if (SprdTanka.ActiveSheet.ActiveColumnIndex == CLM_VALU)
            {
                // Same rule as SprdWorker: only the editable value column is handed to the helper.
                SprdUtils.KeyDownDelete(SprdTanka, e);
            }
        }

        /// <summary>
        /// FpSprdPrmキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SprdPrm_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集列
            if (SprdPrm.ActiveSheet.ActiveColumnIndex == CLM_VALU)
            {
                // The unit and name columns are locked, so the helper is called only for the value
                // column.
                SprdUtils.KeyDownDelete(SprdPrm, e);
            }
        }

        /// <summary>
        /// FpSprdBugaキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SprdBuga_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集列
            int column = SprdBuga.ActiveSheet.ActiveColumnIndex;
            // The column check depends on the book and the column, not on the active row's current
            // lock state.
            if (_referencesBook != ReferencesBookType.Jakago)
            {
                // Delete is handled only in the columns that can be edited for non-Jakago books:
                // staff, per-day and the misc-cost and backhoe columns.
                if ((COL_SSWA <= column && column <= COL_DDAY) || (COL_ZAPI <= column && column <= COL_BZAP))
                {
                    // For example, column 12 (misc cost) qualifies for Donou, while column 9 (days
                    // worker) does not, even on a row where it is unlocked.
                    SprdUtils.KeyDownDelete(SprdBuga, e);
                }
            }
            else
            {
                // For Jakago the editable columns are the days and backhoe columns. COL_TUME is
                // also listed even though it is always hidden.
                if ((column == COL_TUME) || (COL_DSWA <= column && column <= COL_BZAP))
                {
                    // The staff columns 3 to 7 are excluded here, matching SetControl hiding them
                    // for Jakago.
                    SprdUtils.KeyDownDelete(SprdBuga, e);
                }
            }
        }

        /// <summary>
        /// 歩掛値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SprdBuga_Change(object sender, ChangeEventArgs e)
        {
            // 蛇かご以外
            if (_referencesBook != ReferencesBookType.Jakago)
            {
                // Reads the grid into the row objects, then redraws from them, so the locked
                // days-per-ten column and the lock state show what the rows now hold. Jakago is
                // skipped; its staff and per-day columns are hidden.
                GetBugaSpread();
                // Each redraw also rewrites lblBuga and relocks the rows past the data.
                SetBugaSpread();
            }
        }

        /// <summary>
        /// ファイルから読み込むボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tankaFileButton_Click(object sender, EventArgs e)
        {
            // ダイアログ表示
            TankaFileForm dlg = new TankaFileForm(_referencesBook);
            // Declining the file dialog returns before the grids are read or the setting is
            // touched.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                // キャンセル時
                return;
            }


            // ファイルから単価・歩掛・標準率処理
            TankaSetting setting = _tempolaryAppData.TankaSetting;
            // Results other than save and the two load choices do nothing after the dialog closes.
            if (dlg.Result == TankaFileForm.SelResult.FileSave)
            {
                // 指定ファイルに保存
                GetDlgItem();
                // The grid is read first, so the file holds the unsaved edits as well.
                TankaSettingFile.Save(dlg.FilePath, ETankaType.All, setting, "");
            }

            // 基準書共通から単価を読み込み
            // 指定ファイルから読み込み
            else if (dlg.Result == TankaFileForm.SelResult.FileLoadCommon
                  || dlg.Result == TankaFileForm.SelResult.FileLoadSelect)
            {
                // 指定ファイルから読み込み
                if (TankaSettingFile.Load(dlg.FilePath, ref setting))
                {
                    // Load takes the setting by ref, so it is assigned back only on success.
                    // SetDlgItem below refills the grids whether or not Load succeeded.
                    _tempolaryAppData.TankaSetting = setting;
                }

                // 各画面枠項目にセット
                SetDlgItem();
            }
        }

        /// <summary>
        /// 出荷時の値をセットボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setDefaultButton_Click(object sender, EventArgs e)
        {
            // 確認メッセージボックス
            if (MessageBox.Show(
                "出荷時の値をセットします。よろしいですか？", setDefaultButton.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                != DialogResult.Yes)
            {
                // Only Yes continues to Init and the refill. Any other answer leaves the grids and
                // the setting unchanged.
                return;
            }

            // 出荷時の値を設定
            _tempolaryAppData.TankaSetting.Init();

            // 画面枠項目セット
            SetDlgItem();
        }

        /// <summary>
        /// 既定値の設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tankaFixedButton_Click(object sender, EventArgs e)
        {
            // 単価・歩掛・積算条件取得
            GetDlgItem();

            // 単価・歩掛・積算条件の既定値設定画面の表示
            TankaFixedForm setDlg = new TankaFixedForm(_referencesBook, _tempolaryAppData.TankaSetting);
            // TankaFixedForm gets the live setting after GetDlgItem, so it sees the current edits.
            // On OK the grids are refilled from that setting. On cancel they still show the user's
            // edits, which are already in the setting.
            if (setDlg.ShowDialog() != DialogResult.OK)
            {
                // キャンセル時
                return;
            }

            // 画面枠項目セット
            SetDlgItem();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // 設定を戻す
            _tempolaryAppData.TankaSetting = DeepCopyUtils.DeepCopy(_backSetting);
        }

    }
}
