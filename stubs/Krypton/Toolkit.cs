// Stand-in for the Krypton window toolkit (ComponentFactory.Krypton.Toolkit): its controls derive from the
// nearest WinForms control; palette settings are kept, and the button/box take colours and fonts from them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager { Global, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2010Blue, Office2010Silver, Office2010Black, SparkleBlue, Custom }
    public enum PaletteBackStyle { PanelClient, PanelAlternate, ControlClient, ButtonStandalone }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, ButtonSpec, Custom1, Custom2, Custom3 }
    public enum LabelStyle { NormalControl, KeyTip, ToolTip, Custom1, Custom2, Custom3 }
    public enum PaletteBorderStyle { FormMain, HeaderForm, ControlClient }
    [Flags] public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15, Inherit = 16 }

    /// <summary>A collection with AddRange that tells its owner about every change.</summary>
    public class KryptonCollection<T> : Collection<T>
    {
        internal Action<T> Added;
        internal Action Changed;
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class PaletteBack
    {
        private Color _c1, _c2;
        internal Action Changed;
        public Color Color1 { get => _c1; set { _c1 = value; Changed?.Invoke(); } }
        public Color Color2 { get => _c2; set { _c2 = value; Changed?.Invoke(); } }
    }

    public class PaletteBorder : PaletteBack
    {
        private int _width = -1;
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Inherit;
        /// <summary>
        /// Rounding and DrawBorders are only stored in this stub: they raise no Changed and are
        /// never drawn, unlike Krypton, which draws the border with that rounding and on those
        /// sides.
        /// </summary>
        public int Rounding { get; set; } = -1;
        public int Width { get => _width; set { _width = value; Changed?.Invoke(); } }
    }

    public class PaletteContentText : PaletteBack
    {
        private Font _font;
        public Font Font { get => _font; set { _font = value; Changed?.Invoke(); } }
    }

    public class PaletteContent : PaletteContentText
    {
        public PaletteContentText ShortText { get; } = new PaletteContentText();
    }

    /// <summary>Back, border and content settings of one control state.</summary>
    public class PaletteTriple
    {
        internal PaletteTriple(Action changed)
        {
            Back.Changed = Border.Changed = Content.Changed = Content.ShortText.Changed = changed;
        }
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container) { container?.Add(this); }
        public bool GlobalApplyToolstrips { get; set; }
        /// <summary>
        /// GlobalPaletteMode is only stored in this stub; in Krypton it selects the palette that
        /// Krypton controls draw with.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    /// <summary>Form that also runs the shortcut keys of its ribbon's application-menu items.</summary>
    public class KryptonForm : Form
    {
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var ribbon = Controls.OfType<KryptonRibbon>().FirstOrDefault();
            return (ribbon != null && ribbon.ProcessShortcut(keyData)) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class ButtonValues
    {
        private readonly Control _owner;
        internal ButtonValues(Control owner) { _owner = owner; }
        public string Text { get => _owner.Text; set => _owner.Text = value; }
    }

    /// <summary>Button whose colours, border and font come from StateCommon/StateNormal.</summary>
    public class KryptonButton : Button
    {
        private readonly Color _back;

        public KryptonButton()
        {
            Action apply = ApplyPalette;
            StateCommon = new PaletteTriple(apply);
            StateNormal = new PaletteTriple(apply);
            // These states get no change handler, so their settings are kept but never shown,
            // unlike Krypton, which paints the button from them when it is disabled, pressed, hot,
            // default or focused.
            StateDisabled = new PaletteTriple(null);
            StatePressed = new PaletteTriple(null);
            StateTracking = new PaletteTriple(null);
            OverrideDefault = new PaletteTriple(null);
            OverrideFocus = new PaletteTriple(null);
            Values = new ButtonValues(this);
            _back = BackColor;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = SystemColors.ControlDark;
        }

        public ButtonValues Values { get; }
        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateNormal { get; }
        public PaletteTriple StateDisabled { get; }
        public PaletteTriple StatePressed { get; }
        public PaletteTriple StateTracking { get; }
        public PaletteTriple OverrideDefault { get; }
        public PaletteTriple OverrideFocus { get; }

        private static Color First(Color a, Color b) => a.IsEmpty ? b : a;

        private void ApplyPalette()
        {
            var back = First(StateNormal.Back.Color1, StateCommon.Back.Color1);
            BackColor = back.IsEmpty ? _back : back;
            var fore = First(StateNormal.Content.ShortText.Color1, StateCommon.Content.ShortText.Color1);
            if (!fore.IsEmpty) ForeColor = fore;
            var font = StateNormal.Content.ShortText.Font ?? StateCommon.Content.ShortText.Font;
            if (font != null) Font = font;
            var border = First(StateNormal.Border.Color1, StateCommon.Border.Color1);
            if (!border.IsEmpty) FlatAppearance.BorderColor = border;
            int width = StateNormal.Border.Width >= 0 ? StateNormal.Border.Width : StateCommon.Border.Width;
            if (width >= 0) FlatAppearance.BorderSize = width;
        }
    }

    /// <summary>NumericUpDown (ValueChanged only on a real change); StateCommon.Content.Font sets the font.</summary>
    public class KryptonNumericUpDown : NumericUpDown
    {
        public KryptonNumericUpDown()
        {
            // Only the font of StateCommon is applied here; Krypton also draws the control's
            // colours and border from these states.
            StateCommon = new PaletteTriple(() => { if (StateCommon.Content.Font != null) Font = StateCommon.Content.Font; });
            StateDisabled = new PaletteTriple(null);
        }

        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateDisabled { get; }
    }
}
