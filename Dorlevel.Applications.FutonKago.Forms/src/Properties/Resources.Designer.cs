namespace Dorlevel.Applications.FutonKago.Forms.Properties {
    /// <summary>
    ///   画面のアイコン画像（Resources.resx）を返す厳密に型指定されたリソース クラス。
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Dorlevel.Applications.FutonKago.Forms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap BlockPatternA {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BlockPatternA", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BlockPatternB {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BlockPatternB", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookClosed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookClosed", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookMini2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookMini2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookMini3 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookMini3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookOpen1 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookOpen1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookOpen2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookOpen2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookOpen3 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookOpen3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BookOpen4 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookOpen4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CadExport {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CadExport", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Document {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Document", resourceCulture); }
        }

        internal static System.Drawing.Bitmap DorlevelXmlExport {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DorlevelXmlExport", resourceCulture); }
        }

        internal static System.Drawing.Bitmap EarthPressureCheck {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("EarthPressureCheck", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Fitting {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Fitting", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Graph {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Graph", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ISABOU {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ISABOU", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RealtimeCalcIcon {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RealtimeCalcIcon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SaveAs {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SaveAs", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SaveAsMini {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SaveAsMini", resourceCulture); }
        }

        internal static System.Drawing.Bitmap UpdateSys {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpdateSys", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Version {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Version", resourceCulture); }
        }

        internal static System.Drawing.Bitmap _5DAI {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_5DAI", resourceCulture); }
        }

        internal static System.Drawing.Bitmap manual {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("manual", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 土圧チェッカー {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("土圧チェッカー", resourceCulture); }
        }
    }
}
