// Stand-in for the maker's Word report helpers (Dorlevel.Print.DocXUtils): the values a report fills in, by placeholder name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.Print.DocXUtils
{
    /// <summary>Placeholder name → text (replaces #name#) or <see cref="DocumentTable"/> (fills the Word table marked #@name#).</summary>
    public class ReplacementTable : Dictionary<string, object>
    {
    }

    /// <summary>Rows for a Word table; the row at TemplateRow (after the header rows) is copied for each of them.</summary>
    public class DocumentTable
    {
        public DocumentTable(int templateRow)
        {
            TemplateRow = templateRow;
        }

        public int TemplateRow { get; }

        public List<DocumentRow> Rows { get; } = new List<DocumentRow>();

        public void AddRow(DocumentRow row) => Rows.Add(row);

        public void AddRow(object[][] columns) => Rows.Add(new DocumentRow(columns));
    }

    /// <summary>Column values of one table row; column key k fills #@k# in the template row.</summary>
    public class DocumentRow
    {
        public DocumentRow()
        {
        }

        public DocumentRow(object[][] columns)
        {
            Columns.AddRange(columns.Select(c => new KeyValuePair<string, string>(Convert.ToString(c[0]), Convert.ToString(c[1]))));
        }

        public List<KeyValuePair<string, string>> Columns { get; } = new List<KeyValuePair<string, string>>();

        public void AddColumn(string key, string value) => Columns.Add(new KeyValuePair<string, string>(key, value));
    }

    /// <summary>A numbered heading (level, number such as 2.1), with the figures and tables numbered in its chapter so far.</summary>
    public class ChapterInfo
    {
        public int Level { get; set; }
        public string Number { get; set; }
        public int Pictures { get; set; }
        public int Tables { get; set; }
    }
}
