namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 機械賃料の種類
    /// </summary>
    public enum KindOfEstyMachineRent
    {
        GeneralUse = 0,     // バックホウ(供用)
        Crane,              // ラフテレーンクレーン
    }

    /// <summary>
    /// 土のうのパラメータ(なし)
    /// </summary>
    public enum EPrmDonou
    {
    }

    /// <summary>
    /// ラブルネットのパラメータ(なし)
    /// </summary>
    public enum EPrmRubblenet
    {
    }
}
