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
    /// レシピのレコード属性画面：選んだレコードのコメント・属性（未設定／上書きしない）を編集する
    /// </summary>
    public class RecipeRecordForm : DialogForm
    {
        private List<int> _recipeRecordIndexList = new List<int>();
        private RecipeRecordData[] _recipeRecordDataArray;
        private DataGridView grdRecord;

        public RecipeRecordForm()
        {
            this.grdRecord = new DataGridView();
            this.SuspendLayout();
            this.grdRecord.Dock = DockStyle.Fill;
            this.grdRecord.AllowUserToAddRows = false;
            this.grdRecord.AllowUserToDeleteRows = false;
            this.grdRecord.RowHeadersVisible = false;
            this.grdRecord.Columns.Add("No", "No.");
            this.grdRecord.Columns[0].ReadOnly = true;
            this.grdRecord.Columns.Add("Comment", Resources.RecipeRecordFormTxtRecordCommentItemName);
            ((DataGridViewTextBoxColumn)this.grdRecord.Columns[1]).MaxInputLength = 32;
            this.grdRecord.Columns.Add(new DataGridViewCheckBoxColumn());
            this.grdRecord.Columns[2].HeaderText = "Not set";
            this.grdRecord.Columns.Add(new DataGridViewCheckBoxColumn());
            this.grdRecord.Columns[3].HeaderText = "Not overwritten";
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(300, 6);
            ok.Click += new EventHandler(this.btnOk_Click);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(384, 6);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            this.Controls.Add(this.grdRecord);
            this.Controls.Add(buttons);
            this.ClientSize = new Size(470, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = ok;
            this.DialogCancelButton = cancel;
            this.ResumeLayout(false);
            this.Load += new EventHandler(this.form_Load);
        }

        /// <summary>編集するレコードの番号</summary>
        public List<int> RecipeRecordIndexList
        {
            get { return this._recipeRecordIndexList; }
            set { this._recipeRecordIndexList = value ?? new List<int>(); }
        }

        /// <summary>レコードの配列（設定すると写しを編集し、OK 後は編集結果）</summary>
        public RecipeRecordData[] RecipeRecordDataArray
        {
            get { return this._recipeRecordDataArray; }
            set
            {
                this._recipeRecordDataArray = new RecipeRecordData[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    this._recipeRecordDataArray[i] = value[i] == null ? null : (RecipeRecordData)value[i].Clone();
                }
            }
        }

        private void form_Load(object sender, EventArgs e)
        {
            foreach (int index in this._recipeRecordIndexList)
            {
                RecipeRecordData data = this._recipeRecordDataArray[index] ?? new RecipeRecordData();
                this.grdRecord.Rows.Add(index + 1, data.StrRecordComment, data.BAttributeNotSet, data.BAttributeNotOverwritten);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.grdRecord.EndEdit();
            for (int row = 0; row < this.grdRecord.Rows.Count; row++)
            {
                int index = this._recipeRecordIndexList[row];
                RecipeRecordData data = this._recipeRecordDataArray[index] ?? new RecipeRecordData();
                data.StrRecordComment = Convert.ToString(this.grdRecord[1, row].Value) ?? "";
                data.BAttributeNotSet = Convert.ToBoolean(this.grdRecord[2, row].Value);
                data.BAttributeNotOverwritten = Convert.ToBoolean(this.grdRecord[3, row].Value);
                this._recipeRecordDataArray[index] = data;
            }
        }
    }

    /// <summary>
    /// レシピ実行履歴画面：ユニットの履歴ファイル（/CF/RECIPE/HISTORY.CSV）を読んで表示する（１行目が見出し）
    /// </summary>
    public class RecipeHistoryForm : DialogForm
    {
        private const ushort CLASS_CODE = 1043;
        private ListView lvwHistory;

        public RecipeHistoryForm()
        {
            this.lvwHistory = new ListView();
            this.SuspendLayout();
            this.lvwHistory.View = View.Details;
            this.lvwHistory.FullRowSelect = true;
            this.lvwHistory.Dock = DockStyle.Fill;
            this.Controls.Add(this.lvwHistory);
            this.ClientSize = new Size(640, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.ResumeLayout(false);
            this.Shown += new EventHandler(this.form_Shown);
        }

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
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                    string.Format("{0}\r\n{1}", Resources.FailToDownloadFileMessage, ex.ErrorCode)).ShowMessageBox(this);
                return;
            }
            string text = Encoding.GetEncoding(AppBaseManager.GetInstance().CodePage).GetString(data ?? new byte[0]);
            string[] lines = text.Replace("\r\n", "\n").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            this.lvwHistory.BeginUpdate();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(',');
                if (i == 0)
                {
                    foreach (string field in fields)
                    {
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
