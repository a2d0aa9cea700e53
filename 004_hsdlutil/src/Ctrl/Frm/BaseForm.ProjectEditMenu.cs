/*
 * Handles the main form's edit and project menus, its toolbar buttons and its closing event. The
 * Edit menu enables or disables its items from the active screen type each time it opens. Device
 * replacement runs a modal dialog, then marks either the active screen or the whole project as
 * changed. New, open, recent-file and close follow one pattern: when AppManager reports unsaved
 * changes, the user is asked to discard or save, and saving goes through saveProjectProcedure.
 * saveProjectProcedure leaves the active screen by switching to FormType.None before writing, and
 * every return after that switch succeeds switches back to the remembered screen. Each click
 * handler uses its own bool flag, reset in a finally block, to ignore a nested call while one is
 * already running.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ダイアログフォームを表すクラスです。
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region メニューの処理

        /// <summary>
        /// 機器データ置き換えを行うメソッドです。
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuReplaceDevice_Click(object sender, EventArgs e)
        {
            // The replacement is refused when CheckActiveControl returns false, before any state
            // is read or any dialog opens.
            if (!CheckActiveControl())
            {
                return;
            }

            // Maps the active setting screen to the SettingType the replace dialog receives. For
            // any other screen type, such as a summary or the project screen, settingType keeps
            // the default value created here.
            SettingType settingType = new SettingType();
            switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
            {
                case FormType.LoggingSetting:
                    settingType = SettingType.Logging;
                    break;
                case FormType.EventSetting:
                    settingType = SettingType.Event;
                    break;
                case FormType.ReportSetting:
                    settingType = SettingType.Report;
                    break;
                case Ctrl.Common.FormType.ExEventSetting:
                    settingType = SettingType.ExEvent;
                    break;
                default:
                    break;
            }
            // Passed with the type and the active page type, so the dialog gets the same context
            // the active screen was showing.
            int settingIndex = AppManager.GetInstance().ActiveFormTypeData.SettingIndex;

            //Form前処理
            this.activeForm.MenuReplaceDevicePreProcess();

            // The active screen runs its pre-process hook before the dialog opens. The using block
            // disposes the dialog after IsReplaced has been read.
            using (DeviceDataReplaceForm deviceDataReplaceForm = new DeviceDataReplaceForm())
            {
                deviceDataReplaceForm.SettingType = settingType;
                deviceDataReplaceForm.SettingIndex = settingIndex;
                deviceDataReplaceForm.ActivePageType = this.activeForm.ActivePageType;

                // ShowDialog blocks until the dialog closes. Its DialogResult is not used; only
                // the IsReplaced property decides what follows.
                deviceDataReplaceForm.ShowDialog();

                if (deviceDataReplaceForm.IsReplaced)
                {
                    // After a replacement, a setting screen gets its own IsChanged flag set and is
                    // redrawn through MenuRedraw, while any other screen only sets the
                    // project-wide IsChanged flag. The form type is read again here rather than
                    // taken from the first switch.
                    switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                    {
                        case FormType.LoggingSetting:
                        case FormType.EventSetting:
                        case FormType.ExEventSetting:
                        case FormType.ReportSetting:
                            this.activeForm.IsChanged = true;
                            this.activeForm.MenuRedraw();
                            break;
                        default:
                            AppManager.GetInstance().IsChanged = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 編集メニューのDropDownOpeningイベント
        /// （各メニューの有効状態を設定）。
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuEdit_DropDownOpening(object sender, EventArgs e)
        {
            //項目追加
            if (this.IsMenuAddItemEnabled())
            {
                // Every item state is recomputed each time the Edit menu opens, so it follows
                // whichever screen is active at that moment. Add, delete and copy are decided in
                // this class from the screen type. Copy setting, paste setting, upper setting
                // import, label import, label release and comment import are decided by the active
                // screen's own enabled checks.
                this.menuAddItem.Enabled = true;
            }
            else
            {
                this.menuAddItem.Enabled = false;
            }
            //項目削除
            if (this.IsMenuDeleteItemEnabled())
            {
                this.menuDeleteItem.Enabled = true;
            }
            else
            {
                this.menuDeleteItem.Enabled = false;
            }
            //項目コピー
            if (this.IsMenuCopyItemEnabled())
            {
                this.menuCopyItem.Enabled = true;
            }
            else
            {
                this.menuCopyItem.Enabled = false;
            }
            //設定内容コピー
            if (this.activeForm.IsMenuCopySettingEnabled())
            {
                this.menuCopySetting.Enabled = true;
            }
            else
            {
                this.menuCopySetting.Enabled = false;
            }
            //設定内容貼り付け
            if (this.activeForm.IsMenuPasteSettingEnabled())
            {
                this.menuPasteSetting.Enabled = true;
            }
            else
            {
                this.menuPasteSetting.Enabled = false;
            }
            //上位設定データの取り込み
            if (this.activeForm.IsMenuUpperSettingEnabled())
            {
                this.menuUpperSetting.Enabled = true;
            }
            else
            {
                this.menuUpperSetting.Enabled = false;
            }
            //ラベルインポート
            if (this.activeForm.IsMenuImportLabelEnabled())
            {
                this.menuImportLabel.Enabled = true;
            }
            else
            {
                this.menuImportLabel.Enabled = false;
            }
            //ラベル設定解除
            if (this.activeForm.IsMenuReleaseLabelEnabled())
            {
                this.menuReleaseLabel.Enabled = true;
            }
            else
            {
                this.menuReleaseLabel.Enabled = false;
            }
            //ラベル更新
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // Unlike the items around it, label update does not depend on the screen. It is
                // disabled whenever the system operation mode has BExEventMode set, and enabled
                // otherwise.
                this.menuUpdateLabel.Enabled = false;
            }
            else
            {
                this.menuUpdateLabel.Enabled = true;
            }
            //コメントインポート
            if (this.activeForm.IsMenuImportCommentEnabled())
            {
                // Comment import follows the active screen. After it, device replacement is left
                // enabled for every screen type, and its click handler runs its own
                // CheckActiveControl test.
                this.menuImportComment.Enabled = true;
            }
            else
            {
                this.menuImportComment.Enabled = false;
            }
            //機器データ置き換え
            this.menuReplaceDevice.Enabled = true;
        }

        /// <summary>
        /// 項目追加の可否を返すメソッドです。
        /// </summary>
        /// <returns>項目追加可否</returns>
        private bool IsMenuAddItemEnabled()
        {
            // Adding an item is offered only on the four summary screens. Every other type,
            // including None and Project, returns false.
            switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
            {
                case FormType.LoggingSummary:
                case FormType.EventSummary:
                case FormType.ExEventSummary:
                case FormType.ReportSummary:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 項目削除の可否を返すメソッドです。
        /// </summary>
        /// <returns>項目削除可否</returns>
        private bool IsMenuDeleteItemEnabled()
        {
            switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
            {
                case FormType.LoggingSetting:
                case FormType.EventSetting:
                case FormType.ExEventSetting:
                case FormType.ReportSetting:
                    // On the four setting screens, delete is enabled only when GetNode finds a
                    // tree node under rootNode for the active form type data. A null result
                    // disables it.
                    TreeNode node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                    if (null != node)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// 項目コピーの可否を返すメソッドです。
        /// </summary>
        /// <returns>項目コピー可否</returns>
        private bool IsMenuCopyItemEnabled()
        {
            // Same rule as delete, except that ExEventSetting is not listed, so copying an item is
            // never enabled on that screen.
            switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
            {
                case FormType.LoggingSetting:
                case FormType.EventSetting:
                case FormType.ReportSetting:
                    TreeNode node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                    if (null != node)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }
        #endregion メニューの処理

        #region ツールバーの処理

        /// <summary>
        /// 項目追加ボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // The toolbar handlers forward to the matching menu handlers with the same sender and
            // arguments, so button and menu share one code path and one set of checks.
            this.menuAddItem_Click(sender, e);
        }

        /// <summary>
        /// 項目削除ボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            this.menuDeleteItem_Click(sender, e);
        }

        /// <summary>
        /// 設定内容コピーボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnCopySetting_Click(object sender, EventArgs e)
        {
            this.menuCopySetting_Click(sender, e);
        }

        /// <summary>
        /// 設定内容貼り付けボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnPasteSetting_Click(object sender, EventArgs e)
        {
            this.menuPasteSetting_Click(sender, e);
        }

        #endregion ツールバーの処理

        #region メニューの処理

        #region プロジェクト作成メニュー

        /// <summary>
        /// プロジェクト作成ボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            // isLockBtnCreateProject makes a second entry return at once while the create handler
            // is still running, such as a click handled while a modal dialog opened by the first
            // call is still showing.
            if (this.isLockBtnCreateProject)
            {
                return;
            }

            this.isLockBtnCreateProject = true;
            try
            {
                this.menuCreateProject_Click(sender, e);
            }
            finally
            {
                // The finally block clears the flag even when the menu handler throws, so the
                // button cannot stay locked. The menu handler keeps its own separate flag as well.
                this.isLockBtnCreateProject = false;
            }
        }

        /// <summary>
        /// プロジェクトオープンボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            if (this.isLockBtnOpenProject)
            {
                return;
            }

            this.isLockBtnOpenProject = true;
            try
            {
                // Same lock pattern as create, using isLockBtnOpenProject.
                this.menuOpenProject_Click(sender, e);
            }
            finally
            {
                this.isLockBtnOpenProject = false;
            }

        }

        /// <summary>
        /// プロジェクト保存ボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            if (this.isLockBtnSaveProject)
            {
                return;
            }

            this.isLockBtnSaveProject = true;

            try
            {
                // Same lock pattern. The menu handler decides whether anything needs saving.
                this.menuSaveProject_Click(sender, e);
            }
            finally
            {
                this.isLockBtnSaveProject = false;
            }
        }
        /// <summary>
        /// プロジェクト保存
        /// </summary>
        /// <param name="bSaveAsFlg">名前を付けて保存：true</param>
        /// <returns>ダイアログ結果</returns>
        private DialogResult saveProjectProcedure(bool bSaveAsFlg)
        {
            // Holds the screen that was active before saving, so it can be restored after the
            // switch to None. It stays null if validation stops the save first.
            FormTypeData activeFormTypeData = null;
            try
            {
                // A focused custom text box is validated first. If TextBoxValidating rejects its
                // text, the save is cancelled before any screen change.
                if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                {
                    CustomTextBox activeTextBox = (CustomTextBox)activeForm.ActiveControl;
                    if (!activeTextBox.TextBoxValidating())
                    {
                        return DialogResult.Cancel;
                    }
                }
                activeFormTypeData = AppManager.GetInstance().ActiveFormTypeData;
                bool abortFlg = false;
                // Switching to FormType.None leaves the active screen before the file is written.
                // ChangeForm can set abortFlg, and then the save stops with Cancel without a
                // restore call.
                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref abortFlg);
                if (abortFlg) { return DialogResult.Cancel; }
            }
            catch (AppException appException)
            {
                // An AppException from the validation or the screen change is shown with the codes
                // 769 and 0 that every message in this file uses, and the save ends as Cancel.
                appException.ShowMessageBox(
                    769,
                    0);
                return DialogResult.Cancel;
            }

            // The dialog path is taken when no project path has been set yet (null or empty) or
            // when bSaveAsFlg requests Save As. Otherwise the current ProjectPath is overwritten
            // directly.
            DialogResult dialogResult;
            //保存ファイル名が決まっていないか名前を付けて保存
            if (string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath) || bSaveAsFlg)
            {
                // Any result other than OK from the save dialog goes to the else branch below,
                // which restores the screen and returns Cancel.
                dialogResult = this.saveFileDialog1.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    string name = this.saveFileDialog1.FileName;
                    // The project extension from resources is forced onto the chosen name,
                    // compared case-insensitively through ToUpper. If the resource held ext,
                    // plant.EXT would be kept, while plant and plant.txt would become plant.ext
                    // and plant.txt.ext.
                    string ext = string.Format(".{0}", Properties.Resources.ProjectFileDefaultExt);
                    if (System.IO.Path.GetExtension(name).ToUpper() != ext.ToUpper())
                    {
                        name += ext;
                    }

                    // The existence check runs on the name after the extension was added, so it
                    // tests the file that will actually be written.
                    if (System.IO.File.Exists(name))
                    {
                        string saveFileName = System.IO.Path.GetFileName(name);
                        string msg = string.Format(Properties.Resources.SaveFileOverwriteConfirmMessageFormat, saveFileName);
                        CtrlError error =
                        new CtrlError(
                            GuiIconIdType.Warning,
                            769,
                            0,
                            msg);

                        // The overwrite warning is shown without a buttons argument. Any answer
                        // other than OK restores the previous screen and cancels the save.
                        dialogResult = error.ShowMessageBox();
                        if (dialogResult != DialogResult.OK)
                        {
                            bool abortFlg = false;
                            AppManager.GetInstance().ChangeForm(activeFormTypeData, ref abortFlg);
                            return DialogResult.Cancel;
                        }
                    }

                    // ProjectFileSave runs under a WaitCursol that is disposed at the end of the
                    // using block. A failing save shows its AppException, restores the screen and
                    // returns Cancel, leaving ProjectPath, the title and IsChanged as they were.
                    SettingFileBinOut settingExportBinOut = SettingFileBinOut.GetInstance();

                    using (WaitCursol wait = new WaitCursol(this))
                    {
                        try
                        {
                            settingExportBinOut.ProjectFileSave(name);
                        }
                        catch (AppException appException)
                        {
                            appException.ShowMessageBox(
                                769,
                                0);
                            bool abortFlg = false;
                            AppManager.GetInstance().ChangeForm(activeFormTypeData, ref abortFlg);
                            return DialogResult.Cancel;
                        }
                    }
                    // Only after a successful write does the chosen name become the project path.
                    // The title is then redrawn from it, the changed flag is cleared, and the file
                    // is added to the recent-file list, which is redrawn.
                    AppManager.GetInstance().ProjectPath = name;
                    this.RedrawBaseFormTitle();
                    AppManager.GetInstance().IsChanged = false;
                    AppManager.GetInstance().AddRecentFile(name);
                    this.RedrawRecentFileList();
                }
                else
                {
                    bool abortFlg = false;
                    AppManager.GetInstance().ChangeForm(activeFormTypeData, ref abortFlg);
                    return DialogResult.Cancel;
                }
            }
            else
            {
                // A plain save writes to the existing ProjectPath with the same wait cursor and
                // error handling. The title and recent files are left alone because the path does
                // not change.
                SettingFileBinOut settingExportBinOut = SettingFileBinOut.GetInstance();

                using (WaitCursol wait = new WaitCursol(this))
                {
                    try
                    {
                        settingExportBinOut.ProjectFileSave(AppManager.GetInstance().ProjectPath);
                    }
                    catch (AppException appException)
                    {
                        appException.ShowMessageBox(
                            769,
                            0);
                        bool abortFlg = false;
                        AppManager.GetInstance().ChangeForm(activeFormTypeData, ref abortFlg);
                        return DialogResult.Cancel;
                    }
                }

                // Clears the unsaved-changes flag only after ProjectFileSave returned without an
                // AppException.
                AppManager.GetInstance().IsChanged = false;
            }

            {
                // Shared success exit for both branches: the remembered screen is restored and OK
                // is returned. The abortFlg from this restore is not inspected. OK and Cancel are
                // the only values this method returns.
                bool abortFlg = false;
                AppManager.GetInstance().ChangeForm(activeFormTypeData, ref abortFlg);
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// プロジェクト作成メニューのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuCreateProject_Click(object sender, EventArgs e)
        {
            // isLockMenuCreateProject stops a nested call from starting a second reset. It is
            // separate from the toolbar button's flag, so a button click sets both flags in turn.
            if (this.isLockMenuCreateProject)
            {
                return;
            }

            this.isLockMenuCreateProject = true;
            try
            {
                // Stops when CheckActiveControl returns false; the finally below still clears the
                // lock.
                if (!this.CheckActiveControl())
                {
                    return;
                }

                // The user is prompted only when AppManager reports unsaved changes. Otherwise the
                // project is reset without asking.
                if (AppManager.GetInstance().IsChanged)
                {
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox activeTextBox = (CustomTextBox)activeForm.ActiveControl;
                        if (!activeTextBox.TextBoxValidating())
                        {
                            return;
                        }
                    }

                    // On the logging, event and report setting screens the user gets only an
                    // OK/Cancel question about discarding the project, with no save option, and OK
                    // continues to the reset. Every other screen type, ExEventSetting included,
                    // gets the Yes/No/Cancel save prompt.
                    switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                    {
                        case FormType.LoggingSetting:
                        case FormType.EventSetting:
                        case FormType.ReportSetting:
                            CtrlError error =
                            new CtrlError(
                                GuiIconIdType.Warning,
                                769,
                                0,
                                Properties.Resources.DoYouAgreeToDisposeProjectMessage);
                            DialogResult result = error.ShowMessageBox(MessageBoxButtons.OKCancel);
                            if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                            break;
                        default:
                            CtrlError msgBoxData =
                                new CtrlError(
                                    GuiIconIdType.Warning,
                                    769,
                                    0,
                                    Properties.Resources.EditingProjectSaveMassage);
                            // Cancel stops the command, No continues without saving, and Yes runs
                            // a normal save, which still shows the save dialog when no path is set
                            // yet.
                            DialogResult dialogResult = msgBoxData.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                            if (dialogResult == DialogResult.Cancel)
                            {
                                return;
                            }
                            else if (dialogResult == DialogResult.Yes)
                            {
                                dialogResult = this.saveProjectProcedure(false);
                                // saveProjectProcedure returns OK or Cancel, so a successful save
                                // continues to the reset, while a cancelled or failed save returns
                                // here and keeps the current project.
                                if ((dialogResult == DialogResult.OK) || (dialogResult == DialogResult.Yes))
                                {
                                    //Through
                                }
                                else if (dialogResult != DialogResult.No)
                                {
                                    return;
                                }
                            }
                            break;
                    }
                }

                // The reset clears ProjectPath so the next save asks for a file name. It also
                // refreshes the title, reinitializes the form through FormInitialize and clears
                // the changed flag.
                try
                {
                    AppManager.GetInstance().ProjectPath = null;
                    this.RedrawBaseFormTitle();
                    this.FormInitialize();
                    AppManager.GetInstance().IsChanged = false;
                }
                catch (AppException)
                {
                    // An AppException during the reset is not shown to the user. It is recorded
                    // through DataManager.AddAssertInfo instead.
                    AssertInfo assertInfo = new AssertInfo(
                            "BaseForm",
                            "menuCreateProject_Click",
                            "DataManager and screen initialize.",
                            "initial error.");
                    DataManager.GetInstance().AddAssertInfo(assertInfo);
                }
            }
            finally
            {
                this.isLockMenuCreateProject = false;
            }
        }
        #endregion プロジェクト作成メニュー

        #region プロジェクトオープンメニュー

        /// <summary>
        /// プロジェクトオープン処理
        /// </summary>
        /// <param name="filepath">ファイル名（フルパス）</param>
        private void openProjectProcedure(string filepath)
        {
            // Loads the project file and then rebuilds the screen around it, all under one wait
            // cursor. Any AppException along the way is shown with this form as owner and ends the
            // open.
            SettingFileBinOut settingImportBinOut = SettingFileBinOut.GetInstance();

            using (WaitCursol wait = new WaitCursol(this))
            {
                try
                {
                    bool abortFlg = false;
                    // ProjectFileOpen must return before the path is stored, so a file that fails
                    // to load never becomes ProjectPath or a recent file.
                    settingImportBinOut.ProjectFileOpen(filepath);
                    AppManager.GetInstance().ProjectPath = filepath;
                    RedrawBaseFormTitle();
                    // The active screen data is set to None directly rather than through
                    // ChangeForm, so the ChangeForm call below sees None as the current screen.
                    // That call's abortFlg is not checked.
                    AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
                    ShowTreePanel();
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref abortFlg);
                    // IsChanged is cleared after the switch to the Project screen, so any change
                    // flag set while that screen was built does not count as an unsaved edit.
                    AppManager.GetInstance().IsChanged = false;
                    AppManager.GetInstance().AddRecentFile(filepath);
                    RedrawRecentFileList();

                    // ツリーをプロジェクト以下が分かる状態で書き直し
                    this.rootNode.Collapse(false);
                    // Collapse(false) on the line above collapses the root and all its child
                    // nodes. Expand then reopens only the root, so just the first level under the
                    // project is visible, and the root is selected.
                    this.rootNode.Expand();
                    this.treeView.SelectedNode = this.rootNode;

                    // エクセル状態の概要設定のワーニング表示
                    this.excelWarning();
                }
                catch (AppException exception)
                {
                    // The error box uses this form as owner, unlike the save errors above.
                    exception.ShowMessageBox(
                        this,
                        769,
                        0);
                    return;
                }
            }
        }

        /// <summary>
        /// プロジェクトを開くメニューのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuOpenProject_Click(object sender, EventArgs e)
        {
            // Same lock, active-control check and unsaved-changes prompt as the create handler,
            // guarded by isLockMenuOpenProject.
            if (this.isLockMenuOpenProject)
            {
                return;
            }

            this.isLockMenuOpenProject = true;
            try
            {
                if (!this.CheckActiveControl())
                {
                    return;
                }

                // Checked only when AppManager reports unsaved changes. A focused custom text box
                // must still pass validation before the prompt is shown.
                if (AppManager.GetInstance().IsChanged)
                {
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox activeTextBox = (CustomTextBox)activeForm.ActiveControl;
                        if (!activeTextBox.TextBoxValidating())
                        {
                            return;
                        }
                    }


                    // The logging, event and report setting screens only ask whether to discard.
                    // All other screens offer to save first, and a cancelled or failed save stops
                    // the open before the file dialog appears.
                    switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                    {
                        case FormType.LoggingSetting:
                        case FormType.EventSetting:
                        case FormType.ReportSetting:
                            CtrlError error =
                            new CtrlError(
                                GuiIconIdType.Warning,
                                769,
                                0,
                                Properties.Resources.DoYouAgreeToDisposeProjectMessage);
                            DialogResult result = error.ShowMessageBox(MessageBoxButtons.OKCancel);
                            if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                            break;
                        default:
                            CtrlError msgBoxData =
                                new CtrlError(
                                    GuiIconIdType.Warning,
                                    769,
                                    0,
                                    Properties.Resources.EditingProjectSaveMassage);
                            DialogResult dialogResult = msgBoxData.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                            if (dialogResult == DialogResult.Cancel)
                            {
                                return;
                            }
                            else if (dialogResult == DialogResult.Yes)
                            {
                                dialogResult = this.saveProjectProcedure(false);
                                if ((dialogResult == DialogResult.OK) || (dialogResult == DialogResult.Yes))
                                {
                                    //Through
                                }
                                else if (dialogResult != DialogResult.No)
                                {
                                    return;
                                }
                            }
                            break;
                    }
                }

                // Only an OK from the open dialog leads to openProjectProcedure. Otherwise the
                // current project stays loaded, even if it was just saved.
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.openProjectProcedure(this.openFileDialog1.FileName);
                }
            }
            finally
            {
                this.isLockMenuOpenProject = false;
            }
        }
        #endregion プロジェクトオープンメニュー

        #region 最近使用したファイル

        /// <summary>
        /// 最近使ったファイルのメニューのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void recentFile_Click(object sender, EventArgs e)
        {
            // Every recent-file item shares this handler, guarded by isLockRecentFile. It repeats
            // the checks and the save prompt of the open command before loading.
            if (this.isLockRecentFile)
            {
                return;
            }

            this.isLockRecentFile = true;
            try
            {
                if (!this.CheckActiveControl())
                {
                    return;
                }

                if (AppManager.GetInstance().IsChanged)
                {
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox activeTextBox = (CustomTextBox)activeForm.ActiveControl;
                        if (!activeTextBox.TextBoxValidating())
                        {
                            return;
                        }
                    }

                    switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                    {
                        case FormType.LoggingSetting:
                        case FormType.EventSetting:
                        case FormType.ReportSetting:
                            CtrlError error =
                            new CtrlError(
                                GuiIconIdType.Warning,
                                769,
                                0,
                                Properties.Resources.DoYouAgreeToDisposeProjectMessage);
                            DialogResult result = error.ShowMessageBox(MessageBoxButtons.OKCancel);
                            if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                            break;
                        default:
                            CtrlError msgBoxData =
                                new CtrlError(
                                    GuiIconIdType.Warning,
                                    769,
                                    0,
                                    Properties.Resources.EditingProjectSaveMassage);
                            DialogResult dialogResult = msgBoxData.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                            if (dialogResult == DialogResult.Cancel)
                            {
                                return;
                            }
                            else if (dialogResult == DialogResult.Yes)
                            {
                                dialogResult = this.saveProjectProcedure(false);
                                if ((dialogResult == DialogResult.OK) || (dialogResult == DialogResult.Yes))
                                {
                                    //Through
                                }
                                else if (dialogResult != DialogResult.No)
                                {
                                    return;
                                }
                            }
                            break;
                    }
                }

                // The path comes from the clicked item's text, where each literal ampersand
                // appears doubled, as WinForms menu text requires, because a single one marks a
                // mnemonic. For example, R&&D in the text becomes R&D in the path passed on. The
                // sender must be a ToolStripMenuItem, or the cast throws.
                string path = ((ToolStripMenuItem)sender).Text;
                this.openProjectProcedure(path.Replace("&&", "&"));
            }
            finally
            {
                this.isLockRecentFile = false;
            }
        }
        #endregion 最近使用したファイル

        #region プロジェクト保存メニュー

        /// <summary>
        /// プロジェクト保存メニューのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuSaveProject_Click(object sender, EventArgs e)
        {
            // isLockMenuSaveProject stops a nested call to this handler.
            if (this.isLockMenuSaveProject)
            {
                return;
            }

            this.isLockMenuSaveProject = true;
            try
            {
                if (!this.CheckActiveControl())
                {
                    return;
                }

                // Saving runs when there are unsaved changes or when no path exists yet. An
                // unchanged project that already has a path is not rewritten. With no path,
                // saveProjectProcedure shows the save dialog.
                if (AppManager.GetInstance().IsChanged || string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath))
                {
                    // The DialogResult is ignored, because save errors were already shown inside
                    // saveProjectProcedure.
                    this.saveProjectProcedure(false);
                }
            }
            finally
            {
                this.isLockMenuSaveProject = false;
            }
        }
        #endregion プロジェクト保存メニュー

        #region 名前を付けて保存メニュー

        /// <summary>
        /// 名前を付けて保存メニューのClickイベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void menuSaveAsProject_Click(object sender, EventArgs e)
        {
            if (this.isLockMenuSaveAsProject)
            {
                return;
            }

            this.isLockMenuSaveAsProject = true;
            try
            {
                if (!this.CheckActiveControl())
                {
                    return;
                }

                // Save As always passes bSaveAsFlg as true, so the file dialog is shown even when
                // nothing changed and a path exists.
                this.saveProjectProcedure(true);
            }
            finally
            {
                this.isLockMenuSaveAsProject = false;
            }
        }
        #endregion 名前を付けて保存メニュー

        #endregion メニューの処理

        #region フォームイベントの処理

        /// <summary>
        /// フォーム終了イベント
        /// </summary>
        /// <param name="sender">イベントの作成元</param>
        /// <param name="e">イベント引数</param>
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //条件①
            if (AppManager.GetInstance().IsChanged)
            {
                // Closing asks the same questions as create and open, but without the
                // CheckActiveControl and text-box validation steps. A Cancel at any point sets
                // e.Cancel, so the form stays open.
                switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                {
                    case FormType.LoggingSetting:
                    case FormType.EventSetting:
                    case FormType.ReportSetting:
                        CtrlError error =
                        new CtrlError(
                            GuiIconIdType.Warning,
                            769,
                            0,
                            Properties.Resources.DoYouAgreeToDisposeProjectMessage);
                        DialogResult result = error.ShowMessageBox(MessageBoxButtons.OKCancel);
                        if (result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    default:
                        CtrlError msgBoxData =
                            new CtrlError(
                                GuiIconIdType.Warning,
                                769,
                                0,
                                Properties.Resources.EditingProjectSaveMassage);
                        // This prompt passes this form as owner of the message box, unlike the
                        // other save prompts in this file.
                        DialogResult dialogResult = msgBoxData.ShowMessageBox(this, MessageBoxButtons.YesNoCancel);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else if (dialogResult == DialogResult.Yes)
                        {
                            dialogResult = this.saveProjectProcedure(false);
                            // A save that returns Cancel, including a cancelled save dialog, keeps
                            // the form open. After OK, or after a No answer, execution falls
                            // through to the cleanup below: data is reinitialized, the active
                            // screen is set to None, and the form's screen information is written
                            // to the INI file.
                            if ((dialogResult == DialogResult.OK) || (dialogResult == DialogResult.Yes))
                            {
                                //Through
                            }
                            else if (dialogResult != DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        break;
                }
            }

            //ここまで来たらcloseと同義

            // データの初期化
            DataManager.GetInstance().Initilize();

            // 最終の画面情報を取得
            AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);

            // BaseForm画面情報をINIファイルに書き込む
            WriteIniFile();
        }
        #endregion フォームイベントの処理
    }
}
