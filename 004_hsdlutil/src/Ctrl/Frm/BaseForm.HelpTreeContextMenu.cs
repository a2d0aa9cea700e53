/*
 * Handles the main form's help and tool menu commands, drag-and-drop of a project file onto the
 * tree view, the tree's collapse rules and context menu, and a background worker that sends unit
 * control requests. Most menu handlers first call CheckActiveControl, so an edit in progress is
 * validated before any dialog opens, and a false result abandons the command. The online compare,
 * management tool and file browser commands share one loop. It shows the connection settings
 * dialog when the saved settings are disabled or when the previous attempt asked for them again,
 * then retries. The online compare command also switches the main view to FormType.None first and
 * switches back to the remembered form type when it finishes. The worker's completion handler
 * stores its UnitControlResult in control_result and then closes wf.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Compare;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// メイン画面ベースクラス
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region イベント

        #region メニューバー射影

        /// <summary>
        /// 外部からの呼び出し「照合」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">照合メニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuOnlineCompare_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }

            // The DataManager singleton supplies both the local project's SettingData and the
            // attached connection settings that this command reads.
            DataManager dataManager = DataManager.GetInstance();

            ProjectFileData cpuProjectData = null;
            // Gathers every difference returned by the compare. Its count decides between the "no
            // difference" message and the result dialog.
            List<CompareErrorItem> perfomaneOverItemList = new List<CompareErrorItem>();
            List<CompareErrorItem> itemList = null;
            
            // Captured before the switch to FormType.None so that the exits after the switch can
            // return the main view to the screen that was showing.
            FormTypeData oldFormType = null;
            try
            {
                // A focused CustomTextBox directly on the active form is validated again here. A
                // failed validation stops the command before the form type is changed, so nothing
                // needs restoring.
                if (this.activeForm != null)
                {
                    // 編集中の場合は変更保存を行ってから遷移する
                    if (this.activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox text = (CustomTextBox)activeForm.ActiveControl;
                        if (!text.TextBoxValidating())
                        {
                            return;
                        }
                    }
                }

                oldFormType = AppManager.GetInstance().ActiveFormTypeData;

                //チェック処理を行わないフォームに遷移する
                bool bValueChanged = false;
                // Switching to FormType.None leaves the current setting screen through ChangeForm.
                // According to the comment below, the ref flag comes back true when that switch
                // was cancelled, and then the command stops without touching the form type.
                AppManager.GetInstance().ChangeForm(new FormTypeData((FormType.None)), ref bValueChanged);
                // 画面遷移をキャンセルした場合は処理を抜ける
                if (bValueChanged)
                {
                    return;
                }
            }
            catch (AppException appex)
            {
                // An AppException raised while switching is shown and ends the command here.
                // ChangeForm(oldFormType) is not called on this path.
                appex.ShowMessageBox(769, 0);
                return;
            }

            // WaitCursol is disposed when the using block ends. The block covers the connection
            // loop, the online read, the compare and the result dialog.
            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    // Starts true, so on the first pass the connection dialog appears only when
                    // the saved settings are disabled. The retry path below sets it to false,
                    // which forces the dialog on the next pass.
                    bool bCheckUmceValid = true;
                    while (true)
                    {
                        // 接続設定情報、ユーザ認証情報の入力
                        if (!dataManager.AttachedData.ConnectSettingData.BEnabled || !bCheckUmceValid)
                        {
                            // Cancelling the connection dialog abandons the compare and switches
                            // back to the remembered form type.
                            using (ConnectSettingForm form = new ConnectSettingForm())
                            {
                                if (form.ShowDialog() != DialogResult.OK)
                                {
                                    bool bValueChanged = false;
                                    AppManager.GetInstance().ChangeForm(oldFormType, ref bValueChanged);
                                    return;
                                }
                            }
                        }

                        // プロジェクトデータの読込
                        using (OnlineReadProgressForm form = new OnlineReadProgressForm())
                        {
                            // Marks the online read as being for comparison rather than for
                            // opening the project.
                            form.OnlineReadPurposeType = OnlineReadPurposeType.OnlineCompare;

                            // The project header's code page is saved before the online read and
                            // written back after it. Whatever the read does to ICodePage, the
                            // local project keeps its own value.
                            int iCodePage = dataManager.ProjectFileHeaderData.ICodePage;
                            DialogResult result = form.ShowDialog();
                            dataManager.ProjectFileHeaderData.ICodePage = iCodePage;

                            if (result == DialogResult.OK)
                            {
                                // An OK result is the only way out of the loop that carries read
                                // data. Every other result either returns or loops again, so
                                // cpuProjectData is set when the compare below runs.
                                cpuProjectData = form.ProjectFileData;
                                break;
                            }
                            else if (result == DialogResult.Cancel && form.bShowConnectSettingFormAgain)
                            {
                                // The read was cancelled and the form asks for the connection
                                // settings again. A Yes/No box combines three messages; Yes loops
                                // with bCheckUmceValid false so the connection dialog reopens, and
                                // No restores the previous form and ends.
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Warning, 769, 0,
                                    string.Format("{0}\r\n{1}\r\n{2}",
                                        Resources.UmceInvalidUserMessage,
                                        Resources.FailToOnlineReadMessage,
                                        Resources.DoYouOpenConnectSettingFormAgainMessage
                                        ));

                                DialogResult result_again = error.ShowMessageBox(this, MessageBoxButtons.YesNo);
                                if (result_again == DialogResult.Yes)
                                {
                                    bCheckUmceValid = false;
                                }
                                else
                                {
                                    bool bValueChanged = false;
                                    AppManager.GetInstance().ChangeForm(oldFormType, ref bValueChanged);
                                    return;
                                }
                            }
                            else
                            {
                                // Any other result, for example a plain cancel, ends the command
                                // after restoring the previous form type.
                                bool bValueChanged = false;
                                AppManager.GetInstance().ChangeForm(oldFormType, ref bValueChanged);
                                return;
                            }
                        }
                    }

                    // 無通信改善EXイベントモードの対応
                    if (!AppBaseManager.GetInstance().IsExEventEnabled && DataManager.IsExEventModeSetting(cpuProjectData.SettingData))
                    {
                        // When the read project has the Ex event mode set but AppBaseManager
                        // reports Ex events as not enabled, a warning is thrown as a
                        // DataManagerException and nothing is compared.
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning, 769, 0,
                            string.Format(Resources.OnlineVerifyExEventModeErrorMessage));
                        throw new DataManagerException(error);
                    }

                    // The local settings are passed first and the settings read from the unit
                    // second. CompareAll returns the difference items that the result form lists.
                    CompareSettingData compare = new CompareSettingData(dataManager.SettingData, cpuProjectData.SettingData);
                    itemList = compare.CompareAll();
                    perfomaneOverItemList.AddRange(itemList);

                    // 差分なしの場合
                    if (perfomaneOverItemList.Count <= 0)
                    {
                        // Example: identical settings give an empty list, so only an information
                        // message appears and the previous form type is restored without opening
                        // the result dialog.
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Information, 769, 0, Resources.NoCompareResultListMessage);
                        error.ShowMessageBox();

                        bool bValueChanged = false;
                        AppManager.GetInstance().ChangeForm(oldFormType, ref bValueChanged);
                        return;
                    }

                    // 照合結果画面の表示
                    using (OnlineCompareResultForm form = new OnlineCompareResultForm())
                    {
                        // The result form receives the whole difference list. Its dialog result is
                        // not used, and control continues to the restore after the using blocks.
                        form.CompareErrorList = perfomaneOverItemList;
                        form.ShowDialog();
                    }
                }
                catch (AppException appex)
                {
                    // An AppException from the connection loop, the online read or the compare is
                    // shown here. Control then falls through to the restore of the previous form
                    // type.
                    appex.ShowMessageBox(769, 0);
                }
            }

            bool bValue = false;
            // Reached after the result dialog closes or after an AppException was shown. The ref
            // flag from this final switch is not examined.
            AppManager.GetInstance().ChangeForm(oldFormType, ref bValue);
            return;
        }

        /// <summary>
        /// 「バージョン情報」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">バージョン情報メニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuVersion_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }

            // Shows the version dialog modally and disposes it when closed. Nothing else depends
            // on the result.
            using (VersionForm form = new VersionForm())
            {
                form.ShowDialog();
            }

            return;
        }

        /// <summary>
        /// 「Melfans Webにアクセス」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">Melfans Webにアクセスメニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuMelfansWeb_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }

            using (MelfanswebForm form = new MelfanswebForm())
            {
                // The dialog supplies strURL, and only an OK result opens it.
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    try
                    {
                        // Process.Start hands strURL to the shell. A Win32Exception from the shell
                        // becomes an information message, so the error does not escape the event
                        // handler.
                        Process.Start(form.strURL);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Information, 769, 0,
                            Resources.OpenInvalidURLErrorMessage);
                        error.ShowMessageBox();
                    }
                }
            }
        }

        /// <summary>
        /// 「CW Configuratorにアクセス」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">CW Configuratorにアクセスメニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuManagementTool_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }

            // Unlike the compare command, this command does not change the active form type, so
            // none of its exits need a restore.
            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    // 接続設定情報、ユーザー認証情報の入力
                    DataManager manager = DataManager.GetInstance();
                    // Same retry flag as in the compare command: true shows the connection dialog
                    // only for disabled settings, and false forces it on the next pass.
                    bool bCheckUmceValid = true;
                    while (true)
                    {
                        if (!manager.AttachedData.ConnectSettingData.BEnabled || !bCheckUmceValid)
                        {
                            using (ConnectSettingForm form = new ConnectSettingForm())
                            {
                                // Cancelling the connection dialog ends the command and shows
                                // nothing else.
                                if (form.ShowDialog() != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                        // online diagnosis form
                        using (OnlineDiagnosisForm onlineDiagnosisForm = new OnlineDiagnosisForm())
                        {
                            // The diagnosis dialog does the work itself. Its result matters only
                            // when it cancels with bShowConnectSettingFormAgain set, which offers
                            // to reopen the connection settings and retry.
                            DialogResult res = onlineDiagnosisForm.ShowDialog();
                            if (res == DialogResult.Cancel && onlineDiagnosisForm.bShowConnectSettingFormAgain)
                            {
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Warning, 769, 0,
                                    string.Format("{0}\r\n{1}\r\n{2}",
                                        Resources.UmceInvalidUserMessage,
                                        Resources.FailToStartDiagnosisMessage,
                                        Resources.DoYouOpenConnectSettingFormAgainMessage
                                        ));

                                DialogResult result_again = error.ShowMessageBox(this, MessageBoxButtons.YesNo);
                                if (result_again == DialogResult.Yes)
                                {
                                    bCheckUmceValid = false;
                                }
                                else
                                {
                                    // Declining the retry leaves the loop and ends the command.
                                    break;
                                }
                            }
                            else
                            {
                                // Any other dialog result, including OK, also leaves the loop.
                                break;
                            }
                            
                        }
                    }
                }
                catch (AppException appex)
                {
                    appex.ShowMessageBox(769, 0);
                }
            }
        }

        /// <summary>
        /// 「ブラウズを開く」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">ブラウズを開くメニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuFileBrowser_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }

            // Same connection-and-retry loop as the management tool command, with the file browse
            // dialog in place of the diagnosis dialog.
            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    // 接続設定情報、ユーザー認証情報の入力
                    DataManager manager = DataManager.GetInstance();

                    bool bCheckUmceValid = true;
                    while (true)
                    {
                        if (!manager.AttachedData.ConnectSettingData.BEnabled || !bCheckUmceValid)
                        {
                            using (ConnectSettingForm form = new ConnectSettingForm())
                            {
                                if (form.ShowDialog() != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }

                        // file browse form
                        using (FileBrowseForm fileBrowseForm = new FileBrowseForm())
                        {
                            // A cancel with bShowConnectSettingFormAgain set is the only result
                            // that can lead to another pass of the loop.
                            DialogResult result = fileBrowseForm.ShowDialog();

                            if (result == DialogResult.Cancel && fileBrowseForm.bShowConnectSettingFormAgain)
                            {
                                CtrlError error = new CtrlError(
                                    GuiIconIdType.Warning, 769, 0,
                                    string.Format("{0}\r\n{1}\r\n{2}",
                                        Resources.UmceInvalidUserMessage,
                                        Resources.FailToStartBrowseMessage,
                                        Resources.DoYouOpenConnectSettingFormAgainMessage
                                        ));

                                DialogResult result_again = error.ShowMessageBox(this, MessageBoxButtons.YesNo);
                                if (result_again == DialogResult.Yes)
                                {
                                    bCheckUmceValid = false;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch (AppException appex)
                {
                    // Only AppException is caught. The WaitCursol using block still disposes the
                    // wait cursor when this handler finishes.
                    appex.ShowMessageBox(769, 0);
                }
            }
        }

        /// <summary>
        /// ツリービューのドラッグドロップ
        /// 引数チェック、変更確認、プロジェクトを開く処理を呼び起こす
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            // ドラッグドロップの相手がファイルではない場合
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // Drops that carry no file list are ignored. autoConvert is false, so only the
                // FileDrop format itself is accepted.
                return;
            }

            // ドラッグドロップの相手がファイル場合
            base.Select();
            // base.Select activates the form before any message box appears. The FileDrop data is
            // an array holding one path per dropped item.
            string[] path = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // ファイルが複数の場合
            if (path.Length > 1)
            {
                // Dropping two or more items shows a message and opens nothing. Only a single path
                // is passed on.
                CtrlError error = new CtrlError(
                    GuiIconIdType.Information,
                    769,
                    0,
                    Resources.DragDropMultiFileErrorMassage);
                error.ShowMessageBox();

                return;
            }

            // ファイルが1つの場合
            if (path.Length == 1)
            {
                // 編集中の場合
                if (AppManager.GetInstance().IsChanged)
                {
                    // With unsaved changes (IsChanged) a Yes/No/Cancel question is asked. Cancel
                    // aborts the drop, No opens the file without saving, and Yes runs
                    // saveProjectProcedure(false) first.
                    CtrlError error = new CtrlError(
                        GuiIconIdType.Question,
                        769,
                        0,
                        Resources.EditingProjectSaveMassage);

                    DialogResult select = error.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                    if (select == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (select == DialogResult.Yes)
                    {
                        select = this.saveProjectProcedure(false);

                        // After the save, an OK, Yes or No result lets the drop continue to open
                        // the file. Any other result, such as Cancel, aborts the drop and keeps
                        // the current project.
                        switch (select)
                        {
                            case DialogResult.OK:
                            case DialogResult.Yes:
                                break;
                            case DialogResult.No:
                                break;
                            default:
                                return;
                        }
                    }
                }
                // openProjectProcedure receives the single dropped path. No extension or existence
                // check is made here.
                this.openProjectProcedure(path[0]);
            }
        }

        /// <summary>
        /// ツリービューのドラッグイベントEnter
        /// ドロップの相手がファイルかをチェックする
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // ドロップ相手がファイルの場合
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The Copy effect marks file lists as accepted. The DragDrop handler still checks
                // the format again before using the data.
                e.Effect = DragDropEffects.Copy;
            }
            // ドロップ相手がファイル以外の場合
            else
            {
                // Any other data shows the no-drop cursor, and no DragDrop event follows for it.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// エクセルの検出有無を調査する
        /// </summary>
        private void excelWarning()
        {
            //エクセルの検出
            int iDetectionResult = this.excelCheck();

            // 1:エクセルの未検出
            // 2:エクセルのマクロ無効
            if (iDetectionResult == 1)
            {
                // A result of 1 shows the not-found warning and 2 shows the macro warning. A
                // result of 0 shows nothing.
                CtrlError error = new CtrlError(
                    GuiIconIdType.Warning,
                    769,
                    0,
                    Resources.NoExcelMessage);
                error.ShowMessageBox();
            }
            else if (iDetectionResult == 2)
            {
                CtrlError error = new CtrlError(
                    GuiIconIdType.Warning,
                    769,
                    0,
                    Resources.NoMacroMessage);
                error.ShowMessageBox();
            }
        }
        /// <summary>
        /// エクセルの検出
        /// </summary>
        /// <returns>検出結果
        /// 0:正常
        /// 1:未検出
        /// 2:マクロ無効</returns>
        private int excelCheck()
        {
            DataManager dataManager = DataManager.GetInstance();

            // The flag becomes 1 as soon as any report setting exists. With no report configured,
            // Excel is never probed and the method returns 0.
            int iSettingOutputReport = 0;   // レポート設定の有無  0:無  1:有
            int iDetectionResult = 0;       // エクセルの検出結果  0:正常 1:未検出 2:マクロ無効

            //設定されたいずれかのレポートにグローバル設定（設定有無・参照エクセル）を取出す
            for (int i = 0; i < dataManager.SettingData.ReportSettingDataArray.Length; i++)
            {
                // Any non-null entry in ReportSettingDataArray counts as a configured report. The
                // loop stops at the first one found.
                if (dataManager.SettingData.ReportSettingDataArray[i] != null)
                {
                    iSettingOutputReport = 1;
                    break;
                }
            }

            if (iSettingOutputReport == 1)
            {
                //エクセルの検出
                AppCheckResult result = ExcelLinkage.IsEnableConfigure();
                // IsEnableConfigure reports its problems as an error list. The first entry with
                // LibraryUniqueCode 9 maps to 1 and the first with 14 maps to 2, so when both
                // occur the earlier entry decides. Example: codes [14, 9] return 2. Entries with
                // other codes leave the result at 0.
                if (result.IsError == true)
                {
                    for (int i = 0; i < result.ErrorList.Count; i++)
                    {
                        if (result.ErrorList[i].ErrorCode.LibraryUniqueCode == 9)
                        {
                            iDetectionResult = 1;
                            break;
                        }
                        else if (result.ErrorList[i].ErrorCode.LibraryUniqueCode == 14)
                        {
                            iDetectionResult = 2;
                            break;
                        }
                    }
                }
            }

            return iDetectionResult;
        }

        /// <summary>
        /// treeViewの折りたたみに対するイベント処理. ツリー内本体プロジェクトを折りたたもうとしてきたらどうにかする
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">引数</param>
        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // The cast assumes every node in treeView is a CustomTreeNode carrying a FormTypeData.
            // The active form type is compared against it below.
            FormType tviType = ((CustomTreeNode)e.Node).FormTypeData.FormType;
            FormType activeType = AppManager.GetInstance().ActiveFormTypeData.FormType;

            // プロジェクト（本体）は折りたためない
            if (tviType == FormType.Project)
            {
                // Setting Cancel keeps the project root node permanently expanded, whatever screen
                // is active.
                e.Cancel = true;
                return;
            }

            // 「システム設定」は以下の画面を表示している間折りたためない
            if (tviType == FormType.SystemMenu)
            {
                // The system settings node refuses to collapse while one of the listed system
                // screens is active. When any other screen is active, it may collapse.
                switch (activeType)
                {
                    case FormType.SystemNetwork:
                    case FormType.SystemTime:
                    case FormType.SystemAccessCpu:
                    case FormType.SystemFtp:
                    case FormType.SystemMail:
                    case FormType.SystemAccount:
                    case FormType.SystemAutoStart:
                    case FormType.SystemScan:
                    case FormType.SystemCompactFlash:
                    case FormType.SystemOperationMode:
                        e.Cancel = true;
                        return;
                }
            }

            // [サマリー] は対応する [設定] を表示している間折りたためない
            if ((tviType == FormType.LoggingSummary && activeType == FormType.LoggingSetting) ||
                (tviType == FormType.EventSummary && activeType == FormType.EventSetting) ||
                (tviType == FormType.ReportSummary && activeType == FormType.ReportSetting) ||
                (tviType == FormType.ExEventSummary && activeType == FormType.ExEventSetting))
            {
                // Each summary node is paired with its own setting screen. Example: collapsing
                // LoggingSummary is refused while LoggingSetting is active but allowed while
                // EventSetting is active.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 「取扱説明書」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">取扱説明書メニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuOpenUsersManual_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }

            //レジストリキー取得
            String strFileName = RegistryAccessor.GetManualFileName();

            //レジストリキー取得失敗
            if (strFileName == String.Empty)
            {
                // An empty manual name from the registry means there is no manual to open, so the
                // information message is shown.
                MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                return;
            }

            //M-GXPRTドキュメントフォルダ
            String directoryPath = RegistryAccessor.GetManualFilePath();

            // "Manual" is appended directly to the registry path without adding a separator. The
            // registry value must therefore already end with a separator to name a subfolder.
            directoryPath = directoryPath + "Manual";

            //取扱説明書フォルダ無し
            if (!Directory.Exists(directoryPath))
            {
                MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                return;
            }

            //マニュアルファイル検索
            String[] filePathList;
            // Lists the PDFs in the manual folder whose names begin with the registry name. An
            // empty result leads to the "no manual" message.
            filePathList = System.IO.Directory.GetFiles(directoryPath, strFileName + "*.pdf");
            //検索できなかった場合
            if (filePathList.Length == 0)
            {
                filePathList = System.IO.Directory.GetFiles(directoryPath, strFileName + "*.pdf");

                if (filePathList.Length == 0)
                {
                    MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                    return;
                }
            }

            //ファイルパスリストの並び換え（降順）
            ArrayList sortList = new ArrayList();
            for (int i = 0; i < filePathList.Length; i++)
            {
                String fileName = System.IO.Path.GetFileName(filePathList[i]);
                // Keeps only names made of the registry name followed by one or two letters before
                // the pdf extension, for example name + "e.pdf" or name + "ja.pdf". Other wildcard
                // matches are dropped.
                if (System.Text.RegularExpressions.Regex.IsMatch(fileName, "^" + strFileName + "([a-z|A-Z]{1}|[a-z|A-Z]{2}).pdf"))
                {
                    sortList.Add(filePathList[i]);
                }
            }
            if (sortList.Count == 0)
            {
                MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                return;
            }
            // ManualFileSorter orders the candidates, descending according to the comment above.
            // Only the first entry after sorting is opened.
            ManualFileSorter manualSorter = new ManualFileSorter();
            sortList.Sort(manualSorter);

            //先頭ファイルパスの取得
            String assocPath = (string)sortList[0];

            //ドキュメント情報取得用文字列変数
            StringBuilder lpResult = new StringBuilder(255);

            //関連付けされているアプリを検索
            int findRes = Win32.FindExecutable(assocPath, null, lpResult);

            //関連付けのアプリがなかった場合
            if (findRes <= 32)
            {
                //拡張子（AcrobatSeaの場合はpdf)
                String extStr = System.IO.Path.GetExtension(assocPath);
                // The shell's FindExecutable returns a value above 32 on success, so 32 or less
                // means no program is associated. The extension is shown without its dot and
                // upper-cased, for example ".pdf" becomes "PDF".
                extStr = extStr.Substring(1).ToUpper();

                //メッセージに拡張子を埋め込む
                String disp = String.Format(Resources.VIEWER_MANUAL_OPEN_APP_NONE, extStr);
                MessageUtil.ShowInformationMessage(this, disp);
                return;
            }

            //ドキュメントファイル表示
            System.Diagnostics.Process.Start(lpResult.ToString(), "\"" + assocPath + "\"");
        }

        /// <summary>
        /// 「MLビューア」メニュー押下時イベント
        /// </summary>
        /// <param name="sender">MLビューアメニュー</param>
        /// <param name="e">イベント引数</param>
        private void menuMLViewer_Click(object sender, EventArgs e)
        {
            // コントロールが編集中の場合、チェックを行う
            if (!CheckActiveControl())
            {
                return;
            }
            //レジストリキー取得
            String viewerPath = RegistryAccessor.GetViewerPath();

            //レジストリキー取得失敗
            if (viewerPath.Length == 0 || !File.Exists(viewerPath))
            {
                // The viewer path from the registry must be non-empty and point to an existing
                // file. Otherwise the not-installed message is shown and no process is started.
                CustomMessageBox.Show(this, Resources.VIEWER_VIEWER_NOT_INSTALLED, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //ドキュメントファイル表示
            System.Diagnostics.Process.Start(viewerPath);
        }
        #endregion メニューバー射影

        #region TreeView関連

		/// <summary>
		/// パネル描画イベント
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
		{

		}

		#endregion TreeView関連

        #endregion

        /// <summary>
        /// 無通信改善実施要求設定スレッド処理
        /// </summary>
        /// <param name="sender">スレッドイベント発行元</param>
        /// <param name="e">スレッドイベント引数</param>
        private void unitControlWorker_DoWork(
            object sender, DoWorkEventArgs e)
        {
            //--------
            // 初期化
            //--------
            // カルチャー情報を設定
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(
                AppManager.GetInstance().UICulture);

            // e.Argument must be a UnitControlInstraction. Its unitControlEnum chooses which
            // request is sent.
            UnitControlInstraction ControlInst
                = (UnitControlInstraction)e.Argument;

            UnitControlEnum control
                = ControlInst.unitControlEnum;

            int reciveRecordCount
                = 1;

            // Only the first byte of the 16-byte write buffer is set below. The 8192-byte receive
            // buffer is filled by repuestExecute and later handed back through the result.
            byte[] writeBytes
                    = new byte[16];

            byte[] reciveBytes
                    = new byte[8192];

            // repuestExecute fills readLength through an out parameter, but the value is not
            // passed on in the result.
            int readLength = 0;
            OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();

            // ----------------------
            // ユニット制御処理の実行
            // ----------------------
            ushort pgCategoryCode = 0;
            // Update and ClearNowError each set their own category code and a first write byte of
            // 1. Any other enum value leaves the category code at 0 and the write buffer
            // unchanged.
            switch (control)
            {
                case UnitControlEnum.Update:
                    pgCategoryCode 
                        = 1283;

                    // 更新要求フラグ ON
                    writeBytes[0] = 1;
                    break;

                case UnitControlEnum.ClearNowError:
                    pgCategoryCode
                        = 1284;

                    // 現在エラーをクリア要求フラグ ON
                    writeBytes[0] = 1;
                    break;
            }

            UnitControlResult controlResult = new UnitControlResult();

            bool modelNameCheckError = false;
            controlResult.unitControlEnum = control;
            // repuestExecute sends the category code and write bytes. It returns the request
            // return code and reports the read length and a model name check failure through out
            // parameters.
            controlResult.usRequestReturnCode 
                = communication.repuestExecute(pgCategoryCode,
                                               writeBytes,
                                               reciveBytes,
                                               reciveRecordCount,
                                               out readLength,
                                               out modelNameCheckError);

            if (modelNameCheckError)
            {
                // On a model name check failure the result carries the communication object, the
                // flag and the return code, but no receive bytes, and the method returns early.
                controlResult.communication = communication;
                controlResult.bModelNameCheckError = modelNameCheckError;
                e.Result = controlResult;
                return;
            }

            // On the normal path the receive buffer and communication object are returned through
            // e.Result together with the return code.
            controlResult.reciveBytes = reciveBytes;
            controlResult.communication = communication;
            e.Result = controlResult;
        }

        /// <summary>
        /// スレッド完了処理
        /// </summary>
        /// <param name="sender">スレッドイベント発行元</param>
        /// <param name="e">スレッドイベント引数</param>
        private void unitControlWorker_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is cast back to the UnitControlResult set in DoWork. It is stored in
            // control_result before wf is closed.
            this.control_result = (UnitControlResult)e.Result;

            this.wf.Close();
        }

        #region メニューコンテキスト

        /// <summary>
        /// メニューコンテキスト表示直前イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Summary screens enable only "Add", and setting screens enable "Delete" and "Copy"
            // according to their own checks. Any other active screen cancels Opening, so no menu
            // appears.
            FormType activeType = AppManager.GetInstance().ActiveFormTypeData.FormType;

            switch (activeType)
            {
                case FormType.LoggingSummary:
                case FormType.EventSummary:
                case FormType.ExEventSummary:
                case FormType.ReportSummary:
                    this.contextMenuAddItem.Enabled = this.IsMenuAddItemEnabled();
                    this.contextMenuDeleteItem.Enabled = false;
                    this.contextMenuCopyItem.Enabled = false;
                    break;

                case FormType.LoggingSetting:
                case FormType.EventSetting:
                case FormType.ExEventSetting:
                case FormType.ReportSetting:
                    this.contextMenuAddItem.Enabled = false;
                    this.contextMenuDeleteItem.Enabled = this.IsMenuDeleteItemEnabled();
                    this.contextMenuCopyItem.Enabled = this.IsMenuCopyItemEnabled();
                    break;

                default:
                    e.Cancel = true;
                    break;
            }
        }

		/// <summary>
		/// メニューコンテキスト「追加」メニュー押下時イベント
		/// </summary>
        /// <param name="sender">「追加」メニュー</param>
		/// <param name="e">イベント引数</param>
        private void contextMenuAddItem_Click(object sender, EventArgs e)
        {
            // The enable condition is checked again at click time. The menu bar handler is reused,
            // and RedrawToolBar then brings the toolbar state in line with the changed data.
            if (this.IsMenuAddItemEnabled())
            {
                this.menuAddItem_Click(sender, e);
                AppManager.GetInstance().RedrawToolBar();
            }
        }

		/// <summary>
		/// メニューコンテキスト「削除」メニュー押下時イベント
		/// </summary>
        /// <param name="sender">「削除」メニュー</param>
		/// <param name="e">イベント引数</param>
        private void contextMenuDeleteItem_Click(object sender, EventArgs e)
        {
            // Same pattern as "Add": recheck, delegate to the menu bar delete handler, then redraw
            // the toolbar.
            if (this.IsMenuDeleteItemEnabled())
            {
                this.menuDeleteItem_Click(sender, e);
                AppManager.GetInstance().RedrawToolBar();
            }
        }

		/// <summary>
		/// メニューコンテキスト「コピー」メニュー押下時イベント
		/// </summary>
        /// <param name="sender">「コピー」メニュー</param>
		/// <param name="e">イベント引数</param>
        private void contextMenuCopyItem_Click(object sender, EventArgs e)
        {
            // Same pattern for copy, delegating to menuCopyItem_Click.
            if (this.IsMenuCopyItemEnabled())
            {
                this.menuCopyItem_Click(sender, e);
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// treeViewマウスクリックイベント
        /// ツリービューを右クリック時に、右クリックしたアイテムを選択状態にする
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void treeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right clicks move the selection to the node under the pointer. A click on empty
                // space gives a null Node, which clears the selection.
                TreeViewHitTestInfo info = treeView.HitTest(e.X, e.Y);
                treeView.SelectedNode = info.Node;
            }
        }

        #endregion メニューコンテキスト

        #region メソッド

        /// <summary>
        /// コントロール編集時のチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckActiveControl()
        {
            // Returns true when there is no active form or its active control is not one of the
            // checked kinds. It returns false only when a CustomTextBox or ScaleTransformControl
            // fails TextBoxValidating.
            if (this.activeForm != null)
            {
                Control activeCtrl = null;
                // A SettingControl exposes its own ActiveFormControl, which is used here instead
                // of the standard ActiveControl property.
                if (this.activeForm is SettingControl)
                {
                    // 設定情報編集画面ならば所持している使用アクティブコントロールからアクティブコントロールを取得する
                    activeCtrl = ((SettingControl)this.activeForm).ActiveFormControl;
                }
                else
                {
                    activeCtrl = this.activeForm.ActiveControl;
                }

                if (activeCtrl != null && activeCtrl is CustomTextBox)
                {
                    CustomTextBox text = (CustomTextBox)activeCtrl;
                    if (!text.TextBoxValidating())
                    {
                        return false;
                    }
                }
                if (activeCtrl != null && activeCtrl is ScaleTransformControl)
                {
                    ScaleTransformControl scaleTransform = (ScaleTransformControl)activeCtrl;
                    if (!scaleTransform.TextBoxValidating())
                    {
                        return false;
                    }
                }
                // For a control hosted in a CustomFlexGrid whose Editor is open, focusing the grid
                // ends that edit. This step never makes the check fail.
                if (activeCtrl != null && activeCtrl.Parent != null && activeCtrl.Parent is CustomFlexGrid)
                {
                    // C1FlexGridの場合、編集中であれば編集を確定する
                    if (((CustomFlexGrid)activeCtrl.Parent).Editor != null)
                    {
                        activeCtrl.Parent.Focus();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 入力イベントを置き換える処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Only the message and command values tested here are intercepted. Every other message
            // goes straight to base.WndProc.
            if (m.Msg == 0x112)
            {
                if (m.WParam.ToInt32() == 0xF060)
                {
                    // 最小化されていればステータスを変更（QD81DL96-96-000287 対策）
                    if(WindowState == FormWindowState.Minimized)
                    {
                        // A minimized window is put back to Normal before the edit check runs.
                        WindowState = FormWindowState.Normal;
                    }

                    if (!CheckActiveControl())
                    {
                        // Returning without calling base.WndProc drops the message when the edit
                        // check fails, so the command has no effect.
                        return;
                    }
                }
            }
            // Messages that pass the check, and all other messages, are processed normally by the
            // base form.
            base.WndProc(ref m);
        }
        #endregion メソッド
    }
}
