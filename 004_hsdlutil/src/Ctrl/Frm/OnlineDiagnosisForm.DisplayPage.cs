/*
 * Runs the online diagnosis dialog from load to close. On load it checks the connection in a
 * background worker behind a modal wait form, then reads the unit's operating mode. Once shown, it
 * fills the selected tab and starts two timers that refresh the page and the unit clock. Every
 * request goes through RequestPage, which leaves the raw response in the shared byCommData buffer
 * and its length in ireciveByteNum, so each display step must read the buffer right after its own
 * request, before the next request overwrites it. Both timers pause while the wait form is
 * visible.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// オンライン診断画面：生成、接続、ページ表示の更新、終了
    /// （画面部品と各ページの表示処理は他の部分に記述）
    /// </summary>
    public partial class OnlineDiagnosisForm
    {
        /// <summary>認証エラーで閉じた場合 true（呼び出し側が接続設定画面を再表示する）</summary>
        public bool bShowConnectSettingFormAgain = false;

        /// <summary>診断要求の受信データ（各ページの表示処理が読む）</summary>
        private byte[] byCommData = new byte[OnlineDiagnosisConst.BUFFER_MAX];
        /// <summary>受信データのバイト数</summary>
        private int ireciveByteNum;
        /// <summary>ユニットの動作モード</summary>
        private ModuleMode moduleMode = ModuleMode.NONE;
        /// <summary>CFフォーマット確認チェック</summary>
        private bool bFormatCheck = false;

        /// <summary>PINGテスト結果（最大50件）</summary>
        internal short[] sPngRet = new short[50];
        internal uint[] ulDat = new uint[50];
        internal short[] sExeTim = new short[50];
        internal string[] stTrgNamIp = new string[50];
        internal string[] stTrgNamHst = new string[50];
        internal int lCodePage;
        internal ushort usPngExeCnt;
        /// <summary>PINGテスト条件</summary>
        internal string stTargetUnit;
        internal string stTimeout;
        internal string stSendCnt;

        /// <summary>ロギング・イベント・帳票の一覧（最終ファイル取得用）</summary>
        private byte[] loggingSettingListData = new byte[OnlineDiagnosisConst.BUFFER_MAX];
        private byte[] eventSettingListData = new byte[OnlineDiagnosisConst.BUFFER_MAX];
        private byte[] reportSettingListData = new byte[OnlineDiagnosisConst.BUFFER_MAX];
        private object loggingCtrlLock = new object();
        private object eventCtrlLock = new object();
        private object reportCtrlLock = new object();

        /// <summary>
        /// Load reads bError, unitManageClientException and bModelNameCheckError from this only
        /// after the wait dialog returns, so it has to be filled by then.
        /// </summary>
        private ConnectWorkerResult connectWorkerResult;
        private UnitControlResult control_result;

        public OnlineDiagnosisForm()
        {
            InitializeComponent();
            // The wait form is created once and reused; both timers check its Visible state to
            // pause refreshing during a control operation.
            this.waitForm = new WaitForm();
            this.DialogCancelButton = this.btnClose;
        }

        private void OnlineDiagnosisForm_Load(object sender, EventArgs e)
        {
            // Both timers are stopped before connecting so that no refresh request runs before the
            // connection check has finished.
            this.timerUpdate.Enabled = false;
            this.timStatusDisplayUpdate.Enabled = false;

            // 接続確認（バックグラウンド）
            this.ConnectWorker.RunWorkerAsync();
            this.waitForm.lblStatus.Text = Resources.NowConnectingPleaseWaitOnlineDiagnosisMessage;
            // ShowDialog blocks this handler until the wait form closes, so the connect result
            // below is read only after that.
            this.waitForm.ShowDialog(this);

            ConnectWorkerResult result = this.connectWorkerResult;
            if (result.bError)
            {
                UnitManageClientError code = result.unitManageClientException.ErrorCode;
                // A wrong user or password shows no message here; the flag tells the caller to
                // reopen the connection settings, and Cancel closes this form in either case.
                if (code == UnitManageClientError.INVALID_USER || code == UnitManageClientError.INVALID_PASSWORD)
                {
                    this.bShowConnectSettingFormAgain = true;
                }
                else
                {
                    // Any other connection error shows the translated client error followed by the
                    // start-failure text before cancelling.
                    CtrlError error = new CtrlError(GuiIconIdType.Error, 1019, 0,
                        string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(code), Resources.FailToStartDiagnosisMessage));
                    error.ShowMessageBox(this);
                }
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (result.bModelNameCheckError)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.OnlineSupportModelErrorMessage);
                error.ShowMessageBox(this);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // 動作モード
            if (RequestPage(OnlineDiagnosisConst.REQ_UNIT_MODE) && this.ireciveByteNum >= 8)
            {
                // This runs only when at least 8 bytes came back, because the mode is a 16-bit
                // value at offset 6; otherwise moduleMode stays NONE.
                this.moduleMode = (ModuleMode)BitConverter.ToUInt16(this.byCommData, 6);
            }
        }

        private void OnlineDiagnosisForm_Shown(object sender, EventArgs e)
        {
            // Setting DialogResult during Load already ends the dialog; this check keeps a failed
            // connection from starting the timers or sending page requests.
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            UpdatePage();
            this.timerUpdate.Enabled = true;
            this.timStatusDisplayUpdate.Enabled = true;
        }

        private void OnlineDiagnosisForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timers here keeps any further tick from sending a request after the
            // dialog is gone.
            this.timerUpdate.Enabled = false;
            this.timStatusDisplayUpdate.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tabControlTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab change refreshes the new page at once instead of waiting for the next tick.
            UpdatePage();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // 制御中（待ち画面表示中）は更新しない
            if (this.waitForm.Visible)
            {
                return;
            }
            UpdatePage();
        }

        /// <summary>
        /// The unit clock is a 32-bit count of seconds at offset 6, so at least 10 bytes are
        /// needed; on any failure the last shown time stays.
        /// </summary>
        private void timStatusDisplayUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // ユニット時刻の表示
            if (this.waitForm.Visible || !RequestPage(OnlineDiagnosisConst.REQ_UNIT_TIME) || this.ireciveByteNum < 10)
            {
                return;
            }
            // For example, 86400 gives 1970/01/02 00:00:00; ToLocalTime treats this
            // unspecified-kind value as UTC and shifts it to the PC's time zone.
            DateTime time = new DateTime(1970, 1, 1).AddSeconds(BitConverter.ToUInt32(this.byCommData, 6));
            this.txtModuleTime.Text = time.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// 表示中のページの情報をユニットから読んで表示する
        /// </summary>
        private void UpdatePage()
        {
            // The unit information and ping pages handle themselves. Every other page sends its
            // own request and calls the matching _Display on success or _Display_Clear on failure,
            // so a failed read blanks the page instead of leaving old values.
            switch (this.tabControlTool.SelectedIndex)
            {
                case OnlineDiagnosisConst.UNIT_INFORMATION_PAGE:
                    UnitInformation_Display();
                    break;
                case OnlineDiagnosisConst.MAIL_STATSU_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_MAIL_STATSU_INFO)) MailStatus_Display(); else MailStatus_Display_Clear();
                    break;
                case OnlineDiagnosisConst.PRODUCT_INFORMATION_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_PRODUCT_INFO)) ProductInformation_Display(); else ProductInformation_Display_Clear();
                    break;
                case OnlineDiagnosisConst.UNIT_CONTROL_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_CF_INFO)) UnitControl_Display(); else UnitControl_Display_Clear();
                    break;
                case OnlineDiagnosisConst.LOGGING_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_LOGGING_INFO)) Logging_Display(); else Logging_Display_Clear();
                    break;
                case OnlineDiagnosisConst.EVENT_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_EVENT_INFO)) Event_Display(); else Event_Display_Clear();
                    break;
                case OnlineDiagnosisConst.REPORT_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_REPORT_INFO)) Report_Display(); else Report_Display_Clear();
                    break;
                case OnlineDiagnosisConst.PING_PAGE:
                    PingTest_Display();
                    break;
                case OnlineDiagnosisConst.EX_EVENT_PAGE:
                    if (RequestPage(OnlineDiagnosisConst.REQ_EX_EVENT_INFO)) ExEvent_Display(); else ExEvent_Display_Clear();
                    break;
            }
        }

        /// <summary>
        /// 診断要求を実行し、受信データを byCommData に置く
        /// </summary>
        /// <returns>正常終了なら true</returns>
        private bool RequestPage(int requestCode)
        {
            OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();
            // Each call uses a new communication object and BUFFER_MIN zero bytes as the send
            // data, so only the request code varies.
            byte[] sendBytes = new byte[OnlineDiagnosisConst.BUFFER_MIN];
            bool bModelNameCheckError;
            // Clearing the shared buffer first keeps bytes from an earlier, longer response from
            // showing through a shorter one.
            Array.Clear(this.byCommData, 0, this.byCommData.Length);
            ushort ret = communication.repuestExecute((ushort)requestCode, sendBytes, this.byCommData,
                OnlineDiagnosisConst.NO_MESSAGE, out this.ireciveByteNum, out bModelNameCheckError);
            // Success needs all three conditions: return code 0, no model-name mismatch, and
            // RetEnum not Error. ireciveByteNum is set by the call in every case.
            return ret == 0 && !bModelNameCheckError && communication.RetEnum != OnlineDiagnosisReturnEnum.Error;
        }

        /// <summary>
        /// ユニット情報（動作状態、現在のエラー、エラー履歴16件）の表示
        /// 応答：動作状態(2) エラー有無(2) 予約(2) 現在のエラー(32) 履歴(32×16)、
        /// エラー１件：発生時刻(4, 1970年からの秒) 予約(4) エラーコード(2) 予約(22)
        /// </summary>
        private void UnitInformation_Display()
        {
            if (!RequestPage(OnlineDiagnosisConst.REQ_UNIT_INFO))
            {
                // btnUpdate is enabled again on both the failure path and the success path.
                this.btnUpdate.Enabled = true;
                return;
            }
            using (MemoryStream ms = new MemoryStream(this.byCommData))
            using (BinaryReader br = new BinaryReader(ms))
            {
                // Six bytes are skipped before the status, the same offset the mode and clock
                // reads use. Status 1 selects the OK text and any other value the NG text. The
                // error flag and two reserved bytes are read and discarded.
                br.ReadBytes(2);
                br.ReadInt32();
                ushort status = br.ReadUInt16();
                br.ReadUInt16();
                br.ReadBytes(2);
                this.txtWork.Text = status == 1 ? Resources.OnlineDiagnosisCfOkText : Resources.OnlineDiagnosisCfNgText;

                string time;
                // The current error is the 32-byte entry at offset 12; code 0 means no error and
                // leaves the box empty.
                ushort code = ReadErrorEntry(br, out time);
                this.txtError.Text = code == 0 ? "" : string.Format(Resources.FormatHexToStringText, code);

                // At most 16 rows are filled, starting after the grid's fixed rows, stopping early
                // if the grid has fewer rows. History entry i starts at offset 44 + 32×i; for
                // example, i = 1 is at 76.
                for (int i = 0; i < 16 && this.grdErrorHistory.Rows.Fixed + i < this.grdErrorHistory.Rows.Count; i++)
                {
                    int row = this.grdErrorHistory.Rows.Fixed + i;
                    code = ReadErrorEntry(br, out time);
                    // An empty slot (code 0) blanks the row. Otherwise column 0 shows the 1-based
                    // position, and the code and time columns are written only when the grid has
                    // more than two columns.
                    this.grdErrorHistory[row, 0] = code == 0 ? "" : (i + 1).ToString();
                    if (this.grdErrorHistory.Cols.Count > 2)
                    {
                        this.grdErrorHistory[row, 1] = code == 0 ? "" : string.Format(Resources.FormatHexToStringText, code);
                        this.grdErrorHistory[row, 2] = time;
                    }
                }
            }
            this.btnUpdate.Enabled = true;
        }

        /// <summary>
        /// Consumes exactly 32 bytes (4 + 4 + 2 + 22) so that consecutive calls stay aligned; the
        /// time string is empty when the code is 0.
        /// </summary>
        private static ushort ReadErrorEntry(BinaryReader br, out string time)
        {
            uint seconds = br.ReadUInt32();
            br.ReadBytes(4);
            ushort code = br.ReadUInt16();
            br.ReadBytes(22);
            time = code == 0 ? "" : new DateTime(1970, 1, 1).AddSeconds(seconds).ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
            return code;
        }

        /// <summary>
        /// 応答中の文字列（NUL終端）をユニットのコードページで文字列にする
        /// </summary>
        private static string ByteToString(byte[] bytes, int length)
        {
            // length is clamped to 0..bytes.Length, and decoding stops at the first NUL inside
            // that range. For example, bytes 41 42 00 43 with length 10 give count 4 and end 2, so
            // two bytes are decoded; a negative length yields an empty string.
            int count = Math.Min(bytes.Length, Math.Max(length, 0));
            int end = Array.IndexOf(bytes, (byte)0, 0, count);
            // The code page comes from the application-wide AppBaseManager instance, not from
            // lCodePage.
            return Encoding.GetEncoding(AppBaseManager.GetInstance().CodePage).GetString(bytes, 0, end < 0 ? count : end);
        }

        /// <summary>
        /// ユニットのバージョンを取得する（製品情報の+38）
        /// </summary>
        private uint getUnitVersion(UnitManageClient unitManageClient)
        {
            byte[] reqBytes = new byte[OnlineDiagnosisConst.BUFFER_MIN];
            byte[] resBytes = new byte[OnlineDiagnosisConst.BUFFER_MAX];
            int resSize;
            // This goes through the caller's open client rather than RequestPage, so the shared
            // byCommData buffer is left untouched.
            unitManageClient.ExecRequest((ushort)OnlineDiagnosisConst.REQ_PRODUCT_INFO, reqBytes, reqBytes.Length, resBytes, out resSize);
            return BitConverter.ToUInt32(resBytes, 38);
        }
    }
}
