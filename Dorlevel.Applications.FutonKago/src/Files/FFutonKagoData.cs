/*
 * Defines the objects saved to a project file. ApplicationFileData carries file-level state:
 * whether a reference book was chosen, the input step reached, and the visibility of four diagram
 * layers. FutonKagoApplicationFile bundles it with the application input and result data into one
 * serializable root. The layer flags are OptionalField, so files written without them still load,
 * with the flags false. The two selected indices are NonSerialized, so they are not written and
 * come back null after loading.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.ComponentModel;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Files
{
    [Serializable]
    public class ApplicationFileData
    {
        #region フィールド
        /// <summary>
        /// Not written to the file, so a loaded object starts with no selected row or omega index.
        /// </summary>
        [NonSerialized]
        private int? _selectedEachRowIndexOnEarthPressureChecker;
        [NonSerialized]
        private int? _selectedOmegaIndexOnEarthPressureChecker;
        #endregion

        #region プロパティ
        /// <summary>
        /// 歩掛データ(Esty.xls)からデータを入力した後で保存されたデータかどうかを判定するフラグ.
        /// </summary>
        public bool HasSelectedBook { get; set; }
        /// <summary>
        /// 入力途中で保存した場合
        /// </summary>
        public InputFlowType CurrentInputFlowStep { get; set; }
        /// <summary>
        /// [最大土圧レイヤー]の表示フラグ
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool _maxEarthPressureLayerVisible;
        /// <summary>
        /// Backed by an OptionalField, so files without this entry load it as false. The other
        /// three layer flags follow the same rule.
        /// </summary>
        [DisplayFiledName(@"最大土圧レイヤー表示")]
        public bool MaxEarthPressureLayerVisible
        {
            get { return _maxEarthPressureLayerVisible; }
            set { _maxEarthPressureLayerVisible = value; }
        }
        /// <summary>
        /// [静水圧レイヤー]の表示フラグ
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool _waterPressureLayerVisible;
        [DisplayFiledName(@"静水圧レイヤー表示")]
        public bool WaterPressureLayerVisible
        {
            get { return _waterPressureLayerVisible; }
            set { _waterPressureLayerVisible = value; }
        }

        /// <summary>
        /// チェック力計算の選択行.
        /// </summary>
        public int? SelectedEachRowIndexOnEarthPressureChecker
        {
            // Backed by a NonSerialized field, so the value lasts only for the session and reads
            // null after loading.
            get { return _selectedEachRowIndexOnEarthPressureChecker; }
            set { _selectedEachRowIndexOnEarthPressureChecker = value; }
        }
        /// <summary>
        /// チェック力計算の選択ω.
        /// </summary>
        public int? SelectedOmegaIndexOnEarthPressureChecker
        {
            get { return _selectedOmegaIndexOnEarthPressureChecker;  }
            set { _selectedOmegaIndexOnEarthPressureChecker = value; }
        }

        /// <summary>
        /// [試行くさびレイヤー]の表示フラグ
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool _trialWedgeLayerVisible;
        [DisplayFiledName(@"試行くさびレイヤー表示")]
        public bool TrialWedgeLayerVisible
        {
            get { return _trialWedgeLayerVisible; }
            set { _trialWedgeLayerVisible = value; }
        }
        /// <summary>
        /// [流体力レイヤー]の表示フラグ
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool _fluidLayerVisible;
        [DisplayFiledName(@"流体力レイヤー表示")]
        public bool FluidLayerVisible
        {
            get { return _fluidLayerVisible; }
            set { _fluidLayerVisible = value; }
        }
        #endregion
    }
    /// <summary>
    /// ふとんかご計算.xlsx のファイルデータをシリアライズし直したクラス.
    /// </summary>
    [Serializable()]
    public class FutonKagoApplicationFile
    {
        /// <summary>
        /// Stores the three references as given, so the caller's objects are shared, not copied.
        /// </summary>
        public FutonKagoApplicationFile(FutonKagoApplicationData applicationData, FutonKagoApplicationResultData resultData, ApplicationFileData fileData)
        {
            this.ApplicationData = applicationData;
            this.ResultData      = resultData;
            this.FileData        = fileData;
        }
        public FutonKagoApplicationData ApplicationData
        {
            get;
            set;
        }
        public FutonKagoApplicationResultData ResultData
        {
            get;
            set;
        }
        public ApplicationFileData FileData
        {
            get;
            set;
        }
    }
}
