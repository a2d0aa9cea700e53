/*
 * Runs the logging controls of the online diagnosis dialog. It turns the outcome of a background
 * logging request into message boxes. For a last-file request it reads the returned logging list,
 * lets the user choose the CSV or binary file, and downloads it through a progress form. The
 * completion handler reads a LoggingControlResult holding the operation kind, the request return
 * code, the logging index, the raw reply bytes and the communication object that reports module
 * errors. The event worker's DoWork builds results of the same shape for stop, start and last-file
 * requests, with one OnlineDiagnosisCommunication per request.
 */
using System;
using System.ComponentModel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Communication;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Threading;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class OnlineDiagnosisForm : DialogForm
    {
        /// <summary>
        /// Save dialog for the CSV form of the last logging file; its FileName becomes the local
        /// target of the download recipe.
        /// </summary>
        private SaveFileDialog saveFileDialogLoggin;
        /// <summary>
        /// Save dialog for the binary form of the last logging file, used the same way as the CSV
        /// dialog.
        /// </summary>
        private SaveFileDialog saveFileDialogLoggingBin;
        /// <summary>
        /// Wait form that the completion handler closes before it reads the result.
        /// </summary>
        private WaitForm waitForm;
        /// <summary>
        /// Interprets a finished logging request. A model-name check failure ends with one error.
        /// For stop, start and trigger, a module-level error shows the module's error text plus a
        /// failure line for that operation. Otherwise the request's return code picks one message
        /// per operation, formatted with the one-based logging number. For last-file get, the reply
        /// bytes are parsed and the chosen file is downloaded. The message boxes are modal, so the
        /// handler continues only after the user closes each one.
        /// </summary>
        private void loggingControlWorker_RunWorkerCompleted(System.Object sender, RunWorkerCompletedEventArgs e)
        {
            // Closed first, before any of the exits below, so it never stays open behind a message
            // box or dialog.
            this.waitForm.Close();
            // The cast expects a LoggingControlResult in e.Result; any other type throws
            // InvalidCastException here.
            LoggingControlResult result = (LoggingControlResult)e.Result;
            // Checked first; on this path only the flag is read, and this message box is shown
            // without an owner, unlike the others.
            if (result.bModelNameCheckError)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, (ushort)1019, (ushort)0, Properties.Resources.OnlineSupportModelErrorMessage);
                error.ShowMessageBox();
                return;
            }
            OnlineDiagnosisCommunication communication = result.communication;
            // Stop, start and trigger are decided by return code; any other kind, such as
            // last-file get, goes to the else branch that parses the reply.
            if (result.loggingControlEnum != LoggingControlEnum.LastFileGet)
            {
                //最終ファイル取得以外
                if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                {
                    //オンライン診断モジュールエラー
                    switch (result.loggingControlEnum)
                    {
                        // The text joins the message for the module error code and the stop
                        // failure line with CRLF, giving the code text on the first line and the
                        // failure text on the second.
                        case LoggingControlEnum.Stop:
                            CtrlError stopError = new CtrlError(GuiIconIdType.Error, (ushort)1019, (ushort)0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Properties.Resources.FailToStopLoggingMessage));
                            stopError.ShowMessageBox(this);
                            return;
                        case LoggingControlEnum.Start:
                            CtrlError satrtError = new CtrlError(GuiIconIdType.Error, (ushort)1019, (ushort)0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Properties.Resources.FailToStartLoggingMessage));
                            satrtError.ShowMessageBox(this);
                            return;
                        case LoggingControlEnum.Trigger:
                            CtrlError trigerror = new CtrlError(GuiIconIdType.Error, (ushort)1019, (ushort)0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(communication.ApError.ErrorCode), Properties.Resources.FailToTrigLoggingMessage));
                            trigerror.ShowMessageBox(this);
                            return;
                        // A module error for any other operation kind shows nothing.
                        default:
                            return;
                    }
                }
                //取得エラーコード確認
                LoggingControlEnum enm = result.loggingControlEnum;
                // Reached only when the module itself reported no error.
                ushort retCode = result.usRequestReturnCode;
                switch (enm)
                {
                    case LoggingControlEnum.Stop:
                        switch (retCode)
                        {
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NML:
                                // index is zero-based, so index 0 is shown to the user as logging
                                // number 1.
                                CtrlError ok = new CtrlError(GuiIconIdType.Information, (ushort)1019, 0, string.Format(Properties.Resources.SuccessToStopLoggingMessage, result.index + 1));
                                ok.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_OPERATING:
                                CtrlError notOperate = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStopLoggingBecauseOfUnitStoppingMessage, result.index + 1));
                                notOperate.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_LOGGINGNO:
                                CtrlError unavailableLoggingNo = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStopLoggingBecauseOfIlligalNoMessage, result.index + 1));
                                unavailableLoggingNo.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_TIMEOUT:
                                CtrlError timeout = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStopLoggingBecauseOfTimeoutMessage, result.index + 1));
                                timeout.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_ALDHAVESTOP:
                                CtrlError alreadyStop = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.AlreadyStoppedLoggingMessage, result.index + 1));
                                alreadyStop.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_EXEC_AUTH:
                                CtrlError notAuth = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStopLoggingBecauseOfNoPrivilegeMessage, result.index + 1));
                                notAuth.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            // Any return code not listed falls back to a warning-level
                            // unknown-error message that carries no logging number.
                            default:
                                CtrlError other = new CtrlError(GuiIconIdType.Warning, (ushort)1019, 0, Properties.Resources.UnknownErrorMessage);
                                other.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                        }
                        break;
                    case LoggingControlEnum.Start:
                        switch (retCode)
                        {
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NML:
                                CtrlError ok = new CtrlError(GuiIconIdType.Information, (ushort)1019, 0, string.Format(Properties.Resources.SuccessToStartLoggingMessage, result.index + 1));
                                ok.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_OPERATING:
                                CtrlError notOperate = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStartLoggingBecauseOfUnitStoppingMessage, result.index + 1));
                                notOperate.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_LOGGINGNO:
                                CtrlError unavailableLoggingNo = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStartLoggingBecauseOfIlligalNoMessage, result.index + 1));
                                unavailableLoggingNo.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_TIMEOUT:
                                CtrlError timeout = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStartLoggingBecauseOfTimeoutMessage, result.index + 1));
                                timeout.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            // Start checks for already-started where stop checks for
                            // already-stopped; the other codes follow the stop branch.
                            case (ushort)OnlineDiagnosisErrCode.ERRC_ALREADY_START:
                                CtrlError alreadyStart = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.AlreadyStartedLoggingMessage, result.index + 1));
                                alreadyStart.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_EXEC_AUTH:
                                CtrlError notAuth = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotStartLoggingBecauseOfNoPrivilegeMessage, result.index + 1));
                                notAuth.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            default:
                                CtrlError other = new CtrlError(GuiIconIdType.Warning, (ushort)1019, 0, Properties.Resources.UnknownErrorMessage);
                                other.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                        }
                        break;
                    case LoggingControlEnum.Trigger:
                        switch (retCode)
                        {
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NML:
                                CtrlError ok = new CtrlError(GuiIconIdType.Information, (ushort)1019, 0, string.Format(Properties.Resources.SuccessToTrigLoggingMessage, result.index + 1));
                                ok.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_OPERATING:
                                CtrlError notOperate = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotTrigLoggingBecauseOfUnitStoppingMessage, result.index + 1));
                                notOperate.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_LOGGINGNO:
                                CtrlError unavailableLoggingNo = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotTrigLoggingBecauseOfIlligalNoMessage, result.index + 1));
                                unavailableLoggingNo.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            // Trigger has its own no-trigger-configuration case instead of an
                            // already-started or already-stopped one.
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NO_TRIGGER_CONFIG:
                                CtrlError noTriggerConfig = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotTrigLoggingBecauseOfNonTrigMessage, result.index + 1));
                                noTriggerConfig.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            case (ushort)OnlineDiagnosisErrCode.ERRC_NOT_EXEC_AUTH:
                                CtrlError notAuth = new CtrlError(GuiIconIdType.Error, (ushort)1019, 0, string.Format(Properties.Resources.CannotTrigLoggingBecauseOfNoPrivilegeMessage, result.index + 1));
                                notAuth.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                            default:
                                CtrlError other = new CtrlError(GuiIconIdType.Warning, (ushort)1019, 0, Properties.Resources.UnknownErrorMessage);
                                other.ShowMessageBox(this, MessageBoxButtons.OK);
                                break;
                        }
                        // An operation kind other than these three leaves the switch without any
                        // message.
                        break;
                }
            }
            else
            {
                //最終ファイル取得
                ushort requestReturnCode = result.usRequestReturnCode;
                // A module error is shown, but the handler does not return here; the return-code
                // check below still decides whether parsing goes on.
                if (communication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                {
                    //オンライン診断モジュールエラー
                    CtrlUnitManageClientError modError = new CtrlUnitManageClientError(communication.ApError, (ushort)1019, (ushort)0);
                    modError.ShowMessageBox();
                }
                // Any nonzero return code adds an assert entry to DataManager and ends without a
                // message box.
                if (requestReturnCode != 0)
                {
                    //取得処理失敗
                    AssertInfo assertInfo = new AssertInfo("OnlineDiagnosisForm", "LoggingControl", "Last logging file get", "Command execute REQ_LOGGING_LIST faild");
                    DataManager.GetInstance().AddAssertInfo(assertInfo);
                    return;
                }
                //パス及びファイル作成
                byte[] recvBytes = result.reciveBytes;
                int index = result.index;
                string path;
                ushort isLoggingCsvPath = 0;
                ushort isLoggingBinPath = 0;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(recvBytes))
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(ms))
                {
                    br.ReadBytes(2);//ロギング状態の読み捨て
                    // BinaryReader reads this as a little-endian Int32; it is the length handed to
                    // ByteToString for the path bytes of the selected entry.
                    int pathLength = br.ReadInt32();//ロギングパスデータ長の取得
                    // Each index moves the read 128 bytes further past a fixed 66-byte skip. For
                    // index 2 it skips 66 + 256 = 322 bytes, so the 32 path bytes start at offset
                    // 2 + 4 + 322 = 328 and the two flags follow at 360 and 362.
                    br.ReadBytes(66 + (index * 128));//ロギングファイル上位部分読み捨て
                    path = ByteToString(br.ReadBytes(32), pathLength);
                    // The remote path is the resource prefix, then the name as a folder, then the
                    // same name again as the file stem; the extension is added once the format is
                    // chosen.
                    path = Properties.Resources.OnlineDiagnosisLoggingFilePath + path + "/" + path;
                    //下位部分
                    isLoggingCsvPath = br.ReadUInt16();
                    isLoggingBinPath = br.ReadUInt16();
                }
                OnlineFileSelectForm form;
                int select;
                // Both formats are present, so the user chooses in OnlineFileSelectForm and
                // cancelling ends the handler; an ISelectfile of 0 means CSV below and any other
                // value means binary.
                if (isLoggingCsvPath == 1 && isLoggingBinPath == 1)
                {
                    using (form = new OnlineFileSelectForm())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            select = form.ISelectfile;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (isLoggingCsvPath == 1)
                {
                    select = 0;
                }
                else if (isLoggingBinPath == 1)
                {
                    select = 1;
                }
                else
                {
                    // Neither format is present, so nothing is downloaded and no message is shown.
                    return;
                }
                if (select == 0)
                {
                    path += Properties.Resources.OnlineDiagnosisCsvExtension;
                    // Shown without an owner; cancelling ends the handler before any download is
                    // set up.
                    DialogResult dialogResultLogging = this.saveFileDialogLoggin.ShowDialog();
                    if (dialogResultLogging != DialogResult.OK)
                    {
                        return;
                    }
                    // The progress form gets one GetFile recipe that maps the remote path to the
                    // chosen local file, is shown modally, and is disposed by the using block
                    // afterwards.
                    using (OnlineDownloadProgressForm prog = new OnlineDownloadProgressForm())
                    {
                        prog.GetFileRecipes.Add(new Util.UnitManageRecipe(Util.RecipeType.GetFile, path, this.saveFileDialogLoggin.FileName));
                        prog.ShowDialog(this);
                    }
                }
                else
                {
                    // The binary branch follows the CSV one, using the binary extension and the
                    // binary save dialog.
                    path += Properties.Resources.OnlineDiagnosisBinExtension;
                    DialogResult dialogResultLoggingBin = this.saveFileDialogLoggingBin.ShowDialog();
                    if (dialogResultLoggingBin != DialogResult.OK)
                    {
                        return;
                    }
                    using (OnlineDownloadProgressForm prog = new OnlineDownloadProgressForm())
                    {
                        prog.GetFileRecipes.Add(new Util.UnitManageRecipe(Util.RecipeType.GetFile, path, this.saveFileDialogLoggingBin.FileName));
                        prog.ShowDialog(this);
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread and sends one request to the unit for the operation named in
        /// the argument, then stores a result object in e.Result. A new
        /// OnlineDiagnosisCommunication is created for each request and travels in the result, so
        /// its error state can be read after completion.
        /// </summary>
        private void eventControlWorker_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            // Resource strings looked up on this thread then follow the application's UI culture
            // instead of the thread's default.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);
            EventControlInstraction instraction = (EventControlInstraction)e.Argument;
            EventControlEnum eventControlEnum = instraction.eventControlEnum;
            // Narrowed to ushort for the request call; in the default unchecked context a value
            // above 65535 wraps.
            ushort index = (ushort)instraction.index;
            // Enum values other than Stop, Start and LastFileGet leave e.Result unset.
            switch (eventControlEnum)
            {
                case EventControlEnum.Stop:
                    {
                        OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();
                        ushort request = (ushort)OnlineDiagnosisConst.REQ_LOGGING_STOP;
                        bool bModelNameCheckError;
                        EventControlResult eventControlResult = new EventControlResult();
                        eventControlResult.eventControlEnum = eventControlEnum;
                        // repuestExecute_Index sends the request together with the index and
                        // reports the model check through the out flag; its return code is stored
                        // even when that check failed.
                        eventControlResult.usRequestReturnCode = communication.repuestExecute_Index(request, index, out bModelNameCheckError);
                        if (bModelNameCheckError)
                        {
                            // On a model-name error this case stores a LoggingControlResult
                            // instead of an EventControlResult, carrying only the flag and the
                            // communication object.
                            LoggingControlResult result = new LoggingControlResult();
                            result.bModelNameCheckError = bModelNameCheckError;
                            result.communication = communication;
                            e.Result = result;
                            return;
                        }
                        eventControlResult.index = index;
                        eventControlResult.communication = communication;
                        e.Result = eventControlResult;
                        break;
                    }
                case EventControlEnum.Start:
                    {
                        OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();
                        ushort request = (ushort)OnlineDiagnosisConst.REQ_LOGGING_START;
                        bool bModelNameCheckError;
                        EventControlResult eventControlResult = new EventControlResult();
                        eventControlResult.eventControlEnum = eventControlEnum;
                        eventControlResult.usRequestReturnCode = communication.repuestExecute_Index(request, index, out bModelNameCheckError);
                        if (bModelNameCheckError)
                        {
                            // In the start case the model-name error is reported on the
                            // EventControlResult itself, with the return code already set.
                            eventControlResult.bModelNameCheckError = bModelNameCheckError;
                            eventControlResult.communication = communication;
                            e.Result = eventControlResult;
                            return;
                        }
                        eventControlResult.index = index;
                        eventControlResult.communication = communication;
                        e.Result = eventControlResult;
                        break;
                    }
                case EventControlEnum.LastFileGet:
                    {
                        OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();
                        ushort request = (ushort)OnlineDiagnosisConst.REQ_LOGGING_LIST;
                        // The list request uses extended block 1, with a 16-byte request data
                        // buffer and an 8192-byte reply buffer that repuestExecute fills.
                        int extendBlockNo = 1;
                        byte[] apDataBuf = new byte[16];
                        byte[] apDtBuf = new byte[8192];
                        int apDtSize = 0;
                        bool bModelNameCheckError;
                        // The whole 8192-byte buffer is passed on below as reciveBytes, so entries
                        // are later found by fixed offsets rather than by apDtSize.
                        ushort retCode = communication.repuestExecute(request, apDataBuf, apDtBuf, extendBlockNo, out apDtSize, out bModelNameCheckError);
                        if (bModelNameCheckError)
                        {
                            LoggingControlResult result = new LoggingControlResult();
                            result.bModelNameCheckError = bModelNameCheckError;
                            result.communication = communication;
                            e.Result = result;
                            return;
                        }
                        EventControlResult eventControlResult = new EventControlResult();
                        eventControlResult.eventControlEnum = eventControlEnum;
                        eventControlResult.usRequestReturnCode = retCode;
                        eventControlResult.reciveBytes = apDtBuf;
                        eventControlResult.communication = communication;
                        // The index is not sent with the list request; it is kept so the
                        // completion side can pick the matching entry out of the list.
                        eventControlResult.index = index;
                        e.Result = eventControlResult;
                        break;
                    }
            }
        }
    }
}
