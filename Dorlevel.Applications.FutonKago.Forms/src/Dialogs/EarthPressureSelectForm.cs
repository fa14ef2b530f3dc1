/*
 * Base for screens that show an earth pressure diagram for a chosen tier and trial slip angle ω.
 * UpdateControls lists the tiers that have earth pressure results and selects the first one, which
 * makes fillOmegas list that tier's ω values. fillOmegas then selects the largest pressure, and
 * select redraws the picture through Draw and calls OnSelected. _updating stops select from
 * running while the lists are rebuilt. _rowIndexes maps positions in the tier list back to EachRow
 * indexes.
 */
using Dorlevel.Applications.FutonKago.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 計算結果の段と試行すべり角 ω を選んで、その土圧の図を表示する画面の共通部分。
    /// </summary>
    public abstract class EarthPressureSelectForm : Form
    {
        protected readonly SharedObject<FutonKagoApplicationData> _applicationData;
        protected readonly SharedObject<FutonKagoApplicationResultData> _resultData;
        private readonly ListBox _rowList = new ListBox { Name = "rowList", Dock = DockStyle.Left, Width = 90, IntegralHeight = false };
        private readonly ListBox _omegaList = new ListBox { Name = "omegaList", Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
        /// <summary>
        /// For example, if only tiers 0 and 2 have results, the list shows "1段目" and "3段目" and this
        /// holds [0, 2].
        /// </summary>
        private readonly List<int> _rowIndexes = new List<int>();
        private bool _updating;

        protected EarthPressureSelectForm(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, Size imageSize)
        {
            _applicationData = applicationData;
            _resultData = resultData;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            // The width fits both lists beside the image, and the extra 36 pixels of height hold
            // the close button.
            ClientSize = new Size(_rowList.Width + _omegaList.Width + imageSize.Width, imageSize.Height + 36);
            var close = new Button { Text = "閉じる", Dock = DockStyle.Bottom, Height = 36, DialogResult = DialogResult.Cancel };
            close.Click += (s, e) => Close();
            CancelButton = close;
            Controls.AddRange(new Control[] { _picture, _omegaList, _rowList, close });
            _rowList.SelectedIndexChanged += (s, e) => fillOmegas();
            _omegaList.SelectedIndexChanged += (s, e) => select();
        }

        /// <summary>
        /// 土圧を計算した段を一覧にし、最初の段と最大土圧の ω を選びます。
        /// </summary>
        public void UpdateControls()
        {
            // Blocks select while the tier list is cleared and refilled.
            _updating = true;
            _rowIndexes.Clear();
            _rowList.Items.Clear();
            var rows = _resultData.Value.EachRow;
            for (int i = 0; i < rows.Count; i++)
            {
                // Tiers without earth pressure data or with an empty list are left out.
                if (rows[i].Doatsu?.list != null && 0 < rows[i].Doatsu.list.Count)
                {
                    _rowIndexes.Add(i);
                    _rowList.Items.Add(string.Format("{0}段目", i + 1));
                }
            }
            _updating = false;
            // With no tiers to show, nothing is selected and the picture is left as it was.
            if (0 < _rowIndexes.Count)
            {
                _rowList.SelectedIndex = 0;
            }
        }

        private void fillOmegas()
        {
            var doatsu = _resultData.Value.EachRow[_rowIndexes[_rowList.SelectedIndex]].Doatsu;
            // The ω with the largest pressure is marked 最大 and selected first.
            var max = doatsu.GetMaxDoatsuIndex();
            _updating = true;
            _omegaList.Items.Clear();
            for (int i = 0; i < doatsu.list.Count; i++)
            {
                _omegaList.Items.Add(string.Format("ω={0,5:0.0}°  P={1,8:0.000}{2}", doatsu.list[i].Omega, doatsu.list[i].P, i == max ? " 最大" : ""));
            }
            _updating = false;
            // Set after _updating is cleared, so this selection triggers select and draws the
            // maximum case.
            _omegaList.SelectedIndex = max;
        }

        private void select()
        {
            // Skips rebuilds and moments when either list has no selection.
            if (_updating || _rowList.SelectedIndex < 0 || _omegaList.SelectedIndex < 0)
            {
                return;
            }
            int row = _rowIndexes[_rowList.SelectedIndex], omega = _omegaList.SelectedIndex;
            var old = _picture.Image;
            _picture.Image = Draw(row, omega);
            // The old image is disposed only after the new one is shown, so the picture box never
            // holds a disposed image.
            old?.Dispose();
            OnSelected(row, omega);
        }

        /// <summary>
        /// 選んだ段 (EachRow の添字) と ω (土圧リストの添字) の図。
        /// </summary>
        protected abstract Image Draw(int rowIndex, int omegaIndex);

        /// <summary>
        /// Hook called after each redraw; does nothing by default.
        /// </summary>
        protected virtual void OnSelected(int rowIndex, int omegaIndex)
        {
        }
    }
}
