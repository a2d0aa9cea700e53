/*
 * Two small dialogs for online diagnosis. The first asks whether the last file is read as CSV or
 * binary. The second, when shown, opens its own connection, downloads the unit's current and old
 * error log files, and lists every record with a nonzero code as date, time, hex code and message.
 * A client error during connection or transfer shows a message and leaves the list empty.
 */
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
    public partial class OnlineFileSelectForm : DialogForm
    {
        public OnlineFileSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択したファイル（0: CSV、1: バイナリ）
        /// </summary>
        public int ISelectfile
        {
            // CSV is checked by default, so 0 is returned unless binary is chosen.
            get { return this.rdoBin.Checked ? 1 : 0; }
        }
    }

    /// <summary>
    /// エラー履歴画面：ユニットのエラーログファイル（ERRORLOG.BIN、ERRORLOG.OLD）を読み、新しい順に表示する。
    /// ファイル：ヘッダ128バイト（ユニット名18、バージョン2、予約108）、
    /// レコード128バイト（発生時刻4 = 1970年からの秒、予約4、エラーコード2、予約118）
    /// </summary>
    public partial class OnlineDiagnosisErrorHistoryForm : DialogForm
    {
        private const ushort CLASS_CODE = 1041;

        public OnlineDiagnosisErrorHistoryForm()
        {
            InitializeComponent();
        }

        private void form_Shown(object sender, EventArgs e)
        {
            // Holds pairs of seconds since 1970 and error code, collected from both files.
            List<KeyValuePair<uint, ushort>> history = new List<KeyValuePair<uint, ushort>>();
            try
            {
                using (new WaitCursol(this))
                {
                    using (UnitManageClient umc = OnlineFileTransferProgressForm.ConnectUnit())
                    {
                        // The current log is read before the old one, so its records come first in
                        // the list.
                        foreach (string path in new string[] { Resources.OnlineDiagnosisErrorlogFilePath, Resources.OnlineDiagnosisErrorlogOldFilePath })
                        {
                            byte[] data;
                            try
                            {
                                data = umc.GetFile(path, true);
                            }
                            catch (UnitManageClientException ex)
                            {
                                // A missing file is skipped; any other client error falls through
                                // to the outer catch and ends the whole read.
                                if (ex.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND)
                                {
                                    continue;
                                }
                                throw;
                            }
                            List<KeyValuePair<uint, ushort>> records = new List<KeyValuePair<uint, ushort>>();
                            // Records start after the 128-byte header and step by 128. A record is
                            // read only when its first 10 bytes, up to the code, fit; for example,
                            // 384 bytes give offsets 128 and 256 only. Code 0 marks an unused
                            // record.
                            for (int offset = 128; data != null && offset + 10 <= data.Length; offset += 128)
                            {
                                ushort code = BitConverter.ToUInt16(data, offset + 8);
                                if (code != 0)
                                {
                                    records.Add(new KeyValuePair<uint, ushort>(BitConverter.ToUInt32(data, offset), code));
                                }
                            }
                            // Each file's records are reversed, so the last record in a file is
                            // listed first within that file.
                            records.Reverse();
                            history.AddRange(records);
                        }
                        umc.Disconnect();
                    }
                }
            }
            catch (UnitManageClientException ex)
            {
                // The message carries the client's error code; returning here leaves the list
                // untouched.
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                    string.Format("{0}\r\n{1}", Resources.FailToStartDiagnosisMessage, ex.ErrorCode));
                error.ShowMessageBox(this);
                return;
            }

            // BeginUpdate and EndUpdate batch all additions into a single repaint.
            this.lvwHistory.BeginUpdate();
            foreach (KeyValuePair<uint, ushort> item in history)
            {
                // The seconds are taken as UTC from 1970 and shown in local time, split into a
                // date column and a time column.
                DateTime time = new DateTime(1970, 1, 1).AddSeconds(item.Key).ToLocalTime();
                // A null message entry shows as an empty column.
                string message = OnlineDiagnosisForm.strErrMessage[item.Value];
                this.lvwHistory.Items.Add(new ListViewItem(new string[] {
                    time.ToString("yyyy/MM/dd"), time.ToString("HH:mm:ss"),
                    string.Format(Resources.FormatHexToStringText, item.Value), message ?? "" }));
            }
            this.lvwHistory.EndUpdate();
        }
    }
}
