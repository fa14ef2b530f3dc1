/*
 * Saves and restores one part of a TankaSetting as a .tnk file. Save wraps the part kind, a
 * comment and the whole setting in Content and writes it with BinaryFormatter. Load reads the file
 * back through ApplicationFileBinder and copies only the part named by Type into the caller's
 * setting, which is passed by ref so that All can replace it. LoadFixed applies each per-kind
 * default file from Folder. The other helpers map a reference book to its part, title colour and
 * display name.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 単価・歩掛・積算条件のファイル。設定の一部 (ETankaType) をコメントと共に BinaryFormatter で保存し、
    /// 読み込むとその部分だけを置き換えます。この端末の既定値は種類ごとのファイルに置きます。
    /// </summary>
    public static class TankaSettingFile
    {
        /// <summary>
        /// BinaryFormatter stores fields by name, so these field names are part of the saved file
        /// format.
        /// </summary>
        [Serializable]
        private class Content
        {
            public ETankaType Type;
            public string Comment;
            /// <summary>
            /// The whole setting is written even when Type names one part. Load decides what to
            /// apply.
            /// </summary>
            public TankaSetting Setting;
        }

        public const string Filter = "単価・歩掛ファイル(*.tnk)|*.tnk";

        /// <summary>
        /// 基準書共通ファイルと既定値ファイルを置くフォルダ。
        /// </summary>
        public static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FutonKago");

        public static string CommonFilePath => Path.Combine(Folder, "基準書共通.tnk");

        /// <summary>
        /// The enum name becomes part of the file name. For example, Donou gives 既定値_Donou.tnk
        /// inside Folder.
        /// </summary>
        public static string GetFixedFilePath(ETankaType type) => Path.Combine(Folder, "既定値_" + type + ".tnk");

        /// <summary>
        /// 基準書の歩掛の種類 (歩掛のない基準書は All)。
        /// </summary>
        public static ETankaType GetTankaType(ReferencesBookType book)
        {
            switch (book)
            {
                case ReferencesBookType.Donou: return ETankaType.Donou;
                case ReferencesBookType.Rubblenet: return ETankaType.Rubblenet;
                case ReferencesBookType.Jakago: return ETankaType.Jakago;
            }
            // Any other book, such as Dourodokou, has no part of its own.
            return ETankaType.All;
        }

        public static void Save(string path, ETankaType type, TankaSetting setting, string comment)
        {
            // GetFullPath lets a bare file name yield a directory. CreateDirectory does nothing if
            // the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, new Content { Type = type, Comment = comment, Setting = setting });
            }
        }

        /// <summary>
        /// ファイルに保存された部分を setting に読み込みます (All は setting ごと置き換え)。読めなければ false。
        /// </summary>
        public static bool Load(string path, ref TankaSetting setting)
        {
            Content content;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    // InvalidCastException covers a readable file whose root object is not
                    // Content.
                    content = (Content)new BinaryFormatter { Binder = new ApplicationFileBinder() }.Deserialize(stream);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is SerializationException || e is InvalidCastException)
            {
                // On failure setting is left untouched. Exception types not listed above still
                // propagate.
                return false;
            }
            var loaded = content.Setting;
            switch (content.Type)
            {
                case ETankaType.All:
                    // Replaces the caller's reference, which is why setting is passed by ref.
                    setting = loaded;
                    break;
                case ETankaType.Tanka:
                    // 共通単価: 全基準書共通 (人件費) の表と、その他の共通単価の表。
                    foreach (var category in new[] { ETankaCategory.Common, ETankaCategory.WorkerCosts })
                    {
                        // Only Tanka values are copied, matched by position. With 10 loaded rows
                        // and 12 current ones, the first 10 change and the last 2 keep their
                        // values.
                        TankaTable from = loaded.GetTable(category), to = setting.GetTable(category);
                        for (int i = 0; i < Math.Min(from.Count, to.Count); i++)
                        {
                            to.GetAt(i).Tanka = from.GetAt(i).Tanka;
                        }
                    }
                    break;
                // The part is taken over as the loaded object rather than merged field by field.
                case ETankaType.Donou: setting.Donou = loaded.Donou; break;
                case ETankaType.Rubblenet: setting.Rubblenet = loaded.Rubblenet; break;
                case ETankaType.Jakago: setting.Jakago = loaded.Jakago; break;
            }
            return true;
        }

        /// <summary>
        /// この端末の既定値 (TankaFixedForm で保存したもの) を読み込みます。
        /// </summary>
        public static void LoadFixed(ref TankaSetting setting)
        {
            // Files are applied in the order Enum.GetValues returns. A later file overrides what
            // an earlier one set, and an All file replaces everything applied before it.
            foreach (ETankaType type in Enum.GetValues(typeof(ETankaType)))
            {
                if (File.Exists(GetFixedFilePath(type)))
                {
                    // The result is ignored, so an unreadable default file is skipped silently.
                    Load(GetFixedFilePath(type), ref setting);
                }
            }
        }

        /// <summary>
        /// 歩掛の表題の色。
        /// </summary>
        public static Color GetColor(ReferencesBookType book)
        {
            // The colour follows GetTankaType, so books mapped to All are drawn black.
            switch (GetTankaType(book))
            {
                case ETankaType.Donou: return Color.SaddleBrown;
                case ETankaType.Rubblenet: return Color.DarkGreen;
                case ETankaType.Jakago: return Color.DarkBlue;
            }
            return Color.Black;
        }

        /// <summary>
        /// 設定の部分の名前。
        /// </summary>
        public static string GetFixedExplain(ETankaType type)
        {
            switch (type)
            {
                case ETankaType.Tanka: return "共通単価";
                case ETankaType.Donou: return "耐候性大型土のう";
                case ETankaType.Rubblenet: return "ラブルネット";
                case ETankaType.Jakago: return "じゃかご";
            }
            // Used for All and for any value not listed above.
            return "単価・歩掛・積算条件";
        }
    }
}
