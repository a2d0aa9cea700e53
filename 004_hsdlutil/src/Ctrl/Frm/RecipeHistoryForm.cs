/*
 * Downloads the history file from the unit when the dialog is first shown, decodes it with the
 * application code page and fills a details ListView. The first non-empty line becomes the column
 * headers and each later line becomes one row. Fields are split at every comma and surrounding
 * double quotes are trimmed. A download failure shows an error box and leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// レシピ実行履歴画面：ユニットの履歴ファイル（/CF/RECIPE/HISTORY.CSV）を読んで表示する（１行目が見出し）
    /// </summary>
    public partial class RecipeHistoryForm : DialogForm
    {
        private const ushort CLASS_CODE = 1043;

        public RecipeHistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown fires after the window is first displayed, so the dialog is already on screen
        /// while the transfer blocks.
        /// </summary>
        private void form_Shown(object sender, EventArgs e)
        {
            byte[] data;
            try
            {
                using (new WaitCursol(this))
                using (UnitManageClient umc = OnlineFileTransferProgressForm.ConnectUnit())
                {
                    data = umc.GetFile(Resources.RecipeExecOpeHistoryFilePath, false);
                    umc.Disconnect();
                }
            }
            catch (UnitManageClientException ex)
            {
                // Error number 0 under class code 1043, with the client's error code on a second
                // line of the message.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                    string.Format("{0}\r\n{1}", Resources.FailToDownloadFileMessage, ex.ErrorCode)).ShowMessageBox(this);
                return;
            }
            // A null result decodes as an empty string, which gives no columns and no rows.
            string text = Encoding.GetEncoding(AppBaseManager.GetInstance().CodePage).GetString(data ?? new byte[0]);
            // CRLF is normalised to LF and empty lines are dropped, so a trailing newline adds no
            // row. For example, "A,B\r\n1,2\r\n" gives headers A and B and one row with 1 and 2.
            string[] lines = text.Replace("\r\n", "\n").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            this.lvwHistory.BeginUpdate();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(',');
                if (i == 0)
                {
                    foreach (string field in fields)
                    {
                        // Each header becomes a column 120 pixels wide.
                        this.lvwHistory.Columns.Add(field.Trim('"'), 120);
                    }
                    continue;
                }
                for (int f = 0; f < fields.Length; f++)
                {
                    fields[f] = fields[f].Trim('"');
                }
                this.lvwHistory.Items.Add(new ListViewItem(fields));
            }
            this.lvwHistory.EndUpdate();
        }
    }
}
