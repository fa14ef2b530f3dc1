/*
 * Defines what the child-form owner needs from each step form: the four ChildForm events, the
 * state flags, placement members and the show, save-and-close and hide calls. Visible,
 * ClientRectangle, Location, Size and Hide are existing Form members, so ChildForm meets them by
 * deriving from Form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 入力フローの子フォーム（ChildFormManager が開閉する画面）
    /// </summary>
    public interface IChildForm
    {
        event EventHandler RequestChangeDrawing;
        event ChildForm.RequestCalculateEventHandler RequestCalculate;
        event ChildForm.SavingChildFormEventHandler Saving;
        event ChildForm.SavingChildFormEventHandler BeforeClose;

        bool HaveToRecalculate { get; set; }
        bool CancelDrawing { get; set; }
        bool HasChangedInputData { get; set; }
        bool HasOpenedOfFirstTime { get; set; }
        bool CanSaveAndClose { get; }
        bool Visible { get; }
        Rectangle ClientRectangle { get; }
        Point Location { get; }
        Size Size { get; }

        void SetApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ApplicationFileData applicationFileData);
        void ShowAsChild(Control parent);
        void SaveAndClose();
        void Hide();
    }
}
