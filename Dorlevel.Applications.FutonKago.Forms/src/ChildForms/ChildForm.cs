/*
 * Provides the borderless base form for the input flow and the event plumbing between a child form
 * and its owner. SetApplicationData hands over the temporary data objects, which subclasses edit
 * through the onLoading and onSaving hooks. Save and SaveAndClose run the save hook and then raise
 * Saving or BeforeClose, while CancelAndClose raises BeforeClose with Cancel. Recalculation and
 * redraw go outward as events, and a recalculated result comes back through the event arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 再計算要求イベントの引数。受け取った側が計算後の結果データを ResultData に返す。
    /// </summary>
    public class RequestCalculateEventArgs : EventArgs
    {
        /// <summary>
        /// Set by the handler; if left null the form keeps its current result.
        /// </summary>
        public FutonKagoApplicationResultData ResultData { get; set; }
    }

    /// <summary>
    /// 入力フローの子フォームの基底。一時データを参照のまま編集し、OK/キャンセルで閉じる。
    /// </summary>
    public class ChildForm : Form, IChildForm
    {
        public delegate void RequestCalculateEventHandler(object sender, RequestCalculateEventArgs e);
        public delegate void SavingChildFormEventHandler(object sender, ChildFormEventArgs e);

        public event EventHandler RequestChangeDrawing;
        public event RequestCalculateEventHandler RequestCalculate;
        public event SavingChildFormEventHandler Saving;
        public event SavingChildFormEventHandler BeforeClose;

        /// <summary>
        /// Whatever SetApplicationData passed in; the same values go into every ChildFormEventArgs.
        /// </summary>
        protected FutonKagoApplicationData _tempolaryAppData;
        protected FutonKagoApplicationResultData _tempolaryResultData;
        protected ApplicationFileData _applicationFileData;
        private readonly Button _okButton = new Button { Text = "OK", Size = new Size(80, 25) };
        private readonly Button _cancelButton = new Button { Text = "キャンセル", Size = new Size(80, 25) };

        public ChildForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // Repaint on every resize so the header band and border follow the new size.
            SetStyle(ControlStyles.ResizeRedraw, true);
            _okButton.Click += (s, e) => SaveAndClose();
            _cancelButton.Click += (s, e) => CancelAndClose();
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
        }

        public bool OkAndCancelButtonVisible
        {
            get { return _okButton.Visible; }
            set { _okButton.Visible = _cancelButton.Visible = value; }
        }

        public bool HaveToRecalculate { get; set; }
        public bool CancelDrawing { get; set; }
        public bool HasChangedInputData { get; set; }
        public bool HasOpenedOfFirstTime { get; set; }
        public virtual bool CanSaveAndClose { get { return true; } }

        public void SetApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ApplicationFileData applicationFileData)
        {
            _tempolaryAppData = tempolaryAppData;
            _tempolaryResultData = tempolaryResultData;
            _applicationFileData = applicationFileData;
            // With null data the fields are still replaced but the load hook is skipped.
            if (tempolaryAppData != null)
                onLoadingApplicationData(tempolaryAppData, tempolaryResultData);
        }

        public void ShowAsChild(Control parent)
        {
            Location = Point.Empty;
            Show();
            BringToFront();
            // onShow runs only after the form is visible and in front.
            onShow();
        }

        /// <summary>
        /// 入力内容を一時データに書き込み、Saving を通知する（フォームは閉じない）。
        /// </summary>
        public bool Save()
        {
            if (!save()) return false;
            // Raised only when save() succeeded.
            Saving?.Invoke(this, makeArgs(DialogResult.OK));
            return true;
        }

        public void SaveAndClose()
        {
            if (!save()) return;
            // 閉じる前に通知する（開いている工程から次の工程を決めるため）
            BeforeClose?.Invoke(this, makeArgs(DialogResult.OK));
            Hide();
        }

        public void CancelAndClose()
        {
            // Listeners get DialogResult.Cancel together with the temporary data, which this
            // method leaves as it is; the change flag is cleared afterwards.
            BeforeClose?.Invoke(this, makeArgs(DialogResult.Cancel));
            HasChangedInputData = false;
            Hide();
        }

        private bool save()
        {
            // A subclass that reports it cannot save stops this before the hook runs; the hook can
            // still veto through cancel.
            if (!CanSaveAndClose) return false;
            bool cancel = false;
            onSavingApplicationData(_tempolaryAppData, _tempolaryResultData, ref cancel);
            if (cancel) return false;
            // Only a successful save clears the change flag.
            HasChangedInputData = false;
            return true;
        }

        private ChildFormEventArgs makeArgs(DialogResult result)
        {
            return new ChildFormEventArgs { DialogResult = result, TempolaryApplicationData = _tempolaryAppData, TempolaryResultData = _tempolaryResultData };
        }

        /// <summary>
        /// 枠線と、上端の帯にフォーム名を描く（枠なしで描画領域に埋め込むため）。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var band = new SolidBrush(ProductInfo.Spread_HederColor))
                e.Graphics.FillRectangle(band, 0, 0, ClientSize.Width, 24);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 0, ClientSize.Width - 16, 24), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// OK・キャンセルは右下に置く
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Buttons sit 33 pixels above the bottom; with 80-pixel buttons this leaves 6 pixels
            // between them and 10 to the right edge. Example: client width 696 puts OK at 520 and
            // Cancel at 606.
            _okButton.Location = new Point(ClientSize.Width - 176, ClientSize.Height - 33);
            _cancelButton.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 33);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is painted by OnPaint, so a new Text needs a repaint.
            Invalidate();
        }

        protected virtual void onShow() { }
        protected virtual void onLoadingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData) { }
        protected virtual void onSavingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ref bool cancelSaving) { }

        protected void onRequestCalculate()
        {
            var e = new RequestCalculateEventArgs();
            RequestCalculate?.Invoke(this, e);
            // A null ResultData, also when no handler is attached, keeps the old result.
            if (e.ResultData != null) _tempolaryResultData = e.ResultData;
        }

        protected void onRequestChangeDrawing()
        {
            // CancelDrawing suppresses only redraw requests, not recalculation.
            if (!CancelDrawing) RequestChangeDrawing?.Invoke(this, EventArgs.Empty);
        }
    }
}
