/*
 * Defines the choice lists used by the input data: wall type, buoyancy handling, reference book,
 * input mode, front stacking, basket method and a delta option. Most members carry a
 * DisplayFiledName attribute, and most enums use DisplayEnumElementNameConverter, which supplies
 * the text shown for each value. Members without the attribute, such as the None entries, have no
 * display name given here. The CAD drawing classes branch on ReferencesBookType,
 * RetainingWallType, FrontStackingType and KagoMethodType.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorlevel.ComponentModel;

namespace Dorlevel.Applications.FutonKago.Data
{
	public enum enumSubstitutionFlag
	{
		/// <summary>
		/// Explicit values 1 and 2; no member has the value 0.
		/// </summary>
		gamma = 1,
		nakazume = 2
	}

	/// <summary>
	/// 裏込め材と背面土の設定タイプ
	/// </summary>
	[TypeConverter(typeof(DisplayEnumElementNameConverter))]
	public enum RetainingWallType
	{
		[DisplayFiledName("重力式")]
		Gravity = 0,		// 重力式：
		[DisplayFiledName("もたれ式")]
		Leaning,			// もたれ式：
		[DisplayFiledName("任意配置")]
		Free,				// フリー
		None,
	}

	/// <summary>
	/// 浮力の扱い
	/// </summary>
	[TypeConverter(typeof(DisplayEnumElementNameConverter))]
	public enum BuoyancyType
	{
		[DisplayFiledName("考慮しない")]
		None = 0,			// 考慮しない
		[DisplayFiledName("単位体積重量から9kN/m³差し引く")]
		Minus9,             // 単位体積重量から9kN/m³差し引く
		[DisplayFiledName("任意で設定する")]
		Manual,             // 任意で設定する
	}

	/// <summary>
	/// 設計要綱
	/// </summary>
	[TypeConverter(typeof(DisplayEnumElementNameConverter))]
	public enum ReferencesBookType
	{
		/// <summary>
		/// Dourodokou is the one that gives a zero water-shield length.
		/// </summary>
		[DisplayFiledName("道路土工")]
		Dourodokou = 0,
		[DisplayFiledName("耐候性大型土のう")]
		Donou,
		[DisplayFiledName("ラブルネット")]
		Rubblenet,
		[DisplayFiledName("じゃかご")]
		Jakago,
		None,
	}

	/// <summary>
	/// 入力モード
	/// </summary>
	[TypeConverter(typeof(DisplayEnumElementNameConverter))]
	public enum InputMode
	{
		[DisplayFiledName("通常")]
		Default = 0,
		[DisplayFiledName("かご任意配置")]
		KagoPlacement,
	}
	/// <summary>
	/// かごの正面図の積み方
	/// </summary>
	public enum FrontStackingType
	{
		[DisplayFiledName("千鳥式")]
		staggered = 0,
		[DisplayFiledName("直線式")]
		straight,
	}

	[TypeConverter(typeof(DisplayEnumElementNameConverter))]
	public enum KagoMethodType
	{
		[DisplayFiledName("かごを配置")]
		Manual = 0,
		/// <summary>
		/// Quadrangle reduces the front view to a top and a bottom line, with no courses, joints or
		/// label.
		/// </summary>
		[DisplayFiledName("仮想擁壁")]
		Quadrangle,
	}

	public enum DeltaType
	{
		Phi = 0,
		TwoThirdsPhi,
		Manual,
	}



}
