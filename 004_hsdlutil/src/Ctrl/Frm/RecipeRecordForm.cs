/*
 * Edits the comment and two attribute flags for a chosen subset of recipe records in a grid. The
 * caller sets RecipeRecordDataArray, which is cloned element by element, and
 * RecipeRecordIndexList, which holds zero-based positions in that array; both must be set before
 * showing, because form_Load indexes the array directly. form_Load adds one row per index with the
 * record number index+1 in column 0. btnOk_Click turns that number back into an index and writes
 * each row into the copy, which the caller reads back after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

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
        private DataGridViewTextBoxColumn colRecordNo;
        private DataGridViewTextBoxColumn colRecordComment;
        private DataGridViewCheckBoxColumn colAttributeNotSet;
        private DataGridViewCheckBoxColumn colAttributeNotOverwritten;
        private Button btnOk;
        private Button btnCancel;

        public RecipeRecordForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeRecordForm));
            this.grdRecord = new DataGridView();
            this.colRecordNo = new DataGridViewTextBoxColumn();
            this.colRecordComment = new DataGridViewTextBoxColumn();
            this.colAttributeNotSet = new DataGridViewCheckBoxColumn();
            this.colAttributeNotOverwritten = new DataGridViewCheckBoxColumn();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // grdRecord
            // 
            this.grdRecord.AllowUserToAddRows = false;
            this.grdRecord.AllowUserToDeleteRows = false;
            this.grdRecord.RowHeadersVisible = false;
            this.grdRecord.Columns.AddRange(new DataGridViewColumn[] { this.colRecordNo, this.colRecordComment, this.colAttributeNotSet, this.colAttributeNotOverwritten });
            resources.ApplyResources(this.grdRecord, "grdRecord");
            this.grdRecord.Name = "grdRecord";
            // 
            // colRecordNo
            // 
            this.colRecordNo.HeaderText = "No.";
            this.colRecordNo.ReadOnly = true;
            // 
            // colRecordComment
            // 
            this.colRecordComment.HeaderText = Resources.RecipeRecordFormTxtRecordCommentItemName;
            this.colRecordComment.MaxInputLength = 32;
            // 
            // colAttributeNotSet
            // 
            this.colAttributeNotSet.HeaderText = "Not set";
            // 
            // colAttributeNotOverwritten
            // 
            this.colAttributeNotOverwritten.HeaderText = "Not overwritten";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RecipeRecordForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdRecord);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecipeRecordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).EndInit();
            this.ResumeLayout(false);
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
                // Reads value.Length first, so a null value throws; null elements stay null in the
                // copy.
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
                // A null slot is displayed with a default record's values and only gets a real
                // object on OK.
                RecipeRecordData data = this._recipeRecordDataArray[index] ?? new RecipeRecordData();
                // Column 0 holds the one-based number, so index 4 shows as 5. A duplicate index
                // produces two rows for the same record.
                this.grdRecord.Rows.Add(index + 1, data.StrRecordComment, data.BAttributeNotSet, data.BAttributeNotOverwritten);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a typed comment or a just-toggled checkbox
            // is included.
            this.grdRecord.EndEdit();
            for (int row = 0; row < this.grdRecord.Rows.Count; row++)
            {
                // Reverses the +1 from form_Load, so 5 becomes 4.
                int index = Convert.ToInt32(this.grdRecord[0, row].Value) - 1;
                RecipeRecordData data = this._recipeRecordDataArray[index] ?? new RecipeRecordData();
                data.StrRecordComment = Convert.ToString(this.grdRecord[1, row].Value) ?? "";
                // An empty cell converts to false.
                data.BAttributeNotSet = Convert.ToBoolean(this.grdRecord[2, row].Value);
                data.BAttributeNotOverwritten = Convert.ToBoolean(this.grdRecord[3, row].Value);
                // Stores the object back, so a slot that was null now holds the new record. With
                // duplicate rows, the later row wins.
                this._recipeRecordDataArray[index] = data;
            }
        }
    }
}
