namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    partial class CadSettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を破棄しない場合は false</param>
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
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.sheetLabel = new System.Windows.Forms.Label();
            this.sheetBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.sheetSymbolLabel = new System.Windows.Forms.Label();
            this.materialTableSpread = new FarPoint.Win.Spread.FpSpread();
            this.materialTableSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label10m = new System.Windows.Forms.Label();
            this.sheetbutton = new System.Windows.Forms.Button();
            this.frontStackingGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.straightButton = new System.Windows.Forms.RadioButton();
            this.staggeredButton = new System.Windows.Forms.RadioButton();
            this.addedBlockCheck = new System.Windows.Forms.CheckBox();
            this.helpAddBlockButton = new System.Windows.Forms.Button();
            this.lGroupBox = new System.Windows.Forms.GroupBox();
            this.BlockExtensionButton = new System.Windows.Forms.Button();
            this.manualLRadioButton = new System.Windows.Forms.RadioButton();
            this.autoLRadioButton = new System.Windows.Forms.RadioButton();
            this.lBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.lSymbolLabel = new System.Windows.Forms.Label();
            this.bagMaterialVolumeGroupBox = new System.Windows.Forms.GroupBox();
            this.manualSettingBagMaterialRadioButton = new System.Windows.Forms.RadioButton();
            this.autoCalculateBagMaterialRadioButton = new System.Windows.Forms.RadioButton();
            this.Volumebutton = new System.Windows.Forms.Button();
            this.volumeBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.volumeSymbolLabel = new System.Windows.Forms.Label();
            FarPoint.Win.Spread.InputMap materialTableSpread_InputMap = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap materialTableSpread_InputMap1 = new FarPoint.Win.Spread.InputMap();
            ((System.ComponentModel.ISupportInitialize)(this.materialTableSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialTableSpread_Sheet1)).BeginInit();
            this.frontStackingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.lGroupBox.SuspendLayout();
            this.bagMaterialVolumeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(552, 295);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Location = new System.Drawing.Point(462, 295);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 28);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new System.EventHandler(this.ok_Click);
            // 
            // sheetLabel
            // 
            this.sheetLabel.AutoSize = true;
            this.sheetLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.sheetLabel.Location = new System.Drawing.Point(21, 138);
            this.sheetLabel.Name = "sheetLabel";
            this.sheetLabel.Size = new System.Drawing.Size(116, 13);
            this.sheetLabel.TabIndex = 2;
            this.sheetLabel.Text = "遮水シート追加延長";
            this.sheetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sheetBox
            // 
            this.sheetBox.DecimalPlaces = 3;
            this.sheetBox.Location = new System.Drawing.Point(190, 133);
            this.sheetBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sheetBox.Name = "sheetBox";
            this.sheetBox.Size = new System.Drawing.Size(87, 21);
            this.sheetBox.StateCommon.Content.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.sheetBox.TabIndex = 2;
            this.sheetBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sheetBox.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.sheetBox.ValueChanged += new System.EventHandler(this.sheetBox_ValueChanged);
            // 
            // sheetSymbolLabel
            // 
            this.sheetSymbolLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.sheetSymbolLabel.Location = new System.Drawing.Point(281, 135);
            this.sheetSymbolLabel.Name = "sheetSymbolLabel";
            this.sheetSymbolLabel.Size = new System.Drawing.Size(37, 19);
            this.sheetSymbolLabel.TabIndex = 2;
            this.sheetSymbolLabel.Text = "m";
            this.sheetSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // materialTableSpread
            // 
            this.materialTableSpread.AccessibleDescription = "materialTableSpread, Sheet1, Row 0, Column 0, 工種";
            this.materialTableSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.materialTableSpread.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.materialTableSpread.Location = new System.Drawing.Point(20, 173);
            this.materialTableSpread.Name = "materialTableSpread";
            this.materialTableSpread.RetainSelectionBlock = false;
            this.materialTableSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.materialTableSpread_Sheet1});
            this.materialTableSpread.Size = new System.Drawing.Size(601, 89);
            this.materialTableSpread.TabIndex = 6;
            this.materialTableSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.materialTableSpread.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.materialTableSpread_EditChange);
            this.materialTableSpread.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.materialTableSpread_ButtonClicked);
            this.materialTableSpread.SubEditorOpening += new FarPoint.Win.Spread.SubEditorOpeningEventHandler(this.materialTableSpread_SubEditorOpening);
            // 
            // materialTableSpread_Sheet1
            // 
            this.materialTableSpread_Sheet1.Reset();
            this.materialTableSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.materialTableSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.materialTableSpread_Sheet1.ColumnCount = 5;
            this.materialTableSpread_Sheet1.RowCount = 4;
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).Value = "工種";
            this.materialTableSpread_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).Value = "規格";
            this.materialTableSpread_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).Value = "単位";
            this.materialTableSpread_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).Value = "数量";
            this.materialTableSpread_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType gcTextBoxCellType1 = new GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType();
            gcTextBoxCellType1.BackgroundImage = new FarPoint.Win.Picture(null, FarPoint.Win.RenderStyle.Normal, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Left, FarPoint.Win.VerticalAlignment.Top);
            gcTextBoxCellType1.ClearCollection = true;
            gcTextBoxCellType1.MaxLength = 30;
            gcTextBoxCellType1.MaxLengthUnit = GrapeCity.Win.Spread.InputMan.CellType.LengthUnit.Char;
            gcTextBoxCellType1.ShortcutKeys.AddRange(new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry[] {
            new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "ShortcutClear")});
            this.materialTableSpread_Sheet1.Cells.Get(1, 0).CellType = gcTextBoxCellType1;
            this.materialTableSpread_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType gcTextBoxCellType2 = new GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType();
            gcTextBoxCellType2.BackgroundImage = new FarPoint.Win.Picture(null, FarPoint.Win.RenderStyle.Normal, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Left, FarPoint.Win.VerticalAlignment.Top);
            gcTextBoxCellType2.ClearCollection = true;
            gcTextBoxCellType2.MaxLength = 50;
            gcTextBoxCellType2.MaxLengthUnit = GrapeCity.Win.Spread.InputMan.CellType.LengthUnit.Char;
            gcTextBoxCellType2.ShortcutKeys.AddRange(new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry[] {
            new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "ShortcutClear")});
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).CellType = gcTextBoxCellType2;
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.materialTableSpread_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType1.DecimalPlaces = 1;
            numberCellType1.MaximumValue = 99999.9D;
            numberCellType1.MinimumValue = 0D;
            this.materialTableSpread_Sheet1.Cells.Get(1, 4).CellType = numberCellType1;
            this.materialTableSpread_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).Value = "中詰め材";
            this.materialTableSpread_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType gcTextBoxCellType3 = new GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType();
            gcTextBoxCellType3.BackgroundImage = new FarPoint.Win.Picture(null, FarPoint.Win.RenderStyle.Normal, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Left, FarPoint.Win.VerticalAlignment.Top);
            gcTextBoxCellType3.ClearCollection = true;
            gcTextBoxCellType3.MaxLength = 50;
            gcTextBoxCellType3.MaxLengthUnit = GrapeCity.Win.Spread.InputMan.CellType.LengthUnit.Char;
            gcTextBoxCellType3.ShortcutKeys.AddRange(new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry[] {
            new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "ShortcutClear")});
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).CellType = gcTextBoxCellType3;
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            buttonCellType2.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType2.Text = "参考";
            this.materialTableSpread_Sheet1.Cells.Get(2, 2).CellType = buttonCellType2;
            this.materialTableSpread_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).Value = "m³";
            this.materialTableSpread_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType2.DecimalPlaces = 3;
            numberCellType2.MaximumValue = 10000000D;
            numberCellType2.MinimumValue = 0D;
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).CellType = numberCellType2;
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).Value = "遮水シート";
            this.materialTableSpread_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType gcTextBoxCellType4 = new GrapeCity.Win.Spread.InputMan.CellType.GcTextBoxCellType();
            gcTextBoxCellType4.AutoConvert = false;
            gcTextBoxCellType4.BackgroundImage = new FarPoint.Win.Picture(null, FarPoint.Win.RenderStyle.Normal, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Left, FarPoint.Win.VerticalAlignment.Top);
            gcTextBoxCellType4.ClearCollection = true;
            gcTextBoxCellType4.MaxLength = 50;
            gcTextBoxCellType4.MaxLengthUnit = GrapeCity.Win.Spread.InputMan.CellType.LengthUnit.Char;
            gcTextBoxCellType4.ShortcutKeys.AddRange(new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry[] {
            new GrapeCity.Win.Spread.InputMan.CellType.ShortcutDictionaryEntry(System.Windows.Forms.Keys.F2, "ShortcutClear")});
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).CellType = gcTextBoxCellType4;
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).ColumnSpan = 2;
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.materialTableSpread_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).Value = "m²";
            this.materialTableSpread_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Thin), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), false, false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType3.DecimalPlaces = 1;
            numberCellType3.MaximumValue = 9999.9D;
            numberCellType3.MinimumValue = 0D;
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).CellType = numberCellType3;
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).Locked = true;
            this.materialTableSpread_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.materialTableSpread_Sheet1.ColumnHeader.Visible = false;
            this.materialTableSpread_Sheet1.Columns.Get(0).Width = 124F;
            this.materialTableSpread_Sheet1.Columns.Get(1).Width = 302F;
            this.materialTableSpread_Sheet1.Columns.Get(2).Width = 65F;
            this.materialTableSpread_Sheet1.Columns.Get(3).Width = 40F;
            this.materialTableSpread_Sheet1.Columns.Get(4).Width = 70F;
            this.materialTableSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.materialTableSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.materialTableSpread_Sheet1.RowHeader.Visible = false;
            this.materialTableSpread_Sheet1.Rows.Get(0).Height = 22F;
            this.materialTableSpread_Sheet1.Rows.Get(1).Height = 22F;
            this.materialTableSpread_Sheet1.Rows.Get(2).Height = 22F;
            this.materialTableSpread_Sheet1.Rows.Get(3).Height = 22F;
            this.materialTableSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label10m
            // 
            this.label10m.AutoSize = true;
            this.label10m.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.label10m.Location = new System.Drawing.Point(563, 157);
            this.label10m.Name = "label10m";
            this.label10m.Size = new System.Drawing.Size(62, 13);
            this.label10m.TabIndex = 2;
            this.label10m.Text = "10.0m当り";
            // 
            // sheetbutton
            // 
            this.sheetbutton.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.sheetbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sheetbutton.Location = new System.Drawing.Point(311, 133);
            this.sheetbutton.Name = "sheetbutton";
            this.sheetbutton.Size = new System.Drawing.Size(43, 22);
            this.sheetbutton.TabIndex = 3;
            this.sheetbutton.Text = "解説";
            this.sheetbutton.UseVisualStyleBackColor = false;
            this.sheetbutton.Click += new System.EventHandler(this.sheetbutton_Click);
            // 
            // frontStackingGroupBox
            // 
            this.frontStackingGroupBox.Controls.Add(this.pictureBox2);
            this.frontStackingGroupBox.Controls.Add(this.pictureBox1);
            this.frontStackingGroupBox.Controls.Add(this.straightButton);
            this.frontStackingGroupBox.Controls.Add(this.staggeredButton);
            this.frontStackingGroupBox.Location = new System.Drawing.Point(379, 8);
            this.frontStackingGroupBox.Name = "frontStackingGroupBox";
            this.frontStackingGroupBox.Size = new System.Drawing.Size(242, 95);
            this.frontStackingGroupBox.TabIndex = 5;
            this.frontStackingGroupBox.TabStop = false;
            this.frontStackingGroupBox.Text = "正面配置方法";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BlockPatternB;
            this.pictureBox2.Location = new System.Drawing.Point(142, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(80, 45);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Dorlevel.Applications.FutonKago.Forms.Properties.Resources.BlockPatternA;
            this.pictureBox1.Location = new System.Drawing.Point(25, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // straightButton
            // 
            this.straightButton.AutoSize = true;
            this.straightButton.Location = new System.Drawing.Point(156, 68);
            this.straightButton.Name = "straightButton";
            this.straightButton.Size = new System.Drawing.Size(59, 16);
            this.straightButton.TabIndex = 1;
            this.straightButton.TabStop = true;
            this.straightButton.Text = "直線式";
            this.straightButton.UseVisualStyleBackColor = true;
            this.straightButton.CheckedChanged += new System.EventHandler(this.straightButton_CheckedChanged);
            // 
            // staggeredButton
            // 
            this.staggeredButton.AutoSize = true;
            this.staggeredButton.Location = new System.Drawing.Point(39, 68);
            this.staggeredButton.Name = "staggeredButton";
            this.staggeredButton.Size = new System.Drawing.Size(59, 16);
            this.staggeredButton.TabIndex = 0;
            this.staggeredButton.TabStop = true;
            this.staggeredButton.Text = "千鳥式";
            this.staggeredButton.UseVisualStyleBackColor = true;
            this.staggeredButton.CheckedChanged += new System.EventHandler(this.staggeredButton_CheckedChanged);
            // 
            // addedBlockCheck
            // 
            this.addedBlockCheck.Location = new System.Drawing.Point(20, 274);
            this.addedBlockCheck.Name = "addedBlockCheck";
            this.addedBlockCheck.Size = new System.Drawing.Size(270, 49);
            this.addedBlockCheck.TabIndex = 7;
            this.addedBlockCheck.Text = "基礎部にブロックを追加（大型土のう もたれ式のみ）";
            this.addedBlockCheck.UseVisualStyleBackColor = true;
            this.addedBlockCheck.CheckedChanged += new System.EventHandler(this.addedBlockCheck_CheckedChanged);
            // 
            // helpAddBlockButton
            // 
            this.helpAddBlockButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.helpAddBlockButton.Location = new System.Drawing.Point(293, 286);
            this.helpAddBlockButton.Margin = new System.Windows.Forms.Padding(0);
            this.helpAddBlockButton.Name = "helpAddBlockButton";
            this.helpAddBlockButton.Size = new System.Drawing.Size(43, 22);
            this.helpAddBlockButton.TabIndex = 8;
            this.helpAddBlockButton.Text = "解説";
            this.helpAddBlockButton.UseVisualStyleBackColor = false;
            this.helpAddBlockButton.Click += new System.EventHandler(this.helpAddBlockButton_Click);
            // 
            // lGroupBox
            // 
            this.lGroupBox.Controls.Add(this.BlockExtensionButton);
            this.lGroupBox.Controls.Add(this.manualLRadioButton);
            this.lGroupBox.Controls.Add(this.autoLRadioButton);
            this.lGroupBox.Controls.Add(this.lBox);
            this.lGroupBox.Controls.Add(this.lSymbolLabel);
            this.lGroupBox.Location = new System.Drawing.Point(16, 8);
            this.lGroupBox.Name = "lGroupBox";
            this.lGroupBox.Size = new System.Drawing.Size(350, 48);
            this.lGroupBox.TabIndex = 0;
            this.lGroupBox.TabStop = false;
            this.lGroupBox.Text = "ブロック延長";
            // 
            // BlockExtensionButton
            // 
            this.BlockExtensionButton.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.BlockExtensionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlockExtensionButton.Location = new System.Drawing.Point(295, 18);
            this.BlockExtensionButton.Name = "BlockExtensionButton";
            this.BlockExtensionButton.Size = new System.Drawing.Size(43, 22);
            this.BlockExtensionButton.TabIndex = 3;
            this.BlockExtensionButton.Text = "解説";
            this.BlockExtensionButton.UseVisualStyleBackColor = false;
            this.BlockExtensionButton.Click += new System.EventHandler(this.BlockExtensionButton_Click);
            // 
            // manualLRadioButton
            // 
            this.manualLRadioButton.AutoSize = true;
            this.manualLRadioButton.Location = new System.Drawing.Point(113, 22);
            this.manualLRadioButton.Name = "manualLRadioButton";
            this.manualLRadioButton.Size = new System.Drawing.Size(47, 16);
            this.manualLRadioButton.TabIndex = 1;
            this.manualLRadioButton.TabStop = true;
            this.manualLRadioButton.Text = "任意";
            this.manualLRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoLRadioButton
            // 
            this.autoLRadioButton.AutoSize = true;
            this.autoLRadioButton.Location = new System.Drawing.Point(18, 21);
            this.autoLRadioButton.Name = "autoLRadioButton";
            this.autoLRadioButton.Size = new System.Drawing.Size(84, 16);
            this.autoLRadioButton.TabIndex = 0;
            this.autoLRadioButton.TabStop = true;
            this.autoLRadioButton.Text = "横幅Bと同じ";
            this.autoLRadioButton.UseVisualStyleBackColor = true;
            this.autoLRadioButton.CheckedChanged += new System.EventHandler(this.autoLRadioButton_CheckedChanged);
            // 
            // lBox
            // 
            this.lBox.DecimalPlaces = 3;
            this.lBox.Location = new System.Drawing.Point(174, 18);
            this.lBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lBox.Name = "lBox";
            this.lBox.Size = new System.Drawing.Size(87, 21);
            this.lBox.StateCommon.Content.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.lBox.TabIndex = 2;
            this.lBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lBox.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.lBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lBox.ValueChanged += new System.EventHandler(this.lBox_ValueChanged);
            // 
            // lSymbolLabel
            // 
            this.lSymbolLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.lSymbolLabel.Location = new System.Drawing.Point(266, 19);
            this.lSymbolLabel.Name = "lSymbolLabel";
            this.lSymbolLabel.Size = new System.Drawing.Size(18, 19);
            this.lSymbolLabel.TabIndex = 1015;
            this.lSymbolLabel.Text = "m";
            this.lSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bagMaterialVolumeGroupBox
            // 
            this.bagMaterialVolumeGroupBox.Controls.Add(this.manualSettingBagMaterialRadioButton);
            this.bagMaterialVolumeGroupBox.Controls.Add(this.autoCalculateBagMaterialRadioButton);
            this.bagMaterialVolumeGroupBox.Controls.Add(this.Volumebutton);
            this.bagMaterialVolumeGroupBox.Controls.Add(this.volumeBox);
            this.bagMaterialVolumeGroupBox.Controls.Add(this.volumeSymbolLabel);
            this.bagMaterialVolumeGroupBox.Location = new System.Drawing.Point(16, 69);
            this.bagMaterialVolumeGroupBox.Name = "bagMaterialVolumeGroupBox";
            this.bagMaterialVolumeGroupBox.Size = new System.Drawing.Size(350, 54);
            this.bagMaterialVolumeGroupBox.TabIndex = 1;
            this.bagMaterialVolumeGroupBox.TabStop = false;
            this.bagMaterialVolumeGroupBox.Text = "1袋当たりの中詰め材の容量（ラブルネットのみ）";
            // 
            // manualSettingBagMaterialRadioButton
            // 
            this.manualSettingBagMaterialRadioButton.AutoSize = true;
            this.manualSettingBagMaterialRadioButton.Location = new System.Drawing.Point(113, 24);
            this.manualSettingBagMaterialRadioButton.Name = "manualSettingBagMaterialRadioButton";
            this.manualSettingBagMaterialRadioButton.Size = new System.Drawing.Size(47, 16);
            this.manualSettingBagMaterialRadioButton.TabIndex = 1;
            this.manualSettingBagMaterialRadioButton.TabStop = true;
            this.manualSettingBagMaterialRadioButton.Text = "任意";
            this.manualSettingBagMaterialRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoCalculateBagMaterialRadioButton
            // 
            this.autoCalculateBagMaterialRadioButton.AutoSize = true;
            this.autoCalculateBagMaterialRadioButton.Location = new System.Drawing.Point(18, 24);
            this.autoCalculateBagMaterialRadioButton.Name = "autoCalculateBagMaterialRadioButton";
            this.autoCalculateBagMaterialRadioButton.Size = new System.Drawing.Size(89, 16);
            this.autoCalculateBagMaterialRadioButton.TabIndex = 0;
            this.autoCalculateBagMaterialRadioButton.TabStop = true;
            this.autoCalculateBagMaterialRadioButton.Text = "重量から換算";
            this.autoCalculateBagMaterialRadioButton.UseVisualStyleBackColor = true;
            this.autoCalculateBagMaterialRadioButton.CheckedChanged += new System.EventHandler(this.autoCalculateBagMaterialRadioButton_CheckedChanged);
            // 
            // Volumebutton
            // 
            this.Volumebutton.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.Volumebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Volumebutton.Location = new System.Drawing.Point(295, 21);
            this.Volumebutton.Name = "Volumebutton";
            this.Volumebutton.Size = new System.Drawing.Size(43, 22);
            this.Volumebutton.TabIndex = 3;
            this.Volumebutton.Text = "参考";
            this.Volumebutton.UseVisualStyleBackColor = false;
            this.Volumebutton.Click += new System.EventHandler(this.Volumebutton_Click);
            // 
            // volumeBox
            // 
            this.volumeBox.DecimalPlaces = 3;
            this.volumeBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.volumeBox.Location = new System.Drawing.Point(174, 22);
            this.volumeBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.volumeBox.Name = "volumeBox";
            this.volumeBox.Size = new System.Drawing.Size(87, 21);
            this.volumeBox.StateCommon.Content.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.volumeBox.TabIndex = 2;
            this.volumeBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.volumeBox.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.volumeBox.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown1_ValueChanged);
            // 
            // volumeSymbolLabel
            // 
            this.volumeSymbolLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.volumeSymbolLabel.Location = new System.Drawing.Point(265, 22);
            this.volumeSymbolLabel.Name = "volumeSymbolLabel";
            this.volumeSymbolLabel.Size = new System.Drawing.Size(37, 19);
            this.volumeSymbolLabel.TabIndex = 1031;
            this.volumeSymbolLabel.Text = "m³";
            this.volumeSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // materialTableSpread_InputMap
            // 
            materialTableSpread_InputMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearSelectedCellsData);
            materialTableSpread_InputMap.Parent = materialTableSpread_InputMap1;
            // 
            // materialTableSpread_InputMap1
            // 
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            materialTableSpread_InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.materialTableSpread.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, materialTableSpread_InputMap);
            // 
            // CadSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 335);
            this.ControlBox = false;
            this.Controls.Add(this.helpAddBlockButton);
            this.Controls.Add(this.bagMaterialVolumeGroupBox);
            this.Controls.Add(this.lGroupBox);
            this.Controls.Add(this.addedBlockCheck);
            this.Controls.Add(this.frontStackingGroupBox);
            this.Controls.Add(this.sheetbutton);
            this.Controls.Add(this.materialTableSpread);
            this.Controls.Add(this.sheetBox);
            this.Controls.Add(this.label10m);
            this.Controls.Add(this.sheetLabel);
            this.Controls.Add(this.sheetSymbolLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CadSettingForm";
            this.ShowInTaskbar = false;
            this.Text = "材料表設定";
            this.Load += new System.EventHandler(this.CadSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.materialTableSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialTableSpread_Sheet1)).EndInit();
            this.frontStackingGroupBox.ResumeLayout(false);
            this.frontStackingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.lGroupBox.ResumeLayout(false);
            this.lGroupBox.PerformLayout();
            this.bagMaterialVolumeGroupBox.ResumeLayout(false);
            this.bagMaterialVolumeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label sheetLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown sheetBox;
        private System.Windows.Forms.Label sheetSymbolLabel;
        private FarPoint.Win.Spread.FpSpread materialTableSpread;
        private FarPoint.Win.Spread.SheetView materialTableSpread_Sheet1;
        private System.Windows.Forms.Label label10m;
        private System.Windows.Forms.Button sheetbutton;
        private System.Windows.Forms.GroupBox frontStackingGroupBox;
        private System.Windows.Forms.RadioButton straightButton;
        private System.Windows.Forms.RadioButton staggeredButton;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox addedBlockCheck;
        private System.Windows.Forms.Button helpAddBlockButton;
        private System.Windows.Forms.GroupBox lGroupBox;
        private System.Windows.Forms.RadioButton manualLRadioButton;
        private System.Windows.Forms.RadioButton autoLRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown lBox;
        private System.Windows.Forms.Label lSymbolLabel;
        private System.Windows.Forms.Button BlockExtensionButton;
        private System.Windows.Forms.GroupBox bagMaterialVolumeGroupBox;
        private System.Windows.Forms.Button Volumebutton;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown volumeBox;
        private System.Windows.Forms.Label volumeSymbolLabel;
        private System.Windows.Forms.RadioButton manualSettingBagMaterialRadioButton;
        private System.Windows.Forms.RadioButton autoCalculateBagMaterialRadioButton;
    }
}
