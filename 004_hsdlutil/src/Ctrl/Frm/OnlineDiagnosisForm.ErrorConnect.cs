/*
 * Handles what happens after the background work behind the online diagnosis dialog has finished,
 * and does the connection work itself. reportControlWorker_RunWorkerCompleted runs after a report
 * worker finishes. It closes the wait form and turns the worker's ReportControlResult into a
 * message box. For the two file-fetching operations it also parses the unit's reply to find a file
 * path, asks for a local destination and runs a modal download. connectWorker_DoWork opens a
 * UnitManageClient from the attached connection settings, tries a connect without credentials
 * before trying stored ones, reads the unit version, checks the model name and packs the outcome
 * into a ConnectWorkerResult. connectWorker_RunWorkerCompleted copies that result into the
 * connectWorkerResult field and closes the same wait form, and UmceErrorCode2ErrorMessage turns
 * client error codes into localized text.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Communication;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class OnlineDiagnosisForm : DialogForm
    {
        /// <summary>
        /// Completion handler for the report worker, raised on the thread that started the worker.
        /// Reading e.Result throws if the worker ended with an exception or was cancelled, and the
        /// cast needs the worker to have stored a ReportControlResult.
        /// </summary>
        private void reportControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closed before any branch, including the early model-name return, so the wait form
            // never stays open while a message box or dialog is shown.
            waitForm.Close();

            ReportControlResult reportControlResult = (ReportControlResult)e.Result;

            // A model-name mismatch found by the worker ends handling here; neither the
            // communication outcome nor the unit reply code is examined.
            if (reportControlResult.bModelNameCheckError)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.OnlineSupportModelErrorMessage);
                ctrlError.ShowMessageBox();
                return;
            }

            // Two outcomes are carried: RetEnum and ApError describe the client-level result, and
            // usRequestReturnCode is the unit's reply code. For Stop, Start and Trigger the reply
            // code is read only when RetEnum is not Error; LastFileGet and Oneshot check both.
            OnlineDiagnosisCommunication communication = reportControlResult.communication;
            // Each operation uses its own resource strings. Report numbers in messages are shown
            // one-based: index 0 is formatted as 1, index 3 as 4.
            switch (reportControlResult.reportControlEnum)
            {
                // 決定処理
                case ReportControlEnum.Stop:
                    // 結果判定
                    if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                    {
                        // A client-level failure puts the mapped client error text and the stop
                        // failure text on two lines; the unit reply code is ignored in this case.
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Resources.FailToStopReportMessage));
                        ctrlError.ShowMessageBox(this);
                    }
                    else
                    {
                        // The unit reply code selects the message. Any code without a case here,
                        // including 0x100B, which only Start handles, falls to the generic
                        // unknown-error text.
                        switch (reportControlResult.usRequestReturnCode)
                    {
                        // 「要求成功」時
                        case 0x0:
                            {
                                // Success is the only branch with the information icon; every
                                // other reply code uses the error icon.
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 1019, 0, String.Format(Resources.SuccessToStopReportMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        // ユニット停止中エラー時
                        case 0x1002:
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStopReportBecauseOfUnitStoppingMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        // 不正な№設定エラー
                        case 0x1004:
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStopReportBecauseOfIlligalNoMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        // レポートデータ採取タイムアウトエラー時
                        case 0x1005:
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStopReportBecauseOfTimeoutMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        // ログデータ採取完了エラー時
                        case 0x100A:
                            {
                                // Only Stop has a case for 0x100A; Start reacts to 0x100B instead.
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.AlreadyStoppedReportMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        //書き込み権限なしエラー時
                        case 0xFF9B:
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStopReportBecauseOfNoPrivilegeMessage, reportControlResult.index + 1));
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;

                        // 未定義エラー
                        default:
                            {
                                // The unknown-error text is not formatted, so no report number
                                // appears in it.
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.UnknownErrorMessage);
                                ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                            }
                            break;
                        }
                    }
                    break;

                // 開始処理
                case ReportControlEnum.Start:
                    {
                        // 結果判定
                        if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                        {
                            // Same two-line composition as the Stop branch, with the start failure
                            // text on the second line.
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Resources.FailToStartReportMessage));
                            ctrlError.ShowMessageBox(this);
                        }
                        else
                        {
                            // Unlike Stop, 0x100B has its own message here and 0x100A falls to the
                            // default branch.
                            switch (reportControlResult.usRequestReturnCode)
                            {
                                // 「要求成功」時
                                case 0x0:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 1019, 0, String.Format(Resources.SuccessToStartReportMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                // ユニット停止中エラー時
                                case 0x1002:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStartReportBecauseOfUnitStoppingMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                // 不正な№設定エラー
                                case 0x1004:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStartReportBecauseOfIlligalNoMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                // レポートデータ採取タイムアウトエラー時
                                case 0x1005:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStartReportBecauseOfTimeoutMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                // レポートデータ採取中エラー時
                                case 0x100B:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.AlreadyStartedReportMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                //書き込み権限なしエラー時
                                case 0xFF9B:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotStartReportBecauseOfNoPrivilegeMessage, reportControlResult.index + 1));
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;

                                // 未定義エラー
                                default:
                                    {
                                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.UnknownErrorMessage);
                                        ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                    }
                                    break;
                            }
                        }
                    }
                    break;

                // トリガ処理
                case ReportControlEnum.Trigger:
                    {
                        // 結果判定
                        if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                        {
                            // Same two-line composition, with the trigger failure text.
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Resources.FailToTrigReportMessage));
                            ctrlError.ShowMessageBox(this);
                        }
                        else
                        {
                            // Trigger has cases only for success, 0x1002, 0x1004 and 0xFF9B;
                            // 0x1005, 0x100A and 0x100B all show the generic unknown-error text.
                            switch (reportControlResult.usRequestReturnCode)
                        {
                            // 「要求成功」時
                            case 0x0:
                                {
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 1019, 0, String.Format(Resources.SuccessToTrigReportMessage, reportControlResult.index + 1));
                                    ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                }
                                break;

                            // ユニット停止中エラー時
                            case 0x1002:
                                {
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotTrigReportBecauseOfUnitStoppingMessage, reportControlResult.index + 1));
                                    ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                }
                                break;

                            // 不正な№設定エラー
                            case 0x1004:
                                {
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotTrigReportBecauseOfIlligalNoMessage, reportControlResult.index + 1));
                                    ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                }
                                break;

                            // 書き込み権限なしエラー時
                            case 0xFF9B:
                                {
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, String.Format(Resources.CannotTrigReportBecauseOfNoPrivilegeMessage, reportControlResult.index + 1));
                                    ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                }
                                break;

                            // 未定義エラー
                            default:
                                {
                                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.UnknownErrorMessage);
                                    ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);
                                }
                                break;
                            }
                        }
                    }
                    break;

                // 最終出力ファイルの取得処理
                case ReportControlEnum.LastFileGet:
                    {
                        // The reply code decides whether the reply bytes are parsed and a download
                        // is offered.
                        ushort usLastFileGetResult = reportControlResult.usRequestReturnCode;
                        // A client error is shown here, but handling goes on; the reply-code check
                        // below still decides whether parsing follows.
                        if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                        {
                            //Apエラーの場合
                            CtrlUnitManageClientError error = new CtrlUnitManageClientError(communication.ApError, 1019, 0);
                            error.ShowMessageBox();
                        }

                        // 取得結果にエラーがある場合
                        if (usLastFileGetResult != 0x0)
                        {
                            // A nonzero reply code is only added to DataManager's assert list, not
                            // shown to the user, and the switch is left without opening any
                            // dialog.
                            AssertInfo assertInfo = new AssertInfo("OnlineDiagnosisForm", "eventControlWorker_RunWorkerCompleted", "Last logging file get", "Command execute REQ_LOGGING_LIST faild");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                            break;
                        }

                        // index is the zero-based report number of the request; it selects which
                        // fixed-size record in the reply is read.
                        byte[] reciveBytes = reportControlResult.reciveBytes;
                        int index = reportControlResult.index;
                        string srcFilePath;

                        // Reply layout as read here: 2 bytes skipped, a 32-bit length, then
                        // records 128 bytes apart that start 66 bytes after the length. The name
                        // is the first 32 bytes of the chosen record. For index 1 the reader is at
                        // byte 6 after the header, skips 128*1+66 = 194 bytes and reads the name
                        // from byte 200. A reply too short for the header makes ReadInt32 throw
                        // EndOfStreamException, while ReadBytes just returns fewer bytes.
                        using (MemoryStream memoryStream = new MemoryStream(reciveBytes))
                        using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                        {
                            binaryReader.ReadBytes(2);
                            // BinaryReader reads this as a little-endian Int32; it is passed to
                            // ByteToString together with the fixed-width name field.
                            int filePathLength = binaryReader.ReadInt32();

                            binaryReader.ReadBytes(128 * index + 66);
                            srcFilePath = ByteToString(binaryReader.ReadBytes(32), filePathLength);
                            // The unit-side path is the configured prefix, then the name, a slash,
                            // the name again and the configured extension, so a name N points to
                            // file N plus extension inside folder N.
                            srcFilePath = Resources.OnlineDiagnosisReportFilePath + srcFilePath + "/" + srcFilePath + Resources.OnlineDiagnosisXlsExtension;
                        }

                        // 保存ダイアログを表示
                        DialogResult result = saveFileDialogReport.ShowDialog();
                        string dstFilePath;
                        // Cancelling the save dialog leaves the handler with nothing downloaded.
                        if (result == DialogResult.OK)
                        {
                            dstFilePath = saveFileDialogReport.FileName;
                        }
                        else
                        {
                            return;
                        }

                        //レシピを生成し・ダウンロードを行う
                        using (OnlineDownloadProgressForm downloadProgressForm = new OnlineDownloadProgressForm())
                        {
                            // One GetFile recipe copies the unit-side path to the chosen local
                            // file. ShowDialog(this) blocks until the progress form closes, and
                            // the using block then disposes it.
                            downloadProgressForm.GetFileRecipes.Add(new UnitManageRecipe(RecipeType.GetFile, srcFilePath, dstFilePath));
                            downloadProgressForm.ShowDialog(this);
                        }
                    }
                    break;
                // Oneshot reads the file path from a fixed place in the reply with no record
                // index, downloads it, then sends a second request for the same path and checks
                // that request's outcome.
                case ReportControlEnum.Oneshot:
                    {
                        bool bOmitAuthentication = false;
                        // Holds the reply code of the one-shot request; as in LastFileGet, a
                        // nonzero value stops handling before any parsing.
                        ushort usLastFileGetResult = reportControlResult.usRequestReturnCode;
                        if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                        {
                            // Shown without an owner window, and handling continues to the
                            // reply-code check.
                            CtrlUnitManageClientError error = new CtrlUnitManageClientError(communication.ApError, 1019, 0);
                            error.ShowMessageBox();
                        }

                        if (usLastFileGetResult != 0x0)
                        {
                            // Logged to the assert list only; the user sees no message for this
                            // case.
                            AssertInfo assertInfo = new AssertInfo("OnlineDiagnosisForm", "reportControlWorker_RunWorkerCompleted", "Last logging file get", "Command execute REQ_LOGGING_LIST faild");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                            break;
                        }
                        
                        byte[] reciveBytes = reportControlResult.reciveBytes;

                        string srcFilePath;

                        // The path field here is the 64 bytes right after the 2-byte prefix and
                        // 32-bit length, bytes 6 to 69 of the reply. The result is used as the
                        // unit-side path as is, with no prefix, folder or extension added.
                        using (MemoryStream memoryStream = new MemoryStream(reciveBytes))
                        using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                        {
                            binaryReader.ReadBytes(2);
                            int filePathLength = binaryReader.ReadInt32();

                            srcFilePath = ByteToString(binaryReader.ReadBytes(64), filePathLength);
                        }

                        // 保存ダイアログを表示
                        DialogResult result = saveFileDialogReport.ShowDialog();
                        // Cancel leaves the switch, so the second request below is not sent.
                        string dstFilePath;
                        if (result == DialogResult.OK)
                        {
                            dstFilePath = saveFileDialogReport.FileName;
                        }
                        else
                        {
                            break;
                        }

                        //レシピを生成し・ダウンロードを行う
                        using (OnlineDownloadProgressForm downloadProgressForm = new OnlineDownloadProgressForm())
                        {
                            // Unlike LastFileGet, the recipe gets a fourth argument of true, and
                            // the progress form is shown with no owner window.
                            UnitManageRecipe getFileRecipe = new UnitManageRecipe (RecipeType.GetFile, srcFilePath, dstFilePath, true);
                            downloadProgressForm.GetFileRecipes.Add(getFileRecipe);
                            downloadProgressForm.ShowDialog();
                        }

                        // ErrorStatusClear is called before the second request, whose outcome is
                        // then read from RetEnum. That request passes the same unit-side path and
                        // overwrites reciveBytes. It runs synchronously in this handler, after the
                        // download dialog has closed.
                        communication.ErrorStatusClear();
                        communication.repuestExecute(3, srcFilePath, out reciveBytes, 0, out bOmitAuthentication);

                        // When the second request sets bOmitAuthentication, the model-support
                        // message is shown and the client-error check below is skipped.
                        if(bOmitAuthentication)
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.OnlineSupportModelErrorMessage);
                            ctrlError.ShowMessageBox(this, MessageBoxButtons.OK);

                            break;
                        }

                        // 処理の結果チェック
                        if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                        {
                            CtrlUnitManageClientError error = new CtrlUnitManageClientError(communication.ApError, 1019, 0);
                            error.ShowMessageBox();
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a client error code to its localized resource text. Codes without a case, including
        /// any enum value added later, get the generic unknown-client-error text. Called by the
        /// Stop, Start and Trigger failure branches above.
        /// </summary>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            switch (unitManageClientError)
            {
                // 通信タイムアウトエラー
                case UnitManageClientError.TIMEOUT:
                    return Resources.UmceTimeoutMessage;

                // ソケット通信エラー
                case UnitManageClientError.IO_ERROR:
                    return Resources.UmceIoErrorMessage;

                // ユーザ認証エラー
                case UnitManageClientError.INVALID_USER:
                    return Resources.UmceInvalidUserMessage;

                // パスワード認証エラー
                case UnitManageClientError.INVALID_PASSWORD:
                    return Resources.UmceInvalidPasswordMessage;

                // オープン最大数超過エラー
                case UnitManageClientError.CONNECT_OVER:
                    return Resources.UmceConnectOverMessage;

                // ユニットの検索結果エラー
                case UnitManageClientError.UNIT_NOT_FOUND:
                    return Resources.UmceUnitNotFoundMessage;

                // 該当ユニットが複数台存在
                case UnitManageClientError.MANY_UNIT_FOUND:
                    return Resources.UmceManyUnitFoundMessage;

                // 致命的なエラーでオープン中にオープンした場合に発生
                case UnitManageClientError.CONNECT_ALREADY:
                    return Resources.UmceConnectAlreadyMessage;

                // ユニット管理の最大同時接続数を超えたときに発生
                case UnitManageClientError.CONNECT_REFUSED:
                    return Resources.UmceConnectRefusedMessage;

                // ユニットからのNakResponseを受信
                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    return Resources.UmceConnectUnitErrorMessage;

                //正しくクローズされてない
                case UnitManageClientError.DISCONNECTED:
                    return Resources.UmceDisconnectedMessage;
                // ABORTED_BY_PEER has its own message, separate from DISCONNECTED.
                case UnitManageClientError.ABORTED_BY_PEER:
                    return Resources.UmceAbortedByPeerMessage;

                // 要求不正
                case UnitManageClientError.INVALID_REQUEST:
                    return Resources.UmceInvalidRequestMessage;

                // 応答不正
                case UnitManageClientError.INVALID_RESPONSE:
                    return Resources.UmceInvalidResponseMessage;

                // 容量ｵｰﾊﾞｰのエラー
                case UnitManageClientError.UNIT_NO_MEMORY:
                    return Resources.UmceUnitNoMemoryMessage;

                // ファイルがオープンされていない
                case UnitManageClientError.UNIT_FILE_NOT_OPENED:
                    return Resources.UmceUnitFileNotOpenedMessage;

                // ファイルのアクセスが拒絶されました
                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:
                    return Resources.UmceUnitFileAcccessDeniedMessage;

                // ファイルのI/Oエラー
                case UnitManageClientError.UNIT_FILE_IO_ERROR:
                    return Resources.UmceUnitFileIoErrorMessage;

                // ディスクが無効です
                case UnitManageClientError.UNIT_DISK_DISABLE:
                    return Resources.UmceUnitDiskDisableMessage;

                // 未定義エラー
                default:
                    return Resources.UmceUnknownErrorMessage;
            }
        }

        /// <summary>
        /// Background connection routine. Every path leaves a ConnectWorkerResult in e.Result,
        /// except when an exception other than UnitManageClientException escapes; that exception
        /// then surfaces through e.Result in the completion handler.
        /// </summary>
        private void connectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets this thread's UI culture from AppManager so resource lookups made on the worker
            // thread follow the configured language. A culture name the framework does not
            // recognize makes the CultureInfo constructor throw before any connection is tried.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);
            
            DataManager dataManager = DataManager.GetInstance();
            ConnectSettingData csd = dataManager.AttachedData.ConnectSettingData;
            
            // Stays 0 when connecting fails, but every failure path returns before the version
            // comparison, so that 0 is never compared.
            uint uiUnitVersion = 0;

            UnitManageClient umc;
            // The connection type picks the constructor: IP_ADDRESS passes the configured address,
            // ETHER_DIRECT passes none and sets a lookup timeout of 400. Any other type is logged
            // as an assert and then built the same way as IP_ADDRESS.
            switch (csd.UnitConnectType)
            {
                case UnitConnectType.IP_ADDRESS:
                    umc = new UnitManageClient(csd.UnitConnectType, csd.IpAddress);
                    break;
                case UnitConnectType.ETHER_DIRECT:
                    umc = new UnitManageClient(csd.UnitConnectType);
                    umc.LookupTimeout = 400;
                    break;
                default:
                    AssertInfo assertInfo = new AssertInfo(this.ToString(), "connectWorker_DoWork", "ConnectTypeSpecify", "");
                    DataManager.GetInstance().AddAssertInfo(assertInfo);
                    umc = new UnitManageClient(csd.UnitConnectType, csd.IpAddress);
                    break;
            }

            // These timeouts are set for every connection type before any connect: 10000 for
            // connect and disconnect, 300000 for requests and asynchronous requests.
            umc.ConnectTimeout = 10000;
            umc.DisconnectTimeout = 10000;
            umc.Timeout = 300000;
            umc.AsyncTimeout = 300000;

            // Starts true. It turns false only when the unit rejects the connect without
            // credentials with INVALID_USER and the stored user name and password are used. It
            // ends up as bUnnecessaryAuthentication.
            bool bOmitAuthentication = true;

            // umc is disposed when this block is left, whether by one of the returns inside it or
            // normally, so the version comparison below works only on the value already read.
            using (UnitManageClient unitManageClient = umc)
            {
                try
                {
                    // With BCertify set, a connect with null user and password is tried first, and
                    // INVALID_USER leads to a second connect with the stored credentials. If that
                    // second connect throws UnitManageClientException, the outer catch handles it.
                    if (csd.BCertify)
                    {
                        try
                        {
                            // Without BCertify this same connect without credentials is the only
                            // attempt made.
                            umc.Connect(null, null);
                        }
                        catch (UnitManageClientException ex)
                        {
                            if (ex.ErrorCode == UnitManageClientError.INVALID_USER)
                            {
                                bOmitAuthentication = false;
                                umc.Connect(csd.StrUserName, csd.StrPassword);
                            }
                            else
                            {
                                // Any other client error on the first attempt is reported without
                                // trying the stored credentials.
                                ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                                connectWorkerResult.bError = true;
                                connectWorkerResult.unitManageClientException = ex;
                                connectWorkerResult.bVersionCheckError = false;
                                connectWorkerResult.bUnnecessaryAuthentication = false;
                                e.Result = connectWorkerResult;
                                return;
                            }
                        }
                    }
                    else
                    {
                        umc.Connect(null, null);
                    }

                    // The version is read while the connection is open; it is compared only after
                    // the client has been disposed.
                    uiUnitVersion = getUnitVersion(umc);

                    ConnectWorkerResult ret = new ConnectWorkerResult();
                    // On a model-name error only bModelNameCheckError is set here; the other
                    // fields keep whatever a new ConnectWorkerResult gives them.
                    AppCheckResult acr = CtrlUtil.CheckModelName(umc);
                    if (acr.IsError)
                    {
                        ret.bModelNameCheckError = true;
                        e.Result = ret;
                        return;
                    }
                }
                catch (UnitManageClientException ex)
                {
                    // Catches a UnitManageClientException from the plain connect, the credential
                    // connect, or any later call in the try block that raises one. The result
                    // holds the exception for the completion side to report.
                    ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                    connectWorkerResult.bError = true;
                    connectWorkerResult.unitManageClientException = ex;
                    connectWorkerResult.bVersionCheckError = false;
                    connectWorkerResult.bUnnecessaryAuthentication = false;
                    e.Result = connectWorkerResult;
                    return;
                }
            }
            // uiUnitVersion is an unsigned integer, so comparing it with 2.0 converts it to
            // double: 0 or 1 gives false, while 2 or more gives true and sets bVersionCheckError.
            if (uiUnitVersion >= 2.0)
            {
                ConnectWorkerResult ret = new ConnectWorkerResult();
                ret.bError = false;
                ret.unitManageClientException = null;
                ret.bVersionCheckError = true;
                // Both branches pass the authentication outcome along; they differ only in
                // bVersionCheckError.
                ret.bUnnecessaryAuthentication = bOmitAuthentication;
                e.Result = ret;
            }
            else
            {
                ConnectWorkerResult ret = new ConnectWorkerResult();
                ret.bError = false;
                ret.unitManageClientException = null;
                ret.bVersionCheckError = false;
                ret.bUnnecessaryAuthentication = bOmitAuthentication;
                e.Result = ret;
            }
        }

        /// <summary>
        /// Runs on the UI thread, and e.Result rethrows here if connectWorker_DoWork ended with an
        /// exception. The result is stored in the connectWorkerResult field before the wait form
        /// closes, so the field is already set by the time the wait form goes away.
        /// </summary>
        private void connectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ConnectWorkerResult result = (ConnectWorkerResult)e.Result;
            connectWorkerResult = result;
            waitForm.Close();
        }
    }
}
