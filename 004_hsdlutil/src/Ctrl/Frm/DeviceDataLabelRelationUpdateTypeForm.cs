/*
 * A dialog for choosing which access CPUs get their label relations updated: every CPU with label
 * relation enabled, or only the CPU of the project row picked in the grid. Load opens a
 * DataManager change session and fills the grid from LabelManager. FormClosing ends that session.
 * On OK it builds the CPU index list, runs the required and consistency checks, then commits. On
 * Cancel it asks for confirmation if a radio changed, then rolls back. The caller reads the
 * surviving indexes through AccessCpuIndexList once the dialog has closed.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data.Error;
    using GalleRex.QD81DL96.HSDLUtil.Properties;

    /// <summary>
    /// デバイスデータ/ラベル関連付け更新対象ダイアログ
    /// </summary>
    public class DeviceDataLabelRelationUpdateTypeForm : DialogForm
    {
        /// <summary>クラス識別コード</summary>
        private const ushort CLASS_CODE = 0x0300;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool isChanged = false;

        /// <summary>接続先CPUインデックスリスト</summary>
        private List<int> _accessCpuIndexList = new List<int>();

        /// <summary>
        /// ラベルプロジェクトデータリスト
        /// </summary>
        private List<LabelRelationProjectData> labelRelationProjectDataList;

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceDataLabelRelationUpdateTypeForm()
        {
            // Besides building the controls, this wires Load, FormClosing, both radios'
            // CheckedChanged (to DataChanged) and the grid's OwnerDrawCell, so every handler below
            // depends on it running first.
            InitializeComponent();
        }
        #endregion

        #region "イベント処理"
        /// <summary>フォームロードイベント</summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DeviceDataLabelRelationUpdateTypeForm_Load(object sender, System.EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            // StartChange must come before anything else, because FormClosing ends the session
            // with either Commit or Rollback.
            dataManager.StartChange();

            // 初期表示は、「すべて」を選択する。
            this.rdoLabelRelationUpdateTypeAll.BoolValue = true;
            this.rdoLabelRelationUpdateTypeSpecify.BoolValue = false;

            // A null sender asks for the full redraw: the grid is rebuilt from LabelManager and
            // the highlight is set from the Specify radio.
            this.RedrawControls(null);

            // Cleared after the initial radio setup and redraw, so that any DataChanged raised
            // during setup is not treated as a user edit by the cancel confirmation.
            this.isChanged = false;
        }

        /// <summary>フォームクローズイベント</summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DeviceDataLabelRelationUpdateTypeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The handler is attached to this form's own FormClosing, so sender is this dialog
                // and DialogResult reflects the button that closed it.
                if (((Form)sender).DialogResult == DialogResult.OK)
                {
                    // 必須チェック
                    if (!this.CheckRequired())
                    {
                        // 入力エラーがあれば、画面を閉じずに終了する
                        e.Cancel = true;
                        // Setting e.Cancel keeps the dialog open; the finally block still restores
                        // the cursor on this early return.
                        return;
                    }

                    // 更新対象の接続先CPU情報を取得
                    AccessCpuData[] accessCpus = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;

                    // Cleared on every OK attempt, so indexes from an earlier attempt that failed
                    // validation do not carry over.
                    this._accessCpuIndexList.Clear();

                    // Takes each non-null CPU slot whose BLabel is true. In All mode every such
                    // slot is kept; in Specify mode only the one equal to the selected row's CPU.
                    // Example: BLabel true at 0 and 2 with the row for CPU 2 selected gives [2] in
                    // Specify mode and [0, 2] in All mode.
                    for (int accessCpuIndex = 0; accessCpuIndex < accessCpus.Length; accessCpuIndex++)
                    {
                        if (accessCpus[accessCpuIndex] != null && accessCpus[accessCpuIndex].AccessCpuLabelRelationData.BLabel)
                        {
                            if (!this.rdoLabelRelationUpdateTypeSpecify.BoolValue || this.GetSelectedAccessCpuIndex() == accessCpuIndex)
                            {
                                this._accessCpuIndexList.Add(accessCpuIndex);
                            }
                        }
                    }

                    // 整合性チェック
                    if (!this.CheckConsistency())
                    {
                        // 入力エラーがあれば、画面を閉じずに終了する
                        e.Cancel = true;
                        // CheckConsistency may already have removed CPUs from the list; a false
                        // result leaves the dialog open with whatever is left.
                        return;
                    }

                    try
                    {
                        dataManager = DataManager.GetInstance();
                        // Commit is reached only after both checks pass. On AppException the error
                        // is shown and the dialog stays open, leaving the change session
                        // uncommitted.
                        dataManager.Commit();
                    }
                    catch (AppException ex)
                    {
                        ex.ShowMessageBox(CLASS_CODE, 0x00);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (((Form)sender).DialogResult == DialogResult.Cancel)
                {
                    // 変更チェック
                    if (this.isChanged)
                    {
                        // キャンセル確定
                        CtrlError ce = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0x00, Resources.DialogCancelConfirmMessage);
                        // Only an OK answer to the confirmation lets the close go ahead; any other
                        // answer keeps the dialog open and skips the rollback.
                        if (ce.ShowMessageBox() != DialogResult.OK)
                        {
                            // 表示中の画面を閉じずに終わる
                            e.Cancel = true;
                            return;
                        }
                    }

                    dataManager = DataManager.GetInstance();
                    // Discards everything changed since StartChange in the Load handler.
                    dataManager.Rollback();
                }
            }
            finally
            {
                // Runs on every path out of the try, including the early returns that cancel the
                // close.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region "関数"
        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>true:正常、false:エラー</returns>
        private bool CheckRequired()
        {
            // The only required-input error is Specify mode with no project row selected, which
            // GetSelectedAccessCpuIndex reports as -1.
            List<AppError> errorList = new List<AppError>();

            if (this.rdoLabelRelationUpdateTypeSpecify.Checked && this.GetSelectedAccessCpuIndex() == -1)
            {
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, Resources.DeviceDataLabelRelationUpdateTypeFormLstProjectItemName));
            }

            AppCheckResult appCheckResult = new AppCheckResult(errorList);
            // Any collected error is shown through AppCheckResult, and the caller then cancels the
            // close.
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0x00);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>true:正常、false:エラー</returns>
        private bool CheckConsistency()
        {
            // Works in three steps: fail if no CPU was collected, drop CPUs whose label project
            // path check reports an error, then fail or ask the user depending on how many CPUs
            // remain.
            CtrlError ce;

            // 更新対象が不正出ないかチェック
            if (this._accessCpuIndexList.Count == 0)
            {
                // 更新対象なしエラー
                ce = new LabelRelationUpdateDataNoneError(CLASS_CODE, 0x00);
                ce.ShowMessageBox();

                return false;
            }

            // The size before removal is kept so that a partial removal can be told apart from
            // none.
            int count = this._accessCpuIndexList.Count;

            // リスト内容のすべての要素を走査
            for (int i = this._accessCpuIndexList.Count - 1; i >= 0; i--)
            {
                int accessCpuIndex = this._accessCpuIndexList[i];

                // 接続先CPU情報を取得
                DataManager dataManager = DataManager.GetInstance();
                AccessCpuData[] accessCpus = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;

                // Every index was collected from a slot with BLabel true, so this check normally
                // passes; the project path check is what decides removal.
                if (accessCpus[accessCpuIndex].AccessCpuLabelRelationData.BLabel)
                {
                    // ラベルプロジェクト存在チェック

                    // エラー表示確認用の変数
                    string absolutePath;

                    // 指定された接続先CPUのラベル関連ラベルプロジェクトのフルパスが存在するかチェック
                    AppCheckResult appError = LabelManager.CheckProjectPath(LabelRelationType.Label, accessCpuIndex, out absolutePath);
                    // A CPU whose label project path fails the check is dropped rather than
                    // failing the whole update.
                    if (appError.IsError)
                    {
                        // ラベルプロジェクトが存在しない時はリスト除外
                        this._accessCpuIndexList.RemoveAt(i);
                    }
                }
            }

            // 除外の結果が0になっているか
            if (this._accessCpuIndexList.Count == 0)
            {
                // ラベル関連，
                // ラベルプロジェクトをチェックした際にエラーが発生しました。
                // デバイスデータ/ラベル関連付けを中断します。
                CtrlError ce2 = new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0x00);
                // With every CPU dropped, nothing can be updated, so the error is shown and the
                // close is cancelled.
                ce2.ShowMessageBox();

                return false;
            }
            else if (this._accessCpuIndexList.Count != count)
            {
                // 【注意】

                // 指定された接続先CPUに含まれる
                // ラベル関連ラベルが参照しているラベルプロジェクトが見つからない、
                // もしくは使用できないため取り込みを行わない接続先CPUがあります。
                // 取り込みを続行しますか。
                CtrlError ce2 = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0x00, Resources.LabelRelationUpdateProjectDisabledConfirmMessage);
                // Some CPUs were dropped. Declining the confirmation returns false and keeps the
                // dialog open; accepting continues with the reduced list.
                if (ce2.ShowMessageBox() != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region "プロパティ"

        /// <summary>
        /// 接続先CPUインデックスリスト
        /// </summary>
        public List<int> AccessCpuIndexList
        {
            get
            {
                // Returns the form's own list instance, which FormClosing filled and trimmed when
                // the dialog was closed with OK.
                return this._accessCpuIndexList;
            }
        }

        #endregion

        #region "オーバーライド処理"

        /// <summary>
        /// 値が変更された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share this handler, so any toggle marks the form as changed for
            // the cancel confirmation.
            this.RedrawControls(sender);
            this.isChanged = true;
        }

        /// <summary>
        /// 画面を再描画する
        /// <param name="sender">イベント発生オブジェクト</param>
        /// </summary>
        private void RedrawControls(object sender)
        {
            // A null sender means a full redraw: rebuild the grid, then recurse with the Specify
            // radio so the highlight follows its current state.
            if (sender == null)
            {
                this.RedrawGrid();

                // ラジオボタン
                this.RedrawControls(this.rdoLabelRelationUpdateTypeSpecify);
            }

            // Only the Specify radio as sender changes the highlight; the All radio skips this
            // branch.
            if (sender == this.rdoLabelRelationUpdateTypeSpecify)
            {
                if (this.rdoLabelRelationUpdateTypeSpecify.Checked)
                {
                    // Row highlight is shown only in Specify mode, when the selected row decides
                    // which CPU is updated.
                    this.grdProjectList.HighLight = HighLightEnum.Always;
                }
                else
                {
                    this.grdProjectList.HighLight = HighLightEnum.Never;
                }
            }
        }

        /// <summary>
        /// グリッドを再描画する
        /// </summary>
        private void RedrawGrid()
        {
            // The list is kept in a field because GetSelectedAccessCpuIndex and OwnerDrawCell map
            // grid rows back to it by subtracting Rows.Fixed.
            this.labelRelationProjectDataList = LabelManager.GetLabelRelationProjectDataList(LabelRelationType.Label);

            // The row count is the fixed header rows plus one row per project. Example: 1 fixed
            // row and 3 projects give 4 rows.
            this.grdProjectList.Rows.Count = this.grdProjectList.Rows.Fixed + this.labelRelationProjectDataList.Count;

            for (int row = 0; row < this.labelRelationProjectDataList.Count; row++)
            {
                LabelRelationProjectData labelRelationProjectData = this.labelRelationProjectDataList[row];

                int rowIndex = this.grdProjectList.Rows.Fixed + row;

                // Placeholder texts stay in place for entries whose ProjectType is None; other
                // entries show their name and save path.
                string displayedName = Resources.LabelRelationProjectNoneText;
                string displayedAbsolutePath = Resources.SummarySettingNoneText;

                if (labelRelationProjectData.ProjectType != CommentProjectType.None)
                {
                    displayedName = labelRelationProjectData.StrProjectName;
                    displayedAbsolutePath = labelRelationProjectData.StrProjectSavePath;
                }

                this.grdProjectList[rowIndex, 0] = displayedName;
                this.grdProjectList[rowIndex, 1] = displayedAbsolutePath;
                this.grdProjectList[rowIndex, 2] = DataManager.GetAccessCpuName(labelRelationProjectData.IAccessCpuIndex);
                this.grdProjectList.Rows[rowIndex].Height = 19;
            }
        }

        /// <summary>
        /// 選択したグリッドの接続先CPUインデックスを取得する
        /// （デバイスコメント/ラベル関連プロジェクト同様、1ラベル/ラベルプロジェクトにつきCPU は1つ確保できると仮定）
        /// </summary>
        /// <returns>接続先CPU</returns>
        private int GetSelectedAccessCpuIndex()
        {
            // Returns -1 when no row is selected or the selected row is a fixed header row.
            int returnAccessCpuIndex = -1;

            // 選択した行リストのうち処理する行リスト
            List<int> rows = this.grdProjectList.SelectedRows;

            if (rows.Count > 0)
            {
                // 1行目のみ処理する。
                int index = rows[0] - this.grdProjectList.Rows.Fixed;
                // Row indexes below Rows.Fixed belong to the header. Example: with 1 fixed row,
                // selected row 3 maps to list entry 2.
                if (index >= 0)
                {
                    returnAccessCpuIndex = this.labelRelationProjectDataList[index].IAccessCpuIndex;
                }
            }

            return returnAccessCpuIndex;
        }

        /// <summary>
        /// グリッドのセル描画
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void grdProjectList_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // 0列目: プロジェクトアイコン
            if (e.Col == 0)
            {
                // 固定行を除いた行番号を算出する
                int index = e.Row - this.grdProjectList.Rows.Fixed;

                // 0未満の場合は固定行のためスキップ
                if (index >= 0)
                {
                    // Gd2 projects get image 0 and every other type, None included, gets image 2;
                    // image 1 is never chosen here.
                    CommentProjectType projectType = this.labelRelationProjectDataList[index].ProjectType;

                    // 設定内容に応じたイメージリストのインデックスを取得
                    switch (projectType)
                    {
                        // ワークスペースの場合
                        case CommentProjectType.Gd2:
                            e.Image = this.imageList1.Images[0];
                            break;

                        // それ以外の場合
                        default:
                            e.Image = this.imageList1.Images[2];
                            break;
                    }
                }
            }
        }
        #endregion

        #region "Windows フォーム デザイナで生成されたコード"
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblLabelRelationUpdateTypeTitle;
        private System.Windows.Forms.GroupBox grpLabelRelationUpdateType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLabelRelationUpdateTypeSpecify;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLabelRelationUpdateTypeAll;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Each data row of this grid maps to an entry of labelRelationProjectDataList at the same
        /// offset after the fixed rows.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdProjectList;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, the radios and the grid, which were created with it
            // in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataLabelRelationUpdateTypeForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblLabelRelationUpdateTypeTitle = new System.Windows.Forms.Label();
            this.grpLabelRelationUpdateType = new System.Windows.Forms.GroupBox();
            this.rdoLabelRelationUpdateTypeSpecify = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLabelRelationUpdateTypeAll = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grdProjectList = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grpLabelRelationUpdateType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblLabelRelationUpdateTypeTitle
            // 
            resources.ApplyResources(this.lblLabelRelationUpdateTypeTitle, "lblLabelRelationUpdateTypeTitle");
            this.lblLabelRelationUpdateTypeTitle.Name = "lblLabelRelationUpdateTypeTitle";
            // 
            // grpLabelRelationUpdateType
            // 
            this.grpLabelRelationUpdateType.Controls.Add(this.rdoLabelRelationUpdateTypeSpecify);
            this.grpLabelRelationUpdateType.Controls.Add(this.rdoLabelRelationUpdateTypeAll);
            resources.ApplyResources(this.grpLabelRelationUpdateType, "grpLabelRelationUpdateType");
            this.grpLabelRelationUpdateType.Name = "grpLabelRelationUpdateType";
            this.grpLabelRelationUpdateType.TabStop = false;
            // 
            // rdoLabelRelationUpdateTypeSpecify
            // 
            resources.ApplyResources(this.rdoLabelRelationUpdateTypeSpecify, "rdoLabelRelationUpdateTypeSpecify");
            this.rdoLabelRelationUpdateTypeSpecify.BoolValue = false;
            this.rdoLabelRelationUpdateTypeSpecify.Name = "rdoLabelRelationUpdateTypeSpecify";
            this.rdoLabelRelationUpdateTypeSpecify.TabStop = true;
            this.rdoLabelRelationUpdateTypeSpecify.UseVisualStyleBackColor = true;
            this.rdoLabelRelationUpdateTypeSpecify.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLabelRelationUpdateTypeAll
            // 
            resources.ApplyResources(this.rdoLabelRelationUpdateTypeAll, "rdoLabelRelationUpdateTypeAll");
            this.rdoLabelRelationUpdateTypeAll.BoolValue = false;
            this.rdoLabelRelationUpdateTypeAll.Name = "rdoLabelRelationUpdateTypeAll";
            this.rdoLabelRelationUpdateTypeAll.UseVisualStyleBackColor = true;
            this.rdoLabelRelationUpdateTypeAll.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Workspace.ico");
            this.imageList1.Images.SetKeyName(1, "Proj.ico");
            this.imageList1.Images.SetKeyName(2, "NoSetting.ico");
            // 
            // grdProjectList
            // 
            this.grdProjectList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdProjectList.AllowEditing = false;
            this.grdProjectList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdProjectList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdProjectList, "grdProjectList");
            this.grdProjectList.BackColor = System.Drawing.Color.AliceBlue;
            this.grdProjectList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grdProjectList.ExtendLastCol = true;
            this.grdProjectList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdProjectList.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdProjectList.Name = "grdProjectList";
            this.grdProjectList.Rows.Count = 9;
            this.grdProjectList.Rows.DefaultSize = 16;
            this.grdProjectList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdProjectList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdProjectList.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdProjectList.SelectedCols")));
            this.grdProjectList.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdProjectList.SelectedRows")));
            this.grdProjectList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdProjectList.ShowSort = false;
            this.grdProjectList.StyleInfo = resources.GetString("grdProjectList.StyleInfo");
            this.grdProjectList.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grdProjectList_OwnerDrawCell);
            // 
            // DeviceDataLabelRelationUpdateTypeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdProjectList);
            this.Controls.Add(this.grpLabelRelationUpdateType);
            this.Controls.Add(this.lblLabelRelationUpdateTypeTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "DeviceDataLabelRelationUpdateTypeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.DeviceDataLabelRelationUpdateTypeForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataLabelRelationUpdateTypeForm_FormClosing);
            this.grpLabelRelationUpdateType.ResumeLayout(false);
            this.grpLabelRelationUpdateType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
