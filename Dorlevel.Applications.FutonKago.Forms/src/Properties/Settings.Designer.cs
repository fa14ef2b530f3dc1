namespace Dorlevel.Applications.FutonKago.Forms.Properties {
    /// <summary>
    ///   画面の状態（リアルタイム計算、リボンの最小化、クイックアクセスの位置）のユーザー設定。
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RealtimeCalculation {
            get { return (bool)this["RealtimeCalculation"]; }
            set { this["RealtimeCalculation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RibbonMinimizedMode {
            get { return (bool)this["RibbonMinimizedMode"]; }
            set { this["RibbonMinimizedMode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RibonQATLocationIsAbobe {
            get { return (bool)this["RibonQATLocationIsAbobe"]; }
            set { this["RibonQATLocationIsAbobe"] = value; }
        }
    }
}
