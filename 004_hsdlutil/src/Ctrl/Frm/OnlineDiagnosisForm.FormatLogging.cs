/*
 * Runs the online diagnosis form's unit, CF, logging, event and report operations. Each button
 * handler checks the selection or asks for confirmation, packs an instruction object and starts
 * the matching BackgroundWorker. It then blocks on the modal waitForm until the work ends. The
 * unit and logging workers run off the UI thread: they send a numeric command through a new
 * OnlineDiagnosisCommunication for each request and return a result object through e.Result.
 * unitControlWorker_RunWorkerCompleted closes waitForm and stores that result in control_result,
 * which the CF handlers read once ShowDialog returns. The logging, event and report handlers read
 * a setting list copied under its own lock and refuse to act on an entry that has no setting.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Threading;
using System.ComponentModel;
using Common = GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using Component = GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm 
{
    public partial class OnlineDiagnosisForm : DialogForm
    {
        /// <summary>
        /// 最新のエラー履歴の更新ボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The button is disabled before the redisplay so that repeated presses cannot start
            // another refresh. This method does not enable it again.
            this.btnUpdate.Enabled = false;
            // Resets the error history grid to 17 rows before UnitInformation_Display fills it
            // again, so rows left over from an earlier display are dropped.
            grdErrorHistory.Rows.Count = 17;
            UnitInformation_Display();
        }


        /// <summary>
        /// CFアクセスの開始/停止ボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteCFAccess_Click(object sender, EventArgs e)
        {
            // Set by whichever branch runs, then shown on waitForm while the CF worker is busy.
            string StatusMessage = null;

            // Only the stop path asks for confirmation; the start path sends its command straight
            // away.
            if (rdoAccessTypeStop.Checked)
            {
                //CF停止時の場合、操作確認メッセージを表示
                Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Information, 1019, 0,
                                                    Properties.Resources.OnlineDiagnosisCFStopConfirmMessage);
                // Passing this makes the form the owner of the confirmation box. Cancel returns
                // before any worker starts or waitForm appears.
                if (DialogResult.Cancel == ctrlErrorStatus.ShowMessageBox(this, MessageBoxButtons.OKCancel))
                {
                    return;
                }

                UnitControlInstraction instraction = new UnitControlInstraction();
                instraction.unitControlEnum = UnitControlEnum.CfStop;

                // RunWorkerAsync returns at once, and the command is sent on the worker thread in
                // unitControlWorker_DoWork. The modal waitForm shown below blocks further clicks
                // while the worker is busy, which matters because RunWorkerAsync throws if the
                // worker is still running.
                unitControlWorker.RunWorkerAsync(instraction);
                StatusMessage = Properties.Resources.NowStoppingCfMessage;

            }
            else
            {
                UnitControlInstraction instraction = new UnitControlInstraction();
                instraction.unitControlEnum = UnitControlEnum.CfStart;

                unitControlWorker.RunWorkerAsync(instraction);
                StatusMessage = Properties.Resources.NowStartingCfMessage;
            }

            // The status text is set before ShowDialog so it is visible as soon as waitForm opens.
            waitForm.lblStatus.Text = StatusMessage;
            // Blocks until unitControlWorker_RunWorkerCompleted closes waitForm. That handler also
            // assigns control_result, so the value used next comes from this request.
            waitForm.ShowDialog(this);

            // Reports the outcome of the CF start or stop from the UnitControlResult built by the
            // worker.
            ShowUnitControlResultMessageBox(control_result);

        }


        /// <summary>
        /// CFフォーマットボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteCFFormat_Click(object sender, EventArgs e)
        {
            Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Information, 1019, 0,
                                                Properties.Resources.OnlineDiagnosisCFFormatConfirmMessage);
            // Only OK continues. Cancel or closing the box returns before the format command is
            // sent.
            if (DialogResult.OK != ctrlErrorStatus.ShowMessageBox(MessageBoxButtons.OKCancel))
            {
                return;
            }

            UnitControlInstraction instraction = new UnitControlInstraction();
            instraction.unitControlEnum = UnitControlEnum.CfFormat;

            // The CfFormat case of unitControlWorker_DoWork sends the format command on the worker
            // thread.
            unitControlWorker.RunWorkerAsync(instraction);

            waitForm.lblStatus.Text = Properties.Resources.NowFormattingCfMessage;

            waitForm.ShowDialog(this);

            // control_result has been filled by the completion handler by the time ShowDialog
            // returns.
            ShowUnitControlResultMessageBox(control_result);

            // The check box, flag and button are reset after every format attempt, whatever its
            // result, so the box must be ticked again before the next format.
            this.chkFormat.Checked = false;
            this.bFormatCheck = false;
            this.btnExecuteCFFormat.Enabled = false;

            return;
        }


        /// <summary>
        /// フォーマットチェックがチェックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps bFormatCheck and the format button in step with the check box, so the format
            // button can be used only while the box is ticked.
            if (this.chkFormat.Checked)
            {
                this.bFormatCheck = true;
                this.btnExecuteCFFormat.Enabled = true;
            }
            else
            {
                this.bFormatCheck = false;
                this.btnExecuteCFFormat.Enabled = false;
            }
        }


        /// <summary>
        /// ロギング機能操作の実行ボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteLoggingControl_Click(object sender, EventArgs e)
        {
            // Grid rows 1 to 64 map to setting indexes 0 to 63. Any other value from Selection.r1
            // is reported as no selection and nothing is sent. Example: row 5 gives index 4.
            int selectedRow = grdLogging.Selection.r1;
            ushort selectedIndex = 0;
            if (1 <= selectedRow && selectedRow <= 64)
            {
                selectedIndex = (ushort)(selectedRow -1);
            }
            else
            {
                Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Error, 1019, 0,
                                   String.Format(Properties.Resources.OnlineDiagnosisControlNoSelectMessage,
                                                Properties.Resources.SettingTypeLoggingText));
                ctrlErrorStatus.ShowMessageBox();
                return;
            }
            int index = (int)selectedIndex;
                
            // The setting list is copied into a local 8192-byte buffer under loggingCtrlLock, so
            // the reads below work on a snapshot while other code may replace
            // loggingSettingListData. Bytes past the copied length stay zero.
            byte[] buffer = new byte[ 8192 ];
            lock (this.loggingCtrlLock)
            {
                Array.Copy(this.loggingSettingListData, buffer, this.loggingSettingListData.Length);
            }
            using(MemoryStream ms = new MemoryStream(buffer))
            using (BinaryReader br = new BinaryReader(ms))
            {
                //ダミー(2Byte)と続く4Byteを読み飛ばす
                br.ReadBytes(2);
                // The reads assume this layout: 2 leading bytes, a 4-byte value, then 96-byte
                // entries, each starting with a 2-byte status. Example: index 2 skips 2 + 4 + 192
                // bytes and reads the status at offset 198. Index 63 reads it at offset 6054,
                // still inside the buffer.
                br.ReadInt32();

                //指定領域の設定状態を取得できるまで、指定分だけ読み込む
                br.ReadBytes(96 * index);

                //指定領域の設定状態
                ushort status = br.ReadUInt16();

                // A status of 0 means the entry has no setting, as the message says. The operation
                // is refused and no worker is started.
                if (status == 0)
                {
                    Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Information, 1019, 0,
                            String.Format(Properties.Resources.OnlineDiagnosisControlNoSettingMessage,
                                        Properties.Resources.SettingTypeLoggingText));
                    ctrlErrorStatus.ShowMessageBox();
                    return;
                }
            }


            // The checked radio button picks the operation. Each branch sends the same index with
            // a different LoggingControlEnum to loggingControlWorker_DoWork.
            if (this.rdoLoggingOperationTypeStop.Checked)
            {
                LoggingControlInstraction instraction = new LoggingControlInstraction();
                instraction.index = selectedIndex;
                instraction.loggingControlEnum = LoggingControlEnum.Stop;

                loggingControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoLoggingOperationTypeStart.Checked)
            {
                LoggingControlInstraction instraction = new LoggingControlInstraction();
                instraction.index = selectedIndex;
                instraction.loggingControlEnum = LoggingControlEnum.Start;

                loggingControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoLoggingOperationTypeTrigger.Checked)
            {
                LoggingControlInstraction instraction = new LoggingControlInstraction();
                instraction.index = selectedIndex;
                instraction.loggingControlEnum = LoggingControlEnum.Trigger;

                loggingControlWorker.RunWorkerAsync(instraction);
            }
            else if (this.rdoLoggingOperationTypeFile.Checked)
            {
                LoggingControlInstraction instraction = new LoggingControlInstraction();
                instraction.index = selectedIndex;
                // LastFileGet is sent through the buffer-based request in the worker, unlike the
                // other three operations.
                instraction.loggingControlEnum = LoggingControlEnum.LastFileGet;

                loggingControlWorker.RunWorkerAsync(instraction);
            }

            // Blocks until waitForm is closed. This method does not read the worker's result
            // itself.
            waitForm.ShowDialog(this);
        }


        /// <summary>
        /// イベント機能操作の実行ボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteEventControl_Click(object sender, EventArgs e)
        {
            // Uses the same selection rule as the logging handler: rows 1 to 64 become indexes 0
            // to 63, and any other row is refused.
            int selectedRow = grdEvent.Selection.r1;
            ushort selectedIndex = 0;
            if (1 <= selectedRow && selectedRow <= 64)
            {
                selectedIndex = (ushort)(selectedRow - 1);
            }
            else
            {
                Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Error, 1019, 0,
                                   String.Format(Properties.Resources.OnlineDiagnosisControlNoSelectMessage,
                                                Properties.Resources.SettingTypeEventText));
                ctrlErrorStatus.ShowMessageBox();
                return;
            }
            int index = (int)selectedIndex;


            // Takes a snapshot under eventCtrlLock with the same layout as the logging list: the
            // status of entry n is at offset 6 + 96 × n.
            byte[] buffer = new byte[8192];
            lock (this.eventCtrlLock)
            {
                Array.Copy(this.eventSettingListData, buffer, this.eventSettingListData.Length);
            }

            using(MemoryStream ms = new MemoryStream(buffer))
            using(BinaryReader br = new BinaryReader(ms))
            {
                //ダミー(2Byte)と続く4Byteを読み飛ばす
                br.ReadBytes(2);
                br.ReadInt32();

                //指定領域の設定状態を取得できるまで、指定分だけ読み込む
                br.ReadBytes(96 * index);

                //指定領域の設定状態
                ushort status = br.ReadUInt16();
                
                // An entry whose status is 0 has no event setting, so nothing is sent.
                if (status == 0)
                {
                    Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Information, 1019, 0,
                            String.Format(Properties.Resources.OnlineDiagnosisControlNoSettingMessage,
                                        Properties.Resources.SettingTypeEventText));
                    ctrlErrorStatus.ShowMessageBox();
                    return;
                }
            }

            // Event operations offer stop, start and last-file retrieval. This group has no
            // trigger choice.
            if (this.rdoEventOperationTypeStop.Checked)
            {
                EventControlInstraction instraction = new EventControlInstraction();
                instraction.index = selectedIndex;
                instraction.eventControlEnum = EventControlEnum.Stop;

                eventControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoEventOperationTypeStart.Checked)
            {
                EventControlInstraction instraction = new EventControlInstraction();
                instraction.index = selectedIndex;
                instraction.eventControlEnum = EventControlEnum.Start;

                eventControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoEventOperationTypeFile.Checked)
            {
                EventControlInstraction instraction = new EventControlInstraction();
                instraction.index = selectedIndex;
                instraction.eventControlEnum = EventControlEnum.LastFileGet;

                eventControlWorker.RunWorkerAsync(instraction);
            }

            // Modal wait until eventControlWorker finishes and waitForm is closed.
            waitForm.ShowDialog( this );
        }


        /// <summary>
        /// 収集レポート機能操作の実行ボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteReportControl_Click(object sender, EventArgs e)
        {
            // Uses the same selection rule again: rows 1 to 64 become indexes 0 to 63.
            int selectedRow = grdReport.Selection.r1;
            ushort selectedIndex = 0;
            if (1 <= selectedRow && selectedRow <= 64)
            {
                selectedIndex = (ushort)(selectedRow - 1);
            }
            else
            {
                Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Error, 1019, 0,
                                   String.Format(Properties.Resources.OnlineDiagnosisControlNoSelectMessage,
                                                Properties.Resources.SettingTypeReportText));
                ctrlErrorStatus.ShowMessageBox();
                return;
            }
            int index = (int)selectedIndex;

            byte[] buffer = new byte[8192];
            
            // Takes a snapshot under reportCtrlLock so the status read cannot overlap an update of
            // reportSettingListData. The layout matches the logging and event lists.
            lock (this.reportCtrlLock)
            {
                Array.Copy(this.reportSettingListData, buffer, this.reportSettingListData.Length);
            }

            using(MemoryStream ms = new MemoryStream(buffer))
            using(BinaryReader br = new BinaryReader(ms))
            {
                //ダミー(2Byte)と続く4Byteを読み飛ばす
                br.ReadBytes(2);
                br.ReadInt32();

                //指定領域の設定状態を取得できるまで、指定分だけ読み込む
                br.ReadBytes(96 * index);

                //指定領域の設定状態
                ushort status = br.ReadUInt16();

                // An unconfigured report entry is refused with the report wording in the message.
                if (status == 0)
                {
                    Common.CtrlError ctrlErrorStatus = new Common.CtrlError(GuiIconIdType.Information, 1019, 0,
                        String.Format(Properties.Resources.OnlineDiagnosisControlNoSettingMessage,
                                    Properties.Resources.SettingTypeReportText));
                    ctrlErrorStatus.ShowMessageBox();
                    return;
                }
            }

            // Report operations add Oneshot to the stop, start, trigger and last-file choices.
            if (this.rdoReportOperationTypeStop.Checked)
            {
                ReportControlInstraction instraction = new ReportControlInstraction();
                instraction.index = selectedIndex;
                instraction.reportControlEnum = ReportControlEnum.Stop;

                reportControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoReportOperationTypeStart.Checked)
            {
                ReportControlInstraction instraction = new ReportControlInstraction();
                instraction.index = selectedIndex;
                instraction.reportControlEnum = ReportControlEnum.Start;

                reportControlWorker.RunWorkerAsync(instraction);

            }
            else if (this.rdoReportOperationTypeTrigger.Checked)
            {
                ReportControlInstraction instraction = new ReportControlInstraction();
                instraction.index = selectedIndex;
                instraction.reportControlEnum = ReportControlEnum.Trigger;

                reportControlWorker.RunWorkerAsync(instraction);
            }
            else if (this.rdoReportOperationTypeFile.Checked)
            {
                ReportControlInstraction instraction = new ReportControlInstraction();
                instraction.index = selectedIndex;
                instraction.reportControlEnum = ReportControlEnum.LastFileGet;

                reportControlWorker.RunWorkerAsync(instraction);
            }
            else if (this.rdoReportOperationTypeOneshot.Checked)
            {
                ReportControlInstraction instraction = new ReportControlInstraction();
                instraction.index = selectedIndex;
                instraction.reportControlEnum = ReportControlEnum.Oneshot;

                reportControlWorker.RunWorkerAsync(instraction);
            }

            // Blocks until the report worker's work ends and waitForm closes.
            waitForm.ShowDialog(this);
        }


        /// <summary>
        /// ユニット操作用のバックグランドワーカーのDoWorkイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitControlWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take on the UI thread's culture. Setting it from the
            // application's UICulture makes resource strings read on this thread use the same
            // language as the form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            UnitControlInstraction args = (UnitControlInstraction)e.Argument;
            UnitControlEnum unitControlEnum = args.unitControlEnum;

            // These values are shared by every case: rename is passed unchanged to each request,
            // buffer is the 16-byte request data, and reciveBytes receives up to 8192 reply bytes.
            int rename = 1;
            byte[] buffer = new byte[16];
            byte[] reciveBytes = new byte[8192];
            int reciveByte = 0;
            bool modelNameCheckError = false;

            // Each case creates a new OnlineDiagnosisCommunication, sends one command code, and
            // packs the return code, model name flag, reply bytes and communication object into a
            // UnitControlResult. The two resend-buffer cases send two requests.
            switch(unitControlEnum)
            {
                case UnitControlEnum.Stop:
                    OnlineDiagnosisCommunication communicationControlStop = new OnlineDiagnosisCommunication();
                    ushort commandCodeControlStop = 1281;
                    UnitControlResult unitControlResultControlStop = new UnitControlResult();
                    unitControlResultControlStop.unitControlEnum = unitControlEnum;
                    // A model name check error is only recorded here. The result is still filled
                    // and returned as usual.
                    unitControlResultControlStop.usRequestReturnCode = communicationControlStop.repuestExecute(commandCodeControlStop, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultControlStop.bModelNameCheckError = true;
                    }
                    unitControlResultControlStop.reciveBytes = reciveBytes;
                    unitControlResultControlStop.communication = communicationControlStop;
                    // Whatever is placed in e.Result reaches unitControlWorker_RunWorkerCompleted
                    // on the UI thread.
                    e.Result = unitControlResultControlStop;
                    break;
                case UnitControlEnum.Start:
                    OnlineDiagnosisCommunication communicationControlStart = new OnlineDiagnosisCommunication();
                    ushort commandCodeControlStart = 1282;
                    UnitControlResult unitControlResultControlStart = new UnitControlResult();
                    unitControlResultControlStart.unitControlEnum = unitControlEnum;
                    unitControlResultControlStart.usRequestReturnCode = communicationControlStart.repuestExecute(commandCodeControlStart, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultControlStart.bModelNameCheckError = true;
                    }
                    unitControlResultControlStart.reciveBytes = reciveBytes;
                    unitControlResultControlStart.communication = communicationControlStart;
                    e.Result = unitControlResultControlStart;
                    break;
                case UnitControlEnum.Update:
                    OnlineDiagnosisCommunication communicationControlUpdate = new OnlineDiagnosisCommunication();
                    ushort commandCodeControlUpdate = 1283;
                    UnitControlResult unitControlResultControlUpdate = new UnitControlResult();
                    unitControlResultControlUpdate.unitControlEnum = unitControlEnum;
                    unitControlResultControlUpdate.usRequestReturnCode = communicationControlUpdate.repuestExecute(commandCodeControlUpdate, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultControlUpdate.bModelNameCheckError = true;
                    }
                    unitControlResultControlUpdate.reciveBytes = reciveBytes;
                    unitControlResultControlUpdate.communication = communicationControlUpdate;
                    e.Result = unitControlResultControlUpdate;
                    break;
                case UnitControlEnum.CfStop:
                    OnlineDiagnosisCommunication communicationCfStop = new OnlineDiagnosisCommunication();
                    ushort commandCodeCfStop = 1287;
                    UnitControlResult unitControlResultCfStop = new UnitControlResult();
                    unitControlResultCfStop.unitControlEnum = unitControlEnum;
                    unitControlResultCfStop.usRequestReturnCode = communicationCfStop.repuestExecute(commandCodeCfStop, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultCfStop.bModelNameCheckError = true;
                    }
                    unitControlResultCfStop.reciveBytes = reciveBytes;
                    unitControlResultCfStop.communication = communicationCfStop;
                    e.Result = unitControlResultCfStop;
                    break;
                case UnitControlEnum.CfStart:
                    OnlineDiagnosisCommunication communicationCfStart = new OnlineDiagnosisCommunication();
                    ushort commandCodeCfStart = 1288;
                    UnitControlResult unitControlResultCfStart = new UnitControlResult();
                    unitControlResultCfStart.unitControlEnum = unitControlEnum;
                    unitControlResultCfStart.usRequestReturnCode = communicationCfStart.repuestExecute(commandCodeCfStart, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultCfStart.bModelNameCheckError = true;
                    }
                    unitControlResultCfStart.reciveBytes = reciveBytes;
                    unitControlResultCfStart.communication = communicationCfStart;
                    e.Result = unitControlResultCfStart;
                    break;
                case UnitControlEnum.CfFormat:
                    OnlineDiagnosisCommunication communicationCfFormat = new OnlineDiagnosisCommunication();
                    ushort commandCodeCfFormat = 1289;
                    UnitControlResult unitControlResultCfFormat = new UnitControlResult();
                    unitControlResultCfFormat.unitControlEnum = unitControlEnum;
                    unitControlResultCfFormat.usRequestReturnCode = communicationCfFormat.repuestExecute(commandCodeCfFormat, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultCfFormat.bModelNameCheckError = true;
                    }
                    unitControlResultCfFormat.reciveBytes = reciveBytes;
                    unitControlResultCfFormat.communication = communicationCfFormat;
                    e.Result = unitControlResultCfFormat;
                    break;
                // ClearNowError and ClearErrorHistory send the same command code and differ only
                // in the first request byte: 1 here, 2 in the next case.
                case UnitControlEnum.ClearNowError:
                    OnlineDiagnosisCommunication communicationClearError = new OnlineDiagnosisCommunication();
                    ushort commandCodeClearError = 1284;
                    buffer[0] = 1;  // サブコマンド
                    UnitControlResult unitControlResultClearError = new UnitControlResult();
                    unitControlResultClearError.unitControlEnum = unitControlEnum;
                    unitControlResultClearError.usRequestReturnCode = communicationClearError.repuestExecute(commandCodeClearError, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultClearError.bModelNameCheckError = true;
                    }
                    unitControlResultClearError.reciveBytes = reciveBytes;
                    unitControlResultClearError.communication = communicationClearError;
                    e.Result = unitControlResultClearError;
                    break;
                // buffer is allocated fresh for each DoWork call, so the sub-command byte set by
                // one case never carries over to another run.
                case UnitControlEnum.ClearErrorHistory:
                    OnlineDiagnosisCommunication communicationClearErrorHistory = new OnlineDiagnosisCommunication();
                    ushort commandCodeClearErrorHistory = 1284;
                    buffer[0] = 2;  // サブコマンド
                    UnitControlResult unitControlResultClearErrorHistory = new UnitControlResult();
                    unitControlResultClearErrorHistory.unitControlEnum = unitControlEnum;
                    unitControlResultClearErrorHistory.usRequestReturnCode = communicationClearErrorHistory.repuestExecute(commandCodeClearErrorHistory, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultClearErrorHistory.bModelNameCheckError = true;
                    }
                    unitControlResultClearErrorHistory.reciveBytes = reciveBytes;
                    unitControlResultClearErrorHistory.communication = communicationClearErrorHistory;
                    e.Result = unitControlResultClearErrorHistory;
                    break;
                // Sends the clear command only when the unit's reply to a first query is non-empty
                // and reports a function version of at least 3.
                case UnitControlEnum.ClearFTPResendBuffer:
                    UnitControlResult unitControlResultClearFTPResendBuffer = new UnitControlResult();
                    unitControlResultClearFTPResendBuffer.unitControlEnum = unitControlEnum;

                    OnlineDiagnosisCommunication communicationFunctionVersion = new OnlineDiagnosisCommunication();
                    ushort commandCodeFunctionVersion = 2305;
                    uint functionVersion = 1;

                    unitControlResultClearFTPResendBuffer.usRequestReturnCode = communicationFunctionVersion.repuestExecute(commandCodeFunctionVersion, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        // On a model name error the result carries only this flag and the enum.
                        // reciveBytes and communication stay unset.
                        unitControlResultClearFTPResendBuffer.bModelNameCheckError = modelNameCheckError;
                        e.Result = unitControlResultClearFTPResendBuffer;
                        break;
                    }

                    // The version is the little-endian 32-bit value in reply bytes 42 to 45, read
                    // the way BinaryReader reads. Example: bytes 02 00 00 00 give 2, which is
                    // below 3 and sets bVersionCheckError.
                    using ( MemoryStream ms = new MemoryStream( reciveBytes ) )
                    using ( BinaryReader br = new BinaryReader( ms ) )
                    {
                        br.ReadBytes(42);
                        functionVersion = br.ReadUInt32();
                    }
                    if (3 > functionVersion)
                    {
                        unitControlResultClearFTPResendBuffer.bVersionCheckError = true;
                    }

                    // An empty reply or a version below 3 returns the query's own bytes and
                    // communication object, and the clear command is not sent.
                    if (0 == reciveByte || unitControlResultClearFTPResendBuffer.bVersionCheckError)
                    {
                        unitControlResultClearFTPResendBuffer.reciveBytes = reciveBytes;
                        unitControlResultClearFTPResendBuffer.communication = communicationFunctionVersion;
                        e.Result = unitControlResultClearFTPResendBuffer;
                        break;
                    }

                    // The same buffer and reciveBytes are reused, so the version reply is
                    // overwritten. usRequestReturnCode now holds this second request's code.
                    OnlineDiagnosisCommunication communicationClearFTPResendBuffer = new OnlineDiagnosisCommunication();
                    ushort commandCodeClearFTPResendBuffer = 770;
                    unitControlResultClearFTPResendBuffer.usRequestReturnCode = communicationClearFTPResendBuffer.repuestExecute(commandCodeClearFTPResendBuffer, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultClearFTPResendBuffer.bModelNameCheckError = true;
                    }
                    unitControlResultClearFTPResendBuffer.reciveBytes = reciveBytes;
                    unitControlResultClearFTPResendBuffer.communication = communicationClearFTPResendBuffer;
                    e.Result = unitControlResultClearFTPResendBuffer;
                    break;
                // Follows the same two-step flow as the FTP case, with 1026 as the clear command
                // sent after the version check.
                case UnitControlEnum.ClearMailResendBuffer:
                    UnitControlResult unitControlResultClearMailResendBuffer = new UnitControlResult();
                    unitControlResultClearMailResendBuffer.unitControlEnum = unitControlEnum;

                    OnlineDiagnosisCommunication communicationClearMailResendBufferFunctionVersion = new OnlineDiagnosisCommunication();
                    ushort commandCodeClearMailResendBufferFunctionVersion = 2305;
                    uint functionVersion2 = 1;

                    unitControlResultClearMailResendBuffer.usRequestReturnCode = communicationClearMailResendBufferFunctionVersion.repuestExecute(commandCodeClearMailResendBufferFunctionVersion, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if (modelNameCheckError)
                    {
                        // The early result holds only the model name flag and the enum; no reply
                        // bytes or communication object are attached.
                        unitControlResultClearMailResendBuffer.bModelNameCheckError = modelNameCheckError;
                        e.Result = unitControlResultClearMailResendBuffer;
                        break;
                    }

                    using (MemoryStream ms = new MemoryStream(reciveBytes))
                    using ( BinaryReader br = new BinaryReader( ms ) )
                    {
                        br.ReadBytes(42);
                        // Reads the same version field at offset 42; a value of 3 or more lets the
                        // clear command go ahead.
                        functionVersion2 = br.ReadUInt32();
                    }
                    if (3 > functionVersion2)
                    {
                        unitControlResultClearMailResendBuffer.bVersionCheckError = true;
                    }

                    // An empty reply or a failed version check stops here, leaving the version
                    // query as the reported request.
                    if (0 == reciveByte || unitControlResultClearMailResendBuffer.bVersionCheckError)
                    {
                        unitControlResultClearMailResendBuffer.reciveBytes = reciveBytes;
                        unitControlResultClearMailResendBuffer.communication = communicationClearMailResendBufferFunctionVersion;
                        e.Result = unitControlResultClearMailResendBuffer;
                        break;
                    }

                    // This second request overwrites reciveBytes and the return code stored from
                    // the version query.
                    OnlineDiagnosisCommunication communicationClearMailResendBuffer = new OnlineDiagnosisCommunication();
                    ushort commandCodeClearMailResendBuffer = 1026;
                    unitControlResultClearMailResendBuffer.usRequestReturnCode = communicationClearMailResendBuffer.repuestExecute(commandCodeClearMailResendBuffer, buffer, reciveBytes, rename, out reciveByte, out modelNameCheckError);
                    if(modelNameCheckError)
                    {
                        unitControlResultClearMailResendBuffer.bModelNameCheckError = true;
                    }
                    unitControlResultClearMailResendBuffer.reciveBytes = reciveBytes;
                    unitControlResultClearMailResendBuffer.communication = communicationClearMailResendBuffer;
                    e.Result = unitControlResultClearMailResendBuffer;
                    break;
            }
        }


        /// <summary>
        /// ユニット操作用のバックグランドワーカーのRunWorkerCompletedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing waitForm ends the ShowDialog call in the button handler. Because
            // control_result is assigned in this same handler, the button handler reads the new
            // result after ShowDialog returns.
            waitForm.Close();
            // The cast expects the UnitControlResult that unitControlWorker_DoWork placed in
            // e.Result.
            this.control_result = (UnitControlResult)e.Result;
        }


        /// <summary>
        /// ロギング機能操作用のバックグランドワーカーのDoWorkイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loggingControlWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the application's UI culture so resource lookups on it match
            // the form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            LoggingControlInstraction args = (LoggingControlInstraction)e.Argument;
            LoggingControlEnum loggingControlEnum = args.loggingControlEnum;

            // Stop, Start and Trigger send the selected index through repuestExecute_Index with
            // codes 1539, 1540 and 1541. LastFileGet uses the buffer-based repuestExecute with
            // code 1538 and keeps the reply bytes.
            switch(loggingControlEnum)
            {
                case LoggingControlEnum.Stop:
                    OnlineDiagnosisCommunication communicationLoggingControlStop = new OnlineDiagnosisCommunication();
                    ushort commandCodeLoggingControlStop = 1539;
                    ushort paramLoggingControlStop = (ushort)args.index;

                    LoggingControlResult loggingControlResultStop = new LoggingControlResult();
                    loggingControlResultStop.loggingControlEnum = loggingControlEnum;
                    // The model name flag goes straight into the result through the out argument,
                    // so the check below reads the value just returned.
                    loggingControlResultStop.usRequestReturnCode = communicationLoggingControlStop.repuestExecute_Index(commandCodeLoggingControlStop, paramLoggingControlStop, out loggingControlResultStop.bModelNameCheckError);
                    // On a model name error the result is returned without its index, so the
                    // caller gets only the flag, enum, return code and communication object. This
                    // return behaves like break because nothing follows the switch.
                    if(loggingControlResultStop.bModelNameCheckError)
                    {
                        loggingControlResultStop.communication = communicationLoggingControlStop;
                        e.Result = loggingControlResultStop;
                        return;
                    }
                    // The index is stored only on the normal path, beside the communication object
                    // used for the request.
                    loggingControlResultStop.index = paramLoggingControlStop;
                    loggingControlResultStop.communication = communicationLoggingControlStop;
                    e.Result = loggingControlResultStop;
                    break;
                case LoggingControlEnum.Start:
                    OnlineDiagnosisCommunication communicationLoggingControlStart = new OnlineDiagnosisCommunication();
                    ushort commandCodeLoggingControlStart = 1540;
                    ushort paramLoggingControlStart = (ushort)args.index;

                    LoggingControlResult loggingControlResultStart = new LoggingControlResult();
                    loggingControlResultStart.loggingControlEnum = loggingControlEnum;
                    loggingControlResultStart.usRequestReturnCode = communicationLoggingControlStart.repuestExecute_Index(commandCodeLoggingControlStart, paramLoggingControlStart, out loggingControlResultStart.bModelNameCheckError);
                    // Same handling as Stop: a model name error returns early without the index.
                    if(loggingControlResultStart.bModelNameCheckError)
                    {
                        loggingControlResultStart.communication = communicationLoggingControlStart;
                        e.Result = loggingControlResultStart;
                        return;
                    }
                    loggingControlResultStart.index = paramLoggingControlStart;
                    loggingControlResultStart.communication = communicationLoggingControlStart;
                    e.Result = loggingControlResultStart;
                    break;
                case LoggingControlEnum.Trigger:
                    OnlineDiagnosisCommunication communicationLoggingControlTrigger = new OnlineDiagnosisCommunication();
                    ushort commandCodeLoggingControlTrigger = 1541;
                    ushort paramLoggingControlTrigger = (ushort)args.index;

                    LoggingControlResult loggingControlResultTrigger = new LoggingControlResult();
                    loggingControlResultTrigger.loggingControlEnum = loggingControlEnum;
                    loggingControlResultTrigger.usRequestReturnCode = communicationLoggingControlTrigger.repuestExecute_Index(commandCodeLoggingControlTrigger, paramLoggingControlTrigger, out loggingControlResultTrigger.bModelNameCheckError);
                    // Same early return for Trigger when the model name check fails.
                    if(loggingControlResultTrigger.bModelNameCheckError)
                    {
                        loggingControlResultTrigger.communication = communicationLoggingControlTrigger;
                        e.Result = loggingControlResultTrigger;
                        return;
                    }
                    loggingControlResultTrigger.index = paramLoggingControlTrigger;
                    loggingControlResultTrigger.communication = communicationLoggingControlTrigger;
                    e.Result = loggingControlResultTrigger;
                    break;
                // This case builds its own 16-byte request buffer and 8192-byte reply buffer,
                // matching the unit control requests.
                case LoggingControlEnum.LastFileGet:
                    OnlineDiagnosisCommunication communicationLoggingControlFinal = new OnlineDiagnosisCommunication();
                    ushort commandCodeLoggingControlLastFileGet = 1538;
                    int rename = 1;
                    byte[] buffer = new byte[16];
                    byte[] reciveBytes = new byte[8192];
                    int reciveBytesLoggingControl = 0;
                    bool modelNameCheckErrorLoggingControl;

                    // The selected index is only recorded in the result. The request itself is
                    // sent from the 16-byte buffer, which is still all zero.
                    ushort paramLoggingControl = (ushort)args.index;

                    ushort retCommandLoggingControl = communicationLoggingControlFinal.repuestExecute(commandCodeLoggingControlLastFileGet, buffer, reciveBytes, rename, out reciveBytesLoggingControl, out modelNameCheckErrorLoggingControl);
                    // On a model name error a bare result is returned with just the flag and the
                    // communication object. loggingControlEnum, usRequestReturnCode and index keep
                    // their default values.
                    if(modelNameCheckErrorLoggingControl)
                    {
                        LoggingControlResult loggingControlResultParam = new LoggingControlResult();
                        loggingControlResultParam.bModelNameCheckError = modelNameCheckErrorLoggingControl;
                        loggingControlResultParam.communication = communicationLoggingControlFinal;
                        e.Result = loggingControlResultParam;
                        return;
                    }
                    LoggingControlResult loggingControlResult = new LoggingControlResult();
                    loggingControlResult.loggingControlEnum = loggingControlEnum;
                    loggingControlResult.usRequestReturnCode = retCommandLoggingControl;
                    // Keeps the reply bytes with the return code and index, so whoever handles the
                    // completed result can read the unit's reply.
                    loggingControlResult.reciveBytes = reciveBytes;
                    loggingControlResult.communication = communicationLoggingControlFinal;
                    loggingControlResult.index = paramLoggingControl;
                    e.Result = loggingControlResult;
                    break;
            }

        }
    }
}
