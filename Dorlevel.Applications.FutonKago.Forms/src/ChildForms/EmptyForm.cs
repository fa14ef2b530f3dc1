/*
 * Stands in for a child form while doing nothing: ShowAsChild, SetApplicationData, Hide and
 * SaveAndClose have empty bodies, and its geometry, visibility and save state are fixed. It never
 * raises RequestCalculate, Saving, RequestChangeDrawing or BeforeClose, so handlers attached to
 * them are never called from here. DrawingDirector and the settable flags only keep what callers
 * assign, which lets the object fill the IChildForm role without any window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms.Drawers;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 空のフォーム
    /// </summary>
    public class EmptyForm : IChildForm 
    {
        /// <summary>
        /// 作図ディレクター
        /// </summary>
        public Drawers.IDrawingDirector DrawingDirector
        {
            // Stored only; nothing in this class reads the director.
            get; set;
        }

        /// <summary>
        /// クライアント領域
        /// </summary>
        public System.Drawing.Rectangle ClientRectangle
        {
            get
            {
                // Rectangle.Empty is zero in position and size, so callers get an area of zero
                // width and height.
                return System.Drawing.Rectangle.Empty;
            }
        }

        // Pointを返す
        public System.Drawing.Point Location
        {
            get
            {
                // Point.Empty is (0, 0).
                return System.Drawing.Point.Empty;
            }
        }
        // Sizeを返す
        public System.Drawing.Size Size
        {
            get
            {
                // Size.Empty is 0 by 0, the same size as ClientRectangle.
                return System.Drawing.Size.Empty;
            }
        }


        /// <summary>
        /// 図面を表示しないかどうか
        /// </summary>
        public bool CancelDrawing { get; set; }

        /// <summary>
        /// 保存ボタンを押すことが出来るかどうか。
        /// </summary>
        public bool CanSaveAndClose
        {
            // Always true, so this form never blocks saving and closing, even though SaveAndClose
            // does nothing.
            get { return true; }
        }

        /// <summary>
        /// 始めてフォームが表示されたかどうか
        /// </summary>
        public bool HasOpenedOfFirstTime { get; set; }


        /// <summary>
        /// 再計算要求イベント
        /// </summary>
        public event ChildForm.RequestCalculateEventHandler RequestCalculate;

        /// <summary>
        /// 保存イベント
        /// </summary>
        public event ChildForm.SavingChildFormEventHandler Saving;

        /// <summary>
        /// 再計算を行う必要があるかどうか。
        /// </summary>
        public bool HaveToRecalculate { get; set; }


        /// <summary>
        /// 何もしない
        /// </summary>
        public void ShowAsChild(System.Windows.Forms.Control parent)
        {
        }

        /// <summary>
        /// 何もしない
        /// </summary>
        public void SetApplicationData(
            FutonKagoApplicationData tempolaryAppData,
            FutonKagoApplicationResultData tempolaryResultData,
            ApplicationFileData applicationFileData)
        {
        }


        /// <summary>
        /// 変更図面要求イベント
        /// </summary>
        public event EventHandler RequestChangeDrawing;


        /// <summary>
        /// 閉じる前イベント
        /// </summary>
        public event ChildForm.SavingChildFormEventHandler BeforeClose;

        /// <summary>
        /// 入力データが変更されたかどうか
        /// </summary>
        public bool HasChangedInputData { get; set; }

        /// <summary>
        /// 画面に表示されている状態かどうか
        /// </summary>
        public bool Visible
        {
            get
            {
                // Always false, even after ShowAsChild, since no control is ever created.
                return false;
            }
        }

        /// <summary>
        /// 何もしない
        /// </summary>
        public void Hide()
        {
        }

        /// <summary>
        /// 何もしない。
        /// </summary>
        public void SaveAndClose()
        {
        }
    }
}
