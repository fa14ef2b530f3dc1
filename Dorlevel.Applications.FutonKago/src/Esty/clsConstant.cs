using Dorlevel.ComponentModel;

namespace Dorlevel.Applications.FutonKago.Esty
{
	/// <summary>
	/// 単価の種類
	/// </summary>
	public enum ETankaType
	{
		/// <summary>
		/// All is 0, so the book-specific kinds follow from 1 upward.
		/// </summary>
		All = 0,
		Tanka,			// 単価版
		Donou,			// 土のう版
		Rubblenet,		// ラブルネット版
		Jakago,			// じゃかご版
	}

	/// <summary>
	/// 歩掛の名称
	/// </summary>
	public enum ETankaCategory
	{
		/// <summary>
		/// Kept in order with ETankaType, minus All and Tanka, for the three construction kinds
		/// after Common.
		/// </summary>
		WorkerCosts = 0,	// 人件
		Common,				// 設工・共通
		Donou,				// 土のう施工
		Rubblenet,			// ラブルネット施工
		Jakago,				// 蛇カゴ施工
    }

	/// <summary>
	/// じゃかごのパラメータ
	/// </summary>
	public enum EPrmJakago
	{
		TumeK = 0,
		RemovePerSetting,
	}

	/// <summary>
	/// 土のう施工条件
	/// </summary>
	public enum EstyDonouCondition
	{
		Under6m = 0,
		Above6m,
	}

	/// <summary>
	/// 土のう施工処理群の定義
	/// </summary>
	public enum EstyDonouProcess
	{
		MakeSetting = 0,
		Make,
		Setting,
		Remove,
	}

	/// <summary>
	/// ラブルネット施工条件
	/// </summary>
	public enum EstyRubblenetCondition
	{
		None = 0,
		Weight1ton,
		Weight2ton,
		Weight3ton,
		Weight4ton,
		RemoveLoad,
	}

	/// <summary>
	/// ラブルネット施工処理群の定義
	/// </summary>
	public enum EstyRubblenetProcess
	{
		MakeSetting = 0,
		Make,
		Setting,
		Remove,
	}

	/// <summary>
	/// じゃかご施工条件
	/// </summary>
	public enum EstyJakagoCondition
	{
		/// <summary>
		/// The basket heights are listed in ascending order, starting at 0.
		/// </summary>
		Height40cm = 0,
		Height50cm,
		Height60cm,
	}

	/// <summary>
	/// じゃかご施工処理群の定義
	/// </summary>
	public enum EstyJakagoProcess
	{
		Setting = 0,
		SettingRemove,
	}
}
