// Stand-in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon) and its context-menu items: a strip with the
// application menu, quick-access buttons and tab headers over a row of groups made of plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Imitates the Krypton ribbon with plain WinForms parts. Tab headers, the application
    /// drop-down and quick-access buttons are tool-strip items, rebuilt through the collections'
    /// change callbacks and when the drop-down opens. Selecting a tab refills the body panel with
    /// the views of that tab's groups. Groups, item columns and items each wrap one control, so
    /// their visibility, enabled state, text and clicks pass straight through to it.
    /// </summary>
    public abstract class KryptonContextMenuItemBase : Component { }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public Keys ShortcutKeys { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase { }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
    }

    public class KryptonContextMenu : Component
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
    }
}

namespace ComponentFactory.Krypton.Ribbon
{
    public enum QATLocation { Above, Below, Hidden }
    public enum GroupItemSize { Small, Medium, Large }

    public class RibbonStrings
    {
        public string CustomizeQuickAccessToolbar { get; set; }
        public string Minimize { get; set; } = "Minimize the Ribbon";
        public string MoreColors { get; set; }
        public string NoColor { get; set; }
        public string RecentColors { get; set; }
        public string RecentDocuments { get; set; } = "Recent Documents";
        public string ShowAboveRibbon { get; set; } = "Show Above the Ribbon";
        public string ShowBelowRibbon { get; set; } = "Show Below the Ribbon";
        public string ShowQATAboveRibbon { get; set; }
        public string ShowQATBelowRibbon { get; set; }
        public string StandardColors { get; set; }
        public string ThemeColors { get; set; }
    }

    public class RibbonStyles
    {
        public PaletteBackStyle BackInactiveStyle { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        public ButtonStyle GroupButtonStyle { get; set; }
        public ButtonStyle GroupClusterButtonStyle { get; set; }
        public ButtonStyle GroupCollapsedButtonStyle { get; set; }
        public ButtonStyle GroupDialogButtonStyle { get; set; }
        public ButtonStyle QATButtonStyle { get; set; }
        public ButtonStyle ScrollerStyle { get; set; }
    }

    public class KryptonRibbonRecentDoc : Component
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The application button: its menu items and the recent-documents list, shown as one drop-down.</summary>
    public class RibbonAppButton
    {
        private readonly ToolStripDropDownButton _button;
        private readonly RibbonStrings _strings;

        internal RibbonAppButton(ToolStripDropDownButton button, RibbonStrings strings)
        {
            _button = button; _strings = strings;
            // Item texts are set after the items are added, so the menu is rebuilt each time it opens.
            AppButtonMenuItems.Changed = AppButtonRecentDocs.Changed = Build;
            _button.DropDownOpening += (s, e) => Build();
        }

        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        public KryptonCollection<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new KryptonCollection<KryptonRibbonRecentDoc>();
        /// <summary>
        /// Only stored: the application button never shows this image, while Krypton draws it on
        /// the button.
        /// </summary>
        public Image AppButtonImage { get; set; }
        public string AppButtonText { get => _button.Text; set => _button.Text = value; }

        private void Build()
        {
            var items = _button.DropDownItems;
            items.Clear();
            foreach (var i in AppButtonMenuItems)
            {
                if (i is KryptonContextMenuSeparator) items.Add(new ToolStripSeparator());
                else if (i is KryptonContextMenuItem m)
                    items.Add(new ToolStripMenuItem(m.Text, m.Image, (s, e) => m.PerformClick())
                    {
                        ShortcutKeyDisplayString = m.ShortcutKeys == Keys.None ? null : new KeysConverter().ConvertToString(m.ShortcutKeys)
                    });
            }
            if (AppButtonRecentDocs.Count == 0) return;
            items.Add(new ToolStripSeparator());
            items.Add(new ToolStripLabel(_strings.RecentDocuments) { Font = new Font(_button.Font, FontStyle.Bold) });
            foreach (var d in AppButtonRecentDocs) items.Add(new ToolStripMenuItem(d.Text, d.Image, (s, e) => d.PerformClick()));
        }
    }

    /// <summary>The ribbon: tab headers and quick-access buttons on a tool strip, the selected tab's groups below.</summary>
    public class KryptonRibbon : Control, ISupportInitialize
    {
        private const int BodyHeight = 92;
        private readonly ToolStrip _top = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly ToolStrip _qatBelow = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Bottom, Visible = false };
        private readonly FlowLayoutPanel _body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = SystemColors.Window };
        private readonly ToolStripDropDownButton _app = new ToolStripDropDownButton { ShowDropDownArrow = false };
        private KryptonRibbonTab _selected;
        private bool _minimized;
        private QATLocation _qatLocation = QATLocation.Above;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Controls.Add(_body);
            Controls.Add(_qatBelow);
            Controls.Add(_top);
            RibbonAppButton = new RibbonAppButton(_app, RibbonStrings);
            RibbonTabs.Added = t => t.Owner = this;
            RibbonTabs.Changed = QATButtons.Changed = BuildStrip;
            _top.ContextMenuStrip = new ContextMenuStrip();
            _top.ContextMenuStrip.Opening += (s, e) => BuildContextMenu();
            BuildStrip();
            FitHeight();
        }

        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; } = new KryptonCollection<KryptonRibbonTab>();
        public KryptonCollection<Component> QATButtons { get; } = new KryptonCollection<Component>();
        public RibbonAppButton RibbonAppButton { get; }
        public RibbonStrings RibbonStrings { get; } = new RibbonStrings();
        /// <summary>
        /// Only stored; nothing here changes the look of the strip or the buttons from these
        /// styles, unlike Krypton.
        /// </summary>
        public RibbonStyles RibbonStyles { get; } = new RibbonStyles();
        public bool InDesignHelperMode { get; set; }
        /// <summary>
        /// Only stored; the strip's context menu offers no entry for customizing the quick-access
        /// buttons, which Krypton provides.
        /// </summary>
        public bool QATUserChange { get; set; } = true;
        /// <summary>
        /// Only stored; no context tabs are shown or filtered by it here, unlike Krypton.
        /// </summary>
        public string SelectedContext { get; set; }

        public KryptonRibbonTab SelectedTab
        {
            get => _selected;
            set
            {
                _selected = value;
                _body.SuspendLayout();
                _body.Controls.Clear();
                if (value != null) foreach (var g in value.Groups) _body.Controls.Add(g.View);
                _body.ResumeLayout();
                BuildStrip();
            }
        }

        public bool MinimizedMode
        {
            get => _minimized;
            set { _minimized = value; _body.Visible = !value; FitHeight(); }
        }

        public QATLocation QATLocation
        {
            get => _qatLocation;
            set { _qatLocation = value; BuildStrip(); FitHeight(); }
        }

        public void BeginInit() { }
        public void EndInit() { BuildStrip(); FitHeight(); }

        // The groups keep their own sizes when the form scales to its font.
        protected override bool ScaleChildren => false;

        private int WantedHeight => _top.PreferredSize.Height + (_qatBelow.Items.Count > 0 ? _qatBelow.PreferredSize.Height : 0) + (_minimized ? 0 : BodyHeight);

        private void FitHeight() { if (Height != WantedHeight) Height = WantedHeight; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The designer writes a fixed size; the height always follows the ribbon's own parts.
            FitHeight();
        }

        internal void BuildStrip()
        {
            _top.SuspendLayout();
            _top.Items.Clear();
            _qatBelow.Items.Clear();
            _top.Items.Add(_app);
            var qat = QATButtons.OfType<KryptonRibbonQATButton>().Where(q => q.Visible).Select(q => (ToolStripItem)q.View).ToArray();
            if (_qatLocation == QATLocation.Above) { _top.Items.AddRange(qat); _top.Items.Add(new ToolStripSeparator()); }
            else if (_qatLocation == QATLocation.Below) _qatBelow.Items.AddRange(qat);
            _qatBelow.Visible = _qatLocation == QATLocation.Below && qat.Length > 0;
            foreach (var t in RibbonTabs.Where(t => t.Visible))
            {
                t.Header.Checked = t == _selected;
                _top.Items.Add(t.Header);
            }
            _top.ResumeLayout();
        }

        private void BuildContextMenu()
        {
            var m = _top.ContextMenuStrip.Items;
            m.Clear();
            bool above = _qatLocation == QATLocation.Above;
            m.Add(new ToolStripMenuItem(above ? RibbonStrings.ShowBelowRibbon : RibbonStrings.ShowAboveRibbon, null,
                (s, e) => QATLocation = above ? QATLocation.Below : QATLocation.Above));
            m.Add(new ToolStripMenuItem(RibbonStrings.Minimize, null, (s, e) => MinimizedMode = !MinimizedMode) { Checked = _minimized });
        }

        /// <summary>Runs the application-menu item whose ShortcutKeys match.</summary>
        internal bool ProcessShortcut(Keys keyData)
        {
            var item = RibbonAppButton.AppButtonMenuItems.OfType<KryptonContextMenuItem>().FirstOrDefault(i => i.ShortcutKeys == keyData);
            item?.PerformClick();
            return item != null;
        }
    }

    public class KryptonRibbonTab : Component
    {
        private bool _visible = true;
        internal KryptonRibbon Owner;
        internal readonly ToolStripButton Header = new ToolStripButton { DoubleClickEnabled = true };

        public KryptonRibbonTab()
        {
            Header.Click += (s, e) => { if (Owner != null) Owner.SelectedTab = this; };
            Header.DoubleClick += (s, e) => { if (Owner != null) Owner.MinimizedMode = !Owner.MinimizedMode; };
            Groups.Changed = () => { if (Owner?.SelectedTab == this) Owner.SelectedTab = this; };
        }

        public KryptonCollection<KryptonRibbonGroup> Groups { get; } = new KryptonCollection<KryptonRibbonGroup>();
        public string Text { get => Header.Text; set => Header.Text = value; }
        /// <summary>
        /// Only stored; no key tips appear when Alt is pressed, unlike Krypton.
        /// </summary>
        public string KeyTip { get; set; }
        public bool Visible { get => _visible; set { _visible = value; Owner?.BuildStrip(); } }
    }

    /// <summary>Base of the parts a ribbon element shows itself with.</summary>
    public abstract class KryptonRibbonElement : Component
    {
        private bool _visible = true;
        internal abstract Control View { get; }
        public bool Visible { get => _visible; set => View.Visible = _visible = value; }
    }

    public class KryptonRibbonGroup : KryptonRibbonElement
    {
        private readonly FlowLayoutPanel _view = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Margin = new Padding(0, 0, 4, 0) };
        private readonly FlowLayoutPanel _items = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, MinimumSize = new Size(0, 70) };
        private readonly Label _caption = new Label { AutoSize = false, Height = 20, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Control, Margin = Padding.Empty };

        public KryptonRibbonGroup()
        {
            _view.Controls.Add(_items);
            _view.Controls.Add(_caption);
            _view.Layout += (s, e) => _caption.Width = Math.Max(_items.Width, TextRenderer.MeasureText(_caption.Text, _caption.Font).Width + 8);
            Items.Added = c => _items.Controls.Add(c.View);
        }

        internal override Control View => _view;
        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; } = new KryptonCollection<KryptonRibbonGroupContainer>();
        public string TextLine1 { get => _caption.Text; set => _caption.Text = value; }
        /// <summary>
        /// Only stored; groups never collapse when space runs short, which Krypton does when this
        /// is set.
        /// </summary>
        public bool AllowCollapsed { get; set; } = true;
        /// <summary>
        /// Only stored; the caption shows no launcher button, which Krypton adds when this is set.
        /// </summary>
        public bool DialogBoxLauncher { get; set; } = true;
        public int MinimumWidth { get => _items.MinimumSize.Width; set => _items.MinimumSize = new Size(value, _items.MinimumSize.Height); }
    }

    public abstract class KryptonRibbonGroupContainer : KryptonRibbonElement { }

    /// <summary>Items of a Triple or Lines, top-down in columns of the ribbon's height; radio buttons in it exclude each other.</summary>
    public abstract class KryptonRibbonGroupItemColumn : KryptonRibbonGroupContainer
    {
        private readonly FlowLayoutPanel _view = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, MaximumSize = new Size(0, 72), Margin = new Padding(1) };
        private GroupItemSize _size = GroupItemSize.Small;

        protected KryptonRibbonGroupItemColumn()
        {
            Items.Added = i => { i.Container = this; _view.Controls.Add(i.View); };
        }

        internal override Control View => _view;
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; } = new KryptonCollection<KryptonRibbonGroupItem>();
        public GroupItemSize MinimumSize
        {
            get => _size;
            // A triple of large items shows them side by side.
            set { _size = value; if (this is KryptonRibbonGroupTriple) _view.FlowDirection = value == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown; }
        }
    }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupItemColumn { }
    public class KryptonRibbonGroupLines : KryptonRibbonGroupItemColumn { }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        private readonly Label _view = new Label { AutoSize = false, Width = 2, Height = 68, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(2, 2, 2, 2) };
        internal override Control View => _view;
    }

    public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
    {
        /// <summary>
        /// A 1×1 empty panel stands in for the gallery, and the image list is never drawn. Krypton
        /// shows the list's images in a scrolling gallery.
        /// </summary>
        private readonly Panel _view = new Panel { Size = new Size(1, 1) };
        internal override Control View => _view;
        public ImageList ImageList { get; set; }
    }

    public abstract class KryptonRibbonGroupItem : KryptonRibbonElement
    {
        internal KryptonRibbonGroupItemColumn Container;
        public string KeyTip { get; set; }
        public LabelStyle ToolTipStyle { get; set; }
        private bool _enabled = true;
        public bool Enabled { get => _enabled; set => View.Enabled = _enabled = value; }
    }

    /// <summary>Large button: image above the two text lines.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private readonly Button _view = new Button
        {
            AutoSize = true, FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageAboveText, MinimumSize = new Size(44, 68), Margin = new Padding(1)
        };
        private string _line1 = "", _line2 = "";
        private Image _large, _small;

        public KryptonRibbonGroupButton()
        {
            _view.FlatAppearance.BorderSize = 0;
            _view.Click += (s, e) => Click?.Invoke(this, e);
        }

        internal override Control View => _view;
        public event EventHandler Click;
        public string TextLine1 { get => _line1; set { _line1 = value ?? ""; ShowText(); } }
        public string TextLine2 { get => _line2; set { _line2 = value ?? ""; ShowText(); } }
        public Image ImageLarge { get => _large; set { _large = value; _view.Image = _large ?? _small; } }
        public Image ImageSmall { get => _small; set { _small = value; _view.Image = _large ?? _small; } }
        private void ShowText() => _view.Text = _line2.Length == 0 ? _line1 : _line1 + "\n" + _line2;
    }

    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        private readonly CheckBox _view = new CheckBox { AutoSize = true, Margin = new Padding(2) };

        public KryptonRibbonGroupCheckBox()
        {
            _view.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        internal override Control View => _view;
        public event EventHandler CheckedChanged;
        public bool Checked { get => _view.Checked; set => _view.Checked = value; }
        public CheckState CheckState { get => _view.CheckState; set => _view.CheckState = value; }
        public string TextLine1 { get => _view.Text; set => _view.Text = value; }
    }

    /// <summary>Radio button; checking one unchecks the other radio buttons of its Triple/Lines.</summary>
    public class KryptonRibbonGroupRadioButton : KryptonRibbonGroupItem
    {
        private readonly RadioButton _view = new RadioButton { AutoSize = true, AutoCheck = false, Margin = new Padding(2) };

        public KryptonRibbonGroupRadioButton()
        {
            _view.Click += (s, e) => Checked = true;
        }

        internal override Control View => _view;
        public event EventHandler CheckedChanged;
        public string TextLine1 { get => _view.Text; set => _view.Text = value; }

        // Mono checks a clicked radio button even without AutoCheck, so the state is kept here.
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                _view.Checked = value;
                if (_checked == value) return;
                _checked = value;
                if (value && Container != null)
                    foreach (var other in Container.Items.OfType<KryptonRibbonGroupRadioButton>().Where(o => o != this)) other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        private readonly Panel _view = new Panel { AutoSize = true, Margin = new Padding(1) };
        private Control _control;

        internal override Control View => _view;

        public Control CustomControl
        {
            get => _control;
            set
            {
                _view.Controls.Clear();
                _control = value;
                // The ribbon places the control itself, whatever Location the caller gives it.
                if (value != null) { value.Location = Point.Empty; value.LocationChanged += (s, e) => value.Location = Point.Empty; _view.Controls.Add(value); }
            }
        }
    }

    public class KryptonRibbonQATButton : Component
    {
        internal readonly ToolStripButton View = new ToolStripButton();

        public KryptonRibbonQATButton()
        {
            View.Click += (s, e) => Click?.Invoke(this, e);
        }

        public event EventHandler Click;
        public bool Visible { get; set; } = true;
        public bool Enabled { get => View.Enabled; set => View.Enabled = value; }
        public string Text { get => View.Text; set { View.Text = value; ShowImageOrText(); } }
        public Image Image { get => View.Image; set { View.Image = value; ShowImageOrText(); } }
        public string ToolTipBody { get => View.ToolTipText; set => View.ToolTipText = value; }
        private void ShowImageOrText() => View.DisplayStyle = View.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
    }
}
