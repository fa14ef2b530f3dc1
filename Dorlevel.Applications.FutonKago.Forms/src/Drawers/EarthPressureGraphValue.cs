namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 土圧関係図の値です
    /// </summary>
    public struct EarthPressureGraphValue
    {
        /// <summary>
        /// すべり角
        /// </summary>
        public double Degrees;

        /// <summary>
        /// 土圧
        /// </summary>
        public double EarthPressure;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public EarthPressureGraphValue(double degrees, double earthPressure)
        {
            Degrees = degrees;
            EarthPressure = earthPressure;
        }
    }
}
