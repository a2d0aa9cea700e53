/*
 * Closes the wait dialog and reports the outcome of an event control job, and runs report control
 * requests on a worker thread. The completion handler checks things in a fixed order: first the
 * model-name flag, then the communication status, then the device return code. Start and Stop
 * results become one message box each. A last-file result is parsed as a fixed-layout binary
 * listing, using the result's index to find the record. The user then picks which file to save and
 * where, and one GetFile recipe goes to a progress dialog. The report worker sends one request per
 * control value and packs the reply code and communication object into e.Result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Threading;

using GalleRex.QD81DL96.HSDLUtil.Communication;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class OnlineDiagnosisForm : DialogForm
    {
        /// <summary>
        /// Runs when the event worker finishes. e.Result must be an EventControlResult, or the cast
        /// throws. The Start and Stop paths end after a single message box. The last-file path can
        /// show a communication error and still continue, then open selection, save and progress
        /// dialogs.
        /// </summary>
        private void eventControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //對gif播放畫面關閉
            waitForm.Close();
            //取得戻値
            EventControlResult result = (EventControlResult)e.Result;

            //機種名確認エラーが発生した
            if (result.bModelNameCheckError)
            {
                // A failed model-name check ends the handler here, before result.communication or
                // the return code is read.
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error,
                    1019, 0, Resources.OnlineSupportModelErrorMessage);

                // Unlike the other boxes in this handler, this one is shown without an owner
                // window.
                ctrlError.ShowMessageBox();
                return;
            }
            //通信結果
            OnlineDiagnosisCommunication resultCommunication = result.communication;
            //startの場合
            if (result.eventControlEnum == EventControlEnum.Start)
            {
                //通信エラー発生時
                if (resultCommunication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                {
                    // A communication failure puts the text mapped from the client error code and
                    // the start-failure message on two lines. The device return code is not
                    // examined in this case.
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error,
                            1019, 0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(resultCommunication.ApError.ErrorCode),
                            Resources.FailToStartEventMessage));

                    // Returning here keeps a communication failure from also falling into the
                    // return-code switch.
                    ctrlError.ShowMessageBox(this);
                    return;
                }
                else
                {
                    //リクエスト戻り値により結果を表示する
                    ushort returnCode = result.usRequestReturnCode;

                    // Each known device return code maps to its own message. Each formatted
                    // message shows result.index + 1, so index 0 is displayed to the user as
                    // number 1.
                    switch (returnCode)
                    {
                        // Zero means the start request succeeded. It is the only start code shown
                        // with an information icon.
                        case 0x0000:
                            CtrlError successError = new CtrlError(GuiIconIdType.Information,
                                1019, 0, string.Format(Resources.SuccessToStartEventMessage, result.index + 1));

                            successError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                        //開始中
                        case 0x1002:
                            CtrlError alreadyStartingError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStartEventBecauseOfUnitStoppingMessage, result.index + 1));

                            alreadyStartingError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                        //不正番号指定
                        case 0x1004:
                            CtrlError illlegalNoError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStartEventBecauseOfIlligalNoMessage, result.index + 1));

                            illlegalNoError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                        //実行時間オーバー
                        case 0x1005:
                            CtrlError timeoutError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStartEventBecauseOfTimeoutMessage, result.index + 1));

                            timeoutError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                        //開始済み
                        case 0x1009:
                            CtrlError alreadyStartedError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.AlreadyStartedEventMessage, result.index + 1));

                            alreadyStartedError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //実行権不一致
                        case 0xFF9B:
                            CtrlError noPrivErro = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStartEventBecauseOfNoPrivilegeMessage, result.index + 1));

                            noPrivErro.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        // Any code not listed above, such as 0x1008 on a start, falls back to a
                        // generic warning that leaves out the event number.
                        default:
                            CtrlError unknownError = new CtrlError(GuiIconIdType.Warning,
                                1019, 0, Resources.UnknownErrorMessage);

                            unknownError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                    }
                }
            }

            //stopの場合
            if (result.eventControlEnum == EventControlEnum.Stop)
            {
                //通信エラー発生時
                if (resultCommunication.RetEnum == OnlineDiagnosisReturnEnum.Error)
                {
                    // Same two-line layout as the start branch, with
                    // Resources.FailToStartUnitMessage as the second line.
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error,
                            1019, 0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(resultCommunication.ApError.ErrorCode),
                            Resources.FailToStartUnitMessage));

                    ctrlError.ShowMessageBox(this);
                    return;
                }
                else
                {
                    //リクエスト戻り値により結果を表示する
                    ushort returnCode = result.usRequestReturnCode;

                    // The stop table matches the start table, except that 0x1008 takes the place
                    // of 0x1009. A 0x1009 reply to a stop therefore reaches the default warning.
                    switch (returnCode)
                    {
                        // Zero means the stop request succeeded and gets the information icon.
                        case 0x0000:
                            CtrlError successError = new CtrlError(GuiIconIdType.Information,
                                1019, 0, string.Format(Resources.SuccessToStopEventMessage, result.index + 1));

                            successError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //停止中
                        case 0x1002:
                            CtrlError alreadyStartingError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStopEventBecauseOfUnitStoppingMessage, result.index + 1));

                            alreadyStartingError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //不正番号指定
                        case 0x1004:
                            CtrlError illlegalNoError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStopEventBecauseOfIlligalNoMessage, result.index + 1));

                            illlegalNoError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //実行時間オーバー
                        case 0x1005:
                            CtrlError timeoutError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStopEventBecauseOfTimeoutMessage, result.index + 1));

                            timeoutError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //停止済み
                        case 0x1008:
                            CtrlError alreadyStopedError = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.AlreadyStoppedEventMessage, result.index + 1));

                            alreadyStopedError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        //実行権不一致
                        case 0xFF9B:
                            CtrlError noPrivErro = new CtrlError(GuiIconIdType.Error,
                                1019, 0, string.Format(Resources.CannotStopEventBecauseOfNoPrivilegeMessage, result.index + 1));

                            noPrivErro.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;

                        // Unlisted stop codes get the generic warning without an event number.
                        default:
                            CtrlError unknownError = new CtrlError(GuiIconIdType.Warning,
                                1019, 0, Resources.UnknownErrorMessage);

                            unknownError.ShowMessageBox(this, MessageBoxButtons.OK);
                            return;
                    }
                }
            }

            //その他の制御の場合は何もしない
            if (result.eventControlEnum != EventControlEnum.LastFileGet)
            {
                // Only Start, Stop and LastFileGet produce output. Any other control value ends
                // here silently, after the wait dialog has been closed.
                return;
            }

            //last fileの読みこみの場合
            //リクエスト戻り値が異常値の場合は、ユーティリティ上、無条件でアサートログファイルを出力する
            ushort requestCode = result.usRequestReturnCode;
            // A communication error is shown but does not end the method. Whether parsing follows
            // depends only on the request return code.
            if (resultCommunication.RetEnum == OnlineDiagnosisReturnEnum.Error)
            {
                CtrlUnitManageClientError ctrlUnitManageClientError = new CtrlUnitManageClientError(
                    resultCommunication.ApError, 1019, 0);

                ctrlUnitManageClientError.ShowMessageBox();
            }

            // A nonzero request code is recorded as an assert entry in the shared DataManager
            // instance, and the method stops before the receive buffer is parsed.
            if (requestCode != 0)
            {
                AssertInfo assertInfo = new AssertInfo("OnlineDiagnosisForm", "eventControlWorker_RunWorkerCompleted"
                                                      , "Last logging file get", "Command execute REQ_LOGGING_LIST faild");

                DataManager.GetInstance().AddAssertInfo(assertInfo);
                return;
            }

            byte[] recieveBytes = result.reciveBytes;
            int index = result.index;

            int count;//読込み件数
            String eventFileName;//イベントファイル名
            ushort eventFileFlag = 0;//イベントファイルの有無
            ushort reportFileFlag = 0;//配信ファイルの有無

            // The buffer is read as a fixed layout: a 2-byte field, a 4-byte count, then 128-byte
            // records after a 66-byte block. If the buffer is too short, ReadBytes returns fewer
            // bytes and a later ReadUInt16 throws EndOfStreamException.
            using (MemoryStream memoryStream = new MemoryStream(recieveBytes))
            using (BinaryReader br = new BinaryReader(memoryStream))
            {
                // The leading 2-byte field is skipped unread.
                br.ReadBytes(2);
                count = br.ReadInt32();
                // Moves to the selected record. For index 2 this skips 128 * 2 + 66 = 322 bytes,
                // so the name starts at offset 2 + 4 + 322 = 328. For index 0 it starts at offset
                // 72.
                br.ReadBytes(128 * index + 66);
                // The 32-byte name field is converted together with the count read above.
                eventFileName = ByteToString(br.ReadBytes(32), count);
                // The same name serves as both folder and file name under the event-file root,
                // giving root + name + "/" + name.
                eventFileName = Resources.OnlineDiagnosisEventFilePath + eventFileName + "/" + eventFileName;

                // Two 16-bit flags follow the name directly, at name offset +32 and +34. Only the
                // value 1 counts as present, so any other value is treated as absent.
                eventFileFlag = br.ReadUInt16();
                reportFileFlag = br.ReadUInt16();
            }

            String directoryPath = null;//ディレクトリパス
            // 0 saves the event file as CSV, and 1 saves the report file as binary.
            int select = 0;//0：イベントファイルのみ　1：配信ファイルのみ

            //どのファイルも全部ある場合
            if ((eventFileFlag == 1) && (reportFileFlag == 1))
            {
                // When both files exist the user chooses. Closing the selection dialog with
                // anything other than OK abandons the download.
                using (OnlineFileSelectForm onlineFileSelectForm = new OnlineFileSelectForm())
                {
                    DialogResult d = onlineFileSelectForm.ShowDialog(this);
                    if (d == DialogResult.OK)
                    {
                        // Takes the selection form's value as is, so it is expected to be 0 or 1.
                        // Any nonzero value takes the binary branch below.
                        select = onlineFileSelectForm.ISelectfile;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (eventFileFlag == 1)
            {
                // Only the event file exists, so it is chosen without asking.
                select = 0;
            }
            else if (reportFileFlag == 1)
            {
                // Only the report file exists, so it is chosen without asking.
                select = 1;
            }
            else
            {
                // Neither flag equals 1, so there is nothing to download.
                return;
            }

            //イベントファイルを指定した場合　　CSVファイルで保存する
            if (select == 0)
            {

                // The extension is appended to the remote path built above. The local target comes
                // solely from the save dialog.
                eventFileName = eventFileName + Resources.OnlineDiagnosisCsvExtension;
                DialogResult dialogResultEvent = saveFileDialogEvent.ShowDialog();
                //ユーザがOKボタンをクリックした場合のみ終了
                if (dialogResultEvent == DialogResult.OK)
                {
                    directoryPath = saveFileDialogEvent.FileName;
                }
                //ユーザがキャンセルをクリックした場合
                else
                {
                    // Cancelling the save dialog abandons the download before any transfer starts.
                    return;
                }
            }
            //配信ファイルを指定した場合　　binファイルで保存する
            else
            {
                // The binary extension goes on the remote path, mirroring the CSV branch.
                eventFileName = eventFileName + Resources.OnlineDiagnosisBinExtension;
                DialogResult dialogResultEventBin = saveFileDialogEventBin.ShowDialog();
                //ユーザがOKボタンをクリックした場合のみ終了
                if (dialogResultEventBin == DialogResult.OK)
                {
                    directoryPath = saveFileDialogEventBin.FileName;
                }
                //ユーザがキャンセルをクリックした場合
                else
                {
                    return;
                }
            }


            //ダウンロード進捗画面を表示する
            using (OnlineDownloadProgressForm onlineDownloadProgressForm = new OnlineDownloadProgressForm())
            {
                // One GetFile recipe pairs the remote path with the local file path picked in the
                // save dialog. The progress form runs it modally and is disposed when that dialog
                // closes.
                onlineDownloadProgressForm.GetFileRecipes.Add(new UnitManageRecipe(RecipeType.GetFile, eventFileName, directoryPath));
                onlineDownloadProgressForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// タスクを実行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportControlWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //言語情報の取得する
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

            //実行情報を取得する
            ReportControlInstraction paramInstruction = (ReportControlInstraction)e.Argument;

            // The argument cast above throws if e.Argument is not a ReportControlInstraction. The
            // control value picks exactly one request below.
            ReportControlEnum control = paramInstruction.reportControlEnum;

            // The index is narrowed to ushort. That narrowed value is what each request sends and
            // what success results carry back.
            ushort instructionNo = (ushort)paramInstruction.index;

            // A control value outside these five cases leaves e.Result unset, so the completed
            // event sees null.
            switch (control)
            {
                //報告停止要求
                case ReportControlEnum.Stop:
                    //通信全体を制御して、サーバのエラーハンドリングを行う
                    OnlineDiagnosisCommunication comForDiaStop = new OnlineDiagnosisCommunication();

                    // Request code for stopping a report. Start, Trigger, LastFileGet and Oneshot
                    // use 0x0804, 0x0805, 0x0802 and 0x0806.
                    const ushort STOP = 0x0803;

                    // The out flag reports a model-name check failure. The returned device code is
                    // stored in the result even when that flag is set.
                    ushort stopCode = comForDiaStop.repuestExecute_Index(STOP, instructionNo, out bool result);

                    ReportControlResult stopResult = new ReportControlResult();
                    stopResult.reportControlEnum = control;
                    stopResult.usRequestReturnCode = stopCode;

                    //機種名確認エラー場合
                    if (result)
                    {
                        // On a model-name failure the result goes back without an index, so index
                        // keeps its default.
                        stopResult.bModelNameCheckError = result;
                        stopResult.communication = comForDiaStop;

                        e.Result = stopResult;
                        return;
                    }

                    //通信が正常の場合
                    stopResult.index = instructionNo;
                    // The communication object travels with the result, so its status and error
                    // stay readable after the worker thread ends.
                    stopResult.communication = comForDiaStop;

                    e.Result = stopResult;
                    return;

                //報告起動要求
                case ReportControlEnum.Start:
                    //通信全体を制御して、サーバのエラーハンドリングを行う
                    OnlineDiagnosisCommunication comForDiaStart = new OnlineDiagnosisCommunication();

                    const ushort START = 0x0804;

                    // Same pattern as Stop: one index-based request, and the model-name flag
                    // decides whether the index is filled in.
                    ushort startCode = comForDiaStart.repuestExecute_Index(START, instructionNo, out bool StartresultError);

                    ReportControlResult startResult = new ReportControlResult();
                    startResult.reportControlEnum = control;
                    startResult.usRequestReturnCode = startCode;

                    //機種名確認エラー場合
                    if (StartresultError)
                    {
                        startResult.bModelNameCheckError = StartresultError;
                        startResult.communication = comForDiaStart;

                        e.Result = startResult;
                        return;
                    }

                    //通信が正常の場合
                    startResult.index = instructionNo;
                    startResult.communication = comForDiaStart;

                    e.Result = startResult;
                    return;

                //報告トリガ要求
                case ReportControlEnum.Trigger:
                    //通信全体を制御して、サーバのエラーハンドリングを行う
                    OnlineDiagnosisCommunication comForDiaTrigger = new OnlineDiagnosisCommunication();

                    const ushort TRIGGER = 0x0805;

                    // Same pattern again, with the trigger request code.
                    ushort triggerCode = comForDiaTrigger.repuestExecute_Index(TRIGGER, instructionNo, out bool TrigresultError);

                    ReportControlResult TrigResult = new ReportControlResult();
                    TrigResult.reportControlEnum = control;
                    TrigResult.usRequestReturnCode = triggerCode;

                    //機種名確認エラー場合
                    if (TrigresultError)
                    {
                        TrigResult.bModelNameCheckError = TrigresultError;
                        TrigResult.communication = comForDiaTrigger;

                        e.Result = TrigResult;
                        return;
                    }

                    //通信が正常の場合
                    TrigResult.index = instructionNo;
                    TrigResult.communication = comForDiaTrigger;

                    e.Result = TrigResult;
                    return;

                //最終ファイル読みこみ
                case ReportControlEnum.LastFileGet:
                    //通信全体を制御して、サーバのエラーハンドリングを行う
                    OnlineDiagnosisCommunication comForLoggingList = new OnlineDiagnosisCommunication();

                    // The listing request uses the buffer-based call rather than the index-based
                    // one used by Stop, Start and Trigger.
                    const ushort eventName = 0x0802;
                    int instructionNOCount = 1;
                    byte[] sendBytes = new byte[16];
                    // This 8192-byte buffer is filled by the call and placed whole into the
                    // result. Its length sets the bound for record offsets when it is parsed
                    // later.
                    byte[] reciveBytes = new byte[8192];
                    int reciveBytesNo = 0;

                    // The received length comes back through reciveBytesNo, and the model-name
                    // flag comes back through the last out parameter.
                    ushort getFileCode = comForLoggingList.repuestExecute(eventName, sendBytes, reciveBytes, instructionNOCount, out reciveBytesNo, out bool getFileResultError);

                    //取得ファイルの確認で異常が発生した場合
                    if (getFileResultError)
                    {
                        // On a model-name failure this path returns a LoggingControlResult, not a
                        // ReportControlResult, so whoever reads e.Result gets a different type
                        // here.
                        LoggingControlResult loggingResult = new LoggingControlResult();
                        //機種名確認エラー場合
                        loggingResult.bModelNameCheckError = getFileResultError;
                        loggingResult.communication = comForLoggingList;

                        e.Result = loggingResult;
                        return;
                    }

                    //正常の場合
                    ReportControlResult getFileResult = new ReportControlResult();
                    // On success the raw listing bytes, the reply code and the caller's index are
                    // returned together.
                    getFileResult.reportControlEnum = control;
                    getFileResult.usRequestReturnCode = getFileCode;
                    getFileResult.reciveBytes = reciveBytes;
                    getFileResult.communication = comForLoggingList;
                    getFileResult.index = instructionNo;

                    e.Result = getFileResult;
                    return;

                //報告要求サンプル排出要求
                case ReportControlEnum.Oneshot:
                    //通信全体を制御して、サーバのエラーハンドリングを行う
                    OnlineDiagnosisCommunication comForDiaOneShot = new OnlineDiagnosisCommunication();

                    const ushort Oneshot = 0x0806;
                    int instructionNOOneshotCount = 1;
                    byte[] sendBytesOneshot = new byte[16];
                    byte[] reciveBytesOneshot = new byte[8192];

                    // The send buffer becomes the 2 bytes of instructionNo in machine byte order
                    // from BitConverter. For example, 3 becomes {0x03, 0x00} on a little-endian
                    // machine.
                    sendBytesOneshot = BitConverter.GetBytes(instructionNo);
                    int reciveOneshotBytesNo = 0;

                    // Unlike Stop, Start and Trigger, the one-shot request carries its number in
                    // the send bytes of the buffer-based call.
                    ushort oneshotCode = comForDiaOneShot.repuestExecute(Oneshot, sendBytesOneshot, reciveBytesOneshot, instructionNOOneshotCount, out reciveOneshotBytesNo, out bool oneshotResultError);

                    //取得ファイルの確認で異常が発生した場合
                    if (oneshotResultError)
                    {
                        // As in the listing case, a model-name failure yields a
                        // LoggingControlResult instead of a ReportControlResult.
                        LoggingControlResult oneshotResult = new LoggingControlResult();
                        //機種名確認エラー場合
                        oneshotResult.bModelNameCheckError = oneshotResultError;
                        oneshotResult.communication = comForDiaOneShot;

                        e.Result = oneshotResult;
                        return;
                    }

                    //正常の場合
                    ReportControlResult oneshotFileResult = new ReportControlResult();
                    oneshotFileResult.reportControlEnum = control;
                    oneshotFileResult.usRequestReturnCode = oneshotCode;
                    // The whole 8192-byte receive buffer is returned with the reply code, the
                    // communication object and the index.
                    oneshotFileResult.reciveBytes = reciveBytesOneshot;
                    oneshotFileResult.communication = comForDiaOneShot;
                    oneshotFileResult.index = instructionNo;

                    e.Result = oneshotFileResult;
                    return;
            }
        }
    }
}
