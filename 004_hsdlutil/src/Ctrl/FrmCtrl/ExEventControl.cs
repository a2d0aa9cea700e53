/*
 * Hosts a five-page tabbed editor for one extended-event setting entry, chosen by _settingIndex.
 * EnterForm opens a change on DataManager and loads or creates the entry. LeaveForm ends that
 * change with Commit when leaveFormType is BtnOk and with Rollback otherwise, so the two calls
 * must pair. Moving between pages by Back, Next or a tab click runs the same steps: LeavePage on
 * the current page, update listTabs, then EnterPage on the target. listTabs holds the pages
 * counted as visited, and it decides which tabs can be clicked, how they are drawn, and whether
 * Back and OK are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// イベント設定画面のクラスです。
    /// </summary>
    public class ExEventControl : SettingControl
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 1035;

        #endregion

        #region プライベートフィールド

        /// <summary>
        /// コンポーネントコレクションを取得または設定します。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// タブコントロールを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabControl tabPages;

        /// <summary>
        /// インターバルファイルのタブページを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabPage tabPageExEventInterval;

        /// <summary>
        /// デバイスボタンを取得または設定します。
        /// </summary>
        private System.Windows.Forms.Button btnDevice;

        /// <summary>
        /// キャンセルボタンを取得または設定します。
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 戻るボタンを取得または設定します。
        /// </summary>
        private System.Windows.Forms.Button btnBack;

        /// <summary>
        /// 進むボタンを取得または設定します。
        /// </summary>
        private System.Windows.Forms.Button btnNext;

        /// <summary>
        /// OKボタンを取得または設定します。
        /// </summary>
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// イベントファイルの保存先のタブページを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabPage tabPageExEventSave;

        /// <summary>
        /// 確認のタブページを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabPage tabPageExEventComplete;

        /// <summary>
        /// CSVファイルの出力設定のタブページを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabPage tabPageExEventCsv;

        /// <summary>
        /// 確認のコントロールを取得または設定します。
        /// </summary>
        private ExEventCompleteControl ctrlExEventComplete;

        /// <summary>
        /// インターバルファイルのコントロールを取得または設定します。
        /// </summary>
        private ExEventIntervalControl ctrlExEventInterval;

        /// <summary>
        /// CSVファイルの出力設定のコントロールを取得または設定します。
        /// </summary>
        private ExEventCsvControl ctrlExEventCsv;

        /// <summary>
        /// イベントファイルの保存先のコントロールを取得または設定します。
        /// </summary>
        private ExEventSaveControl ctrlExEventSave;

        /// <summary>
        /// イベントファイルの収集条件のタブページを取得または設定します。
        /// </summary>
        private System.Windows.Forms.TabPage tabPageExEventData;

        /// <summary>
        /// イベントファイルの収集条件のコントロールを取得または設定します。
        /// </summary>
        private ExEventConditionControl ctrlExEventData;

        /// <summary>
        /// ファイルタイプデータを取得または設定します。
        /// </summary>
        private FileTypeData fileTypeData = new FileTypeData();

        /// <summary>
        /// タブのロック状態を示す値を取得または設定します。
        /// </summary>
        private bool isTabLocked = false;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public ExEventControl()
        {
            // The designer code must run first, because it creates the page controls that are
            // wired up below.
            InitializeComponent();

            this.settingType = SettingType.ExEvent;
            // Each page control gets a back-reference to this container so it can reach the shared
            // setting type, index and state.
            this.ctrlExEventInterval.SettingControl = this;
            this.ctrlExEventData.SettingControl = this;
            this.ctrlExEventCsv.SettingControl = this;
            this.ctrlExEventSave.SettingControl = this;
            this.ctrlExEventComplete.SettingControl = this;
            // map ties each tab page to its page control. Every handler below looks up the current
            // page through map[activeTabPage], so each tab that can become active needs an entry
            // here.
            this.map.Add(this.tabPageExEventInterval, this.ctrlExEventInterval);
            this.map.Add(this.tabPageExEventData, this.ctrlExEventData);
            this.map.Add(this.tabPageExEventCsv, this.ctrlExEventCsv);
            this.map.Add(this.tabPageExEventSave, this.ctrlExEventSave);
            this.map.Add(this.tabPageExEventComplete, this.ctrlExEventComplete);
        }

        /// <summary>
        /// アンマネージド リソースを解放し、オプションでマネージド
        /// リソースも解放します。
        /// </summary>
        /// <param name="disposing">マネージド リソースも
        /// 解放する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on finalization;
            // the base call runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 自身のコンポーネントとビジュアルプロパティを初期化します。
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                typeof(ExEventControl));
            this.tabPages = new System.Windows.Forms.TabControl();
            this.tabPageExEventInterval = new System.Windows.Forms.TabPage();
            this.ctrlExEventInterval =
                new GalleRex.QD81DL96.HSDLUtil.Ctrl.
                PageCtrl.ExEventIntervalControl();
            this.tabPageExEventData = new System.Windows.Forms.TabPage();
            this.ctrlExEventData =
                new GalleRex.QD81DL96.HSDLUtil.Ctrl.
                PageCtrl.ExEventConditionControl();
            this.tabPageExEventCsv = new System.Windows.Forms.TabPage();
            this.ctrlExEventCsv =
                new GalleRex.QD81DL96.HSDLUtil.Ctrl.
                PageCtrl.ExEventCsvControl();
            this.tabPageExEventSave = new System.Windows.Forms.TabPage();
            this.ctrlExEventSave =
                new GalleRex.QD81DL96.HSDLUtil.Ctrl.
                PageCtrl.ExEventSaveControl();
            this.tabPageExEventComplete = new 
                System.Windows.Forms.TabPage();
            this.ctrlExEventComplete =
                new GalleRex.QD81DL96.HSDLUtil.Ctrl.
                PageCtrl.ExEventCompleteControl();
            this.btnDevice = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPages.SuspendLayout();
            this.tabPageExEventInterval.SuspendLayout();
            this.tabPageExEventData.SuspendLayout();
            this.tabPageExEventCsv.SuspendLayout();
            this.tabPageExEventSave.SuspendLayout();
            this.tabPageExEventComplete.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPages
            // 
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageExEventInterval);
            this.tabPages.Controls.Add(this.tabPageExEventData);
            this.tabPages.Controls.Add(this.tabPageExEventCsv);
            this.tabPages.Controls.Add(this.tabPageExEventSave);
            this.tabPages.Controls.Add(this.tabPageExEventComplete);
            this.tabPages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Selecting += new TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.DrawItem += new DrawItemEventHandler(this.tabPages_DrawItem);
            // 
            // tabPageExEventInterval
            // 
            this.tabPageExEventInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExEventInterval.Controls.Add(this.ctrlExEventInterval);
            resources.ApplyResources(this.tabPageExEventInterval, "tabPageExEventInterval");
            this.tabPageExEventInterval.Name = "tabPageExEventInterval";
            this.tabPageExEventInterval.UseVisualStyleBackColor = true;
            // 
            // ctrlExEventInterval
            // 
            resources.ApplyResources(this.ctrlExEventInterval, "ctrlExEventInterval");
            this.ctrlExEventInterval.Name = "ctrlExEventInterval";
            // 
            // tabPageExEventData
            // 
            this.tabPageExEventData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExEventData.Controls.Add(this.ctrlExEventData);
            resources.ApplyResources(this.tabPageExEventData, "tabPageExEventData");
            this.tabPageExEventData.Name = "tabPageExEventData";
            this.tabPageExEventData.UseVisualStyleBackColor = true;
            // 
            // ctrlExEventData
            // 
            resources.ApplyResources(this.ctrlExEventData, "ctrlExEventData");
            this.ctrlExEventData.Name = "ctrlExEventData";
            // 
            // tabPageExEventCsv
            // 
            this.tabPageExEventCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExEventCsv.Controls.Add(this.ctrlExEventCsv);
            resources.ApplyResources(this.tabPageExEventCsv, "tabPageExEventCsv");
            this.tabPageExEventCsv.Name = "tabPageExEventCsv";
            this.tabPageExEventCsv.UseVisualStyleBackColor = true;
            // 
            // ctrlExEventCsv
            // 
            resources.ApplyResources(this.ctrlExEventCsv, "ctrlExEventCsv");
            this.ctrlExEventCsv.Name = "ctrlExEventCsv";
            // 
            // tabPageExEventSave
            // 
            this.tabPageExEventSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExEventSave.Controls.Add(this.ctrlExEventSave);
            resources.ApplyResources(this.tabPageExEventSave, "tabPageExEventSave");
            this.tabPageExEventSave.Name = "tabPageExEventSave";
            this.tabPageExEventSave.UseVisualStyleBackColor = true;
            // 
            // ctrlExEventSave
            // 
            resources.ApplyResources(this.ctrlExEventSave, "ctrlExEventSave");
            this.ctrlExEventSave.Name = "ctrlExEventSave";
            // 
            // tabPageExEventComplete
            // 
            this.tabPageExEventComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExEventComplete.Controls.Add(this.ctrlExEventComplete);
            resources.ApplyResources(this.tabPageExEventComplete, "tabPageExEventComplete");
            this.tabPageExEventComplete.Name = "tabPageExEventComplete";
            this.tabPageExEventComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlExEventComplete
            // 
            resources.ApplyResources(this.ctrlExEventComplete, "ctrlExEventComplete");
            this.ctrlExEventComplete.Name = "ctrlExEventComplete";
            // 
            // btnDevice
            // 
            resources.ApplyResources(this.btnDevice, "btnDevice");
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.UseVisualStyleBackColor = true;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ExEventControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            resources.ApplyResources(this, "$this");
            this.Name = "ExEventControl";
            this.tabPages.ResumeLayout(false);
            this.tabPageExEventInterval.ResumeLayout(false);
            this.tabPageExEventData.ResumeLayout(false);
            this.tabPageExEventCsv.ResumeLayout(false);
            this.tabPageExEventSave.ResumeLayout(false);
            this.tabPageExEventComplete.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 基底クラスのEnterForm()メソッドの実装
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // 変更開始
            DataManager mgr = DataManager.GetInstance();
            // StartChange opens the editing session that LeaveForm later closes, with Commit on OK
            // or with Rollback on any other exit.
            mgr.StartChange();

            // ファイルタイプ設定データ初期化作成
            ExEventSettingData data = mgr.SettingData.ExEventSettingDataArray[this._settingIndex];

            // 新規作成
            if (data == null)
            {
                // No entry exists at this index yet, so a new one is created with a default file
                // name and setting name. Each name is passed through DataManager so it does not
                // clash with existing names. Example: _settingIndex 0 formats the resource with 1.
                data = new ExEventSettingData();

                // 選択ファイルタイプの番号を作成したファイル名が重複しないように設定

                // ファイル名初期設定取得
                string initFileName = string.Format(
                    Resources.ExEventSaveDataFileNameInitFormat, (this._settingIndex + 1));
                // 重複していないファイル名取得
                data.EventSettingData.EventSaveData.StrFileName =
                    DataManager.GetSaveDataFileNameNotDuplicate(this.settingType, initFileName);

                // 設定データ名称初期設定取得
                string initSettingName = string.Format(
                    Resources.ExEventSaveDataFileNameInitFormat, (this._settingIndex + 1));
                // 重複していない設定データ名称取得
                data.EventSettingData.StrEventName =
                    DataManager.GetSettingNameNotDuplicate(SettingType.ExEvent, initSettingName);

                // 作成したファイルタイプ設定をデータリストに設定
                mgr.SettingData.ExEventSettingDataArray[this._settingIndex] = data;

                // A new entry counts only the tab selected at this moment as visited. The other
                // pages must then be reached in order, with Next or by clicking the tab right
                // after a visited one.
                this.isNew = true;

                
                // 先頭タブページは追加済みの状態にする
                this.listTabs.Add(this.tabPages.SelectedTab);
            }

            // For an existing entry every tab is counted as visited, so any tab can be clicked and
            // OK is enabled from the start.
            if (!this.isNew)
            {
                // 表示完了したタブページリストを取得
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    this.listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            // The button states depend on listTabs, so they are computed only after listTabs has
            // been filled.
            this.RedrawButtons();

            // 編集中タブページ初期化
            this.activeTabPage = this.tabPageExEventInterval;
            // Editing always starts on the interval page, whichever tab was selected before.
            PageControl ctrl = this.map[this.activeTabPage];
            ctrl.EnterPage();

            // 初期値を保持
            ctrl.ActiveControlBackupText();
        }

        /// <summary>
        /// 基底クラスのLeaveForm(bool ref)メソッドの実装
        /// </summary>
        /// <param name="isCanceled">実行をキャンセルする場合はtrue</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // The page control of the active tab decides whether leaving is allowed, and it holds
            // any edits not yet passed to this form.
            PageControl ctrl = this.map[this.activeTabPage];

            // OKボタンの場合
            if (this.leaveFormType == LeaveFormType.BtnOk)
            {
                // With OK, the active page is validated with input checking on. A failure keeps
                // the form open, and nothing is optimized or committed.
                ctrl.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    // SelectTree戻り時の遷移先Formとして選択中のツリー
                    // のFormに戻す設定
                    this.leaveFormType = LeaveFormType.SelectTree;

                    return;
                }

                // PageControlで変更があった場合true
                if (this._isChanged)
                {
                    // This is the only place the application-wide changed flag is touched, and it
                    // is only ever set, never cleared.
                    AppManager.GetInstance().IsChanged = true;
                }

                // 作成内容変更確定処理
                DataManager.OptimizeSettingData(this.settingType, this._settingIndex);

                // 変更を反映する
                try
                {
                    // Commit closes the session opened by StartChange in EnterForm. If it throws
                    // AppException, the message is shown with this class code and isCanceled keeps
                    // the form open.
                    DataManager mgr = DataManager.GetInstance();
                    mgr.Commit();
                }
                catch (AppException ae)
                {
                    ae.ShowMessageBox(CLASS_CODE, 0x0000);
                    isCanceled = true;
                }
            }
            // OKボタン以外の場合
            else
            {
                // PageControlで変更があった場合true
                if (ctrl.IsChanged)
                {
                    // A change on the page being left is folded into _isChanged so that the
                    // confirmation below also covers it.
                    this._isChanged = true;
                }

                // The confirmation is skipped when _isIgnoreChangedConfirm is set or when nothing
                // changed. In both cases the edits are discarded without asking.
                if (
                    !this._isIgnoreChangedConfirm
                    && this._isChanged)
                {
                    CtrlError error;

                    // Formの変更をキャンセルする確認メッセージを表示
                    if (this.leaveFormType == LeaveFormType.SelectTree)
                    {
                        // Leaving by selecting another tree item and leaving by the Cancel button
                        // show different texts, both under the same class code and unique code.
                        error = new CtrlError(
                            GuiIconIdType.Information
                            , CLASS_CODE, 0x0000
                            , Resources.SettingCancelConfirmMessage
                            );
                    }
                    // ダイアログのCancelボタン押下の場合
                    else
                    {
                        error = new CtrlError(
                            GuiIconIdType.Information
                            , CLASS_CODE, 0x0000
                            , Resources.DialogCancelConfirmMessage
                            );
                    }

                    // Any answer other than OK keeps the form open and keeps the edits, since the
                    // rollback below is not reached.
                    if (error.ShowMessageBox() != DialogResult.OK)
                    {
                        isCanceled = true;

                        // SelectTree戻り時の遷移先Formとして選択中のツリー
                        // のFormに戻す設定
                        this.leaveFormType = LeaveFormType.SelectTree;

                        return;
                    }
                }

                // 編集中の情報を初期化
                ctrl.CancelPage();
                // Rollback closes the session opened by StartChange in EnterForm and discards its
                // changes.
                DataManager dataMgr = DataManager.GetInstance();
                dataMgr.Rollback();
            }

            // SelectTree戻り時の遷移先Formとして選択中のツリー
            // のFormに戻す設定
            this.leaveFormType = LeaveFormType.SelectTree;
        }

        #endregion

        #region コントロールイベント
        /// <summary>
        /// デバイスボタン押下
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            // The consistency check applies only when the active page is the event condition page.
            // A failed check leaves the dialog unopened, and other pages open the dialog directly.
            if (this.map.ContainsKey(this.activeTabPage))
            {
                ExEventConditionControl target =
                    this.map[this.activeTabPage] as ExEventConditionControl;
                if (target != null && !target.CheckConsistency())
                {
                    return;
                }
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                // The device list dialog gets the same setting type and index, so it works on this
                // entry. ShowDialog blocks until the dialog closes, so the cursor is reset only
                // afterwards.
                using (ExDeviceDataListForm frm = new ExDeviceDataListForm())
                {
                    frm.SettingType = this.settingType;
                    frm.SettingIndex = this._settingIndex;
                    frm.ShowDialog();
                }
            }
            finally
            {
                // EMPTYにすると以下の例外が発生
                //
                // １つのタスクが、オブジェクトが別のスレッドに所属していると判断し、
                // そのオブジェクトのメソッドへの呼び出しを作成しようとしました。
                // オブジェクトへの呼び出しを作成するには別のスレッドから
                // 呼び出しを作成する必要があります。         

                // マネージドスレッドからデバイスデータ一覧画面(FormClosing)で
                // カーソルを虫眼鏡で上書きするためにこの処理が必要
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 戻るボタン押下
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // タブページの遷移中はタブページ使用不可属性に変更
            this.isTabLocked = true;

            // 編集部入力値チェック
            bool isCanceled = false;
            // isTabLocked was set just above because changing SelectedIndex below raises
            // Selecting. Without it, that handler would run the leave sequence a second time.
            // Moving back passes false, so incomplete input does not block going back.
            PageControl ctrl = this.map[this.activeTabPage];
            ctrl.LeavePage(ref isCanceled, false);
            // isTabLocked must also be cleared on this early return; otherwise every later tab
            // click would skip all of its checks.
            if (isCanceled)
            {
                // タブページ使用不可属性を解除
                this.isTabLocked = false;

                return;
            }

            // 編集部から遷移しようとしている場合
            if (ctrl.CheckPageRequired().IsError)
            {
                // 編集中のタブページを遷移リストから外す
                TabPage nextTabPage = this.activeTabPage;
                // A page whose required items are missing is dropped from listTabs. That grays its
                // tab and disables OK until the page is visited again.
                if (this.listTabs.IndexOf(nextTabPage) != -1)
                {
                    this.listTabs.Remove(nextTabPage);
                }
            }

            // 遷移先のページを遷移済みリストに追加する
            TabPage prevTabPage = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
            // This needs SelectedIndex greater than 0, which holds because RedrawButtons disables
            // Back on the first tab.
            if (this.listTabs.IndexOf(prevTabPage) == -1)
            {
                this.listTabs.Add(prevTabPage);
            }

            // 確認画面の入力内容をタブページ遷移リストから再取得する
            ((ExEventCompleteControl)this.map[this.tabPageExEventComplete]).RedrawCompleteTitle();

            // 戻るタブページを遷移する
            this.tabPages.SelectedIndex--;

            // 編集中のタブページを取得
            this.activeTabPage = this.tabPages.SelectedTab;

            // 再描画
            this.tabPages.Refresh();
            // The buttons are recomputed from the new index and the updated listTabs.
            this.RedrawButtons();

            // 編集中のページ初期化
            ctrl = this.map[this.activeTabPage];
            ctrl.EnterPage();

            // 初期値を保持
            ctrl.ActiveControlBackupText();

            // タブページ使用不可属性を解除
            this.isTabLocked = false;
        }

        /// <summary>
        /// 進むボタン押下
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // タブページの遷移中はタブページ使用不可属性に変更
            this.isTabLocked = true;

            // 編集部入力値チェック
            bool isCanceled = false;
            PageControl ctrl = this.map[this.activeTabPage];
            // Input is checked only when the next page has not been visited yet, so going forward
            // into a visited page lets incomplete input pass.
            bool isCheckInput = false;
            int index = TabControl.TabPages.IndexOf(this.activeTabPage);
            // index + 1 stays in range because RedrawButtons disables Next on the last tab.
            // Example: on tab 1 with tab 2 unvisited, isCheckInput becomes true.
            TabPage tabPage = TabControl.TabPages[index + 1];
            if (this.listTabs.IndexOf(tabPage) == -1)
            {
                isCheckInput = true;
            }
            ctrl.LeavePage(ref isCanceled, isCheckInput);
            if (isCanceled)
            {
                // タブページ使用不可属性を解除
                this.isTabLocked = false;

                return;
            }

            // 編集部から遷移しようとしている場合
            if (ctrl.CheckPageRequired().IsError)
            {
                // 編集中のタブページを遷移リストから外す
                TabPage prevTabPage = this.activeTabPage;
                // This follows the same rule as Back: missing required items take the page out of
                // listTabs, even though the move goes ahead.
                if (this.listTabs.IndexOf(prevTabPage) != -1)
                {
                    this.listTabs.Remove(prevTabPage);
                }
            }

            // 遷移先のページを遷移済みリストに追加する
            TabPage nextTabPage = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
            if (this.listTabs.IndexOf(nextTabPage) == -1)
            {
                this.listTabs.Add(nextTabPage);
            }

            // 確認画面の入力内容をタブページ遷移リストから再取得する
            ((ExEventCompleteControl)this.map[this.tabPageExEventComplete]).RedrawCompleteTitle();

            // 進むタブページを遷移する
            this.tabPages.SelectedIndex++;

            // 編集中のタブページを取得
            this.activeTabPage = this.tabPages.SelectedTab;

            // 再描画
            this.tabPages.Refresh();
            this.RedrawButtons();

            // 初期化
            ctrl = this.map[this.activeTabPage];
            // EnterPage runs only after activeTabPage and the buttons have been updated for the
            // new page.
            ctrl.EnterPage();

            // 初期値を保持
            ctrl.ActiveControlBackupText();

            // タブページ使用不可属性を解除
            this.isTabLocked = false;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // LeaveForm branches on leaveFormType, so it is set before AppManager is asked to
            // change forms; isCanceled is not read back here.
            this.leaveFormType = LeaveFormType.BtnOk;
            bool isCanceled = false;

            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // BtnCancel sends LeaveForm down the path that confirms and then rolls back.
            this.leaveFormType = LeaveFormType.BtnCancel;
            bool isCanceled = false;

            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
        }

        /// <summary>
        /// タブページ切替中リクエスト
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // 手動でタブに対する処理を実行中は処理を行わない
            if (this.isTabLocked)
            {
                // Back and Next change SelectedIndex themselves and have already run the leave
                // sequence, so the event is let through untouched.
                return;
            }

            // 遷移先のインデックスを取得するイベント情報を退避
            int selectTabIndex = e.TabPageIndex;

            // 先頭以外のタブへの遷移のみ判定
            if (selectTabIndex > 0)
            {

                // 遷移先のタブページが未入力のタブページである場合
                // かつ直前のタブページも未入力のタブページである場合
                if (!this.listTabs.Contains(this.tabPages.TabPages[selectTabIndex])
                    && !this.listTabs.Contains(this.tabPages.TabPages[selectTabIndex - 1]))
                {
                    // 遷移中止
                    e.Cancel = true;

                    // Example: a click on tab 3 is refused when neither tab 3 nor tab 2 is in
                    // listTabs. So a click can reach only the first tab, a visited tab, or the tab
                    // right after a visited one.
                    return;
                }

            }

            // 編集部入力値チェック
            bool isCanceled = false;
            PageControl ctrl = this.map[this.activeTabPage];
            bool isCheckInput = false;
            int index = TabControl.TabPages.IndexOf(this.activeTabPage);
            TabPage tabPage = TabControl.TabPages[selectTabIndex];
            // Input is checked only for a move to the immediately following, unvisited tab.
            // Jumping backwards, skipping ahead or moving to a visited tab does not check.
            if (selectTabIndex == index + 1 && this.listTabs.IndexOf(tabPage) == -1)
            {
                isCheckInput = true;
            }
            ctrl.LeavePage(ref isCanceled, isCheckInput);
            if (isCanceled)
            {
                // Cancelling the event keeps the current tab selected and its page active.
                e.Cancel = true;

                return;
            }

            // 編集部から遷移しようとしている場合
            if (ctrl.CheckPageRequired().IsError)
            {
                // 編集中のタブページを遷移リストから外す
                TabPage nextTabPage = this.activeTabPage;
                if (this.listTabs.IndexOf(nextTabPage) != -1)
                {
                    this.listTabs.Remove(nextTabPage);
                }
            }

            // 遷移先のページを遷移済みリストに追加する
            TabPage selectedTabPage = this.tabPages.TabPages[selectTabIndex];
            // The clicked tab becomes visited even when it was reached without input checking.
            if (this.listTabs.IndexOf(selectedTabPage) == -1)
            {
                this.listTabs.Add(selectedTabPage);
            }

            // 確認画面の入力内容をタブページ遷移リストから再取得する
            ((ExEventCompleteControl)this.map[this.tabPageExEventComplete]).RedrawCompleteTitle();
            // The tab headers are redrawn now so their colors follow the updated listTabs.
            TabControl.Refresh();

            // 編集中のタブページを取得
            this.activeTabPage = e.TabPage;

            // 再描画
            this.RedrawButtons();

            // 初期化
            ctrl = this.map[this.activeTabPage];
            ctrl.EnterPage();

            // 初期値を保持
            ctrl.ActiveControlBackupText();
        }

        /// <summary>
        /// ボタン再描画
        /// </summary>
        private void RedrawButtons()
        {
            // Back is enabled on any tab after the first, unless both pages before it are
            // unvisited. Example: on tab 3, prevIndex is 2, and if tabs 2 and 1 are both missing
            // from listTabs, Back is disabled. On tab 1, prevIndex is 0, so Back stays enabled.
            bool enableBack = this.tabPages.SelectedIndex > 0;
            int prevIndex = this.tabPages.SelectedIndex - 1;
            // 以下の場合は「戻る」を非活性にする
            // 前ページが弾かれているページ
            if (prevIndex > 0)
            {
                // 前ページが未入力のページ 
                // && 前前ページが未入力のページである場合
                if (
                    !this.listTabs.Contains(this.tabPages.TabPages[prevIndex])
                    && !this.listTabs.Contains(this.tabPages.TabPages[prevIndex - 1])
                    )
                {
                    enableBack = false;
                }
            }
            this.btnBack.Enabled = enableBack;
            // Next is disabled only on the last tab, which keeps index + 1 in btnNext_Click in
            // range.
            this.btnNext.Enabled = this.tabPages.SelectedIndex < this.tabPages.TabCount - 1;

            // OK needs every tab to be in listTabs; a single missing page disables it.
            bool enableOk = true;

            // 未遷移のページが残っている場合は「OK」を無効にする
            for (int i = 0; i < this.tabPages.TabCount; i++)
            {
                if (this.listTabs.IndexOf(this.tabPages.TabPages[i]) == -1)
                {
                    enableOk = false;
                }
            }
            this.btnOk.Enabled = enableOk;
        }

        /// <summary>
        /// タブページ描画要求
        /// </summary>
        /// <param name="sender">イベントの発生元（通常はオブジェクト型変数）</param>
        /// <param name="e">イベント情報</param>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // This is called for each tab header, because DrawMode is OwnerDrawFixed.
            TabControl tabControl = (TabControl)sender;
            string title = tabControl.TabPages[e.Index].Text;

            Brush bgBrush;
            Brush foreBrush;

            // 選択可能なタブは青、選択不可なタブは灰色で表示する
            if (listTabs.IndexOf(this.tabPages.TabPages[e.Index]) >= 0)
            {
                // The selected visited tab is drawn inverted, with white text on a blue fill.
                if (e.Index == tabControl.SelectedIndex)
                {
                    foreBrush = Brushes.White;
                    bgBrush = Brushes.Blue;
                }
                else
                {
                    foreBrush = Brushes.Blue;
                    bgBrush = new SolidBrush(SystemColors.Control);
                }
            }
            else
            {
                foreBrush = Brushes.Gray;
                bgBrush = new SolidBrush(SystemColors.Control);
            }

            // The title is centered both ways on one line within the tab bounds.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.FillRectangle(bgBrush, e.Bounds);
            e.Graphics.DrawString(title, e.Font, foreBrush, e.Bounds, sf);
        }

        #endregion プライベートメソッド

        #region 公開プロパティ

        /// <summary>
        /// タブコントロールを取得します。
        /// </summary>
        public override TabControl TabControl
        {
            // Exposes tabPages as the base class's TabControl. btnNext_Click and
            // tabPages_Selecting use this property for their index lookups.
            get { return this.tabPages; }
        }

        /// <summary>
        /// 編出中のタブページのタイプを取得します。
        /// </summary>
        public override PageType ActivePageType
        {
            get
            {
                // Maps the active tab to its page type. PageType.None is returned when
                // activeTabPage matches none of the five pages.
                if (this.activeTabPage == this.tabPageExEventInterval)
                {
                    return PageType.ExEventInterval;
                }
                else if (this.activeTabPage == this.tabPageExEventData)
                {
                    return PageType.ExEventCondition;
                }
                else if (this.activeTabPage == this.tabPageExEventCsv)
                {
                    return PageType.ExEventCsv;
                }
                else if (this.activeTabPage == this.tabPageExEventSave)
                {
                    return PageType.ExEventSave;
                }
                else if (this.activeTabPage == this.tabPageExEventComplete)
                {
                    return PageType.ExEventComplete;
                }
                else
                {
                    return PageType.None;
                }
            }
        }

            #endregion

    }
}
