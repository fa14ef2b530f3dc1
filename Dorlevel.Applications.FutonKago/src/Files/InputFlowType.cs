using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.ComponentModel;

namespace Dorlevel.Applications.FutonKago.Files
{
	/// <summary>
	/// プログラムフローコントロール種別
	/// </summary>
	public enum InputFlowType
	{
		/// <summary>
		/// Ordered as the input steps proceed. Code that compares values by order relies on this
		/// sequence.
		/// </summary>
		None,                   // プログラム封鎖
		Start,                  // プログラム開始
		SelectionBook,          // 【設計要領を選択】
		Structure,              // 【構造物上面を設定】
		CalculationModel,       // 【構造モデル】
		BackSoil,               // 【背面土】
		Water,                  // 【水位】
		Fluid,                  // 【液状化時の仕様条件】
		CalculationConditions,  // 【計算条件】
		CalculationResults,     // 【計算結果】
		Calculated,             // 計算結果を得てコントロール封鎖
	}
}
