/*
 * Lets the user adjust the material table settings for an application: block length, fill volume
 * per bag, extra water-shield sheet length, front stacking and a base block option. setData must
 * run first; it keeps references to the caller's application and result data, deep-copies the
 * application data into workingData, and fills the controls from them. Each control change writes
 * into workingData and calls reload, which recalculates the material table from workingData and
 * shows the new quantities. Only ok_Click copies the values back into the referenced application
 * data, recalculates it, saves through the result form and closes. Cancel just closes, so the
 * referenced data stays untouched.
 */
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Forms.ReferenceForms;
using System;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 一式表設定フォーム
    /// </summary>
    public partial class CadSettingForm : Form
    {
        /// <summary>
        /// 結果フォーム
        /// </summary>
        private ResultForm _resultForm;

        /// <summary>
        /// このフォームで設定された値が変更されたか
        /// </summary>
        public bool HasChanged { get; private set; } = false;

        /// <summary>
        /// 変数として参照している申請データ
        /// </summary>
        private FutonKagoApplicationData _tempolaryAppData = new FutonKagoApplicationData();
        /// <summary>
        /// 変数として参照している申請結果データ
        /// </summary>
        private FutonKagoApplicationResultData _tempolaryAppResultData = new FutonKagoApplicationResultData();

        /// <summary>
        /// 変数として参照している申請汎用計算用申請データ（作業用）
        /// </summary>
        private FutonKagoApplicationData workingData = new FutonKagoApplicationData();

        /// <summary>
        /// 計算コンポーネント
        /// </summary>
        private FutonKagoCalculator _calculator = new FutonKagoCalculator();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CadSettingForm()
        {
            // Mouse-wheel and Enter-key helpers are attached after InitializeComponent, because
            // the three up-down boxes only exist once it has run.
            InitializeComponent();
            KryptonNumericUpDownBoxExtender.AddMouseWheelEvent(lBox, decimal.One);
            KryptonNumericUpDownBoxExtender.AddMouseWheelEvent(volumeBox, decimal.One);
            KryptonNumericUpDownBoxExtender.AddMouseWheelEvent(sheetBox, decimal.One);

            //すべてのKryptonNumericUpDownにEnterキーでのフォーカス移動機能を追加
            UITools.SetEnterEventToKryptonNumericUpDownOnForm(this);

            // Gives lBox a read-only look while it is disabled, which happens when the block
            // length is taken from the width B; setData later repaints it per reference book.
            lBox.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
            lBox.StateDisabled.Content.Color1 = System.Drawing.Color.Black;
        }

        /// <summary>
        ///一式表設定フォームを閉じる
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is copied back here, so every edit made in workingData is dropped.
            this.Close();
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        /// <param name="_applicationData"></param>
        /// <param name="_applicationResultData"></param>
        /// <param name="resultForm"></param>
        public void setData(FutonKagoApplicationData _applicationData, FutonKagoApplicationResultData _applicationResultData, ResultForm resultForm)
        {
            if (resultForm != null)
            {
                // ok_Click calls save on this form, so the dialog relies on a non-null result form
                // having been passed in an earlier setData call.
                _resultForm = resultForm;
            }
            _tempolaryAppData = _applicationData;
            _tempolaryAppResultData = _applicationResultData;
            // The deep copy lets reload recalculate freely without touching the caller's data
            // until OK is pressed.
            workingData = Dorlevel.Applications.FutonKago.Data.DeepCopyUtils.DeepCopy(_applicationData);

            //ラブルネット（大型土のう）のときにのみ体積を編集可能とする
            if (_tempolaryAppData.ReferenceBook == ReferencesBookType.Rubblenet)
            {
                volumeBox.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
                volumeBox.StateDisabled.Content.Color1 = System.Drawing.Color.Black;
            }
            else
            {
                volumeBox.StateDisabled.Back.Color1 = System.Drawing.Color.Empty;
                volumeBox.StateDisabled.Content.Color1 = System.Drawing.Color.Empty;
            }

            // 底板Mのマニュアル考慮。自動計算はできんので任意設定
            autoLRadioButton.Enabled = !(_tempolaryAppData.ReferenceBook == ReferencesBookType.Jakago);
            if (_tempolaryAppData.ReferenceBook == ReferencesBookType.Jakago)
            {
                // For Jakago the auto option is disabled, so the manual option is forced on. It is
                // not overwritten below by AutoCalculateL.
                manualLRadioButton.Checked = true;
            }

            switch (_tempolaryAppData.FrontStacking)
            {
                case FrontStackingType.staggered:
                    staggeredButton.Checked = true;
                    break;
                case FrontStackingType.straight:
                    straightButton.Checked = true;
                    break;
            }
            // Front stacking can only be chosen when the kago method is Manual; otherwise the
            // group keeps whatever was loaded.
            frontStackingGroupBox.Enabled = _tempolaryAppData.KagoMethod == KagoMethodType.Manual;

            // The range covers row 1, columns 0 to 4 (type, standard, unit and quantity of the
            // kago). It is locked for Manual because reload overwrites the standard and quantity
            // from the calculation in that case.
            FarPoint.Win.Spread.Cell kagoNameCell = materialTableSpread_Sheet1.Cells[1, 0, 1, 4];
            if (_applicationData.KagoMethod == KagoMethodType.Manual)
            {
                kagoNameCell.Locked = true;
                kagoNameCell.BackColor = ProductInfo.ReadOnlyBackColor;
            }
            else
            {
                kagoNameCell.Locked = false;
                kagoNameCell.BackColor = System.Drawing.Color.White;
            }

            // Each assignment fires its ValueChanged handler when the value differs, which copies
            // it into workingData, runs reload and sets HasChanged. lBox only accepts 1 to 1000
            // and the other two boxes 0 to 1000.
            lBox.Value = (decimal)_applicationData.L;
            volumeBox.Value = (decimal)_applicationData.m3PerKago;
            sheetBox.Value = (decimal)_applicationData.SheetExtendedLength;

            BlockExtensionButton.Enabled = _applicationData.ReferenceBook != ReferencesBookType.Donou;
            bagMaterialVolumeGroupBox.Enabled = _applicationData.ReferenceBook == ReferencesBookType.Rubblenet;
            volumeBox.Enabled = _applicationData.ReferenceBook == ReferencesBookType.Rubblenet;
            volumeSymbolLabel.Enabled = _applicationData.ReferenceBook == ReferencesBookType.Rubblenet;
            Volumebutton.Enabled = _applicationData.ReferenceBook == ReferencesBookType.Rubblenet;
            sheetbutton.Enabled = _applicationData.ReferenceBook != ReferencesBookType.Donou;

            // 遮水シートの設定
            if (_applicationData.ConsidersWaterShield)
            {
                sheetBox.Enabled = true;
                sheetLabel.Enabled = true;
                sheetSymbolLabel.Enabled = true;
                // Row 3 holds the sheet material; it is shown only when the water shield is
                // considered, and the spread height is then refitted.
                materialTableSpread_Sheet1.Rows[3].Visible = true;
            }
            else
            {
                sheetBox.Enabled = false;
                sheetLabel.Enabled = false;
                sheetSymbolLabel.Enabled = false;
                materialTableSpread_Sheet1.Rows[3].Visible = false;
            }
            // Must run after the row visibility is set, since the height is summed from visible
            // rows only.
            resizeSpreadControl();

            // 大型土のう以外には横幅Lは任意
            if (_applicationData.ReferenceBook == ReferencesBookType.Donou)
            {
                lGroupBox.Enabled = false;
                lBox.StateDisabled.Back.Color1 = System.Drawing.Color.Empty;
                lBox.StateDisabled.Content.Color1 = System.Drawing.Color.Empty;
            }
            else
            {
                lGroupBox.Enabled = true;
                lBox.StateDisabled.Back.Color1 = ProductInfo.ReadOnlyBackColor;
                lBox.StateDisabled.Content.Color1 = System.Drawing.Color.Black;
            }

            //その他の計算
            materialTableSpread_Sheet1.Cells[1, 0].Value = workingData.kagoTypeName;
            materialTableSpread_Sheet1.Cells[1, 1].Value = workingData.kagoStandardName;
            materialTableSpread_Sheet1.Cells[1, 3].Value = workingData.kagoUnitName;
            materialTableSpread_Sheet1.Cells[1, 4].Value = workingData.kagoNumber;
            materialTableSpread_Sheet1.Cells[2, 1].Value = workingData.kagoContentsStandardName;
            materialTableSpread_Sheet1.Cells[2, 4].Value = workingData.kagoContentsNumber;
            materialTableSpread_Sheet1.Cells[3, 1].Value = workingData.sheetStandardName;
            materialTableSpread_Sheet1.Cells[3, 4].Value = workingData.sheetNumber;

            // The base block option is enabled only for 大型土のう (Donou) with a leaning wall, but its
            // stored value is loaded regardless.
            addedBlockCheck.Enabled = _applicationData.ReferenceBook == ReferencesBookType.Donou
                && _applicationData.RetainingWall == RetainingWallType.Leaning;
            addedBlockCheck.Checked = _applicationData.AddBottomBlock;

            // Jakago always falls to manual, matching the forced choice made earlier, even when
            // AutoCalculateL is stored as true.
            if (_applicationData.AutoCalculateL && _applicationData.ReferenceBook != ReferencesBookType.Jakago)
            {
                autoLRadioButton.Checked = true;
            }
            else
            {
                // Checking a radio button fires its handler only when the state changes;
                // autoLRadioButton's handler then sets lBox to B and reloads.
                manualLRadioButton.Checked = true;
            }
            // Synced explicitly because no CheckedChanged event fires when the button was already
            // in the wanted state.
            workingData.AutoCalculateL = autoLRadioButton.Checked;
            lBox.Enabled = !autoLRadioButton.Checked;

            if (_applicationData.AutoCalculateBagMaterialVolume)
            {
                autoCalculateBagMaterialRadioButton.Checked = true;
            }
            else
            {
                manualSettingBagMaterialRadioButton.Checked = true;
            }
            volumeBox.Enabled = !_applicationData.AutoCalculateBagMaterialVolume;

            // Reset last, because the value assignments and checks above fire handlers that set
            // HasChanged while the form is merely being filled.
            HasChanged = false;
        }

        /// <summary>
        /// 再計算・再表示する
        /// </summary>
        private void reload()
        {
            // Recalculates from workingData against the shared result data; only the fields shown
            // below are then written to the spread.
            new FutonKagoCalculator().SetCadMaterialTable(workingData, _tempolaryAppResultData);
            // Only for Manual is the kago standard and quantity taken from the calculation; in
            // other methods the loaded and user-typed text stays.
            if (workingData.KagoMethod == KagoMethodType.Manual)
            {
                materialTableSpread_Sheet1.Cells[1, 1].Value = workingData.kagoStandardName;
                materialTableSpread_Sheet1.Cells[1, 4].Value = workingData.kagoNumber;
            }
            if (workingData.ConsidersWaterShield)
            {
                materialTableSpread_Sheet1.Cells[3, 4].Value = workingData.sheetNumber;
            }

            // The contents quantity is always refreshed, because its cell is locked and it depends
            // on L, the volume and the block option.
            materialTableSpread_Sheet1.Cells[2, 4].Value = workingData.kagoContentsNumber;

            // Setting the box fires its ValueChanged handler when the value differs, which
            // re-enters reload; the loop stops once the value no longer changes.
            volumeBox.Value = (decimal)workingData.m3PerKago;
        }

        /// <summary>
        /// OKボタンのクリック時の処理。設定値を申請データへ反映して保存する
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            // Flags and L come from workingData, while the sheet length and volume are read from
            // the boxes themselves.
            _tempolaryAppData.AutoCalculateL = workingData.AutoCalculateL;
            _tempolaryAppData.L = workingData.L;
            _tempolaryAppData.AutoCalculateBagMaterialVolume = workingData.AutoCalculateBagMaterialVolume;
            _tempolaryAppData.SheetExtendedLength = (double)sheetBox.Value;
            _tempolaryAppData.m3PerKago = (double)volumeBox.Value;

            // Names and quantities are taken from the cells' Text, so user edits in unlocked cells
            // are saved as typed.
            _tempolaryAppData.kagoTypeName = materialTableSpread_Sheet1.Cells[1, 0].Text;
            _tempolaryAppData.kagoStandardName = materialTableSpread_Sheet1.Cells[1, 1].Text;
            _tempolaryAppData.kagoUnitName = materialTableSpread_Sheet1.Cells[1, 3].Text;
            _tempolaryAppData.kagoNumber = materialTableSpread_Sheet1.Cells[1, 4].Text;
            _tempolaryAppData.kagoContentsStandardName = materialTableSpread_Sheet1.Cells[2, 1].Text;
            // Taken from workingData rather than the cell, since that cell is locked and holds the
            // last calculated value.
            _tempolaryAppData.kagoContentsNumber = workingData.kagoContentsNumber;

            _tempolaryAppData.sheetStandardName = materialTableSpread_Sheet1.Cells[3, 1].Text;
            _tempolaryAppData.sheetNumber = materialTableSpread_Sheet1.Cells[3, 4].Text;
            _tempolaryAppData.FrontStacking = workingData.FrontStacking;
            _tempolaryAppData.AddBottomBlock = addedBlockCheck.Checked;
            // Recalculates the real data with the applied values before saving, so the result data
            // matches what is stored.
            _calculator.SetCadMaterialTable(_tempolaryAppData, _tempolaryAppResultData);
            _resultForm.save();
            this.Close();
        }

        /// <summary>
        /// 横幅の値が変更されたときの処理。再計算
        /// </summary>
        private void lBox_ValueChanged(object sender, EventArgs e)
        {
            // Example: entering 2.5 sets L to 2.5, recalculates, and marks the form as changed.
            workingData.L = (double)lBox.Value;
            reload();
            HasChanged = true;
        }

        /// <summary>
        /// 遮水シート延長の値が変更されたときの処理。再計算
        /// </summary>
        private void sheetBox_ValueChanged(object sender, EventArgs e)
        {
            workingData.SheetExtendedLength = (double)sheetBox.Value;
            reload();
            HasChanged = true;
        }

        /// <summary>
        /// スプレッドコントロールのサイズ再調整
        /// </summary>
        private void resizeSpreadControl()
        {
            // Example: four rows of 22 give 88; with the sheet row hidden the spread shrinks to
            // 66, so no blank row shows.
            int Height = 0;
            foreach (FarPoint.Win.Spread.Row row in materialTableSpread_Sheet1.Rows)
            {
                Height += row.Visible == false ? 0 : (int)row.Height;
            }
            materialTableSpread.Height = Height;
        }

        /// <summary>
        /// ブロック延長の表示ボタン
        /// </summary>
        private void BlockExtensionButton_Click(object sender, EventArgs e)
        {
            BlockExtensionReferenceForm referenceForm = new BlockExtensionReferenceForm(_tempolaryAppData);
            referenceForm.ShowDialog(this);
        }

        /// <summary>
        /// 遮水シート追加延長の表示ボタン
        /// </summary>
        private void sheetbutton_Click(object sender, EventArgs e)
        {
            SheetExtensionReferenceForm referenceForm = new SheetExtensionReferenceForm();
            referenceForm.ShowDialog(this);
        }

        /// <summary>
        /// 1袋当たりの中詰め材の容量から換算ボタン
        /// </summary>
        private void Volumebutton_Click(object sender, EventArgs e)
        {
            if (workingData.AutoCalculateBagMaterialVolume)
            {
                // In automatic mode the reference form gets no box, so nothing can be put into
                // volumeBox from it; in manual mode volumeBox is passed along.
                BagMaterialReferenceForm2 referenceForm = new BagMaterialReferenceForm2(workingData, null);
                referenceForm.ShowDialog(this);
            }
            else
            {
                BagMaterialReferenceForm2 referenceForm = new BagMaterialReferenceForm2(workingData, volumeBox);
                referenceForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 代表単位体積重量の参考ボタン
        /// </summary>
        private void materialTableSpread_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Column 2 only holds the button cell on the contents row (row 2), so a click there
            // opens the fill-material reference.
            if (e.Column == 2)
            {
                GammaCReferenceForm nakazumeForm = new GammaCReferenceForm();
                nakazumeForm.SetData(_tempolaryAppData.ReferenceBook, enumSubstitutionFlag.nakazume);
                nakazumeForm.ShowDialog(this);
                // A null result means nothing was picked, and the standard cell and HasChanged are
                // left as they were.
                if (nakazumeForm.GetNakazume() != null)
                {
                    materialTableSpread.ActiveSheet.Cells[2, 1].Text = nakazumeForm.GetNakazume();
                    HasChanged = true;
                }
            }
        }

        /// <summary>
        /// 容量が変更された時の処理
        /// </summary>
        private void kryptonNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            workingData.m3PerKago = (double)volumeBox.Value;
            reload();
            HasChanged = true;
        }

        /// <summary>
        /// 正面配置方法、千鳥式の設定
        /// </summary>
        private void staggeredButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the choice switches, so only the one that
            // became checked writes the value.
            if (staggeredButton.Checked)
            {
                workingData.FrontStacking = FrontStackingType.staggered;
                HasChanged = true;
            }
        }

        /// <summary>
        /// 正面配置方法、直線式の設定
        /// </summary>
        private void straightButton_CheckedChanged(object sender, EventArgs e)
        {
            if (straightButton.Checked)
            {
                workingData.FrontStacking = FrontStackingType.straight;
                HasChanged = true;
            }
        }

        /// <summary>
        /// スプレッドに文字列を手入力したときの処理
        /// </summary>
        private void materialTableSpread_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any typing in the spread marks the form as changed, even if the text ends up the
            // same.
            HasChanged = true;
        }

        /// <summary>
        /// スプレッドのサブエディタを開かないようにする
        /// </summary>
        private void materialTableSpread_SubEditorOpening(object sender, FarPoint.Win.Spread.SubEditorOpeningEventArgs e)
        {
            // Cancelling here also blocks the F4 key, which the spread's input map binds to
            // opening the sub-editor.
            e.Cancel = true;
        }

        /// <summary>
        /// The block option changes the material quantities, so the table is recalculated at once.
        /// </summary>
        private void addedBlockCheck_CheckedChanged(object sender, EventArgs e)
        {
            workingData.AddBottomBlock = addedBlockCheck.Checked;
            reload();
            HasChanged = true;
        }

        private void helpAddBlockButton_Click(object sender, EventArgs e)
        {
            AddBlockReferenceForm form = new AddBlockReferenceForm();
            // Unlike the other reference forms, this one is shown without an owner window.
            form.ShowDialog();
        }

        /// <summary>
        /// Fires on both check and uncheck, since checking the manual button unchecks this one;
        /// this handler alone does not set HasChanged.
        /// </summary>
        private void autoLRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            workingData.AutoCalculateL = autoLRadioButton.Checked;
            if (autoLRadioButton.Checked)
            {
                // Copying B into lBox fires lBox_ValueChanged when the value differs, which sets L
                // and marks the change. Example: B of 3.0 makes L 3.0; the explicit reload also
                // covers the case where the value was already equal.
                lBox.Value = (decimal)workingData.B;
                reload();
            }
            lBox.Enabled = !autoLRadioButton.Checked;
        }

        private void CadSettingForm_Load(object sender, EventArgs e)
        {

        }

        private void autoCalculateBagMaterialRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the automatic branch reloads; the recalculated m3PerKago then reaches volumeBox
            // through reload.
            workingData.AutoCalculateBagMaterialVolume = autoCalculateBagMaterialRadioButton.Checked;
            if (autoCalculateBagMaterialRadioButton.Checked)
            {
                reload();
            }
            // In automatic mode the box only displays the converted volume; in manual mode the
            // user types it.
            volumeBox.Enabled = !autoCalculateBagMaterialRadioButton.Checked;
        }
    }
}
