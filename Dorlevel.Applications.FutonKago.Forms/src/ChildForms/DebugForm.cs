/*
 * A debug window shows the application input and result objects side by side in two property
 * grids. Both objects are held through SharedObject wrappers passed to the constructor. The grids
 * read each wrapper's Value only when UpdateData runs, from code or from the update button. A
 * second button flips a display setting and rebinds both grids.
 */
namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    using System;
    using System.Windows.Forms;

    using Dorlevel.ComponentModel;

    using Dorlevel.Applications.FutonKago.Data;
    using Dorlevel.Applications.FutonKago.Calc;

    /// <summary>
    /// デバッグ用フォーム
    /// </summary>
    public partial class DebugForm : Form
    {
        /// <summary>
        /// 入力データ
        /// </summary>
        private SharedObject<FutonKagoApplicationData> _applicationData = null;

        /// <summary>
        /// 出力値データ
        /// </summary>
        private SharedObject<FutonKagoApplicationResultData> _resultData = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DebugForm(
            SharedObject<FutonKagoApplicationData> applicationData,
            SharedObject<FutonKagoApplicationResultData> resultData)
        { 
            // The wrappers are stored rather than their values, and Value is read again at each
            // UpdateData.
            this._applicationData = applicationData;
            this._resultData = resultData;

            InitializeComponent();
        }

        /// <summary>
        /// 入力値と計算結果の表示 
        /// </summary>
        public void UpdateData()
        {
            // The grids stay empty until this runs; the constructor does not call it.
            this.inputValuesPropertyGrid.SelectedObject = this._applicationData.Value;
            this.outputValuesPropertyGrid.SelectedObject = this._resultData.Value;
        }

        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// 表示変更クリック
        /// </summary>
        private void changeDisplayNameButton_Click(object sender, EventArgs e)
        {
            // The flag is reached through the type, not this form, so the change is not limited to
            // these two grids.
            DisplayFiledNameConverter.GIncludeValiableName =
                !DisplayFiledNameConverter.GIncludeValiableName;

            // Clearing both grids before assigning the objects again makes each grid load its
            // properties anew, so the labels reflect the toggled setting.
            this.inputValuesPropertyGrid.SelectedObject = null;
            this.outputValuesPropertyGrid.SelectedObject = null;
            this.inputValuesPropertyGrid.SelectedObject = this._applicationData.Value;
            this.outputValuesPropertyGrid.SelectedObject = this._resultData.Value;

        }
    }
}
