/*
 * Handles this dialog's unit-result messages, its recipe and label menus, its close-time cleanup
 * and project-file import. ShowUnitControlResultMessageBox chooses a message box for the outcome
 * of an Update or ClearNowError request, using UmceErrorCode2ErrorMessage to turn client error
 * codes into text. Most menu handlers follow the same pattern: set the wait cursor, stop if
 * CheckActiveControl fails, pass the work to the active form or to LabelManager, refresh the
 * toolbar, and reset the cursor in a finally block. ImportProjectFileMenu uses the
 * isLockMenuImportProjectFile flag to block re-entry. It remembers the current screen and returns
 * to it on every path that does not finish the import.
 */
using System;
using System.Windows.Forms;


using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 画面(基本ダイアログ)クラスです。
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        /// <summary>
        /// Turns a UnitManageClientError into its resource message with a switch that has one case
        /// per listed value. Any value not listed goes to the default and gets the unknown-error
        /// text, so the caller always gets a resource string and no exception comes from the
        /// switch. ShowUnitControlResultMessageBox calls this method only when the communication
        /// itself reported an error.
        /// </summary>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            string errorMessage;
            switch (unitManageClientError)
            {
                case UnitManageClientError.GENERAL_ERROR:                                       errorMessage = Resources.UmceGeneralErrorMessage;               break;
                case UnitManageClientError.TIMEOUT:                                     errorMessage = Resources.UmceTimeoutMessage;                    break;
                case UnitManageClientError.IO_ERROR:                                     errorMessage = Resources.UmceIoErrorMessage;                    break;
                case UnitManageClientError.INVALID_USER:                   errorMessage = Resources.UmceInvalidUserMessage;                break;
                case UnitManageClientError.INVALID_PASSWORD:               errorMessage = Resources.UmceInvalidPasswordMessage;            break;
                case UnitManageClientError.CONNECT_OVER:                   errorMessage = Resources.UmceConnectOverMessage;                break;
                case UnitManageClientError.UNIT_NOT_FOUND:                    errorMessage = Resources.UmceUnitNotFoundMessage;               break;
                case UnitManageClientError.MANY_UNIT_FOUND:                errorMessage = Resources.UmceManyUnitFoundMessage;              break;
                case UnitManageClientError.CONNECT_ALREADY:                    errorMessage = Resources.UmceConnectAlreadyMessage;             break;
                case UnitManageClientError.CONNECT_REFUSED:                    errorMessage = Resources.UmceConnectRefusedMessage;             break;
                case UnitManageClientError.CONNECT_UNIT_ERROR:                      errorMessage = Resources.UmceConnectUnitErrorMessage;           break;
                case UnitManageClientError.DISCONNECTED:                      errorMessage = Resources.UmceDisconnectedMessage;               break;
                case UnitManageClientError.ABORTED_BY_PEER:                     errorMessage = Resources.UmceAbortedByPeerMessage;              break;
                case UnitManageClientError.INVALID_REQUEST:                    errorMessage = Resources.UmceInvalidRequestMessage;             break;
                case UnitManageClientError.INVALID_RESPONSE:                   errorMessage = Resources.UmceInvalidResponseMessage;            break;
                case UnitManageClientError.UNIT_NO_MEMORY:                      errorMessage = Resources.UmceUnitNoMemoryMessage;               break;
                case UnitManageClientError.UNIT_FILE_NOT_FOUND:                       errorMessage = Resources.UmceUnitFileNotFoundMessage;           break;
                case UnitManageClientError.UNIT_PATH_TOO_LONG:                    errorMessage = Resources.UmceUnitPathTooLongMessage;            break;
                case UnitManageClientError.UNIT_BAD_PATHNAME:                   errorMessage = Resources.UmceUnitBadPathnameMessage;            break;
                case UnitManageClientError.UNIT_IS_NOT_DIR:                         errorMessage = Resources.UmceUnitIsNotDirMessage;               break;
                case UnitManageClientError.UNIT_FILE_NOT_OPENED:                       errorMessage = Resources.UmceUnitFileNotOpenedMessage;          break;
                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:            errorMessage = Resources.UmceUnitFileAcccessDeniedMessage;      break;
                case UnitManageClientError.UNIT_DIR_EXIST:                   errorMessage = Resources.UmceUnitDirExistMessage;               break;
                case UnitManageClientError.UNIT_FILE_IO_ERROR:                            errorMessage = Resources.UmceUnitFileIoErrorMessage;            break;
                case UnitManageClientError.UNIT_DISK_FULL:                       errorMessage = Resources.UmceUnitDiskFullMessage;               break;
                case UnitManageClientError.UNIT_DISK_DISABLE:                       errorMessage = Resources.UmceUnitDiskDisableMessage;            break;
                // Catches every enum value or raw integer not listed above, so new or unexpected
                // codes still produce a readable message.
                default:                                                                errorMessage = Resources.UmceUnknownErrorMessage;               break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Reports the outcome of a unit control request in a message box. The check runs in two
        /// layers. If the communication itself ended in error, the text comes from the ErrorCode of
        /// the exception it recorded. Otherwise the unit answered, and its ushort return code
        /// selects the text. Only Update and ClearNowError are handled. Any other unitControlEnum
        /// value shows no dialog in either layer.
        /// </summary>
        private void ShowUnitControlResultMessageBox(UnitControlResult control_result)
        {
            OnlineDiagnosisCommunication comunication = control_result.communication;
            GalleRex.HsDataLoggerUnit.UnitManageClientException unitManageClientException;

            // The Error branch means the request did not complete at the client level. The else
            // branch means a reply arrived whose return code still has to be checked.
            if (comunication.RetEnum == OnlineDiagnosisReturnEnum.Error)
            {
                // There is no default case, so control results other than Update and ClearNowError
                // pass through here without any message.
                switch (control_result.unitControlEnum)
                {
                    case UnitControlEnum.Update:
                        {
                            unitManageClientException = comunication.ApError;
                            CtrlError ctrlError;
                            // UNIT_DISK_DISABLE shows only the mapped message. Every other code
                            // adds a second line after CRLF. For example, TIMEOUT gives
                            // UmceTimeoutMessage, then a line break, then FailToUpdateUnitMessage.
                            if (unitManageClientException.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                            {
                                ctrlError = new CtrlError
                                    (
                                          GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format("{0}", UmceErrorCode2ErrorMessage(unitManageClientException.ErrorCode))
                                    );
                            }
                            else
                            {
                                ctrlError = new CtrlError
                                    (
                                          GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format("{0}\r\n{1}",UmceErrorCode2ErrorMessage(unitManageClientException.ErrorCode),Resources.FailToUpdateUnitMessage)
                                    );
                            }

                            // Passing this form as owner keeps the message box modal over the
                            // dialog that started the request.
                            ctrlError.ShowMessageBox(this);

                            break;
                        }
                    // Same structure as the Update case. The only change is that the second line
                    // for codes other than UNIT_DISK_DISABLE is FailToClearUnitMessage.
                    case UnitControlEnum.ClearNowError:
                        {
                            unitManageClientException = comunication.ApError;
                            CtrlError ctrlError;

                            if (unitManageClientException.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                            {
                                ctrlError = new CtrlError
                                    (
                                          GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format("{0}", UmceErrorCode2ErrorMessage(unitManageClientException.ErrorCode))
                                    );
                            }
                            else
                            {
                                ctrlError = new CtrlError
                                    (
                                          GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(unitManageClientException.ErrorCode), Resources.FailToClearUnitMessage)
                                    );
                            }

                            ctrlError.ShowMessageBox(this);

                            break;
                        }
                }
            }
            else
            {
                // The communication succeeded, so usRequestReturnCode decides the message. It is a
                // ushort and ranges from 0 to 65535.
                switch (control_result.unitControlEnum)
                {
                    case UnitControlEnum.Update:
                        {
                            // Each listed number maps to one resource message and icon. Any number
                            // not listed falls to the default case with the unknown-error message.
                            ushort code = control_result.usRequestReturnCode;
                            switch (code)
                            {
                                // A return code of 0 confirms the update with
                                // OnlineWriteSettingUpdateSuccessMessage. The same error-dialog
                                // class is used, but with a Warning icon, and only an OK button is
                                // offered.
                                case 0:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Warning
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.OnlineWriteSettingUpdateSuccessMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK); 
                                        break;
                                    }
                                // Codes 1366 and 1367 show the two common-config-file messages,
                                // FailToReadCommonConfigFileMessage and
                                // FailToVersionErrorCommonConfigFileMessage.
                                case 1366:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.FailToReadCommonConfigFileMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                case 1367:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.FailToVersionErrorCommonConfigFileMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                case 65431:         // パラメータ書き込みコマンドと異なり"CF未挿入なのでオンライン書き込みできない"は警告扱い
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Warning
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.CannotUpdateUnitBecauseOfNoSetCFMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // Shows NoCommonConfigFileMessage with an Error icon.
                                case 65434:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.NoCommonConfigFileMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // Code 4096 reuses FailToUpdateUnitMessage, the same text the
                                // communication-error branch appends as its second line.
                                case 4096:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.FailToUpdateUnitMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // Code 4097 shows NowUpdatingUnitMessage.
                                case 4097:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.NowUpdatingUnitMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // 65535 is the largest ushort value. It maps to
                                // CannotUpdateUnitBecauseUnitErrorMessage.
                                case 65535:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.CannotUpdateUnitBecauseUnitErrorMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // Code 65435 shows the no-privilege message for update. The
                                // ClearNowError branch handles the same number inside its default
                                // case instead.
                                case 65435:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.CannotUpdateUnitBecauseOfNoPrivilegeMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // An unrecognised code gets the generic UnknownErrorMessage with
                                // GuiIconIdType.None, unlike the listed error codes, which use an
                                // Error icon.
                                default:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.None
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.UnknownErrorMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    // This break sits outside the braces of the default block. It
                                    // still ends the switch section, so the behaviour matches the
                                    // other cases.
                                    break;
                            }
                            break;
                        }
                    // Clear requests use their own table of return codes, with different messages
                    // from the Update table.
                    case UnitControlEnum.ClearNowError:
                        {
                            ushort code = control_result.usRequestReturnCode;
                            switch (code)
                            {
                                // Unlike the Update table, 65431 here is shown with an Error icon,
                                // using the clear-specific message
                                // CannotClearUnitBecauseOfNoSetCFMessage.
                                case 65431:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.CannotClearUnitBecauseOfNoSetCFMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // Code 65430 is listed only for clear requests. It shows
                                // CannotClearUnitBecauseOfSystemErrorOccuredMessage.
                                case 65430:
                                    {
                                        CtrlError ctrlError = new CtrlError
                                            (
                                                  GuiIconIdType.Error
                                                , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                , Resources.CannotClearUnitBecauseOfSystemErrorOccuredMessage
                                            );
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        break;
                                    }
                                // A successful clear (code 0) shows nothing, whereas a successful
                                // update shows a confirmation.
                                case 0:             { break; }
                                default:
                                    {
                                        // 65435 is picked out inside the default case rather than
                                        // given its own case label. The result is the same as a
                                        // separate case: the clear-specific no-privilege message
                                        // with an Error icon.
                                        if (code == 65435)
                                        {
                                            CtrlError ctrlError = new CtrlError
                                                (
                                                      GuiIconIdType.Error
                                                    , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                    , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                    , Resources.CannotClearUnitBecauseOfNoPrivilegeMessage
                                                );
                                            ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        }

                                        else
                                        {
                                            // Any other clear return code ends here with the
                                            // generic unknown message and no icon.
                                            CtrlError ctrlError = new CtrlError
                                                (
                                                      GuiIconIdType.None
                                                    , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                                    , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                    , Resources.UnknownErrorMessage
                                                );
                                            ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
        }

        #region メニュー
        #region レシピメニュー

        /// <summary>
        /// 読込項目のレシピメニュークラス。
        /// </summary>
        private void menuRecipe_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try, so the finally block resets it on the normal
            // path, on the early returns, and after exceptions.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // When CheckActiveControl returns false, the handler stops without showing
                // anything further.
                if (!CheckActiveControl())
                {
                    return;
                }
                // The recipe dialog is refused while a logging, event or report setting screen is
                // active. The user sees SettingEditingErrorMessage instead.
                switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                {
                    case FormType.LoggingSetting:
                    case FormType.EventSetting:
                    case FormType.ReportSetting:
                        {
                            // 編集中
                            CtrlError ctrlError = new CtrlError
                                (
                                      GuiIconIdType.Error
                                    , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                    , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                    , Resources.SettingEditingErrorMessage
                                );
                            // This overload is given no owner form, unlike the calls in
                            // ShowUnitControlResultMessageBox.
                            ctrlError.ShowMessageBox();
                            return;
                        }
                    default:
                        break;
                }

                // The using block disposes RecipeForm once its modal dialog closes. The dialog's
                // result is not read.
                using (RecipeForm form = new RecipeForm())
                {
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion 読込項目のレシピメニュー
        #region ラベルメニュー
        /// <summary>
        /// ラベルメニュー - ラベル設定 - ラベルインポートクラス。
        /// </summary>
        private void menuImportLabel_Click(object sender, EventArgs e)
        {
            // Importing labels is passed to the active form. ShowToolBar then refreshes the
            // toolbar to match whatever the import changed.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                activeForm.MenuImportLabel();
                ShowToolBar();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベルメニュー - ラベル設定 - ラベル開放クラス。
        /// </summary>
        private void menuReleaseLabel_Click(object sender, EventArgs e)
        {
            // Releasing labels follows the same pattern as import: the work is passed to
            // activeForm.MenuReleaseLabel, followed by a toolbar refresh.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                activeForm.MenuReleaseLabel();
                ShowToolBar();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベルメニュー - ラベル設定 - ラベル更新クラス。
        /// </summary>
        private void menuUpdateLabel_Click(object sender, EventArgs e)
        {
            // Updating labels runs through LabelManager rather than the active form. The result
            // decides which change flag is set.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                // MenuUpdateLabel is called statically with this form as its argument, while other
                // LabelManager calls in this file go through GetInstance. The bool it returns
                // tells whether label data changed.
                bool isUpdateDataChange = LabelManager.MenuUpdateLabel(this);
                if (isUpdateDataChange)
                {
                    // On the three setting screens, the active form is marked changed and redrawn
                    // so the new labels appear. Every other screen, including EventSummary, marks
                    // the whole project as changed instead.
                    switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
                    {
                        case FormType.LoggingSetting:
                        case FormType.EventSetting:
                        case FormType.ReportSetting:
                            {
                                activeForm.IsChanged = true;
                                activeForm.MenuRedraw();
                                break;
                            }
                        case FormType.EventSummary:
                        default:
                            {
                                AppManager.GetInstance().IsChanged = true; // プロジェクト情報を編集中にする
                                break;
                            }
                    }
                }
                // The toolbar is refreshed whether or not the update changed anything.
                ShowToolBar();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 内部変数 - ラベル設定 - コメントインポートクラス。
        /// </summary>
        private void menuImportComment_Click(object sender, EventArgs e)
        {
            // Importing comments is passed to activeForm.MenuImportComment, followed by the same
            // toolbar refresh as the label menus.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                activeForm.MenuImportComment();
                ShowToolBar();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion ラベルメニュー

        /// <summary>
        /// フォームクローズイベントです。<br />
        /// </summary>
        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // GD1開放
            LabelManager.GetInstance().TerminateGd1();
            // GD1 is terminated unconditionally. GD2 is terminated only when CheckInitializeGd2
            // returns a result without an error.
            AppCheckResult checkResult = LabelManager.GetInstance().CheckInitializeGd2();
            if (!checkResult.IsError)
            {
                LabelManager.GetInstance().TerminateGd2(); // GD2初期済みならGD2開放
            }
        }

        /// <summary>
        /// 読込項目のプロジェクトファイルメニュー - プロジェクトファイルのインポートメニュークラス
        /// </summary>
        private void ImportProjectFileMenu(object sender, EventArgs e)
        {
            // This flag stops a second import from starting while one is still running, for
            // example through a nested message loop during a modal dialog.
            if (isLockMenuImportProjectFile)
            {
                // 多重起動禁止
                return;
            }
            // The flag is set before the try, so the finally block clears it on every return path,
            // including the early ones.
            isLockMenuImportProjectFile = true;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                // ChangeForm updates isChangeAborted through ref on each call. The variable is
                // reused for every later return to the remembered screen.
                bool isChangeAborted = false;

                // 現在の表示画面を記憶
                FormTypeData activeFormTypeData = AppManager.GetInstance().ActiveFormTypeData;

                #region プロジェクトフォルダのインポート処理
                // Any edit pending in a CustomTextBox is validated first. If validation fails, the
                // import stops here with the screen unchanged.
                try
                {
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox customTextBox = (CustomTextBox)activeForm.ActiveControl;
                        bool result = customTextBox.TextBoxValidating();
                        if (!result)
                        {
                            return;
                        }
                    }
                    // Switches to FormType.None to leave the current screen before importing. If
                    // ChangeForm reports an abort, the menu ends and no restore is attempted.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isChangeAborted);
                    if (isChangeAborted)
                    {
                        return;// メニュー終了
                    }
                }
                catch (AppException ae)
                {
                    // An AppException raised while leaving the screen is shown, and the menu ends
                    // without calling ChangeForm back.
                    ae.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
                // Checks the destination: if the current project's system settings are in extended
                // event mode, the import is refused. From here on, every refusal calls ChangeForm
                // with the remembered activeFormTypeData to return to the screen the user started
                // on.
                if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
                // インポート先が拡張イベントモードならエラー
                {
                    CtrlError ctrlError = new CtrlError
                    (
                          GuiIconIdType.Error
                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                        , string.Format(Resources.ImportProjectDstExEventModeErrorMessage)
                    );
                    ctrlError.ShowMessageBox();
                    AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                    return;// メニュー終了
                }

                DataManager dataManager = DataManager.GetInstance();
                // Duplicate access CPU names in the current project also block the import. This
                // check runs before any file is chosen.
                bool isOverlap = AppUtil.CheckAccessCpuNameOverlap( // 重複検査
                    dataManager.SettingData.SystemSettingData.AccessCpuDataArray
                    );

                if (isOverlap)// インポート先に重複が有ればエラー
                {
                    CtrlError ctrlError = new CtrlError
                    (
                          GuiIconIdType.Error
                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                        , string.Format(Resources.ImportSameCpuMessageDst)
                    );
                    ctrlError.ShowMessageBox();
                    AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                    return;// メニュー終了
                }

                // Filter and default extension are set again on each call, before the dialog
                // opens.
                openImportProjectFileDialog.Filter = Resources.ProjectFileDialogFilter;
                openImportProjectFileDialog.DefaultExt = Resources.ProjectFileDefaultExt;
                // If the user cancels the dialog, execution goes to the outer else, which only
                // returns to the remembered screen.
                DialogResult result2 = openImportProjectFileDialog.ShowDialog(this);
                if (result2 == DialogResult.OK)
                {
                    SettingFileBinOut fileBinOut = SettingFileBinOut.GetInstance();
                    byte[] byteArray = null;
                    try
                    {
                        try
                        {
                            // The file is opened read-only. The buffer is sized to the stream
                            // length, so a 2048-byte file gives byte[2048], and one Read call is
                            // made into it.
                            using (System.IO.FileStream fs = new System.IO.FileStream(
                                openImportProjectFileDialog.FileName, System.IO.FileMode.Open,
                                System.IO.FileAccess.Read)
                                )
                            {
                                long filelength = fs.Length;
                                byteArray = new byte[filelength];
                                fs.Read(byteArray, 0, byteArray.Length); // 読込
                            }
                        }
                        catch (System.IO.FileNotFoundException)
                        {
                            // A missing file is rethrown as a DataManagerException carrying
                            // OpenProjectFileError. Any other failure below becomes
                            // OpenProjectError. Both carry the special dialog codes.
                            throw new DataManagerException
                                (
                                     new OpenProjectFileError
                                        (
                                            new DataManagerErrorCode
                                                (
                                                    CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE,
                                                    CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                )
                                        )
                                );
                        }
                        catch (Exception)
                        {
                            throw new DataManagerException
                                (
                                    new OpenProjectError
                                        (
                                            new DataManagerErrorCode
                                                (
                                                    CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE,
                                                    CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                                )
                                        )
                                );
                        }
                    }
                    catch (AppException ae)
                    {
                        // Shows the read error with this form as owner, returns to the remembered
                        // screen and ends the menu.
                        ae.ShowMessageBox(this, CLASS_CODE, 0);
                        AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                        return;// メニュー終了
                    }

                    // プロジェクトファイルバイナリ → CSharpオブジェクト
                    using (ImportForm form = new ImportForm(false))
                    {
                        try
                        {
                            DataManager dataManager1 = DataManager.GetInstance();
                            // Saves the DataManager's code page before parsing, so it can be put
                            // back after the parser has run.
                            int iCodePageBak = dataManager1.ProjectFileHeaderData.ICodePage;
                            // Converts the raw bytes into a ProjectFileData object. AppException
                            // failures raised here are handled by the catch below.
                            ProjectFileData projectFileData1 = fileBinOut.ProjectFileDataParcer(byteArray);

                            // インポート処理なのでインポートファイルのコードページを適用させず、撮影時の取り込んだプロジェクトファイルのコードページに合わせる
                            projectFileData1.ProjectFileHeaderData.ICodePage = dataManager1.ProjectFileHeaderData.ICodePage;
                            // Puts the saved code page back into the shared DataManager header.
                            // The line above read the DataManager value before this restore, so
                            // the imported header gets the value as it stood after parsing.
                            dataManager1.ProjectFileHeaderData.ICodePage = iCodePageBak;

                            // The parsed source data and the chosen path are handed to ImportForm
                            // before it is shown.
                            form.ProjectFileDataSrc = projectFileData1;
                            form.StrImportProjectFilePath = openImportProjectFileDialog.FileName;

                            // A source project in extended event mode is always refused. The
                            // message depends on AppBaseManager's IsExEventEnabled. If it is
                            // enabled, the import-source ex-event error is shown; otherwise the
                            // ex-event-disabled variant is. Both branches then return to the
                            // remembered screen.
                            if (projectFileData1.SettingData.SystemSettingData.OperationModeData.BExEventMode)
                            //拡張イベントモードでプロジェクト取り込みしようとしたら専用エラーメッセージを出す　ExEventDisabledErrorMessage
                            // 拡張イベントモードのプロジェクトのインポートは拡張イベント情報が「対応」かどうかで判定する
                            {
                                if (AppBaseManager.GetInstance().IsExEventEnabled)
                                // インポート先が拡張イベント(ユニット)モードならエラー
                                {
                                    CtrlError ctrlError = new CtrlError
                                    (
                                            GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format(Resources.ImportProjectSrcExEventModeErrorMessage)
                                    );
                                    ctrlError.ShowMessageBox();
                                }
                                else
                                {
                                    CtrlError ctrlError = new CtrlError
                                    (
                                        GuiIconIdType.Error
                                        , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                        , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                        , string.Format(Resources.ImportProjectSrcExEventModeExEventDisabledErrorMessage)
                                    );
                                    ctrlError.ShowMessageBox();
                                }
                                AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                                return;// メニュー終了
                            }

                            // The same duplicate access CPU name check is applied to the source
                            // project. A duplicate there is refused with ImportSameCpuMessageSrc.
                            bool isOverlap1 = AppUtil.CheckAccessCpuNameOverlap( // 重複検査
                                projectFileData1.SettingData.SystemSettingData.AccessCpuDataArray
                                );

                            if (isOverlap1)// ソース側に重複があればエラー
                            {
                                CtrlError ctrlError = new CtrlError
                                (
                                        GuiIconIdType.Error
                                    , CtrlError.CTRL_SPECIAL_DLG_ERROR_CODE
                                    , CtrlError.CTRL_SPECIAL_DLG_SUB_ERROR_CODE
                                    , string.Format(Resources.ImportSameCpuMessageSrc)
                                );
                                ctrlError.ShowMessageBox();
                                AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                                return;// メニュー終了
                            }
                        }
                        catch (AppException ae) // 変換後の時限値の重複はここでチェックされる
                        {
                            // A parse or conversion failure is shown with this form as owner. The
                            // previous screen is restored and the menu ends.
                            ae.ShowMessageBox(this, CLASS_CODE, 0);
                            AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                            return;// メニュー終了
                        }

                        // ImportForm is shown modally. Only an OK result applies the import; any
                        // other result restores the remembered screen.
                        DialogResult dialogResult = form.ShowDialog(this);
                        if (dialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // ActiveFormTypeData is reset to None directly before ChangeForm
                                // switches to the Project screen. IsChanged is then set to mark
                                // the project as edited after the import.
                                AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
                                ShowTreePanel();
                                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isChangeAborted);
                                AppManager.GetInstance().IsChanged = true;
                                rootNode.Collapse(false);   // 一時的にツリーを全て折りたたむ
                                rootNode.Expand();          // その後ルートノードを開く              【注意】 ツリーを画面に表示する前にExpand()イベントを発生させると、ツリーの初期状態に戻らない
                                // The root node is selected after collapsing and re-expanding, so
                                // the tree opens in its top-level state after the import.
                                treeView.SelectedNode = rootNode;
                                // excelWarning runs last, only after a successful import has
                                // switched to the Project screen.
                                excelWarning();
                            }
                            catch (AppException ae)
                            {
                                // If applying the imported data raises an AppException, it is
                                // shown and the remembered screen is restored.
                                ae.ShowMessageBox(this, CLASS_CODE, 0);
                                AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                            }
                        }
                        else
                        {
                            // Cancelling ImportForm discards the parsed data and returns to the
                            // screen the user started on.
                            AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                        }
                    }
                }
                else
                {
                    // Reached when the file dialog is cancelled. Only the remembered screen is
                    // restored, and nothing is read.
                    AppManager.GetInstance().ChangeForm(activeFormTypeData, ref isChangeAborted);
                }
                #endregion プロジェクトフォルダのインポート処理
            }
            finally
            {
                // Clearing the lock here lets the import menu be used again after every exit path,
                // including exceptions.
                isLockMenuImportProjectFile = false;
            }
        }
        #endregion メニュー
    }
}
