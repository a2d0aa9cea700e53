/*
 * Base class for the right-hand settings panels, holding a change flag and overridable hooks for
 * entering and leaving a panel. LeaveForm hands the panel's change state on to the
 * application-wide flag in AppManager. BackupTexts walks the whole control tree so every nested
 * CustomTextBox records its current text. PageControl reuses BackupTexts for tab pages. All menu
 * hooks default to disabled or do nothing until a derived panel overrides them.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// 設定画面(ツリーで選んだ項目の右側パネル)の基底クラス
    /// </summary>
    public class FormControl : UserControl
    {
        /// <summary>変更有無</summary>
        protected bool _isChanged = false;

        /// <summary>
        /// 画面表示時処理
        /// </summary>
        public virtual void EnterForm()
        {
        }

        /// <summary>
        /// 画面切替え時処理
        /// </summary>
        /// <param name="isCanceled">切替えを取り消す場合 true</param>
        public virtual void LeaveForm(ref bool isCanceled)
        {
            // The cancel flag is cleared first, so a derived class that calls the base and then
            // sets it true makes the final decision.
            isCanceled = false;
            // 画面の変更はプロジェクトの変更(閉じる時に保存を確認する)
            if (IsChanged) AppManager.GetInstance().IsChanged = true;
        }

        /// <summary>
        /// 表示中のページ
        /// </summary>
        public virtual PageType ActivePageType
        {
            // The base panel reports no page; panels that show pages override this.
            get { return PageType.None; }
        }

        /// <summary>
        /// 変更有無
        /// </summary>
        public virtual bool IsChanged
        {
            // LeaveForm reads this property, not the field, so an override here changes what gets
            // passed on to AppManager.
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// 入力テキストのチェック済みの値を覚える(表示直後に呼ばれる)
        /// </summary>
        public virtual void ActiveControlBackupText()
        {
            BackupTexts(this);
        }

        /// <summary>
        /// 配下の入力テキストボックスの現在値をチェック済みの値として覚える
        /// </summary>
        internal static void BackupTexts(Control parent)
        {
            // Recursion is depth-first, so text boxes inside group boxes or panels are reached. It
            // also descends into a CustomTextBox's own child controls.
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is CustomTextBox)
                {
                    ((CustomTextBox)ctrl).BackupText();
                }
                BackupTexts(ctrl);
            }
        }

        #region メニュー
        /// <summary>
        /// The menu enable checks return false by default, so those items stay disabled unless a
        /// panel overrides them. The default actions do nothing.
        /// </summary>
        public virtual void MenuRedraw() { }
        public virtual bool IsMenuCopySettingEnabled() { return false; }
        public virtual bool IsMenuPasteSettingEnabled() { return false; }
        public virtual bool IsMenuUpperSettingEnabled() { return false; }
        public virtual bool IsMenuImportLabelEnabled() { return false; }
        public virtual bool IsMenuReleaseLabelEnabled() { return false; }
        public virtual bool IsMenuImportCommentEnabled() { return false; }
        public virtual void MenuCopySetting() { }
        public virtual void MenuPasteSetting() { }
        public virtual void MenuUpperSetting() { }
        public virtual void MenuImportLabel() { }
        public virtual void MenuReleaseLabel() { }
        public virtual void MenuImportComment() { }
        public virtual void MenuReplaceDevicePreProcess() { }
        #endregion
    }
}
