// Stand-in for the maker's CAD library (Dorlevel.Cad), which writes DXF: the export dialog (paper, scale, file).
using System;
using System.IO;
using System.Windows.Forms;

namespace Dorlevel.Cad
{
    public class CadExportDlg : Form
    {
        private readonly IcadDrawer m_drawer;
        private readonly ComboBox m_size = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(PaperSize)) };
        private readonly ComboBox m_dir = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = new[] { "横", "縦" } };
        private readonly NumericUpDown m_scale = new NumericUpDown { Minimum = 1, Maximum = 10000, Value = 100 };
        private readonly TextBox m_file = new TextBox { Width = 240 };

        public CadExportDlg(IcadDrawer drawer)
        {
            m_drawer = drawer;
            Text = "CAD出力";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var browse = new Button { Text = "参照..." };
            browse.Click += (s, e) => Browse();
            var ok = new Button { Text = "OK" };
            ok.Click += (s, e) => Export();
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            var t = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            string[] labels = { "用紙サイズ", "用紙方向", "縮尺 1:", "出力ファイル" };
            Control[] inputs = { m_size, m_dir, m_scale, m_file };
            for (int i = 0; i < labels.Length; i++)
            {
                t.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                t.Controls.Add(inputs[i], 1, i);
            }
            t.Controls.Add(browse, 2, 3);
            t.Controls.Add(ok, 1, 4);
            t.Controls.Add(cancel, 2, 4);
            Controls.Add(t);
            Load += (s, e) => m_size.SelectedItem = PaperSize.A3;
        }

        private bool Browse()
        {
            using (var d = new SaveFileDialog { Filter = "DXF (*.dxf)|*.dxf", DefaultExt = "dxf", FileName = m_file.Text })
            {
                if (d.ShowDialog(this) != DialogResult.OK)
                    return false;
                m_file.Text = d.FileName;
                return true;
            }
        }

        private void Export()
        {
            if (m_file.Text.Length == 0 && !Browse())
                return;
            var size = (PaperSize)m_size.SelectedItem;
            var dir = (PaperDirection)m_dir.SelectedIndex;
            int scale = (int)m_scale.Value;
            var gcr5 = new Cr5gen(size, dir, scale);
            m_drawer.Draw(gcr5, size, dir, scale);
            try
            {
                gcr5.Save(m_file.Text);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
