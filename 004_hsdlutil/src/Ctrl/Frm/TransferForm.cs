/*
 * Edits the FTP-transfer and mail-send destinations of one logging, event, report or ExEvent
 * setting held by the DataManager singleton, as a modal dialog. On load it calls StartChange,
 * builds the destination lists from the system FTP and mail tables, and copies the stored values
 * into the check boxes and combo boxes. The sub-dialog buttons first write the screen back into
 * the stored setting, so the summary forms and MailContentForm see current values, then rebuild
 * from that store. Closing with OK validates, writes the screen into the store, optimizes device
 * data and commits; closing with Cancel asks for confirmation when something changed, then rolls
 * back.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class TransferForm : DialogForm
    {
        #region 定数定義
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 771;
        #endregion

        #region "フィールド"
        /// <summary>
        /// 転送先情報を持つデータの種別
        /// </summary>
        private SettingType _settingType;
        /// <summary>
        /// 転送先情報を持つデータの番号
        /// </summary>
        private int _settingIndex = -1;
        /// <summary>
        /// 転送先情報のデータ番号
        /// </summary>
        private int _transferIndex = -1;
        /// <summary>
        /// 画面を修正したか
        /// </summary>
        private bool isChanged = false;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// Write-only; it must be set before the dialog is shown, because Load already switches on
        /// it to choose which setting array to read. A value not listed in the switches leaves
        /// GetLoggingTransferData returning null.
        /// </summary>
        public SettingType SettingType
        {
            set { this._settingType = value; }
        }
        /// <summary>
        /// Index into the array chosen by SettingType. It starts at -1, so leaving it unset makes
        /// the first array access in Load throw an index exception.
        /// </summary>
        public int SettingIndex
        {
            set { this._settingIndex = value; }
        }
        public int TransferIndex
        {
            set { this._transferIndex = value; }
        }
        #endregion

        #region "コンストラクタ"
        public TransferForm()
        {
            // The designer gives all six combo boxes the same ItemName; these lines replace it
            // with a separate resource string for each one.
            InitializeComponent();
            cmbMailDetailData3.ItemName = Resources.TransferFormCmbMailDetailData3ItemName;
            cmbMailDetailData2.ItemName = Resources.TransferFormCmbMailDetailData2ItemName;
            cmbMailDetailData1.ItemName = Resources.TransferFormCmbMailDetailData1ItemName;
            cmbFtpData3.ItemName = Resources.TransferFormCmbFtpData3ItemName;
            cmbFtpData2.ItemName = Resources.TransferFormCmbFtpData2ItemName;
            cmbFtpData1.ItemName = Resources.TransferFormCmbFtpData1ItemName;
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// 画面ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransferForm_Load(object sender, EventArgs e)
        {
            DataManager DM = DataManager.GetInstance();
            // StartChange is paired with the Commit on OK or the Rollback on Cancel in
            // TransferForm_FormClosing, so every SetLoggingTransferData call made while the dialog
            // is open can still be discarded.
            DM.StartChange();
            /* 各リストの再描画 */
            RedrawComboList();
            /* データチェック */
            LoggingTransferData loggingTransferData = GetLoggingTransferData();
            /* FTP */
            this.chkFtpTransfer.BoolValue = loggingTransferData.BFtpTransfer;
            // These index values are keys of the maps built in RedrawComboList, so the lists must
            // be rebuilt before these assignments can select an entry.
            this.cmbFtpData1.IntValue = loggingTransferData.IFtpDataIndex1;
            this.cmbFtpData2.IntValue = loggingTransferData.IFtpDataIndex2;
            this.cmbFtpData3.IntValue = loggingTransferData.IFtpDataIndex3;
            /* メール */
            this.chkMailSend.BoolValue = loggingTransferData.BMailSend;
            this.cmbMailDetailData1.IntValue = loggingTransferData.IMailDetailDataIndex1;
            this.cmbMailDetailData2.IntValue = loggingTransferData.IMailDetailDataIndex2;
            this.cmbMailDetailData3.IntValue = loggingTransferData.IMailDetailDataIndex3;

            /* 表示状態の変更 */
            RedrawControls(null);

            // Filling the controls above can raise DataChanged, which sets this flag; clearing it
            // afterwards means only the user's own edits lead to the cancel confirmation.
            this.isChanged = false;
        }

        /// <summary>
        /// フォームクロージング時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK and Cancel come from the DialogResult of the two buttons set in the designer; any
            // other result matches neither branch.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // データ送信設定登録後のチェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open before anything from the screen
                    // is written, so the user can correct the selections.
                    e.Cancel = true;
                    return;
                }

                /* 入力情報の取得 */
                DataManager DM = DataManager.GetInstance();
                /* 保持データ更新 */
                SetLoggingTransferData(GetLoggingTransferDataFromScreen());
                /* 一貫性チェック */
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }
                // Runs after the screen values are written into the store, so it works on the
                // updated setting for this type and index.
                DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                try
                {
                    /* コミット */
                    DM.Commit();
                }
                catch (AppException exc)
                {
                    // When the commit fails, the message is shown with this class code and the
                    // close is cancelled, leaving the dialog open and the change uncommitted.
                    exc.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Without edits the dialog closes with no prompt; with edits, any answer but OK
                // keeps it open.
                if (isChanged)
                {
                    /* 「キャンセルしますが、よろしいですか」の確認 */
                    CtrlError exhandling = new CtrlError(
                        GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    if (exhandling.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                /* 既存の変更を破棄 */
                DataManager DM = DataManager.GetInstance();
                // Rollback also covers what btnFtp_Click, btnMail_Click and btnMailContent_Click
                // wrote into the store before opening their sub-dialogs.
                DM.Rollback();
            }
        }

        /// <summary>
        /// FTP転送,メール送信の項目は全て「無し」であるかをチェック
        /// </summary>
        /// <returns>エラー有：false,エラー無：true</returns>
        private bool CheckRequired()
        {
            /* FTP転送 */
            if (chkFtpTransfer.Checked && cmbFtpData1.IntValue == -1
                && cmbFtpData2.IntValue == -1
                && cmbFtpData3.IntValue == -1)
            {
                // -1 in all three FTP combo boxes while transfer is on counts as no server chosen.
                // OK turns transfer off and checking continues; Cancel returns false, which
                // cancels the close.
                CtrlError exhandling = new CtrlError(
                        GuiIconIdType.Warning, CLASS_CODE, 0, Resources.FtpDataRequiredConfirmMessage);
                DialogResult result = exhandling.ShowMessageBox(MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    /* データ送信をしないに変更 */
                    chkFtpTransfer.Checked = false;
                }
                else
                {
                    return false;
                }
            }
            /* メール送信 */
            if (chkMailSend.Checked && cmbMailDetailData1.IntValue == -1
                && cmbMailDetailData2.IntValue == -1
                && cmbMailDetailData3.IntValue == -1)
            {
                // Same rule for the three mail destinations: OK turns mail sending off, Cancel
                // stops the save.
                CtrlError exhandling = new CtrlError(
                        GuiIconIdType.Warning, CLASS_CODE, 0, Resources.MailDetailDataRequiredConfirmMessage);
                DialogResult result = exhandling.ShowMessageBox(MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    /* データ送信をしないに変更 */
                    chkMailSend.Checked = false;
                }
                else
                {
                    return false;
                }
            }
            /* SMTPサーバ名orメールアドレスが未入力でメール送信有りのチェック */
            DataManager DM = DataManager.GetInstance();
            // This check runs after the two prompts, so when the user has just let mail sending be
            // turned off, chkMailSend is false and the SMTP error below is skipped.
            MailData mailData = DM.SettingData.SystemSettingData.MailData;
            // A null or empty SMTP server name or mail address blocks saving while mail sending is
            // on; unlike the prompts above, this error offers no way to continue.
            if (chkMailSend.Checked && (string.IsNullOrEmpty(mailData.StrSmtpServerName) || string.IsNullOrEmpty(mailData.StrMailAddress)))
            {
                CtrlError exhandling = new CtrlError(
                GuiIconIdType.Error, CLASS_CODE, 0, Resources.MailSmtpMailAddressRequiredErrorMessage);
                exhandling.ShowMessageBox();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 一貫性チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckConsistency()
        {
            return true;
        }

        /// <summary>
        ///  転送先情報を格納したクラスを返す
        /// </summary>
        /// <returns>転送先情報</returns>
        private LoggingTransferData GetLoggingTransferData()
        {
            DataManager DM = DataManager.GetInstance();

            LoggingTransferData loggingTransferData = null;
            // Logging returns the stored object itself, so changes to it go straight into the
            // store; Event and Report return a new object filled field by field; ExEvent copies
            // only the FTP fields. Any other type returns null.
            switch (this._settingType)
            {
                case SettingType.Logging:
                    loggingTransferData = DM.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTransferData;
                    break;
                case SettingType.Event:
                    EventTransferData eventTransferData = DM.SettingData.EventSettingDataArray[this._settingIndex].EventTransferData;
                    loggingTransferData = new LoggingTransferData();
                    loggingTransferData.BFtpTransfer = eventTransferData.BFtpTransfer;
                    loggingTransferData.IFtpDataIndex1 = eventTransferData.IFtpDataIndex1;
                    loggingTransferData.IFtpDataIndex2 = eventTransferData.IFtpDataIndex2;
                    loggingTransferData.IFtpDataIndex3 = eventTransferData.IFtpDataIndex3;
                    loggingTransferData.BMailSend = eventTransferData.BMailSend;
                    loggingTransferData.IMailDetailDataIndex1 = eventTransferData.IMailDetailDataIndex1;
                    loggingTransferData.IMailDetailDataIndex2 = eventTransferData.IMailDetailDataIndex2;
                    loggingTransferData.IMailDetailDataIndex3 = eventTransferData.IMailDetailDataIndex3;
                    // The caller gets the clone, not the stored MailContentData.
                    loggingTransferData.MailContentData = (MailContentData)eventTransferData.MailContentData.Clone();
                    break;
                case SettingType.Report:
                    ReportTransferData reportTransferData = DM.SettingData.ReportSettingDataArray[this._settingIndex].ReportTransferData;
                    loggingTransferData = new LoggingTransferData();
                    loggingTransferData.BFtpTransfer = reportTransferData.BFtpTransfer;
                    loggingTransferData.IFtpDataIndex1 = reportTransferData.IFtpDataIndex1;
                    loggingTransferData.IFtpDataIndex2 = reportTransferData.IFtpDataIndex2;
                    loggingTransferData.IFtpDataIndex3 = reportTransferData.IFtpDataIndex3;
                    loggingTransferData.BMailSend = reportTransferData.BMailSend;
                    loggingTransferData.IMailDetailDataIndex1 = reportTransferData.IMailDetailDataIndex1;
                    loggingTransferData.IMailDetailDataIndex2 = reportTransferData.IMailDetailDataIndex2;
                    loggingTransferData.IMailDetailDataIndex3 = reportTransferData.IMailDetailDataIndex3;
                    loggingTransferData.MailContentData = (MailContentData)reportTransferData.MailContentData.Clone();
                    break;
                // For ExEvent only the four FTP fields are copied; the mail fields keep whatever a
                // new LoggingTransferData holds, and RedrawControls hides the mail group for this
                // type.
                case SettingType.ExEvent:
                    EventTransferData exEventTransferData = DM.SettingData.ExEventSettingDataArray[this._settingIndex].EventSettingData.EventTransferData;
                    loggingTransferData = new LoggingTransferData();
                    loggingTransferData.BFtpTransfer = exEventTransferData.BFtpTransfer;
                    loggingTransferData.IFtpDataIndex1 = exEventTransferData.IFtpDataIndex1;
                    loggingTransferData.IFtpDataIndex2 = exEventTransferData.IFtpDataIndex2;
                    loggingTransferData.IFtpDataIndex3 = exEventTransferData.IFtpDataIndex3;
                    break;
            }
            return loggingTransferData;
        }

        /// <summary>
        /// 転送先情報を保持データに保存
        /// </summary>
        /// <param name="loggingTransferData">転送先情報</param>
        private void SetLoggingTransferData(LoggingTransferData loggingTransferData)
        {
            DataManager DM = DataManager.GetInstance();

            switch (this._settingType)
            {
                case SettingType.Logging:
                    // Logging stores the passed object as it is, including whatever
                    // MailContentData it carries.
                    DM.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTransferData = loggingTransferData;
                    break;

                case SettingType.Event:
                    EventTransferData eventTransferData = new EventTransferData();
                    eventTransferData.BFtpTransfer = loggingTransferData.BFtpTransfer;
                    eventTransferData.IFtpDataIndex1 = loggingTransferData.IFtpDataIndex1;
                    eventTransferData.IFtpDataIndex2 = loggingTransferData.IFtpDataIndex2;
                    eventTransferData.IFtpDataIndex3 = loggingTransferData.IFtpDataIndex3;
                    eventTransferData.BMailSend = loggingTransferData.BMailSend;
                    eventTransferData.IMailDetailDataIndex1 = loggingTransferData.IMailDetailDataIndex1;
                    eventTransferData.IMailDetailDataIndex2 = loggingTransferData.IMailDetailDataIndex2;
                    eventTransferData.IMailDetailDataIndex3 = loggingTransferData.IMailDetailDataIndex3;
                    // Mail content is read from the currently stored setting, not from the
                    // argument, so the stored content is kept; this read must come before the
                    // assignment below replaces the stored object.
                    eventTransferData.MailContentData = (MailContentData)this.GetLoggingTransferData().MailContentData.Clone();
                    DM.SettingData.EventSettingDataArray[this._settingIndex].EventTransferData = eventTransferData;
                    break;
                case SettingType.Report:
                    ReportTransferData reportTransferData = new ReportTransferData();
                    reportTransferData.BFtpTransfer = loggingTransferData.BFtpTransfer;
                    reportTransferData.IFtpDataIndex1 = loggingTransferData.IFtpDataIndex1;
                    reportTransferData.IFtpDataIndex2 = loggingTransferData.IFtpDataIndex2;
                    reportTransferData.IFtpDataIndex3 = loggingTransferData.IFtpDataIndex3;
                    reportTransferData.BMailSend = loggingTransferData.BMailSend;
                    reportTransferData.IMailDetailDataIndex1 = loggingTransferData.IMailDetailDataIndex1;
                    reportTransferData.IMailDetailDataIndex2 = loggingTransferData.IMailDetailDataIndex2;
                    reportTransferData.IMailDetailDataIndex3 = loggingTransferData.IMailDetailDataIndex3;
                    // Same order as the Event case: read the stored mail content before
                    // overwriting the stored transfer data.
                    reportTransferData.MailContentData = (MailContentData)this.GetLoggingTransferData().MailContentData.Clone();
                    DM.SettingData.ReportSettingDataArray[this._settingIndex].ReportTransferData = reportTransferData;
                    break;

                case SettingType.ExEvent:
                    EventTransferData exEventTransferData = new EventTransferData();
                    exEventTransferData.BFtpTransfer = loggingTransferData.BFtpTransfer;
                    exEventTransferData.IFtpDataIndex1 = loggingTransferData.IFtpDataIndex1;
                    exEventTransferData.IFtpDataIndex2 = loggingTransferData.IFtpDataIndex2;
                    exEventTransferData.IFtpDataIndex3 = loggingTransferData.IFtpDataIndex3;
                    // ExEvent writes a new EventTransferData carrying only the FTP fields into the
                    // nested EventSettingData.
                    DM.SettingData.ExEventSettingDataArray[this._settingIndex].EventSettingData.EventTransferData = exEventTransferData;
                    break;
            }
        }

        /// <summary>
        /// 項目への変更があったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // 通知レポートの場合はEXCELファイルの容量チェック
            if ((object)sender == (object)chkMailSend
                && chkMailSend.Checked
                && _settingType == SettingType.Report
                && DataManager.GetExcelTemplateFileSize(_settingIndex) > 524288)
            {
                // The 524288 limit is checked only when mail sending is switched on for a Report.
                // The check box is turned back off and this call returns without marking a change;
                // if unchecking raises CheckedChanged again, that nested call passes this test and
                // does the redraw.
                chkMailSend.Checked = false;
                CtrlError exhandling = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, 0, Resources.ExcelTemplateFileSizeCheckMailReportTransferErrorMessage);
                exhandling.ShowMessageBox();
                return;
            }

            // Any other edit refreshes the enabled states for the sender and sets the flag that
            // later brings up the cancel confirmation.
            RedrawControls(sender);
            this.isChanged = true;
        }

        /// <summary>
        /// 画面表示状態の更新
        /// </summary>
        private void RedrawControls(object sender)
        {
            // null means a full refresh: both check boxes are redrawn through recursive calls,
            // then the ExEvent layout is applied.
            if (sender == null)
            {
                /* チェックボックスの再描画 */
                RedrawControls(this.chkFtpTransfer);
                RedrawControls(this.chkMailSend);

                /* 経緯記録転送の場合 */
                if (this._settingType == SettingType.ExEvent)
                {
                    /* 項目の変更 */
                    this.lblLoggingTransferTitle.Text = Resources.TransferFormTitleExEventText;
                    // The mail group is hidden and the form and both buttons get the same -212
                    // vertical offset so they stay aligned. The offset is applied every time this
                    // null branch runs, so it must run once per dialog, as Load does.
                    this.grpMailSend.Visible = false;
                    /* レイアウトの変更 */
                    CtrlUtil.ChangeSizeCtrl(this, 0, -212);
                    CtrlUtil.MoveCtrl(this.btnOk, 0, -212);
                    CtrlUtil.MoveCtrl(this.btnCancel, 0, -212);
                }
            }
            if (sender == chkFtpTransfer)
            {
                // The FTP combo boxes and the FTP summary button follow the check box, so FTP
                // choices can be edited only while transfer is on.
                if (this.chkFtpTransfer.Checked)
                {
                    cmbFtpData1.Enabled = true;
                    cmbFtpData2.Enabled = true;
                    cmbFtpData3.Enabled = true;
                    btnFtp.Enabled = true;
                }
                else
                {
                    cmbFtpData1.Enabled = false;
                    cmbFtpData2.Enabled = false;
                    cmbFtpData3.Enabled = false;
                    btnFtp.Enabled = false;
                }
                /* コンボボックスの再描画 */
                RedrawControls(this.cmbFtpData1);
                RedrawControls(this.cmbFtpData2);
                RedrawControls(this.cmbFtpData3);
            }
            if (sender == chkMailSend)
            {
                // The mail combo boxes, the mail summary button and the mail content button follow
                // the mail check box.
                if (this.chkMailSend.Checked)
                {
                    this.cmbMailDetailData1.Enabled = true;
                    this.cmbMailDetailData2.Enabled = true;
                    this.cmbMailDetailData3.Enabled = true;
                    this.btnMail.Enabled = true;
                    this.btnMailContent.Enabled = true;
                }
                else
                {
                    this.cmbMailDetailData1.Enabled = false;
                    this.cmbMailDetailData2.Enabled = false;
                    this.cmbMailDetailData3.Enabled = false;
                    this.btnMail.Enabled = false;
                    this.btnMailContent.Enabled = false;
                }
                /* コンボボックスの再描画 */
                RedrawControls(this.cmbMailDetailData1);
                RedrawControls(this.cmbMailDetailData2);
                RedrawControls(this.cmbMailDetailData3);
                // Also refreshes the mail content summary, which RedrawLabels clears while mail
                // sending is off.
                RedrawLabels();

            }
        }

        /// <summary>
        /// 各リストの内容を再描画する。
        /// </summary>
        private void RedrawComboList()
        {
            // FTPサマリーを取得
            DataManager DM = DataManager.GetInstance();
            //FTPリストを構築
            SortedList<int, string> ftpMap = new SortedList<int, string>();
            FtpData[] datas = DM.SettingData.SystemSettingData.FtpDataArray;
            // int.MinValue as the key of the none entry makes it sort first in the SortedList and
            // keeps it apart from every array index.
            ftpMap.Add(int.MinValue, Resources.FtpDataIndexNoneText);
            for (int i = 0; i < datas.Length; i++)
            {
                if (datas[i] != null)
                {
                    // Keys are the array indices of non-null entries, so gaps stay: with entries
                    // at 0 and 2 and index 1 null, the keys are int.MinValue, 0 and 2, and the
                    // titles are numbered 1 and 3.
                    ftpMap.Add(i, string.Format(Resources.FtpTitleFormat, (i + 1), datas[i].StrFtpServerName));
                }
            }
            // One map instance is shared by the three FTP combo boxes.
            this.cmbFtpData1.DataMap = ftpMap;
            this.cmbFtpData2.DataMap = ftpMap;
            this.cmbFtpData3.DataMap = ftpMap;
            LoggingTransferData loggingData = GetLoggingTransferData();
            // Selections are restored from the store, which is why the button handlers save the
            // screen first; without that, rebuilding the lists would bring back the stored choices
            // instead of the ones on screen.
            this.cmbFtpData1.IntValue = loggingData.IFtpDataIndex1;
            this.cmbFtpData2.IntValue = loggingData.IFtpDataIndex2;
            this.cmbFtpData3.IntValue = loggingData.IFtpDataIndex3;

            //メールリストを構築
            SortedList<int, string> mailMap = new SortedList<int, string>();
            MailDetailData[] mailDatas = DM.SettingData.SystemSettingData.MailData.MailDetailDataArray;
            mailMap.Add(int.MinValue, Resources.MailDetailDataIndexNoneText);
            for (int i = 0; i < mailDatas.Length; i++)
            {
                if (mailDatas[i] != null)
                {
                    mailMap.Add(i, string.Format(Resources.MailTitleFormat, (i + 1), mailDatas[i].StrGroupName));
                }
            }
            // One map instance is shared by the three mail combo boxes.
            this.cmbMailDetailData1.DataMap = mailMap;
            this.cmbMailDetailData2.DataMap = mailMap;
            this.cmbMailDetailData3.DataMap = mailMap;
            LoggingTransferData loggingData2 = GetLoggingTransferData();
            this.cmbMailDetailData1.IntValue = loggingData2.IMailDetailDataIndex1;
            this.cmbMailDetailData2.IntValue = loggingData2.IMailDetailDataIndex2;
            this.cmbMailDetailData3.IntValue = loggingData2.IMailDetailDataIndex3;
        }

        private void btnFtp_Click(object sender, EventArgs e)
        {
            /* 来て本データを保持データに保存 */
            SetLoggingTransferData(GetLoggingTransferDataFromScreen());

            // Saving the screen first lets RedrawComboList restore the current choices after
            // rebuilding. Only OK from the summary form rebuilds the lists and marks a change; the
            // save itself stays in the store until commit or rollback.
            using (FtpSummaryForm form = new FtpSummaryForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    RedrawComboList();
                    isChanged = true;
                }
            }
        }

        private void btnMail_Click(object sender, EventArgs e)
        {
            /* 来て本データを保持データに保存 */
            SetLoggingTransferData(GetLoggingTransferDataFromScreen());

            // Same flow as the FTP button, for the mail destination list.
            using (MailSummaryForm form = new MailSummaryForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    RedrawComboList();
                    isChanged = true;
                }
            }
        }

        /// <summary>
        /// 転送先情報を格納したクラスを返す
        /// </summary>
        /// <returns>転送先情報</returns>
        private LoggingTransferData GetLoggingTransferDataFromScreen()
        {
            DataManager DM = DataManager.GetInstance();

            LoggingTransferData loggingTransferData = new LoggingTransferData();
            // Reads the current control values, unlike GetLoggingTransferData, which reads the
            // store.
            loggingTransferData.BFtpTransfer = chkFtpTransfer.BoolValue;
            loggingTransferData.IFtpDataIndex1 = this.cmbFtpData1.IntValue;
            loggingTransferData.IFtpDataIndex2 = this.cmbFtpData2.IntValue;
            loggingTransferData.IFtpDataIndex3 = this.cmbFtpData3.IntValue;
            loggingTransferData.BMailSend = this.chkMailSend.BoolValue;
            loggingTransferData.IMailDetailDataIndex1 = this.cmbMailDetailData1.IntValue;
            loggingTransferData.IMailDetailDataIndex2 = this.cmbMailDetailData2.IntValue;
            loggingTransferData.IMailDetailDataIndex3 = this.cmbMailDetailData3.IntValue;

            // Mail content is copied from the stored setting only while mail sending is on;
            // otherwise the new object keeps the MailContentData that LoggingTransferData's
            // constructor gives it.
            if (loggingTransferData.BMailSend)
            {
                // 書式を保持したいのでTransferDataから取得
                loggingTransferData.MailContentData = (MailContentData)this.GetLoggingTransferData().MailContentData.Clone();
            }

            return loggingTransferData;
        }
        #endregion

        /// <summary>
        /// メール文面設定ボタンクリック時
        /// </summary>
        private void btnMailContent_Click(object sender, EventArgs e)
        {
            DataManager DM = DataManager.GetInstance();
            // Writes the screen to the store first, because MailContentForm is given only the
            // setting type and index.
            this.SetLoggingTransferData(this.GetLoggingTransferDataFromScreen());

            using (MailContentForm form = new MailContentForm())
            {
                form.SettingType = this._settingType;
                form.SettingIndex = this._settingIndex;
                // Only OK from MailContentForm redraws the summary label.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // ラベルを再描画
                    RedrawLabels();
                }
            }

        }

        /// <summary>
        /// ラベルの描画を更新
        /// </summary>
        private void RedrawLabels()
        {
            string mailContentSummary = string.Empty;
            if (this.chkMailSend.Checked)
            {
                // The summary is read from the store rather than from the screen, so it shows the
                // stored mail content after MailContentForm closes.
                LoggingTransferData loggingTransferData = this.GetLoggingTransferData();
                mailContentSummary = loggingTransferData.MailContentData.StrMailContentSummary;
            }
            // With mail sending off the text box is cleared to an empty string.
            this.txtMailContent.Text = mailContentSummary;
        }
    }
}
