/*
 * Serializable list of recently opened files, newest first and capped at MaxCount entries. Adding
 * a path that is already present moves it to the front instead of duplicating it.
 */
using System;
using System.Collections.Generic;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 最近使ったファイルの一覧 (recentfiles.dat に保存される)。新しいものが先頭。
    /// </summary>
    [Serializable]
    public class RecentFileInfo
    {
        /// <summary>
        /// 保持する件数の上限
        /// </summary>
        public const int MaxCount = 10;

        private List<RecentFileItem> _items = new List<RecentFileItem>();

        public IEnumerable<RecentFileItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// 先頭に登録する。同じパスの古い項目は除き、上限を超えた古い項目は捨てる。
        /// </summary>
        public void Add(RecentFileItem item)
        {
            // Removing first turns a re-added path into a move to the front; paths are compared
            // ignoring case. For example, with 10 items, adding a new path gives 11, and the
            // oldest one, at index 10, is dropped.
            Remove(item.FilePath);
            _items.Insert(0, item);
            if (_items.Count > MaxCount)
                _items.RemoveRange(MaxCount, _items.Count - MaxCount);
        }

        public void Remove(string filePath)
        {
            _items.RemoveAll(x => string.Equals(x.FilePath, filePath, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// 最近使ったファイルの一項目
    /// </summary>
    [Serializable]
    public class RecentFileItem
    {
        public RecentFileItem(string fileName, string filePath)
        {
            FileName = fileName;
            FilePath = filePath;
        }

        public string FileName { get; private set; }

        public string FilePath { get; private set; }
    }
}
