namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    partial class KagoLayoutForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.placementTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.trapezoidTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.parallelogramRadioButton = new System.Windows.Forms.RadioButton();
            this.freeArrangementRadioButton = new System.Windows.Forms.RadioButton();
            this.freePlacementCautionButton = new System.Windows.Forms.Button();
            this.unitSizeGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.unitHeightBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.unitWidthBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gammaCGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gammaCBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.gammaCReferenceButton = new System.Windows.Forms.Button();
            this.existingBlocksGroupBox = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.existingBlockWidthBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.kagoTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.gravityRadioButton = new System.Windows.Forms.RadioButton();
            this.leaningRadioButton = new System.Windows.Forms.RadioButton();
            this.quadrangleStyleGroupBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.h1Box = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.b1Box = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.quadrangleN1Box = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kagoShapeGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nLabel = new System.Windows.Forms.Label();
            this.nBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.blockSizeReferenceButton = new System.Windows.Forms.Button();
            this.topNLabel = new System.Windows.Forms.Label();
            this.topNBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.manualN1Box = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.rowNSpread = new FarPoint.Win.Spread.FpSpread();
            this.rowNSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rowNbutton = new System.Windows.Forms.Button();
            this.buttonSettingRow = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.blockNumberLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.borderLineGroupBox = new System.Windows.Forms.GroupBox();
            this.sheetSymbolLabel = new System.Windows.Forms.Label();
            this.sheetLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.backBorderTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.backBorderLineSpread = new FarPoint.Win.Spread.FpSpread();
            this.backBorderLineSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.addingBlocksSpread = new FarPoint.Win.Spread.FpSpread();
            this.addingBlocksSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cutTopBlockCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.rowNSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backBorderLineSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backBorderLineSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addingBlocksSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addingBlocksSpread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // placementTypeGroupBox
            // 
            this.placementTypeGroupBox.Controls.Add(this.trapezoidTypeRadioButton);
            this.placementTypeGroupBox.Controls.Add(this.parallelogramRadioButton);
            this.placementTypeGroupBox.Controls.Add(this.freeArrangementRadioButton);
            this.placementTypeGroupBox.Controls.Add(this.freePlacementCautionButton);
            this.placementTypeGroupBox.Location = new System.Drawing.Point(16, 35);
            this.placementTypeGroupBox.Size = new System.Drawing.Size(250, 98);
            this.placementTypeGroupBox.Text = "配置の形式";
            this.trapezoidTypeRadioButton.AutoSize = true;
            this.trapezoidTypeRadioButton.Checked = true;
            this.trapezoidTypeRadioButton.Location = new System.Drawing.Point(12, 20);
            this.trapezoidTypeRadioButton.Text = "台形（重力式）";
            this.trapezoidTypeRadioButton.CheckedChanged += new System.EventHandler(this.trapezoidTypeRadioButton_CheckedChanged);
            this.trapezoidTypeRadioButton.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            this.parallelogramRadioButton.AutoSize = true;
            this.parallelogramRadioButton.Location = new System.Drawing.Point(12, 44);
            this.parallelogramRadioButton.Text = "平行四辺形（もたれ式）";
            this.parallelogramRadioButton.CheckedChanged += new System.EventHandler(this.parallelogramRadioButton_CheckedChanged);
            this.parallelogramRadioButton.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            this.freeArrangementRadioButton.AutoSize = true;
            this.freeArrangementRadioButton.Location = new System.Drawing.Point(12, 68);
            this.freeArrangementRadioButton.Text = "任意配置";
            this.freeArrangementRadioButton.CheckedChanged += new System.EventHandler(this.freeArrangementRadioButton_CheckedChanged);
            this.freeArrangementRadioButton.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            this.freePlacementCautionButton.Location = new System.Drawing.Point(150, 63);
            this.freePlacementCautionButton.Size = new System.Drawing.Size(88, 27);
            this.freePlacementCautionButton.Text = "注意事項";
            this.freePlacementCautionButton.Visible = false;
            this.freePlacementCautionButton.Click += new System.EventHandler(this.freePlacementCautionButton_Click);
            // 
            // unitSizeGroupBox
            // 
            this.unitSizeGroupBox.Controls.Add(this.label1);
            this.unitSizeGroupBox.Controls.Add(this.unitHeightBox);
            this.unitSizeGroupBox.Controls.Add(this.label4);
            this.unitSizeGroupBox.Controls.Add(this.label3);
            this.unitSizeGroupBox.Controls.Add(this.unitWidthBox);
            this.unitSizeGroupBox.Controls.Add(this.label5);
            this.unitSizeGroupBox.Controls.Add(this.pictureBox1);
            this.unitSizeGroupBox.Location = new System.Drawing.Point(16, 141);
            this.unitSizeGroupBox.Size = new System.Drawing.Size(250, 84);
            this.unitSizeGroupBox.Text = "かごの寸法";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Text = "高さ H";
            this.unitHeightBox.Location = new System.Drawing.Point(80, 20);
            this.unitHeightBox.Size = new System.Drawing.Size(100, 21);
            this.unitHeightBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.unitHeightBox.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.unitHeightBox.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.unitHeightBox.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.unitHeightBox.ValueChanged += new System.EventHandler(this.unitHeightBox_ValueChanged);
            this.unitHeightBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(186, 24);
            this.label4.Text = "mm";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 52);
            this.label3.Text = "幅 B";
            this.unitWidthBox.Location = new System.Drawing.Point(80, 48);
            this.unitWidthBox.Size = new System.Drawing.Size(100, 21);
            this.unitWidthBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.unitWidthBox.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.unitWidthBox.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.unitWidthBox.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.unitWidthBox.ValueChanged += new System.EventHandler(this.unitWidthBox_ValueChanged);
            this.unitWidthBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 52);
            this.label5.Text = "mm";
            this.pictureBox1.Location = new System.Drawing.Point(220, 20);
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.Visible = false;
            // 
            // gammaCGroupBox
            // 
            this.gammaCGroupBox.Controls.Add(this.label2);
            this.gammaCGroupBox.Controls.Add(this.gammaCBox);
            this.gammaCGroupBox.Controls.Add(this.label6);
            this.gammaCGroupBox.Controls.Add(this.gammaCReferenceButton);
            this.gammaCGroupBox.Location = new System.Drawing.Point(16, 233);
            this.gammaCGroupBox.Size = new System.Drawing.Size(250, 56);
            this.gammaCGroupBox.Text = "かごの単位体積重量";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Text = "γc";
            this.gammaCBox.DecimalPlaces = 1;
            this.gammaCBox.Location = new System.Drawing.Point(50, 20);
            this.gammaCBox.Size = new System.Drawing.Size(90, 21);
            this.gammaCBox.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.gammaCBox.ValueChanged += new System.EventHandler(this.gammaCBox_ValueChanged);
            this.gammaCBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(144, 24);
            this.label6.Text = "kN/m³";
            this.gammaCReferenceButton.Location = new System.Drawing.Point(196, 17);
            this.gammaCReferenceButton.Size = new System.Drawing.Size(46, 27);
            this.gammaCReferenceButton.Text = "参考";
            this.gammaCReferenceButton.Click += new System.EventHandler(this.gammaCReferenceButton_Click);
            // 
            // existingBlocksGroupBox
            // 
            this.existingBlocksGroupBox.Controls.Add(this.label18);
            this.existingBlocksGroupBox.Controls.Add(this.existingBlockWidthBox);
            this.existingBlocksGroupBox.Controls.Add(this.label17);
            this.existingBlocksGroupBox.Location = new System.Drawing.Point(16, 297);
            this.existingBlocksGroupBox.Size = new System.Drawing.Size(250, 56);
            this.existingBlocksGroupBox.Text = "既設ブロック";
            this.existingBlocksGroupBox.Visible = false;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 24);
            this.label18.Text = "幅";
            this.existingBlockWidthBox.Location = new System.Drawing.Point(80, 20);
            this.existingBlockWidthBox.Size = new System.Drawing.Size(100, 21);
            this.existingBlockWidthBox.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.existingBlockWidthBox.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.existingBlockWidthBox.ValueChanged += new System.EventHandler(this.existingBlockWidthBox_ValueChanged);
            this.existingBlockWidthBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(186, 24);
            this.label17.Text = "mm";
            // 
            // kagoTypeGroupBox
            // 
            this.kagoTypeGroupBox.Controls.Add(this.gravityRadioButton);
            this.kagoTypeGroupBox.Controls.Add(this.leaningRadioButton);
            this.kagoTypeGroupBox.Location = new System.Drawing.Point(16, 35);
            this.kagoTypeGroupBox.Size = new System.Drawing.Size(250, 70);
            this.kagoTypeGroupBox.Text = "擁壁の形式";
            this.kagoTypeGroupBox.Visible = false;
            this.gravityRadioButton.AutoSize = true;
            this.gravityRadioButton.Location = new System.Drawing.Point(12, 20);
            this.gravityRadioButton.Text = "重力式";
            this.gravityRadioButton.CheckedChanged += new System.EventHandler(this.gravityRadioButton_CheckedChanged);
            this.gravityRadioButton.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            this.leaningRadioButton.AutoSize = true;
            this.leaningRadioButton.Location = new System.Drawing.Point(12, 44);
            this.leaningRadioButton.Text = "もたれ式";
            this.leaningRadioButton.CheckedChanged += new System.EventHandler(this.leaningRadioButton_CheckedChanged);
            this.leaningRadioButton.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            // 
            // quadrangleStyleGroupBox
            // 
            this.quadrangleStyleGroupBox.Controls.Add(this.label9);
            this.quadrangleStyleGroupBox.Controls.Add(this.h1Box);
            this.quadrangleStyleGroupBox.Controls.Add(this.label12);
            this.quadrangleStyleGroupBox.Controls.Add(this.label10);
            this.quadrangleStyleGroupBox.Controls.Add(this.b1Box);
            this.quadrangleStyleGroupBox.Controls.Add(this.label13);
            this.quadrangleStyleGroupBox.Controls.Add(this.label11);
            this.quadrangleStyleGroupBox.Controls.Add(this.quadrangleN1Box);
            this.quadrangleStyleGroupBox.Location = new System.Drawing.Point(16, 113);
            this.quadrangleStyleGroupBox.Size = new System.Drawing.Size(250, 112);
            this.quadrangleStyleGroupBox.Text = "仮想擁壁の寸法";
            this.quadrangleStyleGroupBox.Visible = false;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 24);
            this.label9.Text = "高さ H1";
            this.h1Box.Location = new System.Drawing.Point(100, 20);
            this.h1Box.Size = new System.Drawing.Size(100, 21);
            this.h1Box.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.h1Box.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.h1Box.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.h1Box.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            this.h1Box.ValueChanged += new System.EventHandler(this.h1Box_ValueChanged);
            this.h1Box.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(206, 24);
            this.label12.Text = "mm";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 52);
            this.label10.Text = "天端幅 B1";
            this.b1Box.Location = new System.Drawing.Point(100, 48);
            this.b1Box.Size = new System.Drawing.Size(100, 21);
            this.b1Box.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.b1Box.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.b1Box.ValueChanged += new System.EventHandler(this.b1Box_ValueChanged);
            this.b1Box.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(206, 52);
            this.label13.Text = "mm";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 80);
            this.label11.Text = "前面勾配 1 :";
            this.quadrangleN1Box.DecimalPlaces = 2;
            this.quadrangleN1Box.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.quadrangleN1Box.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.quadrangleN1Box.Location = new System.Drawing.Point(100, 76);
            this.quadrangleN1Box.Size = new System.Drawing.Size(100, 21);
            this.quadrangleN1Box.ValueChanged += new System.EventHandler(this.quadrangleN1Box_ValueChanged);
            this.quadrangleN1Box.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            // 
            // kagoShapeGroupBox
            // 
            this.kagoShapeGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.kagoShapeGroupBox.Controls.Add(this.label15);
            this.kagoShapeGroupBox.Controls.Add(this.rowNSpread);
            this.kagoShapeGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.kagoShapeGroupBox.Controls.Add(this.groupBox1);
            this.kagoShapeGroupBox.Location = new System.Drawing.Point(276, 35);
            this.kagoShapeGroupBox.Size = new System.Drawing.Size(236, 452);
            this.kagoShapeGroupBox.Text = "かごの段数と個数";
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.Controls.Add(this.nLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.blockSizeReferenceButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.topNLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.topNBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.manualN1Box, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(224, 93);
            this.nLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nLabel.AutoSize = true;
            this.nLabel.Text = "段数 n";
            this.nBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nBox.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nBox.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nBox.ValueChanged += new System.EventHandler(this.nBox_ValueChanged);
            this.nBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Text = "段";
            this.blockSizeReferenceButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blockSizeReferenceButton.Text = "参考";
            this.blockSizeReferenceButton.Click += new System.EventHandler(this.blockSizeReferenceButton_Click);
            this.topNLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.topNLabel.AutoSize = true;
            this.topNLabel.Text = "天端の個数";
            this.topNBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topNBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.topNBox.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.topNBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.topNBox.ValueChanged += new System.EventHandler(this.topNBox_ValueChanged);
            this.topNBox.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Text = "個";
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Text = "前面勾配 1 :";
            this.manualN1Box.DecimalPlaces = 2;
            this.manualN1Box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualN1Box.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.manualN1Box.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.manualN1Box.ValueChanged += new System.EventHandler(this.manualN1Box_ValueChanged);
            this.manualN1Box.ValueChanged += new System.EventHandler(this.requestChangeDrawing);
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 114);
            this.label15.Text = "各段の個数（最下段が 1 段目）";
            // 
            // rowNSpread
            // 
            this.rowNSpread.EditModeReplace = true;
            this.rowNSpread.Location = new System.Drawing.Point(8, 132);
            this.rowNSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.rowNSpread_Sheet1 });
            this.rowNSpread.Size = new System.Drawing.Size(220, 232);
            this.rowNSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.rowNSpread_Change);
            this.rowNSpread_Sheet1.Reset();
            this.rowNSpread_Sheet1.ColumnCount = 2;
            this.rowNSpread_Sheet1.RowCount = 21;
            this.rowNSpread_Sheet1.RowHeader.Visible = false;
            this.rowNSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "段";
            this.rowNSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "個数";
            this.rowNSpread_Sheet1.Columns.Get(0).Width = 60F;
            this.rowNSpread_Sheet1.Columns.Get(0).Locked = true;
            this.rowNSpread_Sheet1.Columns.Get(0).BackColor = ProductInfo.Spread_HederColor;
            this.rowNSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.rowNSpread_Sheet1.Columns.Get(1).Width = 138F;
            this.rowNSpread_Sheet1.Columns.Get(1).CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { DecimalPlaces = 0, MinimumValue = 0, MaximumValue = 99 };
            this.rowNSpread_Sheet1.Rows.Get(0).Visible = false;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.rowNbutton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonSettingRow, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 368);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(224, 33);
            this.rowNbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowNbutton.Text = "段数の参考";
            this.rowNbutton.Click += new System.EventHandler(this.rowNbutton_Click);
            this.buttonSettingRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSettingRow.Text = "各段の個数を反映";
            this.buttonSettingRow.Click += new System.EventHandler(this.buttonSettingRow_Click);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.blockNumberLabel);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Location = new System.Drawing.Point(8, 404);
            this.groupBox1.Size = new System.Drawing.Size(220, 42);
            this.groupBox1.Text = "かごの総数";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 18);
            this.label22.Text = "合計";
            this.blockNumberLabel.Location = new System.Drawing.Point(50, 18);
            this.blockNumberLabel.Size = new System.Drawing.Size(50, 16);
            this.blockNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.blockNumberLabel.Text = "0";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(102, 18);
            this.label20.Text = "個";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(126, 18);
            this.label19.Text = "（各段の合計）";
            // 
            // borderLineGroupBox
            // 
            this.borderLineGroupBox.Controls.Add(this.sheetSymbolLabel);
            this.borderLineGroupBox.Controls.Add(this.sheetLabel);
            this.borderLineGroupBox.Controls.Add(this.label16);
            this.borderLineGroupBox.Controls.Add(this.backBorderTabControl);
            this.borderLineGroupBox.Controls.Add(this.cutTopBlockCheckBox);
            this.borderLineGroupBox.Location = new System.Drawing.Point(276, 35);
            this.borderLineGroupBox.Size = new System.Drawing.Size(236, 452);
            this.borderLineGroupBox.Text = "背面境界線";
            this.borderLineGroupBox.Visible = false;
            this.sheetSymbolLabel.AutoSize = true;
            this.sheetSymbolLabel.Location = new System.Drawing.Point(8, 20);
            this.sheetSymbolLabel.Text = "※";
            this.sheetLabel.AutoSize = true;
            this.sheetLabel.Location = new System.Drawing.Point(26, 20);
            this.sheetLabel.Text = "表の下の行から、低い点の順に入力";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 38);
            this.label16.Text = "X, Y : 前面の下端からの距離 (m)";
            this.backBorderTabControl.Controls.Add(this.tabPage1);
            this.backBorderTabControl.Controls.Add(this.tabPage2);
            this.backBorderTabControl.Location = new System.Drawing.Point(8, 60);
            this.backBorderTabControl.Size = new System.Drawing.Size(220, 350);
            this.tabPage1.Controls.Add(this.backBorderLineSpread);
            this.tabPage1.Text = "境界線の点";
            this.backBorderLineSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backBorderLineSpread.EditModeReplace = true;
            this.backBorderLineSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.backBorderLineSpread_Sheet1 });
            this.backBorderLineSpread_Sheet1.Reset();
            this.backBorderLineSpread_Sheet1.ColumnCount = 2;
            this.backBorderLineSpread_Sheet1.RowCount = 20;
            this.backBorderLineSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "X (m)";
            this.backBorderLineSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Y (m)";
            this.backBorderLineSpread_Sheet1.Columns[0, 1].Width = 95F;
            this.backBorderLineSpread_Sheet1.RowHeader.Visible = false;
            this.backBorderLineSpread_Sheet1.Columns[0, 1].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { DecimalPlaces = 3 };
            this.tabPage2.Controls.Add(this.addingBlocksSpread);
            this.tabPage2.Text = "追加するかご";
            this.addingBlocksSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addingBlocksSpread.EditModeReplace = true;
            this.addingBlocksSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.addingBlocksSpread_Sheet1 });
            this.addingBlocksSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.addingBlocksSpread_Change);
            this.addingBlocksSpread_Sheet1.Reset();
            this.addingBlocksSpread_Sheet1.ColumnCount = 1;
            this.addingBlocksSpread_Sheet1.RowCount = 20;
            this.addingBlocksSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "追加個数（下の行が1段目）";
            this.addingBlocksSpread_Sheet1.RowHeader.Visible = false;
            this.addingBlocksSpread_Sheet1.Columns.Get(0).Width = 180F;
            this.addingBlocksSpread_Sheet1.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { DecimalPlaces = 0, MinimumValue = 0, MaximumValue = 99 };
            this.cutTopBlockCheckBox.AutoSize = true;
            this.cutTopBlockCheckBox.Location = new System.Drawing.Point(10, 420);
            this.cutTopBlockCheckBox.Text = "天端の端数段を配置しない";
            this.cutTopBlockCheckBox.CheckedChanged += new System.EventHandler(this.cutTopBlockCheckBox_CheckedChanged);
            this.cutTopBlockCheckBox.CheckedChanged += new System.EventHandler(this.requestChangeDrawing);
            // 
            // KagoLayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(528, 537);
            this.Controls.Add(this.placementTypeGroupBox);
            this.Controls.Add(this.unitSizeGroupBox);
            this.Controls.Add(this.gammaCGroupBox);
            this.Controls.Add(this.existingBlocksGroupBox);
            this.Controls.Add(this.kagoTypeGroupBox);
            this.Controls.Add(this.quadrangleStyleGroupBox);
            this.Controls.Add(this.borderLineGroupBox);
            this.Controls.Add(this.kagoShapeGroupBox);
            this.Name = "KagoLayoutForm";
            this.OkAndCancelButtonVisible = true;
            this.Text = "構造物";
            ((System.ComponentModel.ISupportInitialize)(this.rowNSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backBorderLineSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backBorderLineSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addingBlocksSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addingBlocksSpread_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
