/*
 * Base class for the tab pages inside a settings panel. It holds the owning SettingControl, a
 * change flag and hooks for entering and leaving a page. CancelPage discards the DataManager
 * change a page opens when it is shown and clears the flag. ActiveControlBackupText reuses
 * FormControl's recursive text backup. The menu hooks default to disabled or do nothing.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 設定画面のタブページの基底クラス
    /// </summary>
    public class PageControl : UserControl
    {
        /// <summary>変更有無</summary>
        protected bool _isChanged = false;

        /// <summary>このページを持つ設定画面</summary>
        protected SettingControl _settingControl;

        /// <summary>
        /// このページを持つ設定画面
        /// </summary>
        public SettingControl SettingControl
        {
            // Derived pages read _settingControl.SettingIndex in EnterPage and LeavePage, so this
            // must be assigned before those run.
            get { return _settingControl; }
            set { _settingControl = value; }
        }

        /// <summary>
        /// 変更有無
        /// </summary>
        public virtual bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        /// <summary>
        /// ページ表示時処理
        /// </summary>
        public virtual void EnterPage()
        {
        }

        /// <summary>
        /// ページ切替え時処理
        /// </summary>
        /// <param name="isCanceled">切替えを取り消す場合 true</param>
        /// <param name="isRequiredCheck">必須チェックを行う場合 true</param>
        public virtual void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // Leaving is allowed by default; derived pages call this first and set true on
            // failure.
            isCanceled = false;
        }

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        public virtual AppCheckResult CheckPageRequired()
        {
            // The base page performs no checks and just returns a fresh AppCheckResult.
            return new AppCheckResult();
        }

        /// <summary>
        /// ページの変更を取り消す（ページ表示時に開始した変更を破棄する）
        /// </summary>
        public virtual void CancelPage()
        {
            // Undoes the change opened by StartChange and marks the page unchanged.
            DataManager.GetInstance().Rollback();
            _isChanged = false;
        }

        /// <summary>
        /// 入力テキストのチェック済みの値を覚える
        /// </summary>
        public virtual void ActiveControlBackupText()
        {
            // Walks every nested control so each CustomTextBox on the page records its text.
            FormControl.BackupTexts(this);
        }

        #region メニュー
        /// <summary>
        /// The menu enable checks return false by default, so those items stay disabled unless a
        /// page overrides them.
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
