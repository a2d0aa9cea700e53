/*
 * Runs a ping test from the connected unit to a target, sending it a set number of times and
 * showing progress as it goes. Load builds a UnitManageClient from the saved connection settings.
 * Shown connects, checks the model name and the unit version, and then starts both timers and
 * ConnectWorker. The worker loops over synchronous ping requests and writes each reply into the
 * arrays of the parent OnlineDiagnosisForm. The worker and the UI thread share iProgressBar,
 * bPingCancel and formCloseFlg as plain fields: timUpdate_Tick moves progress to the bar and
 * closes the form, and btnCancel_Click or timTimeout_Tick cancel the request.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text;
    using GalleRex.HsDataLoggerUnit;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

    /// <summary>
    /// オンライン接続プログレスフォームクラス。
    /// </summary>
    public partial class OnlinePingProgressForm : DialogForm
    {
        #region 変数・定数

        /// <summary>
        /// バッファ下限数
        /// </summary>
        private const int BUFFER_MIN = 16;

        /// <summary>
        /// バッファ上限数
        /// </summary>
        private const int BUFFER_MAX = 1024;

        /// <summary>
        /// pingリクエスト
        /// </summary>
        private const ushort REQ_PING = 0x0C01;

        /// <summary>
        /// ユニット情報リクエスト
        /// </summary>
        private const int REQ_PRODUCT_INFO = 0x0901;

        /// <summary>
        /// pingバージョン
        /// </summary>
        private const int PING_VERSION = 3;

        /// <summary>
        /// pingクラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x03F5;

        /// <summary>
        /// ユニットマネージャクライアント
        /// </summary>
        private UnitManageClient unitManageClient;

        /// <summary>
        /// OnlineDiagnosisForm画面
        /// </summary>
        private OnlineDiagnosisForm onlineDiagnosisForm;

        /// <summary>
        /// プログレスバー用数値
        /// </summary>
        private int iProgressBar = 0;

        /// <summary>
        /// 中止ボタン押下したフラグ 
        /// </summary>
        private bool bPingCancel;

        /// <summary>
        /// プログレスバー
        /// </summary>
        private string strProgressText = string.Empty;

        /// <summary>
        /// 親画面
        /// </summary>
        public OnlineDiagnosisForm OnlineDiagnosisForm
        {
            // Must be set before the form loads, because Load and ConnectWorker_DoWork read
            // stSendCnt, stTargetUnit, stTimeout and the result arrays from it without a null
            // check.
            set { this.onlineDiagnosisForm = value; }
        }

        /// <summary>
        /// Pingが終了したか
        /// </summary>
        private bool formCloseFlg;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// OnlinePingProgressFormクラスのインスタンスを初期化
        /// </summary>
        public OnlinePingProgressForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Get、Setプロパティ
        /// </summary>
        public bool FormCloseFlg
        {
            // Set to true by the worker once its ping loop ends, whether all pings ran or the loop
            // was cancelled, and by the unsupported-version branch of Shown; timUpdate_Tick closes
            // the form when it sees true.
            get
            {
                return this.formCloseFlg;
            }

            set
            {
                this.formCloseFlg = value;
            }
        }
        #endregion

        #region 初期化処理

        /// <summary>
        /// Form_Load処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void OnlinePingProgressForm_Load(object sender, System.EventArgs e)
        {
            // strProgressText starts empty and is not assigned anywhere else in this class, so the
            // label normally keeps the text applied from resources.
            if (this.strProgressText != string.Empty)
            {
                this.lblProgress.Text = this.strProgressText;
            }

            // The bar runs from 0 to the send count, so with stSendCnt "5" it reaches 5 after the
            // fifth reply; a non-numeric count makes int.Parse throw here, before any client
            // exists.
            this.progressBar.Minimum = 0;

            // 送信回数を最大値に設定
            this.progressBar.Maximum = int.Parse(this.onlineDiagnosisForm.stSendCnt);

            this.progressBar.Value = 0;

            // 接続設定情報および通信デバイス情報の取得
            DataManager dataManager = DataManager.GetInstance();
            // Shown reads these same settings again, so both handlers see the DataManager
            // singleton's current connection data.
            ConnectSettingData data = dataManager.AttachedData.ConnectSettingData;

            // 接続種別でクラス分け
            switch (data.UnitConnectType)
            {
                case UnitConnectType.IP_ADDRESS:
                    {
                        // ユニットマネージャクライアント
                        this.unitManageClient = new UnitManageClient(data.UnitConnectType, data.IpAddress);
                        break;
                    }

                // Direct Ethernet connects without an address, so only this branch sets
                // LookupTimeout.
                case UnitConnectType.ETHER_DIRECT:
                    {
                        // ユニットマネージャクライアント
                        this.unitManageClient = new UnitManageClient(data.UnitConnectType);
                        this.unitManageClient.LookupTimeout = 400;
                        break;
                    }

                // An unexpected connect type is recorded as an assert and then handled like an IP
                // address connection, so unitManageClient is set on every path through the switch.
                default:
                    {
                        // アサート情報を作成
                        AssertInfo assertInfo = new AssertInfo(this.ToString(), "pingProgressForm_Shown", "ConnectTypeSpecify", string.Empty);
                        DataManager.GetInstance().AddAssertInfo(assertInfo);

                        // ユニットマネージャクライアント
                        this.unitManageClient = new UnitManageClient(data.UnitConnectType, data.IpAddress);
                        break;
                    }
            }

            // ユニットマネージャクライアント
            this.unitManageClient.ConnectTimeout = 10000;
            this.unitManageClient.DisconnectTimeout = 10000;
            // The same number as the Interval of timTimeout in InitializeComponent.
            this.unitManageClient.Timeout = 300000;
            this.unitManageClient.AsyncTimeout = -1;

            // The subscribed handler does nothing; the worker takes each reply from the out
            // parameters of the synchronous ExecRequest instead.
            this.unitManageClient.ExecRequestCompleted += new UnitExecRequestCompletedEventHandler(this.unitManageClient_ExecRequestCompleted);
        }

        /// <summary>
        /// ユニットマネージャクライアント処理完了イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="isError">isError</param>
        /// <param name="isCanceled">isCanceled</param>
        /// <param name="exceptionObject">exceptionObject</param>
        /// <param name="responseCode">responseCode</param>
        /// <param name="responseSize">responseSize</param>
        private void unitManageClient_ExecRequestCompleted(object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject, ushort responseCode, int responseSize)
        {
            // 処理なし
        }

        /// <summary>
        /// ユニットマネージャーリクエスト実行プログレス更新処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="currentValue">現在値</param>
        /// <param name="totalValue">最大値</param>
        private void unitManageClient_ExecRequestProgressChanged(object sender, int currentValue, int totalValue)
        {
            // Only stores the value; timUpdate_Tick copies it to the progress bar on the UI
            // thread.
            this.iProgressBar = currentValue;
        }

        #endregion

        #region 透過処理（ユニット操作処理）

        /// <summary>
        /// ユニットマネージャクライアントの非同期処理中のキャンセル処理
        /// </summary>
        private void cancelConnect()
        {
            // ユニットマネージャクライアントのキャンセル
            this.unitManageClient.CancelAsync();
        }

        /// <summary>
        /// ユニットマネージャクライアントの非同期処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">接続ワーカー処理の起動</param>
        private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread after Shown has connected and checked the unit, and
            // reports its outcome through e.Result as a ConnectWorkerResult. Only
            // UnitManageClientException is caught here; any other exception, such as a
            // FormatException from the parses below, reaches RunWorkerCompleted as e.Error.
            try
            {
                int iBytesReturned = 0;
                // This 16-byte array is replaced by the stream buffer below before anything is
                // sent.
                byte[] byDataSend = new byte[BUFFER_MIN];
                byte[] byDataReceive = new byte[0x2000];

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
                    {
                        // The request body is the target name converted to ASCII with width 64,
                        // followed by one byte of timeout; byte.Parse throws OverflowException for
                        // a timeout above 255.
                        binaryWriter.Write(AppUtil.StringToAsciiBytes(this.onlineDiagnosisForm.stTargetUnit, 64));
                        binaryWriter.Write(byte.Parse(this.onlineDiagnosisForm.stTimeout));
                        // GetBuffer returns the stream's whole underlying array, which can be
                        // longer than the 65 written bytes, and ExecRequest is given that full
                        // length; the array stays usable after the writer and the stream are
                        // disposed.
                        byDataSend = memoryStream.GetBuffer();
                    }
                }

                ushort usCnt = 0;

                // The count is parsed again on every pass, and the result arrays on the parent
                // form must have at least that many entries, since index i goes up to the count
                // minus one.
                for (int i = 0; i < int.Parse(this.onlineDiagnosisForm.stSendCnt); i++)
                {
                    // キャンセルフラグ確認
                    if (this.bPingCancel)
                    {
                        // Leaving the loop here still falls through to the success result, and
                        // usPngExeCnt then holds the number of pings that completed.
                        break;
                    }

                    // The call blocks the worker until the reply arrives; the same 0x2000-byte
                    // receive buffer is reused for every ping.
                    this.unitManageClient.ExecRequest(REQ_PING, byDataSend, byDataSend.Length, byDataReceive, out iBytesReturned);

                    // Reply layout as read, little-endian: an Int16 at offset 0, 4 skipped bytes,
                    // a UInt32 at offset 6, 4 skipped bytes, 16 ASCII bytes at offset 14, 64 ASCII
                    // bytes at offset 30 and an Int16 at offset 94, which is 96 bytes in all.
                    using (MemoryStream memoryStream = new MemoryStream(byDataReceive))
                    {
                        using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                        {
                            this.onlineDiagnosisForm.sPngRet[i] = binaryReader.ReadInt16();
                            binaryReader.ReadBytes(4);
                            this.onlineDiagnosisForm.ulDat[i] = binaryReader.ReadUInt32();
                            binaryReader.ReadBytes(4);
                            // Encoding.ASCII.GetString keeps every byte of the fixed-width field,
                            // so any NUL padding stays in these strings.
                            this.onlineDiagnosisForm.stTrgNamIp[i] = Encoding.ASCII.GetString(binaryReader.ReadBytes(16));
                            this.onlineDiagnosisForm.stTrgNamHst[i] = Encoding.ASCII.GetString(binaryReader.ReadBytes(64));
                            this.onlineDiagnosisForm.sExeTim[i] = binaryReader.ReadInt16();
                        }
                    }

                    // プログレスバー
                    usCnt++;
                    // usCnt counts the completed pings from 1 up to the send count, which stays
                    // within the bar's Maximum set in Load.
                    this.iProgressBar = usCnt;

                    // Ping実行回数
                    this.onlineDiagnosisForm.usPngExeCnt = usCnt;
                }

                // Ping確認後終了
                this.formCloseFlg = true;

                // サーバーとの通信終了
                this.unitManageClient.Disconnect();
            }
            catch (UnitManageClientException ume)
            {
                // Every field of the local struct is assigned before it is stored in e.Result,
                // because C# requires a struct local to be fully assigned before it is used as a
                // whole value.
                ConnectWorkerResult result;
                result.bError = true;
                result.unitManageClientException = ume;

                // これらの値をOnlineDialog側で変更することはないので、
                // ここで初期化している。
                result.bVersionCheckError = false;
                result.bModelNameCheckError = false;
                e.Result = result;
                return;
            }

            {
                // Reached after the loop finishes or breaks on cancellation, so a cancelled run
                // also reports bError false.
                ConnectWorkerResult result;
                result.bError = false;
                result.unitManageClientException = null;

                // これらの値をOnlineDialog側で変更することはないので、
                // ここで初期化している。
                result.bVersionCheckError = false;
                result.bModelNameCheckError = false;
                e.Result = result;
            }
        }

        /// <summary>
        /// ユニットマネージャクライアントの非同期処理完了処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">接続ワーカー処理の起動</param>
        private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is tested first because reading e.Result while Error is set throws; the ||
            // short-circuit keeps the cast from running in that case.
            if (e.Error != null || ((ConnectWorkerResult)e.Result).bError)
            {
                // Worker failures close the dialog with Cancel without showing a message here.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // Stopping timTimeout keeps it from calling CancelAsync after the work has ended.
            // formCloseFlg is already true at this point, so timUpdate_Tick may already have
            // closed the form.
            this.timTimeout.Enabled = false;
            this.timUpdate.Enabled = false;

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region コントロールイベント

        /// <summary>
        /// 接続タイムアウト監視用タイマのTick実行
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void timTimeout_Tick(object sender, EventArgs e)
        {
            // キャンセル
            this.cancelConnect();
        }

        /// <summary>
        /// 更新タイマのTick実行
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private void timUpdate_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread, so it is the only place that updates the bar from the
            // worker's progress count.
            this.progressBar.Value = this.iProgressBar;
            if (this.formCloseFlg)
            {
                this.Close();
            }
        }

        /// <summary>
        /// フォーム表示直後のイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private void OnlinePingProgressForm_Shown(object sender, System.EventArgs e)
        {
            // 接続設定情報および通信デバイス情報の取得
            DataManager dataManager = DataManager.GetInstance();
            // Connection runs here rather than in Load, so the dialog is already on screen while
            // Connect and the checks block the UI thread.
            ConnectSettingData data = dataManager.AttachedData.ConnectSettingData;

            try
            {
                // サーバーへの通信開始
                if (data.BCertify)
                {
                    // User name and password are passed only when the settings require
                    // authentication; otherwise both arguments are null.
                    this.unitManageClient.Connect(data.StrUserName, data.StrPassword);
                }
                else
                {
                    this.unitManageClient.Connect(null, null);
                }

                // A model-name mismatch shows a warning and closes the dialog with Cancel before
                // any ping is sent.
                AppCheckResult appCheckResult = CtrlUtil.CheckModelName(this.unitManageClient);

                if (appCheckResult.IsError)
                {
                    CtrlError ctrlError = new CtrlError(
                        GuiIconIdType.Warning,
                        CLASS_CODE,
                        0,
                        Properties.Resources.OnlineSupportModelErrorMessage);
                    ctrlError.ShowMessageBox();
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }

                // Sends a product-info request on the open connection; any
                // UnitManageClientException it throws is handled by the catch below.
                uint unitVersion = this.getUnitVersion();

                // Ping実行画面
                if (unitVersion < PING_VERSION)
                {
                    // Units reporting a version below 3, for example 2, get an information
                    // message, and the connection opened above is disconnected before the dialog
                    // closes with Cancel.
                    CtrlError ctrlError = new CtrlError(
                        GuiIconIdType.Information,
                        CLASS_CODE,
                        0,
                        Properties.Resources.OnlineDiagnosisPingTestExeUnSupportMessage);

                    ctrlError.ShowMessageBox();

                    // Ping確認後終了
                    this.formCloseFlg = true;

                    // サーバーとの通信終了
                    this.unitManageClient.Disconnect();

                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }

                // タイマ開始
                this.timTimeout.Enabled = true;
                // The timers start only after both checks pass, so the timeout and progress
                // updates cover just the ping run.
                this.timUpdate.Enabled = true;
            }
            catch (UnitManageClientException ume)
            {
                // The message joins the text mapped from the error code with the ping-failure
                // text, separated by a CRLF line break.
                CtrlError ctrlError = new CtrlError(
                    GuiIconIdType.Warning,
                    CLASS_CODE,
                    0,
                    string.Format(
                        "{0}\r\n{1}",
                        this.UmceErrorCode2ErrorMessage(ume.ErrorCode),
                        Properties.Resources.FailToPingTestMessage));

                ctrlError.ShowMessageBox();

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // Only reached when the try block ran to its end; every failure path above returns
            // first, so the worker never starts on a dialog that is closing.
            this.ConnectWorker.RunWorkerAsync();
            // Cancel is enabled only once the worker is running, so a click always has a ping loop
            // for the flag to stop.
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// WndProc処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // WM_SYSKEYDOWN（Alt+F4）
            if (m.Msg == 0x104)
            {
                // 0x73 is the Windows virtual-key code for F4, so this matches Alt+F4 arriving as
                // a system key.
                if (m.WParam.ToInt32() == 0x73)
                {
                    // Returning without calling base.WndProc drops the key, so the dialog cannot
                    // be closed by the keyboard while pings run.
                    m.Result = System.IntPtr.Zero;
                    return;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// 中止押下処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // キャンセルフラグセット
            this.bPingCancel = true;

            // キャンセル
            this.cancelConnect();
        }

        #endregion

        #region 透過処理

        /// <summary>
        /// ユニットバージョン取得
        /// </summary>
        /// <returns>ユニットバージョン</returns>
        private uint getUnitVersion()
        {
            // Sends a 16-byte zero-filled product-info request and reads the version as a
            // little-endian UInt32 at offset 42 of the reply, so bytes 42 to 45 form the number
            // compared with PING_VERSION. Exceptions from ExecRequest are not caught here and
            // reach the caller.
            uint unitVersion;

            // データ送受信部のデータ判定
            byte[] byDataSend = new byte[BUFFER_MIN];
            byte[] byDataReceive = new byte[BUFFER_MAX];

            // データ設定
            int iBytesReturned = 0;

            // リクエスト送信処理
            this.unitManageClient.ExecRequest((ushort)REQ_PRODUCT_INFO, byDataSend, byDataSend.Length, byDataReceive, out iBytesReturned);

            using (MemoryStream memoryStream = new MemoryStream(byDataReceive))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                {
                    binaryReader.ReadBytes(42);
                    unitVersion = binaryReader.ReadUInt32();
                }
            }

            return unitVersion;
        }

        /// <summary>
        /// ユニットマネージャクライアント例外情報変換処理
        /// </summary>
        /// <param name="unitManageClientError">ユニットマネージャクライアント例外情報</param>
        /// <returns>エラーメッセージ</returns>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            string txt;

            // Each listed client error is mapped to its own resource string; Shown uses the result
            // as the first line of the ping-failure warning.
            switch (unitManageClientError)
            {
                case UnitManageClientError.GENERAL_ERROR:
                    txt = Properties.Resources.UmceGeneralErrorMessage;
                    break;

                case UnitManageClientError.TIMEOUT:
                    txt = Properties.Resources.UmceTimeoutMessage;
                    break;

                case UnitManageClientError.IO_ERROR:
                    txt = Properties.Resources.UmceIoErrorMessage;
                    break;

                case UnitManageClientError.INVALID_USER:
                    txt = Properties.Resources.UmceInvalidUserMessage;
                    break;

                case UnitManageClientError.INVALID_PASSWORD:
                    txt = Properties.Resources.UmceInvalidPasswordMessage;
                    break;

                case UnitManageClientError.CONNECT_OVER:
                    txt = Properties.Resources.UmceConnectOverMessage;
                    break;

                case UnitManageClientError.UNIT_NOT_FOUND:
                    txt = Properties.Resources.UmceUnitNotFoundMessage;
                    break;

                case UnitManageClientError.MANY_UNIT_FOUND:
                    txt = Properties.Resources.UmceManyUnitFoundMessage;
                    break;

                case UnitManageClientError.CONNECT_ALREADY:
                    txt = Properties.Resources.UmceConnectAlreadyMessage;
                    break;

                case UnitManageClientError.CONNECT_REFUSED:
                    txt = Properties.Resources.UmceConnectRefusedMessage;
                    break;

                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    txt = Properties.Resources.UmceConnectUnitErrorMessage;
                    break;

                case UnitManageClientError.DISCONNECTED:
                    txt = Properties.Resources.UmceDisconnectedMessage;
                    break;

                case UnitManageClientError.INVALID_REQUEST:
                    txt = Properties.Resources.UmceInvalidRequestMessage;
                    break;

                case UnitManageClientError.INVALID_RESPONSE:
                    txt = Properties.Resources.UmceInvalidResponseMessage;
                    break;

                case UnitManageClientError.UNIT_NO_MEMORY:
                    txt = Properties.Resources.UmceUnitNoMemoryMessage;
                    break;

                case UnitManageClientError.UNIT_FILE_NOT_OPENED:
                    txt = Properties.Resources.UmceUnitFileNotOpenedMessage;
                    break;

                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:
                    txt = Properties.Resources.UmceUnitFileAcccessDeniedMessage;
                    break;

                case UnitManageClientError.UNIT_FILE_IO_ERROR:
                    txt = Properties.Resources.UmceUnitFileIoErrorMessage;
                    break;

                case UnitManageClientError.UNIT_DISK_DISABLE:
                    txt = Properties.Resources.UmceUnitDiskDisableMessage;
                    break;

                case UnitManageClientError.ABORTED_BY_PEER:
                    txt = Properties.Resources.UmceAbortedByPeerMessage;
                    break;

                case UnitManageClientError.HOST_PATH_TOO_LONG:
                    txt = Properties.Resources.UmceHostPathTooLongMessage;
                    break;

                case UnitManageClientError.HOST_BAD_PATHNAME:
                    txt = Properties.Resources.UmceHostBadPathnameMessage;
                    break;

                case UnitManageClientError.HOST_READONLY_FILE:
                    txt = Properties.Resources.UmceReadonlyFileMessage;
                    break;

                case UnitManageClientError.HOST_FILE_ACCESS_DENIED:
                    txt = Properties.Resources.UmceHostFileAccessDeniedMessage;
                    break;

                case UnitManageClientError.HOST_FILE_IO_ERROR:
                    txt = Properties.Resources.UmceHostFileIoErrorMessage;
                    break;

                case UnitManageClientError.HOST_DISK_FULL:
                    txt = Properties.Resources.UmceHostDiskFullMessage;
                    break;

                case UnitManageClientError.UNIT_IS_NOT_FILE:
                    txt = Properties.Resources.UmceUnitIsNotFileMessage;
                    break;

                case UnitManageClientError.UNIT_FILE_NOT_FOUND:
                    txt = Properties.Resources.UmceUnitFileNotFoundMessage;
                    break;

                case UnitManageClientError.UNIT_PATH_TOO_LONG:
                    txt = Properties.Resources.UmceUnitPathTooLongMessage;
                    break;

                case UnitManageClientError.UNIT_BAD_PATHNAME:
                    txt = Properties.Resources.UmceUnitBadPathnameMessage;
                    break;

                // Any error value not listed above falls back to the unknown-error message, so the
                // result is never null.
                default:
                    txt = Properties.Resources.UmceUnknownErrorMessage;
                    break;
            }

            return txt;
        }
        #endregion

        /// <summary>
        /// 接続ワーカー処理の結果情報
        /// </summary>
        private struct ConnectWorkerResult
        {
            /// <summary>
            /// エラー/成功
            /// </summary>
            public bool bError;

            /// <summary>
            /// 例外情報
            /// </summary>
            public UnitManageClientException unitManageClientException;

            /// <summary>
            /// バージョンチェックエラー
            /// </summary>
            public bool bVersionCheckError;

            /// <summary>
            /// 機種名チェックエラー
            /// </summary>
            public bool bModelNameCheckError;
        }
    }
}
