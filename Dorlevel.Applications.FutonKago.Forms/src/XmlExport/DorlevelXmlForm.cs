/*
 * Lists each feature of the exported terrain data as a checkbox, with a separate toggle for block
 * outlines and extensions. Each choice is written into the static state of
 * DorlevelXmlFigureGenerator, and then ChildFormManager is asked to redraw. The constructor
 * exports the data once and resizes CheckList to the feature count, so index i of the list box and
 * index i of CheckList name the same feature. Bulk show and hide go through checkAll, which
 * updates the generator first and mutes the per-item handler while it ticks the boxes.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.XmlExport
{
    /// <summary>
    /// 共通地形データの図形ごとの表示の選択。選択は DorlevelXmlFigureGenerator.CheckList / Bousi に入れて図を描き直します。
    /// </summary>
    public class DorlevelXmlForm : Form
    {
        private readonly ChildFormManager _childFormManager;
        private readonly CheckedListBox _list = new CheckedListBox { Name = "featureList", Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        /// <summary>
        /// True only while checkAll ticks items, so the ItemCheck handler skips its per-item store
        /// and redraw; checkAll redraws once afterwards.
        /// </summary>
        private bool _checkingAll;

        public DorlevelXmlForm(ChildFormManager childFormManager, SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData)
        {
            _childFormManager = childFormManager;
            Text = "共通地形データ";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 300);
            // 図形と同じ数の選択 (増えた図形は表示する)。
            var global = new DorlevelXmlExport(applicationData, resultData, fileData).Export();
            var list = DorlevelXmlFigureGenerator.CheckList;
            var count = global.GetSizeFeature();
            // With 5 stored flags and 3 features, RemoveRange(3, 2) drops indices 3 and 4 so
            // earlier choices keep their positions.
            if (count < list.Count) list.RemoveRange(count, list.Count - count);
            while (list.Count < count) list.Add(true);
            // The handler redraws before this form sizes the list, so the overlay of this data is drawn here.
            _childFormManager.ReDraw();
            for (int i = 0; i < count; i++)
            {
                _list.Items.Add(global.GetAtFeature(i).Name, list[i]);
            }
            _list.ItemCheck += (s, e) =>
            {
                if (_checkingAll) return;
                // ItemCheck is raised before the box changes, so the new state must come from
                // NewValue rather than from the item.
                list[e.Index] = e.NewValue == CheckState.Checked;
                _childFormManager.ReDraw();
            };
            var bousi = new CheckBox { Text = "ブロック外形と延長", Dock = DockStyle.Bottom, Checked = DorlevelXmlFigureGenerator.Bousi };
            bousi.CheckedChanged += (s, e) =>
            {
                DorlevelXmlFigureGenerator.Bousi = bousi.Checked;
                _childFormManager.ReDraw();
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            // true builds the show-all button and false the hide-all button; each handler captures
            // its own loop value.
            foreach (var check in new[] { true, false })
            {
                var button = new Button { Text = check ? "すべて表示" : "すべて非表示", Size = new Size(100, 30) };
                button.Click += (s, e) => checkAll(check);
                buttons.Controls.Add(button);
            }
            Controls.AddRange(new Control[] { _list, bousi, buttons });
        }

        private void checkAll(bool check)
        {
            // The generator's selection is set directly because the ItemCheck events raised by the
            // loop below are ignored while _checkingAll is set.
            DorlevelXmlFigureGenerator.SprdCheckAll(check);
            _checkingAll = true;
            for (int i = 0; i < _list.Items.Count; i++)
            {
                _list.SetItemChecked(i, check);
            }
            _checkingAll = false;
            // A single redraw for the whole batch instead of one per item.
            _childFormManager.ReDraw();
        }
    }
}
