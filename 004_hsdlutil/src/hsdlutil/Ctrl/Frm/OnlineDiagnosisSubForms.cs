using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 最終ファイル取得で読むファイル（CSV / バイナリ）の選択画面
    /// </summary>
    public class OnlineFileSelectForm : DialogForm
    {
        private RadioButton rdoCsv;
        private RadioButton rdoBin;
        private Button btnOk;
        private Button btnCancel;

        public OnlineFileSelectForm()
        {
            this.rdoCsv = new RadioButton();
            this.rdoBin = new RadioButton();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rdoCsv.Text = "CSV (" + Resources.OnlineDiagnosisCsvExtension + ")";
            this.rdoCsv.Location = new Point(16, 12);
            this.rdoCsv.AutoSize = true;
            this.rdoCsv.Checked = true;
            this.rdoBin.Text = "Binary (" + Resources.OnlineDiagnosisBinExtension + ")";
            this.rdoBin.Location = new Point(16, 36);
            this.rdoBin.AutoSize = true;
            this.btnOk.Text = "OK";
            this.btnOk.Location = new Point(96, 68);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(180, 68);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.rdoCsv, this.rdoBin, this.btnOk, this.btnCancel });
            this.ClientSize = new Size(268, 104);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 選択したファイル（0: CSV、1: バイナリ）
        /// </summary>
        public int ISelectfile
        {
            get { return this.rdoBin.Checked ? 1 : 0; }
        }
    }

    /// <summary>
    /// エラー履歴画面：ユニットのエラーログファイル（ERRORLOG.BIN、ERRORLOG.OLD）を読み、新しい順に表示する。
    /// ファイル：ヘッダ128バイト（ユニット名18、バージョン2、予約108）、
    /// レコード128バイト（発生時刻4 = 1970年からの秒、予約4、エラーコード2、予約118）
    /// </summary>
    public class OnlineDiagnosisErrorHistoryForm : DialogForm
    {
        private const ushort CLASS_CODE = 1041;

        private ListView lvwHistory;
        private Button btnClose;

        public OnlineDiagnosisErrorHistoryForm()
        {
            this.lvwHistory = new ListView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lvwHistory.View = View.Details;
            this.lvwHistory.FullRowSelect = true;
            this.lvwHistory.Location = new Point(8, 8);
            this.lvwHistory.Size = new Size(560, 320);
            this.lvwHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridDateText, 100);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridTimeText, 90);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridErrorCodeText, 90);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridErrorMessageText, 270);
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(493, 336);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lvwHistory);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(576, 368);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.DialogCancelButton = this.btnClose;
            this.ResumeLayout(false);
            this.Shown += new EventHandler(this.form_Shown);
        }

        private void form_Shown(object sender, EventArgs e)
        {
            List<KeyValuePair<uint, ushort>> history = new List<KeyValuePair<uint, ushort>>();
            try
            {
                using (new WaitCursol(this))
                {
                    using (UnitManageClient umc = OnlineFileTransferProgressForm.ConnectUnit())
                    {
                        foreach (string path in new string[] { Resources.OnlineDiagnosisErrorlogFilePath, Resources.OnlineDiagnosisErrorlogOldFilePath })
                        {
                            byte[] data;
                            try
                            {
                                data = umc.GetFile(path, true);
                            }
                            catch (UnitManageClientException ex)
                            {
                                if (ex.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND)
                                {
                                    continue;
                                }
                                throw;
                            }
                            List<KeyValuePair<uint, ushort>> records = new List<KeyValuePair<uint, ushort>>();
                            for (int offset = 128; data != null && offset + 10 <= data.Length; offset += 128)
                            {
                                ushort code = BitConverter.ToUInt16(data, offset + 8);
                                if (code != 0)
                                {
                                    records.Add(new KeyValuePair<uint, ushort>(BitConverter.ToUInt32(data, offset), code));
                                }
                            }
                            records.Reverse();
                            history.AddRange(records);
                        }
                        umc.Disconnect();
                    }
                }
            }
            catch (UnitManageClientException ex)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                    string.Format("{0}\r\n{1}", Resources.FailToStartDiagnosisMessage, ex.ErrorCode));
                error.ShowMessageBox(this);
                return;
            }

            this.lvwHistory.BeginUpdate();
            foreach (KeyValuePair<uint, ushort> item in history)
            {
                DateTime time = new DateTime(1970, 1, 1).AddSeconds(item.Key).ToLocalTime();
                string message = OnlineDiagnosisForm.strErrMessage[item.Value];
                this.lvwHistory.Items.Add(new ListViewItem(new string[] {
                    time.ToString("yyyy/MM/dd"), time.ToString("HH:mm:ss"),
                    string.Format(Resources.FormatHexToStringText, item.Value), message ?? "" }));
            }
            this.lvwHistory.EndUpdate();
        }
    }
}
