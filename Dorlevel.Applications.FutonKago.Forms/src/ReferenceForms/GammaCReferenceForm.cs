/*
 * Pick-list dialog of fill materials with their standards and unit weights, one row per reference
 * book in Materials. SetData preselects the row for a book. Choosing a row with the substitute
 * button or a double click stores that row's standard and closes with OK. GetNakazume then returns
 * the stored standard.
 */
using Dorlevel.Applications.FutonKago.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 中詰め材とその代表単位体積重量の参考表。代入で選んだ中詰め材の規格を GetNakazume で返します。
    /// </summary>
    public class GammaCReferenceForm : Form
    {
        /// <summary>
        /// 基準書ごとの中詰め材 (積算の材料) と代表単位体積重量 (基準書を選んだ時の γc)。
        /// </summary>
        private static readonly (ReferencesBookType Book, string Material, string Standard, double GammaC)[] Materials =
        {
            (ReferencesBookType.Donou, "中詰め材", "土砂", 15),
            (ReferencesBookType.Rubblenet, "中詰め石", "50～200mm", 14),
            (ReferencesBookType.Jakago, "詰石", "割ぐり石 150～200mm", 18),
        };

        private readonly ListView _list = new ListView { Name = "materialList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
        private string _nakazume;

        public GammaCReferenceForm()
        {
            Text = "中詰め材の代表単位体積重量";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 170);
            _list.Columns.Add("基準書", 130);
            _list.Columns.Add("中詰め材", 90);
            _list.Columns.Add("規格", 160);
            _list.Columns.Add("γc (kN/m³)", 100, HorizontalAlignment.Right);
            foreach (var m in Materials)
            {
                // Rows are added in Materials order, so a list index is also an index into
                // Materials. SetData and substitute both rely on this.
                _list.Items.Add(new ListViewItem(new[] { TankaSettingName(m.Book), m.Material, m.Standard, m.GammaC.ToString("0.0") }));
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "キャンセル", Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "substituteButton", Text = "代入", Size = new Size(90, 30) };
            ok.Click += (s, e) => substitute();
            _list.DoubleClick += (s, e) => substitute();
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { _list, buttons });
            CancelButton = cancel;
        }

        /// <summary>
        /// The book column shows the fixed description that the unit price settings give for the
        /// book's price type.
        /// </summary>
        private static string TankaSettingName(ReferencesBookType book) =>
            ChildForms.TankaSettingFile.GetFixedExplain(ChildForms.TankaSettingFile.GetTankaType(book));

        /// <summary>
        /// 基準書の中詰め材の行を選んでおきます。
        /// </summary>
        public void SetData(ReferencesBookType book, enumSubstitutionFlag flag)
        {
            for (int i = 0; i < Materials.Length; i++)
            {
                // Every row is either selected or cleared. The three books in Materials are
                // distinct, so at most one row ends up selected. If no book matches, nothing is
                // selected and substitution does nothing.
                _list.Items[i].Selected = Materials[i].Book == book;
            }
        }

        /// <summary>
        /// 代入した中詰め材の規格 (代入しなければ null)。
        /// </summary>
        public string GetNakazume() => _nakazume;

        private void substitute()
        {
            // With no row selected, the dialog stays open and _nakazume keeps its previous value.
            if (_list.SelectedIndices.Count == 0)
            {
                return;
            }
            _nakazume = Materials[_list.SelectedIndices[0]].Standard;
            DialogResult = DialogResult.OK;
        }
    }
}
