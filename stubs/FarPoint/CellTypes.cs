// Stand-in for the cell types of the Spread grid (FarPoint.Win.Spread.CellType, GrapeCity.Win.Spread.InputMan.CellType):
// each one formats a cell value for display and parses what the user typed back into a value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// Each cell type converts between a cell value and its edit text: Format gives the display
    /// string, TryParse turns edited text back into a value or rejects it, and the Editor
    /// properties set the text box's length limit and multiline mode. HandleEditorKey lets a type
    /// take a key first; GcTextBoxCellType empties the box for a key mapped to "ShortcutClear".
    /// </summary>
    public abstract class BaseCellType
    {
        internal virtual string Format(object value) => value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);

        /// <summary>Turns edited text into a cell value; false when the text is not acceptable.</summary>
        internal virtual bool TryParse(string text, out object value)
        {
            value = string.IsNullOrEmpty(text) ? null : text;
            return true;
        }

        internal virtual int EditorMaxLength => 32767;
        internal virtual bool EditorMultiline => false;
        internal virtual bool WrapsText => false;
        internal virtual bool HandleEditorKey(TextBox box, Keys key) => false;
    }

    /// <summary>Cell without a type: typed numbers become doubles, anything else stays text.</summary>
    public class GeneralCellType : BaseCellType
    {
        internal override bool TryParse(string text, out object value)
        {
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double d)) { value = d; return true; }
            return base.TryParse(text, out value);
        }
    }

    public class TextCellType : BaseCellType
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public Picture BackgroundImage { get; set; }
        internal override int EditorMaxLength => 255;
        internal override bool EditorMultiline => Multiline;
        internal override bool WrapsText => Multiline || WordWrap;
    }

    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public double MinimumValue { get; set; } = -99999999999999;
        public double MaximumValue { get; set; } = 99999999999999;
        public string Separator { get; set; } = ",";
        public bool ShowSeparator { get; set; }

        private NumberFormatInfo Nfi
        {
            get
            {
                var nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
                nfi.NumberGroupSeparator = Separator ?? ",";
                return nfi;
            }
        }

        internal override string Format(object value)
        {
            if (value == null) return "";
            double d;
            if (value is string s) { if (!double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return s; }
            else d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
            return d.ToString((ShowSeparator ? "N" : "F") + Math.Max(DecimalPlaces, 0), Nfi);
        }

        internal override bool TryParse(string text, out object value)
        {
            value = null;
            text = text?.Trim();
            if (string.IsNullOrEmpty(text)) return true;
            if (!string.IsNullOrEmpty(Separator)) text = text.Replace(Separator, "");
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) return false;
            if (DecimalPlaces >= 0) d = Math.Round(d, Math.Min(DecimalPlaces, 15));
            if (d < MinimumValue || d > MaximumValue) return false;
            value = d;
            return true;
        }
    }

    /// <summary>A push button in the cell; a click raises FpSpread.ButtonClicked.</summary>
    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; } = "";
        public System.Drawing.Color ButtonColor2 { get; set; }
        internal override string Format(object value) => Text;
    }

    /// <summary>A drop-down list; the chosen item text becomes the value.</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
    }
}

namespace GrapeCity.Win.Spread.InputMan.CellType
{
    public enum LengthUnit { Char, Byte }

    public class ShortcutDictionaryEntry
    {
        public ShortcutDictionaryEntry(Keys key, string action) { Key = key; Action = action; }
        public Keys Key { get; }
        public string Action { get; }
    }

    public class ShortcutDictionary : List<ShortcutDictionaryEntry> { }

    /// <summary>A text cell with a length limit; the "ShortcutClear" shortcut empties the editor.</summary>
    public class GcTextBoxCellType : FarPoint.Win.Spread.CellType.BaseCellType
    {
        public int MaxLength { get; set; }
        public LengthUnit MaxLengthUnit { get; set; }
        public bool ClearCollection { get; set; }
        public bool AutoConvert { get; set; }
        public FarPoint.Win.Picture BackgroundImage { get; set; }
        public ShortcutDictionary ShortcutKeys { get; } = new ShortcutDictionary();
        internal override int EditorMaxLength => MaxLength > 0 ? MaxLength : 32767;

        internal override bool HandleEditorKey(TextBox box, Keys key)
        {
            if (!ShortcutKeys.Exists(s => s.Key == key && s.Action == "ShortcutClear")) return false;
            box.Clear();
            return true;
        }
    }
}
