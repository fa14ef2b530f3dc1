namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    partial class CalculationModelForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.backSoilCheck = new System.Windows.Forms.CheckBox();
            this.waterCheck = new System.Windows.Forms.CheckBox();
            this.sheetCheck = new System.Windows.Forms.CheckBox();
            this.waterPressureCheck = new System.Windows.Forms.CheckBox();
            this.verticalForceCheck = new System.Windows.Forms.CheckBox();
            this.fluidCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drawingPictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // backSoilCheck
            // 
            this.backSoilCheck.AutoSize = true;
            this.backSoilCheck.Location = new System.Drawing.Point(26, 32);
            this.backSoilCheck.Name = "backSoilCheck";
            this.backSoilCheck.Size = new System.Drawing.Size(122, 17);
            this.backSoilCheck.TabIndex = 0;
            this.backSoilCheck.Text = "背面土を考慮する";
            this.backSoilCheck.UseVisualStyleBackColor = true;
            this.backSoilCheck.CheckedChanged += new System.EventHandler(this.backSoilCheck_CheckedChanged);
            // 
            // waterCheck
            // 
            this.waterCheck.AutoSize = true;
            this.waterCheck.Location = new System.Drawing.Point(10, 0);
            this.waterCheck.Name = "waterCheck";
            this.waterCheck.Size = new System.Drawing.Size(109, 17);
            this.waterCheck.TabIndex = 1;
            this.waterCheck.Text = "水位を考慮する";
            this.waterCheck.UseVisualStyleBackColor = true;
            this.waterCheck.CheckedChanged += new System.EventHandler(this.waterCheck_CheckedChanged);
            // 
            // sheetCheck
            // 
            this.sheetCheck.AutoSize = true;
            this.sheetCheck.Location = new System.Drawing.Point(23, 30);
            this.sheetCheck.Name = "sheetCheck";
            this.sheetCheck.Size = new System.Drawing.Size(114, 17);
            this.sheetCheck.TabIndex = 2;
            this.sheetCheck.Text = "遮水シートを使う";
            this.sheetCheck.UseVisualStyleBackColor = true;
            this.sheetCheck.CheckedChanged += new System.EventHandler(this.sheetCheck_CheckedChanged);
            // 
            // waterPressureCheck
            // 
            this.waterPressureCheck.AutoSize = true;
            this.waterPressureCheck.Location = new System.Drawing.Point(6, 0);
            this.waterPressureCheck.Name = "waterPressureCheck";
            this.waterPressureCheck.Size = new System.Drawing.Size(109, 17);
            this.waterPressureCheck.TabIndex = 4;
            this.waterPressureCheck.Text = "水圧を考慮する";
            this.waterPressureCheck.UseVisualStyleBackColor = true;
            this.waterPressureCheck.CheckedChanged += new System.EventHandler(this.waterPressureCheck_CheckedChanged);
            // 
            // verticalForceCheck
            // 
            this.verticalForceCheck.AutoSize = true;
            this.verticalForceCheck.Location = new System.Drawing.Point(18, 30);
            this.verticalForceCheck.Name = "verticalForceCheck";
            this.verticalForceCheck.Size = new System.Drawing.Size(122, 17);
            this.verticalForceCheck.TabIndex = 5;
            this.verticalForceCheck.Text = "鉛直力を考慮する";
            this.verticalForceCheck.UseVisualStyleBackColor = true;
            this.verticalForceCheck.CheckedChanged += new System.EventHandler(this.verticalForceCheck_CheckedChanged);
            // 
            // fluidCheck
            // 
            this.fluidCheck.AutoSize = true;
            this.fluidCheck.Location = new System.Drawing.Point(23, 135);
            this.fluidCheck.Name = "fluidCheck";
            this.fluidCheck.Size = new System.Drawing.Size(122, 17);
            this.fluidCheck.TabIndex = 6;
            this.fluidCheck.Text = "流体力を考慮する";
            this.fluidCheck.UseVisualStyleBackColor = true;
            this.fluidCheck.CheckedChanged += new System.EventHandler(this.fluidCheck_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.waterCheck);
            this.groupBox1.Controls.Add(this.sheetCheck);
            this.groupBox1.Controls.Add(this.fluidCheck);
            this.groupBox1.Location = new System.Drawing.Point(16, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(202, 168);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(136, 26);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(43, 22);
            this.button2.TabIndex = 3;
            this.button2.Text = "解説";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.waterPressureCheck);
            this.groupBox2.Controls.Add(this.verticalForceCheck);
            this.groupBox2.Location = new System.Drawing.Point(17, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 61);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // drawingPictureBox
            // 
            this.drawingPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.drawingPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drawingPictureBox.Location = new System.Drawing.Point(16, 261);
            this.drawingPictureBox.Name = "drawingPictureBox";
            this.drawingPictureBox.Size = new System.Drawing.Size(332, 193);
            this.drawingPictureBox.TabIndex = 1003;
            this.drawingPictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1004;
            this.label1.Text = "検討モデル図";
            // 
            // CalculationModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(364, 501);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.drawingPictureBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.backSoilCheck);
            this.Name = "CalculationModelForm";
            this.OkAndCancelButtonVisible = true;
            this.Text = "検討モデル";
            this.Controls.SetChildIndex(this.backSoilCheck, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.drawingPictureBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawingPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox backSoilCheck;
        private System.Windows.Forms.CheckBox waterCheck;
        private System.Windows.Forms.CheckBox sheetCheck;
        private System.Windows.Forms.CheckBox waterPressureCheck;
        private System.Windows.Forms.CheckBox verticalForceCheck;
        private System.Windows.Forms.CheckBox fluidCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox drawingPictureBox;
        private System.Windows.Forms.Label label1;
    }
}
