/*
 * Shows a modal progress dialog that connects to a data logger unit, finds a project file on the
 * unit's card storage, downloads it and parses it into ProjectFileData. Load builds a
 * UnitManageClient from the attached connection settings, and Shown starts timUpdate and
 * ConnectWorker. The worker connects, checks the model and the version, searches the /CF/ tree and
 * packs the outcome into a ConnectWorkerResult. RunWorkerCompleted reads that result on the UI
 * thread and then either closes the dialog or starts GetFileAsync. The download callbacks only
 * write fields such as iProgressBar, strStatusLabel and the message and close flags, and
 * redrawStatus, driven by timUpdate, applies them to the controls and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.HsDataLoggerUnit;
using System.IO;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// オンライン読込み(プログレスバー付き)フォーム
    /// </summary>
    public class OnlineReadProgressForm : DialogForm
    {
        /// <summary>
        /// Class code passed into every CtrlError and exception message box that this form raises.
        /// </summary>
        private const ushort CLASS_CODE = 1021;
        /// <summary>
        /// Size of the request body that getUnitVersion sends; it is left zero-filled.
        /// </summary>
        private const int BUFFER_MIN = 16;
        /// <summary>
        /// Size of the buffer that receives the product information reply. getUnitVersion reads the
        /// first 42 bytes of it: 38 skipped bytes plus a 4-byte version.
        /// </summary>
        private const int BUFFER_MAX = 1024;
        /// <summary>
        /// Request code passed to ExecRequest in getUnitVersion.
        /// </summary>
        private const int REQ_PRODUCT_INFO = 2305;

        /// <summary>
        /// Created in the Load handler and used from the worker thread for connect, version and
        /// file list calls. The UI thread uses it for GetFileAsync and CancelAsync, and it is
        /// disposed in FormClosed.
        /// </summary>
        private UnitManageClient unitManageClient = null;

        /// <summary>
        /// Stays null until unitManageClient_GetFileCompleted parses the downloaded bytes without
        /// an AppException. Callers read it through the ProjectFileData property after an OK
        /// result.
        /// </summary>
        private ProjectFileData projectFileData = null;

        /// <summary>
        /// Copied into lblProgress on every redrawStatus call, so code running off the UI thread
        /// changes this field instead of the label.
        /// </summary>
        private string strStatusLabel = "";
        /// <summary>
        /// Progress value from 0 to 95, written by the progress callback and copied into
        /// progressBar1 by redrawStatus.
        /// </summary>
        private int iProgressBar = 0;

        /// <summary>
        /// Picks the wait cursor or the default cursor at the next redrawStatus. It is set while
        /// connecting and parsing, and cleared before message boxes and on failures.
        /// </summary>
        private bool waitCursolFlg = false;

        /// <summary>
        /// フォームクローズ要求フラグ
        /// </summary>
        private bool formCloseFlg = false;
        /// <summary>
        /// GetFileCompleted内でのMessageBox表示要求フラグ
        /// </summary>
        private bool showMessageBoxFlg = false;
        /// <summary>
        /// Dialog result used when redrawStatus closes the form. It stays OK unless a completion
        /// branch stores Cancel.
        /// </summary>
        private DialogResult tmpDialogResult = DialogResult.OK;
        /// <summary>
        /// Message that redrawStatus shows when ShowMessageBoxFlg is set. The completion handler
        /// replaces it before raising the flag.
        /// </summary>
        private CtrlError tmpCtrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, "");
        /// <summary>
        /// Load compares it with OnlineCompare to choose the title. The message choices compare it
        /// with OnlineRead and use verify wording for any other value.
        /// </summary>
        private OnlineReadPurposeType _onlineReadPurposeType;
        /// <summary>
        /// Parse exception stored by the completion handler; redrawStatus rethrows it to choose a
        /// message by its type.
        /// </summary>
        private AppException tmpException = null;
        /// <summary>
        /// Raised together with tmpException. redrawStatus clears it before showing the message, so
        /// the message appears once.
        /// </summary>
        private bool showMessageBoxFlgException = false;
        /// <summary>
        /// Set when the unit rejects the user name or password, just before the form closes with
        /// Cancel, so the caller can tell that case apart from other cancellations.
        /// </summary>
        public bool bShowConnectSettingFormAgain = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Timer timTimeout;
        private System.Windows.Forms.Timer timUpdate;
        /// <summary>
        /// Runs ConnectWorker_DoWork off the UI thread. Its RunWorkerCompleted handler then
        /// continues on the UI thread with the packed ConnectWorkerResult.
        /// </summary>
        private System.ComponentModel.BackgroundWorker ConnectWorker;

        /// <summary>
        /// Delegates used with Invoke in the completion handler, so the cancel button and status
        /// label change on the form's own thread.
        /// </summary>
        private delegate void CancelButtonEnableSetDelegate(bool enable);
        private delegate void RedrawStatusDelegate();

        /// <summary>
        /// <see cref="OnlineReadProgressForm"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public OnlineReadProgressForm()
        {
            // Designer setup only. The client is created in the Load handler, so nothing talks to
            // the unit before the form loads.
            InitializeComponent();
        }
        /// <summary>
        /// ProjectFileData取得プロパティです。
        /// </summary>
        public ProjectFileData ProjectFileData
        {
            // Null unless the download finished and was parsed without an AppException.
            get { return projectFileData; }
        }
        /// <summary>
        /// OnlineReadPurposeType設定プロパティです。
        /// </summary>
        public OnlineReadPurposeType OnlineReadPurposeType
        {
            // Write-only; set it before showing the form, because Load, redrawStatus and
            // RunWorkerCompleted all read it.
            set { _onlineReadPurposeType = value; }
        }

        #region プロパティ
        /// <summary>
        /// FormCloseFlg取得/設定プロパティです。
        /// </summary>
        public bool FormCloseFlg
        {
            // When this is true, redrawStatus closes the form on its next tick, using
            // TmpDialogResult as the result.
            get { return formCloseFlg; }
            set { formCloseFlg = value; }
        }
        /// <summary>
        /// ShowMessageBoxFlg取得/設定プロパティです。
        /// </summary>
        public bool ShowMessageBoxFlg
        {
            // When this is true, redrawStatus shows TmpCtrlError once and then resets the flag.
            get { return showMessageBoxFlg; }
            set { showMessageBoxFlg = value; }
        }
        /// <summary>
        /// TmpDialogResult取得/設定プロパティです。
        /// </summary>
        public DialogResult TmpDialogResult
        {
            get { return tmpDialogResult; }
            set { tmpDialogResult = value; }
        }
        /// <summary>
        /// TmpCtrlError取得/設定プロパティです。
        /// </summary>
        public CtrlError TmpCtrlError
        {
            get { return tmpCtrlError; }
            set { tmpCtrlError = value; }
        }
        /// <summary>
        /// TmpException取得/設定プロパティです。
        /// </summary>
        public AppException TmpException
        {
            // redrawStatus rethrows this value, so it has to hold an exception whenever
            // ShowMessageBoxFlgException is true.
            get { return tmpException; }
            set { tmpException = value; }
        }
        /// <summary>
        /// ShowMessageBoxFlgException取得/設定プロパティです。
        /// </summary>
        public bool ShowMessageBoxFlgException
        {
            get { return showMessageBoxFlgException; }
            set { showMessageBoxFlgException = value; }
        }
        #endregion

        /// <summary>
        /// OnlineReadProgressFormのロード時イベントハンドラです。
        /// </summary>
        private void OnlineReadProgressForm_Load(object sender, EventArgs e)
        {
            // Verify runs reuse this dialog. Only the title changes here; the worker and download
            // steps are shared.
            if (_onlineReadPurposeType == OnlineReadPurposeType.OnlineCompare)
            {
                this.Text = Properties.Resources.OnlineVerifyText;
            }
            lblProgress.Text = Properties.Resources.OnlineReadProgressNowCommunicationText;
            // The same text is also stored in strStatusLabel, because redrawStatus overwrites
            // lblProgress from it on every tick.
            strStatusLabel = Properties.Resources.OnlineReadProgressNowCommunicationText;

            DataManager dataManager = DataManager.GetInstance();
            ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;
            // Chooses the constructor by connection type. IP connections use the configured
            // address; direct Ethernet uses no address and gets its own lookup timeout.
            switch (connectSettingData.UnitConnectType)
            {
                case UnitConnectType.IP_ADDRESS:
                    unitManageClient = new UnitManageClient(connectSettingData.UnitConnectType, connectSettingData.IpAddress);
                    break;
                case UnitConnectType.ETHER_DIRECT:
                    unitManageClient = new UnitManageClient(connectSettingData.UnitConnectType);
                    unitManageClient.LookupTimeout = 400;
                    break;
                default:
                    // An unknown connection type is recorded as an assertion and then handled like
                    // an IP connection, so unitManageClient is never left null after Load.
                    AssertInfo assertInfo = new AssertInfo(this.ToString(), "OnlineReadProgressForm_Shown", "ConnectTypeSpecify", "");
                    DataManager.GetInstance().AddAssertInfo(assertInfo);
                    unitManageClient = new UnitManageClient(connectSettingData.UnitConnectType, connectSettingData.IpAddress);
                    break;
            }
            // These limits are set here, before the worker calls Connect, so they apply to every
            // later call.
            unitManageClient.ConnectTimeout = 10000;
            unitManageClient.DisconnectTimeout = 10000;
            unitManageClient.Timeout = 300000;
            unitManageClient.AsyncTimeout = -1;

            // Both handlers are attached before the worker starts. They only fire after
            // RunWorkerCompleted has called GetFileAsync.
            unitManageClient.GetFileProgressChanged += new UnitGetFileProgressChangedEventHandler(unitManageClient_GetFileProgressChanged);
            unitManageClient.GetFileCompleted += new UnitGetFileCompletedEventHandler(unitManageClient_GetFileCompleted);
        }

        /// <summary>
        /// OnlineReadProgressFormのShown時イベントハンドラです。
        /// </summary>
        private void OnlineReadProgressForm_Shown(object sender, EventArgs e)
        {
            // timUpdate starts polling here, so the cursor and status text follow the worker from
            // the start.
            timUpdate.Enabled = true;
            waitCursolFlg = true;

            // Work continues in ConnectWorker_DoWork. btnCancel is explicitly enabled only after
            // GetFileAsync has started.
            ConnectWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Asks the connected unit for its product information and returns the version number from
        /// the reply. It runs on the worker thread after Connect and the model check, so the client
        /// is already connected.
        /// </summary>
        private uint getUnitVersion()
        {
            uint versionNumber;
            {
                byte[] reqData = new byte[BUFFER_MIN];
                byte[] retData = new byte[BUFFER_MAX];
                int retDataLength = 0;

                // Sends the zero-filled request and fills retData with the reply; parsing below
                // starts at the beginning of retData.
                unitManageClient.ExecRequest((ushort)REQ_PRODUCT_INFO, reqData, reqData.Length, retData, out retDataLength);

                using (MemoryStream ms = new MemoryStream(retData))
                using (BinaryReader reader = new BinaryReader(ms))
                {
                    reader.ReadBytes(38); //Responseコードから"バージョンNo."の直前までシーク
                    // BinaryReader reads little-endian, so bytes 38 to 41 of the reply become the
                    // version, with byte 38 as the lowest byte.
                    versionNumber = reader.ReadUInt32();  //バージョン№取得
                }
            }
            // ConnectWorker_DoWork rejects any value greater than 1.
            return versionNumber;
        }
        /// <summary>
        /// Ends the GetFileAsync transfer with one of three outcomes: error, cancellation or
        /// success. Each outcome records what to show in fields of the form; the dialog is closed
        /// later, when redrawStatus sees FormCloseFlg.
        /// </summary>
        private void unitManageClient_GetFileCompleted(
            object sender, bool isError, bool isCanceled,
            UnitManageClientException exceptionObject,
            long receiveSize, byte[] fileData)
        {
            // For error and cancel, the cursor returns to the default on the next tick. The
            // success branch sets it again while parsing.
            waitCursolFlg = false;
            // GetFileAsync was given new OnlineReadControl(this). Its ControlObject is cast back
            // to this form type to reach the flag properties.
            OnlineReadProgressForm dialogForm = (OnlineReadProgressForm)((OnlineReadControl)sender).ControlObject;
            if (isError)
            {
                // Stops the timeout so it cannot call CancelAsync on a transfer that has already
                // ended.
                timTimeout.Enabled = false;
                //リモートエラー
                CtrlError ctrlError;
                // A disk-disabled error shows only its own text. Every other code gets
                // FailToOnlineReadMessage on a second line, the same rule RunWorkerCompleted uses
                // for connection errors.
                if (exceptionObject.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, String.Format("{0}", UmceErrorCode2ErrorMessage(exceptionObject.ErrorCode)));
                }
                else
                {
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                        String.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(exceptionObject.ErrorCode),
                        Properties.Resources.FailToOnlineReadMessage));
                }
                dialogForm.TmpCtrlError = ctrlError;
                // redrawStatus shows TmpCtrlError on its next tick and clears this flag.
                dialogForm.ShowMessageBoxFlg = true;
                dialogForm.TmpDialogResult = DialogResult.Cancel;
            }
            else if (isCanceled)
            {
                // Both cancelConnect callers, the Cancel button and timTimeout, end in the same
                // information message here.
                timTimeout.Enabled = false;
                //キャンセル
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
                    Properties.Resources.OnlineCancelMessage);
                dialogForm.TmpCtrlError = ctrlError;
                dialogForm.ShowMessageBoxFlg = true;
                dialogForm.TmpDialogResult = DialogResult.Cancel;
            }
            else
            {
                // Disables the cancel button before parsing, so no cancel can be started while the
                // received data is parsed.
                this.Invoke(new CancelButtonEnableSetDelegate(CancelButtonEnableSet), new object[] { false });
                timTimeout.Enabled = false;

                strStatusLabel = Properties.Resources.OnlineReadProgressParseText;
                // Invoke runs the redraw on the form's thread immediately, so the parsing text is
                // shown before the parse starts.
                this.Invoke(new RedrawStatusDelegate(this.redrawStatus));
                //完了
                try
                {
                    waitCursolFlg = true;
                    // Parsing can take a while; with waitCursolFlg set, each tick during the parse
                    // shows the wait cursor.
                    projectFileData
                        = SettingFileBinOut.GetInstance().ProjectFileDataParcer(fileData);
                }
                catch (AppException appExce)
                {
                    // A parse failure stores the exception and closes with Cancel, leaving
                    // projectFileData null. The return skips the shared FormCloseFlg line below,
                    // so the flag is set here.
                    waitCursolFlg = false;
                    dialogForm.TmpException = appExce;
                    dialogForm.ShowMessageBoxFlgException = true;
                    dialogForm.TmpDialogResult = DialogResult.Cancel;
                    dialogForm.FormCloseFlg = true;
                    return;
                }
                // On this path TmpDialogResult is still OK, so redrawStatus also closes with OK.
                this.DialogResult = DialogResult.OK;
            }
            // Shared by the error branch, the cancel branch and a successful parse. The actual
            // Close happens on the next timUpdate tick.
            dialogForm.FormCloseFlg = true;
        }
        private void unitManageClient_GetFileProgressChanged(
            object sender, long currentReceiveSize, long totalReceiveSize)
        {
            // Maps received bytes to 0..95 with integer arithmetic. For example, 500 of 1000 bytes
            // gives 47500 / 1000 = 47. The product is formed in long before dividing, and the
            // value reaches 95 once everything has arrived.
            iProgressBar = (int)((currentReceiveSize * 95) / totalReceiveSize);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancelConnect();
        }

        /// <summary>
        /// Fires when timTimeout's interval passes during the download, and cancels it the same way
        /// as the Cancel button.
        /// </summary>
        private void timTimeout_Tick(object sender, EventArgs e)
        {
            cancelConnect();
        }

        /// <summary>
        /// ファイル送受信を中止します。
        /// </summary>
        private void cancelConnect()
        {
            // Stops the timer first so a timeout tick cannot issue a second cancel. The completion
            // handler's isCanceled branch covers this outcome.
            timTimeout.Enabled = false;
            unitManageClient.CancelAsync();
        }

        private void OnlineReadProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the client created in Load when the dialog closes, whatever the outcome.
            unitManageClient.Dispose();
        }

        private void timUpdate_Tick(object sender, EventArgs e)
        {
            // Polling point that moves state written by the worker and the callbacks onto the
            // controls.
            redrawStatus();
        }

        /// <summary>
        /// Applies the shared fields to the UI in order: close if requested, copy the progress and
        /// text, set the cursor, then show at most one pending CtrlError and one pending exception
        /// message. It runs on the UI thread, from timUpdate and by Invoke from the completion
        /// handler.
        /// </summary>
        private void redrawStatus()
        {
            // The rest of this method still runs after Close, in the same call, so pending message
            // boxes are shown in this pass too.
            if (formCloseFlg)
            {
                // TmpDialogResult is OK unless an error, a cancel or a parse failure stored
                // Cancel.
                this.DialogResult = TmpDialogResult;
                this.Close();
            }
            progressBar1.Value = iProgressBar;
            lblProgress.Text = strStatusLabel;

            if (waitCursolFlg)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
            if (ShowMessageBoxFlg)
            {
                // The flag is cleared before the modal box opens. timUpdate keeps ticking while
                // the box is up, so clearing it first stops a second box from appearing.
                ShowMessageBoxFlg = false;
                tmpCtrlError.ShowMessageBox(this);
            }
            if (showMessageBoxFlgException)
            {
                // Cleared first for the same reason: a tick during the modal box must not show the
                // exception again.
                ShowMessageBoxFlgException = false;
                // Rethrowing the stored exception lets the catch clauses choose a handler by its
                // runtime type. The completion handler raises this flag together with
                // TmpException.
                try { throw tmpException; }
                catch (SettingFileBinOutException settingFileBinOutException)
                {
                    switch (settingFileBinOutException.SettingFileBinOutErrorType)
                    {
                        // Version and check errors get read- or verify-specific wording. Other
                        // SettingFileBinOutException types, and any other AppException, show their
                        // own message.
                        case SettingFileBinOutErrorType.PROJECTFILE_PARSE_VERSION_ERROR:
                            //project.dlp内versionで{1020,1}
                            string strErrorMsg = "";
                             if(_onlineReadPurposeType == OnlineReadPurposeType.OnlineRead)
                            {
                                strErrorMsg = Properties.Resources.OnlineReadFailedForVersionError;
                            }
                            else
                            {
                                strErrorMsg = Properties.Resources.OnlineVerifyFailedForVersionError;
                            }
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                strErrorMsg);
                            ctrlError.ShowMessageBox(this);
                            break;
                        case SettingFileBinOutErrorType.PROJECTFILE_PARSE_CHECK_ERROR:
                            //project.dlp内checkdigitで{1020,2}
                            string strErrorMsg2 = "";
                             if(_onlineReadPurposeType == OnlineReadPurposeType.OnlineRead)
                            {
                                strErrorMsg2 = Properties.Resources.OnlineReadFailedForCorrupted;
                            }
                            else
                            {
                                strErrorMsg2 = Properties.Resources.OnlineVerifyFailedForCorrupted;
                            }
                            CtrlError ctrlError2 = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                strErrorMsg2);
                            ctrlError2.ShowMessageBox(this);
                            break;
                        default:
                            //その他
                            settingFileBinOutException.ShowMessageBox(this, CLASS_CODE, 0);
                            break;
                    }
                }
                catch (AppException appExce)
                {
                    appExce.ShowMessageBox(this, CLASS_CODE, 0);
                }
            }
        }

        /// <summary>
        /// Public so that Invoke can call it through CancelButtonEnableSetDelegate from the
        /// completion handler. It touches the button directly, so it must run on the UI thread.
        /// </summary>
        public void CancelButtonEnableSet(bool enable)
        {
            btnCancel.Enabled = enable;
        }

        /// <summary>
        /// ユニット管理通信クラスのエラーコードをエラーメッセージに変換します。
        /// </summary>
        /// <param name="unitManageClientError">ユニット管理通信クラスのエラーコード</param>
        /// <returns>エラーメッセージ</returns>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            string errorMessage;
            switch (unitManageClientError)
            {
                case UnitManageClientError.GENERAL_ERROR: errorMessage = Properties.Resources.UmceGeneralErrorMessage; break;
                case UnitManageClientError.TIMEOUT: errorMessage = Properties.Resources.UmceTimeoutMessage; break;
                case UnitManageClientError.IO_ERROR: errorMessage = Properties.Resources.UmceIoErrorMessage; break;
                case UnitManageClientError.INVALID_USER: errorMessage = Properties.Resources.UmceInvalidUserMessage; break;
                case UnitManageClientError.INVALID_PASSWORD: errorMessage = Properties.Resources.UmceInvalidPasswordMessage; break;
                case UnitManageClientError.CONNECT_OVER: errorMessage = Properties.Resources.UmceConnectOverMessage; break;
                case UnitManageClientError.UNIT_NOT_FOUND: errorMessage = Properties.Resources.UmceUnitNotFoundMessage; break;
                case UnitManageClientError.MANY_UNIT_FOUND: errorMessage = Properties.Resources.UmceManyUnitFoundMessage; break;
                case UnitManageClientError.CONNECT_ALREADY: errorMessage = Properties.Resources.UmceConnectAlreadyMessage; break;
                case UnitManageClientError.CONNECT_REFUSED: errorMessage = Properties.Resources.UmceConnectRefusedMessage; break;
                case UnitManageClientError.CONNECT_UNIT_ERROR: errorMessage = Properties.Resources.UmceConnectUnitErrorMessage; break;
                case UnitManageClientError.DISCONNECTED: errorMessage = Properties.Resources.UmceDisconnectedMessage; break;
                case UnitManageClientError.ABORTED_BY_PEER: errorMessage = Properties.Resources.UmceAbortedByPeerMessage; break;
                case UnitManageClientError.INVALID_REQUEST: errorMessage = Properties.Resources.UmceInvalidRequestMessage; break;
                case UnitManageClientError.INVALID_RESPONSE: errorMessage = Properties.Resources.UmceInvalidResponseMessage; break;
                // ユニットがファイル・フォルダに起因するエラーを報告してきた場合
                case UnitManageClientError.UNIT_NO_MEMORY: errorMessage = Properties.Resources.UmceUnitNoMemoryMessage; break;
                case UnitManageClientError.UNIT_FILE_NOT_FOUND: errorMessage = Properties.Resources.UmceUnitFileNotFoundMessage; break;
                case UnitManageClientError.UNIT_PATH_TOO_LONG: errorMessage = Properties.Resources.UmceUnitPathTooLongMessage; break;
                case UnitManageClientError.UNIT_BAD_PATHNAME: errorMessage = Properties.Resources.UmceUnitBadPathnameMessage; break;
                case UnitManageClientError.UNIT_IS_NOT_DIR: errorMessage = Properties.Resources.UmceUnitIsNotDirMessage; break;
                case UnitManageClientError.UNIT_FILE_NOT_OPENED: errorMessage = Properties.Resources.UmceUnitFileNotOpenedMessage; break;
                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED: errorMessage = Properties.Resources.UmceUnitFileAcccessDeniedMessage; break;
                case UnitManageClientError.UNIT_DIR_EXIST: errorMessage = Properties.Resources.UmceUnitDirExistMessage; break;
                case UnitManageClientError.UNIT_FILE_IO_ERROR: errorMessage = Properties.Resources.UmceUnitFileIoErrorMessage; break;
                case UnitManageClientError.UNIT_DISK_FULL: errorMessage = Properties.Resources.UmceUnitDiskFullMessage; break;
                case UnitManageClientError.UNIT_DISK_DISABLE: errorMessage = Properties.Resources.UmceUnitDiskDisableMessage; break;
                default: errorMessage = Properties.Resources.UmceUnknownErrorMessage; break;
            }
            return errorMessage;
        }

        /// <summary>
        /// Runs on the worker thread. It connects, checks the model and version, then searches the
        /// unit's file tree for a project file, leaving the client connected for GetFileAsync. Each
        /// return path stores a ConnectWorkerResult in e.Result for RunWorkerCompleted.
        /// </summary>
        private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets this thread's UI culture from the application setting, so resource strings read
            // here, such as the directory names, use the same language as the UI.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

            ConnectSettingData connectSettingData = DataManager.GetInstance().AttachedData.ConnectSettingData;
            // Stays true only if a connection without credentials succeeds. RunWorkerCompleted
            // then tells the user authentication is not needed and turns it off.
            bool bUnnecessaryAuthentication = true;
            try
            {
                // 認証が有効の場合
                if (connectSettingData.BCertify)
                {
                    try
                    {
                        // With authentication enabled, the first attempt uses no credentials;
                        // success means the unit does not require them.
                        unitManageClient.Connect(null, null);
                    }
                    catch (UnitManageClientException umce)
                    {
                        // 認証が失敗した場合のみ、認証情報を渡して接続しなおす
                        if (umce.ErrorCode == UnitManageClientError.INVALID_USER)
                        {
                            // Only INVALID_USER triggers a retry with the stored user name and
                            // password. If this second Connect fails, the outer handler below
                            // reports it as an error.
                            bUnnecessaryAuthentication = false;
                            unitManageClient.Connect(connectSettingData.StrUserName, connectSettingData.StrPassword);
                        }
                        else
                        {
                            // Any other connect error ends the worker with bError set;
                            // bModelNameCheckError keeps its default of false.
                            ConnectWorkerResult connectWorkerResult1 = new ConnectWorkerResult();
                            connectWorkerResult1.bError = true;
                            connectWorkerResult1.unitManageClientException = umce;
                            connectWorkerResult1.bVersionCheckError = false;
                            connectWorkerResult1.bCfgtmpLoggingDirectoryExistFlg = false;
                            connectWorkerResult1.bCfgtmpProjectdlpExistFlg = false;
                            connectWorkerResult1.bConfigDirectoryExistFlg = false;
                            connectWorkerResult1.bConfigProjectdlpExistFlg = false;
                            connectWorkerResult1.projectFilePath = "";
                            connectWorkerResult1.bUnnecessaryAuthentication = false;
                            e.Result = connectWorkerResult1;
                            return;
                        }
                    }
                }
                else
                {
                    // Without authentication, Connect runs once with no credentials. A rejection
                    // with INVALID_USER or INVALID_PASSWORD makes RunWorkerCompleted ask the
                    // caller to show the connection settings again.
                    unitManageClient.Connect(null, null);
                }

                #region ModelNameCheck
                // Runs before getUnitVersion; a failure returns without sending the version
                // request.
                AppCheckResult appCheckResult = CtrlUtil.CheckModelName(unitManageClient);
                if (appCheckResult.IsError)
                {
                    ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                    connectWorkerResult.bError = false;
                    connectWorkerResult.unitManageClientException = null;
                    connectWorkerResult.bModelNameCheckError = true;
                    connectWorkerResult.bVersionCheckError = false;
                    connectWorkerResult.bCfgtmpLoggingDirectoryExistFlg = false;
                    connectWorkerResult.bCfgtmpProjectdlpExistFlg = false;
                    connectWorkerResult.bConfigDirectoryExistFlg = false;
                    connectWorkerResult.bConfigProjectdlpExistFlg = false;
                    connectWorkerResult.projectFilePath = "";
                    connectWorkerResult.bUnnecessaryAuthentication = false;
                    e.Result = connectWorkerResult;
                    return;
                }
                #endregion

                #region VersionCheck
                uint unitVersion = getUnitVersion();
                // Version 0 or 1 passes. Version 2 or higher ends the worker with
                // bVersionCheckError and no file search.
                if (unitVersion > 1)
                {
                    ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                    connectWorkerResult.bError = false;
                    connectWorkerResult.unitManageClientException = null;
                    connectWorkerResult.bVersionCheckError = true;
                    connectWorkerResult.bCfgtmpLoggingDirectoryExistFlg = false;
                    connectWorkerResult.bCfgtmpProjectdlpExistFlg = false;
                    connectWorkerResult.bConfigDirectoryExistFlg = false;
                    connectWorkerResult.bConfigProjectdlpExistFlg = false;
                    connectWorkerResult.projectFilePath = "";
                    connectWorkerResult.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
                    e.Result = connectWorkerResult;
                    return;
                }
                #endregion
            }
            catch (UnitManageClientException umce)
            {
                // Any UnitManageClientException from the connect, model or version steps above is
                // reported as a connection error.
                ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                connectWorkerResult.bError = true;
                connectWorkerResult.unitManageClientException = umce;
                connectWorkerResult.bVersionCheckError = false;
                connectWorkerResult.bCfgtmpLoggingDirectoryExistFlg = false;
                connectWorkerResult.bCfgtmpProjectdlpExistFlg = false;
                connectWorkerResult.bConfigDirectoryExistFlg = false;
                connectWorkerResult.bConfigProjectdlpExistFlg = false;
                connectWorkerResult.projectFilePath = "";
                connectWorkerResult.bUnnecessaryAuthentication = false;
                e.Result = connectWorkerResult;
                return;
            }

            // Flags describing what the search finds; RunWorkerCompleted combines them to decide
            // whether to download and which file. projectFilePath stays empty when no project file
            // is found.
            bool bCfgtmpLoggingDirectoryExistFlg = false;
            bool bCfgtmpProjectdlpExistFlg = false;
            bool bConfigDirectoryExistFlg = false;
            bool bConfigProjectdlpExistFlg = false;
            string projectFilePath = "";

            try
            {
                // 対象ファイルがあるかチェック
                UnitFileInfo[] unitFileInfoForCfgList = unitManageClient.GetFileList("/CF/", true);
                // A null listing is treated like an empty folder: no flag is set and the search
                // moves on.
                if (unitFileInfoForCfgList != null)
                {
                    for (int i = 0; i < unitFileInfoForCfgList.Length; i++)
                    {
                        // Names are compared case-insensitively, and only the entry matching
                        // SettingDirectoryUnit is searched further.
                        if (
                            String.Compare(unitFileInfoForCfgList[i].Name, Properties.Resources.SettingDirectoryUnit, true) == 0)
                        {
                            UnitFileInfo[] unitFileInfoList = unitManageClient.GetFileList("/CF/" + Properties.Resources.SettingDirectoryUnit, true);
                            if (unitFileInfoList != null)
                            {
                                for (int j = 0; j < unitFileInfoList.Length; j++)
                                {
                                    // The tmp folder inside the settings directory is searched
                                    // before the master folder.
                                    if (
                                        String.Compare(unitFileInfoList[j].Name, Properties.Resources.SettingDirectoryUnit_Tmp, true) == 0)
                                    {
                                        #region 第二候補(cfg/tmp)
                                        UnitFileInfo[] unitFileInfoListCfg = unitManageClient.GetFileList("/CF/" + Properties.Resources.SettingFilePathUnit, true);
                                        if (unitFileInfoListCfg != null)
                                        {
                                            for (int k = 0; k < unitFileInfoListCfg.Length; k++)
                                            {
                                                if (
                                                    String.Compare(unitFileInfoListCfg[k].Name, Properties.Resources.OnlineReadLoggingDirectoryName, true) == 0)
                                                {
                                                    // This loop scans the whole listing separately from
                                                    // the project-file loop, so the logging entry is
                                                    // found wherever it appears.
                                                    bCfgtmpLoggingDirectoryExistFlg = true;
                                                }
                                            }

                                            for (int k = 0; k < unitFileInfoListCfg.Length; k++)
                                            {
                                                // Either the original or the new project file name
                                                // is accepted; the first matching entry wins and
                                                // break stops the scan.
                                                if (
                                                    String.Compare(unitFileInfoListCfg[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileName, true) == 0 ||
                                                    String.Compare(unitFileInfoListCfg[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileNewName, true) == 0)
                                                {
                                                    bCfgtmpProjectdlpExistFlg = true;
                                                    string strTmpPath = "";
                                                    if (String.Compare(unitFileInfoListCfg[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileName, true) == 0)
                                                    {
                                                        strTmpPath = Properties.Resources.SettingFilePathUnit_ProjectFileName;
                                                    }
                                                    else
                                                    {
                                                        strTmpPath = Properties.Resources.SettingFilePathUnit_ProjectFileNewName;
                                                    }
                                                    // The path is built from the resource spelling, not
                                                    // the listed name. For example, "/CF/" +
                                                    // SettingFilePathUnit + "/" +
                                                    // SettingFilePathUnit_ProjectFileName.
                                                    projectFilePath = "/CF/" + Properties.Resources.SettingFilePathUnit + "/" + strTmpPath;
                                                    break;
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }

                                // Once the tmp project file is found, the outer loop ends. The
                                // master folder is then never examined and its flags stay false.
                                if (!String.IsNullOrEmpty(projectFilePath))
                                    break;

                                for (int j = 0; j < unitFileInfoList.Length; j++)
                                {
                                    if (
                                        String.Compare(unitFileInfoList[j].Name, Properties.Resources.SettingDirectoryUnit_Master, true) == 0)
                                    {
                                        #region 第三候補(cfg/Unit)
                                        // Set as soon as the master folder entry exists, even if
                                        // it holds no project file; RunWorkerCompleted checks the
                                        // two flags separately.
                                        bConfigDirectoryExistFlg = true;
                                        UnitFileInfo[] unitFileInfoListCfgunit = unitManageClient.GetFileList("/CF/" + Properties.Resources.SettingFilePathUnit_Unit, true);
                                        if (unitFileInfoListCfgunit != null)
                                        {
                                            for (int k = 0; k < unitFileInfoListCfgunit.Length; k++)
                                            {
                                                if (
                                                    String.Compare(unitFileInfoListCfgunit[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileName, true) == 0 ||
                                                    String.Compare(unitFileInfoListCfgunit[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileNewName, true) == 0)
                                                {
                                                    bConfigProjectdlpExistFlg = true;
                                                    string strCfgUnitPath = "";
                                                    if (String.Compare(unitFileInfoListCfgunit[k].Name, Properties.Resources.SettingFilePathUnit_ProjectFileName, true) == 0)
                                                    {
                                                        strCfgUnitPath = Properties.Resources.SettingFilePathUnit_ProjectFileName;
                                                    }
                                                    else
                                                    {
                                                        strCfgUnitPath = Properties.Resources.SettingFilePathUnit_ProjectFileNewName;
                                                    }
                                                    // Reached only when tmp held no project file, since
                                                    // otherwise the search left at the check above. This
                                                    // break exits the k loop only.
                                                    projectFilePath = "/CF/" + Properties.Resources.SettingFilePathUnit_Unit + "/" + strCfgUnitPath;
                                                    break;
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch (UnitManageClientException umce)
            {
                // A listing failure is reported like a connection error, and any flags already
                // found are discarded.
                ConnectWorkerResult connectWorkerResult = new ConnectWorkerResult();
                connectWorkerResult.bError = true;
                connectWorkerResult.unitManageClientException = umce;
                connectWorkerResult.bVersionCheckError = false;
                connectWorkerResult.bCfgtmpLoggingDirectoryExistFlg = false;
                connectWorkerResult.bCfgtmpProjectdlpExistFlg = false;
                connectWorkerResult.bConfigDirectoryExistFlg = false;
                connectWorkerResult.bConfigProjectdlpExistFlg = false;
                connectWorkerResult.projectFilePath = "";
                connectWorkerResult.bUnnecessaryAuthentication = false;
                e.Result = connectWorkerResult;
                return;
            }

            // Normal exit: the search flags and path go to RunWorkerCompleted, with both
            // check-error flags false.
            ConnectWorkerResult connectWorkerResult2 = new ConnectWorkerResult();
            connectWorkerResult2.bError = false;
            connectWorkerResult2.unitManageClientException = null;
            connectWorkerResult2.bVersionCheckError = false;
            connectWorkerResult2.bCfgtmpLoggingDirectoryExistFlg = bCfgtmpLoggingDirectoryExistFlg;
            connectWorkerResult2.bCfgtmpProjectdlpExistFlg = bCfgtmpProjectdlpExistFlg;
            connectWorkerResult2.bConfigDirectoryExistFlg = bConfigDirectoryExistFlg;
            connectWorkerResult2.bConfigProjectdlpExistFlg = bConfigProjectdlpExistFlg;
            connectWorkerResult2.projectFilePath = projectFilePath;
            connectWorkerResult2.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
            e.Result = connectWorkerResult2;
        }

        /// <summary>
        /// Carries the worker outcome to RunWorkerCompleted. Fields that are not assigned keep
        /// their default of false or null, which is how bModelNameCheckError stays false on paths
        /// that never set it.
        /// </summary>
        private struct ConnectWorkerResult
        {
            public bool bError;
            /// <summary>
            /// Set only together with bError; RunWorkerCompleted reads its ErrorCode in that case.
            /// </summary>
            public UnitManageClientException unitManageClientException;
            public bool bVersionCheckError;
            //unitConnectSuccess引数
            public bool bCfgtmpLoggingDirectoryExistFlg;
            public bool bCfgtmpProjectdlpExistFlg;
            public bool bConfigDirectoryExistFlg;
            public bool bConfigProjectdlpExistFlg;
            /// <summary>
            /// Full unit path of the project file to download, or empty when none was found.
            /// </summary>
            public string projectFilePath;
            public bool bUnnecessaryAuthentication;
            public bool bModelNameCheckError;
        }

        /// <summary>
        /// Runs on the UI thread after the worker, checking in a fixed order: connection error,
        /// model, version, the authentication notice, then the file-location rules. Each failure
        /// shows a message, sets Cancel and closes the form. Only when every check passes does it
        /// arm the timeout and start GetFileAsync.
        /// </summary>
        private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each normal return of DoWork leaves a ConnectWorkerResult in e.Result.
            ConnectWorkerResult connectWorkerResult = (ConnectWorkerResult)e.Result;

            AppManager.GetInstance().RedrawStatusBar();
            if (connectWorkerResult.bError)
            {
                UnitManageClientException umce = connectWorkerResult.unitManageClientException;
                // ユーザー・パスワードが不正
                if (umce.ErrorCode == UnitManageClientError.INVALID_USER
                    || umce.ErrorCode == UnitManageClientError.INVALID_PASSWORD)
                {
                    this.waitCursolFlg = false;
                    bShowConnectSettingFormAgain = true;
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }

                // エラーコード
                waitCursolFlg = false;
                CtrlError ctrlError;
                if (umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, String.Format("{0}", UmceErrorCode2ErrorMessage(umce.ErrorCode)));
                }
                else
                {
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                        String.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(umce.ErrorCode),
                        Properties.Resources.FailToOnlineReadMessage));
                }

                ctrlError.ShowMessageBox(this);

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            if (connectWorkerResult.bModelNameCheckError)
            {
                CtrlError ctrlError;
                ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                    Properties.Resources.OnlineSupportModelErrorMessage);
                ctrlError.ShowMessageBox();

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            if (connectWorkerResult.bVersionCheckError)
            {
                waitCursolFlg = false;
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Properties.Resources.UnitSupportVersionErrorMessage);
                ctrlError.ShowMessageBox(this);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            // Applies only when authentication is enabled and the plain connect succeeded. The
            // setting is turned off and the stored credentials are cleared, and the read then
            // continues.
            if (dataManager.AttachedData.ConnectSettingData.BCertify && connectWorkerResult.bUnnecessaryAuthentication)
            {
                this.waitCursolFlg = false;
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information
                    , CLASS_CODE, 0
                    , Properties.Resources.UnnecessaryAuthenticationMessage);
                ctrlError.ShowMessageBox(this);
                // Restores the wait cursor, because the download continues after this notice.
                this.waitCursolFlg = true;

                dataManager.AttachedData.ConnectSettingData.BCertify = false;
                dataManager.AttachedData.ConnectSettingData.StrUserName = null;
                dataManager.AttachedData.ConnectSettingData.StrPassword = null;
            }

            AppManager.GetInstance().RedrawStatusBar();
            bool bCfgtmpLoggingDirectoryExistFlg = connectWorkerResult.bCfgtmpLoggingDirectoryExistFlg;
            bool bCfgtmpProjectdlpExistFlg = connectWorkerResult.bCfgtmpProjectdlpExistFlg;
            bool bConfigDirectoryExistFlg = connectWorkerResult.bConfigDirectoryExistFlg;
            bool bConfigProjectdlpExistFlg = connectWorkerResult.bConfigProjectdlpExistFlg;
            string projectFilePath = connectWorkerResult.projectFilePath;

            // Traced cases. Logging entry and tmp project present: download the tmp file. Logging
            // entry present but no tmp project: with a master project, a read asks OK or Cancel
            // (OK continues with the master path) and a verify aborts; with no master project,
            // both abort. No logging entry: the master folder and its project file must both
            // exist, else not-found is reported.
            if (bCfgtmpLoggingDirectoryExistFlg)
            {
                if (!bCfgtmpProjectdlpExistFlg)
                {
                    // Both the master folder and its project file must exist to offer the master
                    // file.
                    if (bConfigDirectoryExistFlg && bConfigProjectdlpExistFlg != false)
                    {
                        if (_onlineReadPurposeType == OnlineReadPurposeType.OnlineRead)
                        {
                            waitCursolFlg = false;
                            DialogResult dialogResult = DialogResult.Cancel;
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                Properties.Resources.OnlineReadWriteFailedNowSettingRunMessage);
                            // OK continues to download the master file already in projectFilePath;
                            // Cancel closes the dialog.
                            dialogResult = ctrlError.ShowMessageBox(this, MessageBoxButtons.OKCancel);
                            if (dialogResult == DialogResult.OK)
                            {
                                waitCursolFlg = true;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                                return;
                            }
                        }
                        else
                        {
                            waitCursolFlg = false;
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                Properties.Resources.OnlineVerifyWriteFailedAbortMessage);
                            ctrlError.ShowMessageBox(this);
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        if (_onlineReadPurposeType == OnlineReadPurposeType.OnlineRead)
                        {
                            waitCursolFlg = false;
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                Properties.Resources.OnlineReadWriteFailedAbortMessage);
                            ctrlError.ShowMessageBox(this);
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }
                        else
                        {
                            waitCursolFlg = false;
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                Properties.Resources.OnlineVerifyWriteFailedAbortMessage);
                            ctrlError.ShowMessageBox(this);
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }
                    }
                }
            }
            else
            {
                // Without the logging entry only the master result counts. When a tmp project was
                // found, the master search was skipped, so these flags are false and the not-found
                // message is shown.
                if (!bConfigDirectoryExistFlg || !bConfigProjectdlpExistFlg)
                {
                    //Error
                    if (_onlineReadPurposeType == OnlineReadPurposeType.OnlineRead)
                    {
                        waitCursolFlg = false;
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                            Properties.Resources.OnlineReadProjectFileNotFoundMessage);
                        ctrlError.ShowMessageBox(this);
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        return;
                    }
                    else
                    {
                        waitCursolFlg = false;
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                            Properties.Resources.OnlineVerifyProjectFileNotFoundMessage);
                        ctrlError.ShowMessageBox(this);
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        return;
                    }
                }
            }

            // Armed just before the download starts. cancelConnect and each completion branch
            // disable it again.
            timTimeout.Enabled = true;

            // OnlineReadControl wraps this form, so the completion handler can reach it through
            // the sender.
            unitManageClient.GetFileAsync(projectFilePath,
                                              true, new OnlineReadControl(this));
            // Cancel is enabled here, once there is a transfer for CancelAsync to stop.
            btnCancel.Enabled = true;
        }

        #region Alt+F4によるクローズを受け付けないようにする
        /// <summary>
        /// フォームのメッセージを処理します。
        /// </summary>
        /// <param name="m">Windowsメッセージオブジェクトを参照。</param>
        protected override void WndProc(ref Message m)
        {
            // Swallowing this message stops Alt+F4 from closing the dialog, so it ends only
            // through its own Close calls. All other keys and messages reach the base handler.
            if (m.Msg == 0x0104)  // WM_SYSKEYDOWN
            {
                //F4キーが押された時は無視する
                if (m.WParam.ToInt32() == 0x73)   //VK_F4
                {
                    m.Result = IntPtr.Zero; //イベントキャンセル
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region リソース使用後解放
        /// <summary>
        /// クラスに使用されたリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue。破棄しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the timers created with the components container; the unit client is
            // disposed separately in FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineReadProgressForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.timTimeout = new System.Windows.Forms.Timer(this.components);
            this.timUpdate = new System.Windows.Forms.Timer(this.components);
            this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // timTimeout
            // 
            this.timTimeout.Interval = 300000;
            this.timTimeout.Tick += new System.EventHandler(this.timTimeout_Tick);
            // 
            // timUpdate
            // 
            this.timUpdate.Tick += new System.EventHandler(this.timUpdate_Tick);
            // 
            // ConnectWorker
            // 
            this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConnectWorker_DoWork);
            this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ConnectWorker_RunWorkerCompleted);
            // 
            // OnlineReadProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineReadProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlineReadProgressForm_Load);
            this.Shown += new System.EventHandler(this.OnlineReadProgressForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineReadProgressForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
