using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// イベント設定用コントロール
    /// </summary>
    public class EventControl : SettingControl
    {
        // どのクラスコードかの情報
        private const ushort CLASS_CODE = 1035;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// タブページ
        /// </summary>
        private System.Windows.Forms.TabControl tabPages;
        /// <summary>
        /// イベント - ファイル設定
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventType;
        /// <summary>
        /// イベント - 通信時間
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventInterval;

        /// <summary>
        /// [デバイス]ボタン
        /// </summary>
        private System.Windows.Forms.Button btnDevice;
        /// <summary>
        /// [キャンセル]ボタン
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// [▲]ボタン
        /// </summary>
        private System.Windows.Forms.Button btnBack;
        /// <summary>
        /// [▼]ボタン
        /// </summary>
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// [OK]ボタン
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// イベント - 条件
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventData;
        /// <summary>
        /// イベント - フィルタ
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventFilter;
        /// <summary>
        /// イベント - バイナリ出力
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventBinary;
        /// <summary>
        /// イベント - 保存場所
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventSave;
        /// <summary>
        /// イベント - メール送信
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventMail;
        /// <summary>
        /// 完了
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventComplete;
        /// <summary>
        /// イベント条件コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventConditionControl ctrlEventData;
        /// <summary>
        /// バイナリ出力コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventBinaryControl ctrlEventBinary;
        /// <summary>
        /// メール送信コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventMailControl ctrlEventMail;
        /// <summary>
        /// イベント種別コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventTypeControl ctrlEventType;
        /// <summary>
        /// CSV出力コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventCsvControl ctrlEventCsv;
        /// <summary>
        /// イベント - CSV出力
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEventCsv;
        /// <summary>
        /// 完了コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventCompleteControl ctrlEventComplete;
        /// <summary>
        /// サンプリングコントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventIntervalControl ctrlEventInterval;

        /// <summary>
        /// フィルタコントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventFilterControl ctrlEventFilter;

        /// <summary>
        /// 保存場所コントロール
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventSaveControl ctrlEventSave;

        /// <summary>
        /// IDisposable.Dispose を実装
        /// </summary>
        /// <param name="disposing">マネージ解放の場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナー生成コード

        /// <summary>
        /// Form の初期化メソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(EventControl));

            this.tabPages = new System.Windows.Forms.TabControl();
            this.tabPageEventType = new System.Windows.Forms.TabPage();
            this.ctrlEventType = new Ctrl.PageCtrl.EventTypeControl();
            this.tabPageEventInterval = new System.Windows.Forms.TabPage();
            this.ctrlEventInterval = new Ctrl.PageCtrl.EventIntervalControl();
            this.tabPageEventData = new System.Windows.Forms.TabPage();
            this.ctrlEventData = new Ctrl.PageCtrl.EventConditionControl();
            this.tabPageEventFilter = new System.Windows.Forms.TabPage();
            this.ctrlEventFilter = new Ctrl.PageCtrl.EventFilterControl();
            this.tabPageEventCsv = new System.Windows.Forms.TabPage();
            this.ctrlEventCsv = new Ctrl.PageCtrl.EventCsvControl();
            this.tabPageEventBinary = new System.Windows.Forms.TabPage();
            this.ctrlEventBinary = new Ctrl.PageCtrl.EventBinaryControl();
            this.tabPageEventSave = new System.Windows.Forms.TabPage();
            this.ctrlEventSave = new Ctrl.PageCtrl.EventSaveControl();
            this.tabPageEventMail = new System.Windows.Forms.TabPage();
            this.ctrlEventMail = new Ctrl.PageCtrl.EventMailControl();
            this.tabPageEventComplete = new System.Windows.Forms.TabPage();
            this.ctrlEventComplete = new Ctrl.PageCtrl.EventCompleteControl();
            this.btnDevice = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPages.SuspendLayout();
            this.tabPageEventType.SuspendLayout();
            this.tabPageEventInterval.SuspendLayout();
            this.tabPageEventData.SuspendLayout();
            this.tabPageEventFilter.SuspendLayout();
            this.tabPageEventCsv.SuspendLayout();
            this.tabPageEventBinary.SuspendLayout();
            this.tabPageEventSave.SuspendLayout();
            this.tabPageEventMail.SuspendLayout();
            this.tabPageEventComplete.SuspendLayout();
            this.SuspendLayout();

            //
            // tabPages
            //
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageEventType);
            this.tabPages.Controls.Add(this.tabPageEventInterval);
            this.tabPages.Controls.Add(this.tabPageEventData);
            this.tabPages.Controls.Add(this.tabPageEventFilter);
            this.tabPages.Controls.Add(this.tabPageEventCsv);
            this.tabPages.Controls.Add(this.tabPageEventBinary);
            this.tabPages.Controls.Add(this.tabPageEventSave);
            this.tabPages.Controls.Add(this.tabPageEventMail);
            this.tabPages.Controls.Add(this.tabPageEventComplete);
            this.tabPages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabPages_Selected);
            this.tabPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabPages_DrawItem);
            //
            // tabPageEventType
            //
            this.tabPageEventType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventType.Controls.Add(this.ctrlEventType);
            resources.ApplyResources(this.tabPageEventType, "tabPageEventType");
            this.tabPageEventType.Name = "tabPageEventType";
            this.tabPageEventType.UseVisualStyleBackColor = true;
            //
            // ctrlEventType
            //
            resources.ApplyResources(this.ctrlEventType, "ctrlEventType");
            this.ctrlEventType.Name = "ctrlEventType";
            this.ctrlEventType.EventFileTypeChanged += new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.EventTypeControl.EventFileTypeEventHandler(this.ctrlEventType_EventFileTypeChanged);
            //
            // tabPageEventInterval
            //
            this.tabPageEventInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventInterval.Controls.Add(this.ctrlEventInterval);
            resources.ApplyResources(this.tabPageEventInterval, "tabPageEventInterval");
            this.tabPageEventInterval.Name = "tabPageEventInterval";
            this.tabPageEventInterval.UseVisualStyleBackColor = true;
            //
            // ctrlEventInterval
            //
            resources.ApplyResources(this.ctrlEventInterval, "ctrlEventInterval");
            this.ctrlEventInterval.Name = "ctrlEventInterval";
            //
            // tabPageEventData
            //
            this.tabPageEventData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventData.Controls.Add(this.ctrlEventData);
            resources.ApplyResources(this.tabPageEventData, "tabPageEventData");
            this.tabPageEventData.Name = "tabPageEventData";
            this.tabPageEventData.UseVisualStyleBackColor = true;
            //
            // ctrlEventData
            //
            resources.ApplyResources(this.ctrlEventData, "ctrlEventData");
            this.ctrlEventData.Name = "ctrlEventData";
            //
            // tabPageEventFilter
            //
            this.tabPageEventFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventFilter.Controls.Add(this.ctrlEventFilter);
            resources.ApplyResources(this.tabPageEventFilter, "tabPageEventFilter");
            this.tabPageEventFilter.Name = "tabPageEventFilter";
            this.tabPageEventFilter.UseVisualStyleBackColor = true;
            //
            // ctrlEventFilter
            //
            resources.ApplyResources(this.ctrlEventFilter, "ctrlEventFilter");
            this.ctrlEventFilter.Name = "ctrlEventFilter";
            //
            // tabPageEventCsv
            //
            this.tabPageEventCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventCsv.Controls.Add(this.ctrlEventCsv);
            resources.ApplyResources(this.tabPageEventCsv, "tabPageEventCsv");
            this.tabPageEventCsv.Name = "tabPageEventCsv";
            this.tabPageEventCsv.UseVisualStyleBackColor = true;
            //
            // ctrlEventCsv
            //
            resources.ApplyResources(this.ctrlEventCsv, "ctrlEventCsv");
            this.ctrlEventCsv.Name = "ctrlEventCsv";
            //
            // tabPageEventBinary
            //
            this.tabPageEventBinary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventBinary.Controls.Add(this.ctrlEventBinary);
            resources.ApplyResources(this.tabPageEventBinary, "tabPageEventBinary");
            this.tabPageEventBinary.Name = "tabPageEventBinary";
            this.tabPageEventBinary.UseVisualStyleBackColor = true;
            //
            // ctrlEventBinary
            //
            resources.ApplyResources(this.ctrlEventBinary, "ctrlEventBinary");
            this.ctrlEventBinary.Name = "ctrlEventBinary";
            //
            // tabPageEventSave
            //
            this.tabPageEventSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventSave.Controls.Add(this.ctrlEventSave);
            resources.ApplyResources(this.tabPageEventSave, "tabPageEventSave");
            this.tabPageEventSave.Name = "tabPageEventSave";
            this.tabPageEventSave.UseVisualStyleBackColor = true;
            //
            // ctrlEventSave
            //
            resources.ApplyResources(this.ctrlEventSave, "ctrlEventSave");
            this.ctrlEventSave.Name = "ctrlEventSave";
            //
            // tabPageEventMail
            //
            this.tabPageEventMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventMail.Controls.Add(this.ctrlEventMail);
            resources.ApplyResources(this.tabPageEventMail, "tabPageEventMail");
            this.tabPageEventMail.Name = "tabPageEventMail";
            this.tabPageEventMail.UseVisualStyleBackColor = true;
            //
            // ctrlEventMail
            //
            resources.ApplyResources(this.ctrlEventMail, "ctrlEventMail");
            this.ctrlEventMail.Name = "ctrlEventMail";
            //
            // tabPageEventComplete
            //
            this.tabPageEventComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageEventComplete.Controls.Add(this.ctrlEventComplete);
            resources.ApplyResources(this.tabPageEventComplete, "tabPageEventComplete");
            this.tabPageEventComplete.Name = "tabPageEventComplete";
            this.tabPageEventComplete.UseVisualStyleBackColor = true;
            //
            // ctrlEventComplete
            //
            resources.ApplyResources(this.ctrlEventComplete, "ctrlEventComplete");
            this.ctrlEventComplete.Name = "ctrlEventComplete";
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
            // EventControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            resources.ApplyResources(this, "$this");
            this.Name = "EventControl";
            this.tabPages.ResumeLayout(false);
            this.tabPageEventType.ResumeLayout(false);
            this.tabPageEventInterval.ResumeLayout(false);
            this.tabPageEventData.ResumeLayout(false);
            this.tabPageEventFilter.ResumeLayout(false);
            this.tabPageEventCsv.ResumeLayout(false);
            this.tabPageEventBinary.ResumeLayout(false);
            this.tabPageEventSave.ResumeLayout(false);
            this.tabPageEventMail.ResumeLayout(false);
            this.tabPageEventComplete.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        public delegate void ControlCloseHandler();

        /// <summary>
        /// ControlClose のイベントハンドラ
        /// </summary>
        private ControlCloseHandler controlCloseHandler;

        /// <summary>
        /// コントロールを閉じるイベント
        /// </summary>
        public event ControlCloseHandler ControlClose
        {
            add
            {
                lock (this)
                {
                    this.controlCloseHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.controlCloseHandler -= value;
                }
            }
        }

        /// <summary>
        /// タブ切り替えのロックフラグ
        /// </summary>
        private bool isTabLocked;

        /// <summary>
        /// 一時的にCSV出力、バイナリ出力タブを保存し操作できる状態にしておくための変数
        /// </summary>
        private Data.Detail.FileTypeData tmpFileTypeData
            = new Data.Detail.FileTypeData();
        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventControl()
        {
            // コンポーネント初期化メソッドのコール
            this.InitializeComponent();
            this.settingType = Data.Common.SettingType.Event;
            this.ctrlEventType.SettingControl = this;
            this.ctrlEventInterval.SettingControl = this;
            this.ctrlEventData.SettingControl = this;
            this.ctrlEventFilter.SettingControl = this;
            this.ctrlEventCsv.SettingControl = this;
            this.ctrlEventBinary.SettingControl = this;
            this.ctrlEventSave.SettingControl = this;
            this.ctrlEventMail.SettingControl = this;
            this.ctrlEventComplete.SettingControl = this;

            map.Add(this.tabPageEventType, this.ctrlEventType);
            map.Add(this.tabPageEventInterval, this.ctrlEventInterval);
            map.Add(this.tabPageEventData, this.ctrlEventData);
            map.Add(this.tabPageEventFilter, this.ctrlEventFilter);
            map.Add(this.tabPageEventCsv, this.ctrlEventCsv);
            map.Add(this.tabPageEventBinary, this.ctrlEventBinary);
            map.Add(this.tabPageEventSave, this.ctrlEventSave);
            map.Add(this.tabPageEventMail, this.ctrlEventMail);
            map.Add(this.tabPageEventComplete, this.ctrlEventComplete);
        }

        /// <summary>
        /// フォームの初期化処理
        /// </summary>
        public override void EnterForm()
        {
            // 基底のメソッドをコール
            base.EnterForm();

            // データ管理の開始メソッドをコール
            Data.Common.DataManager.GetInstance().StartChange();

            // イベント設定(EventSettingData)を取得
            Data.Detail.EventSettingData data =
                Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray[this._settingIndex];
            if (data == null)
            {
                data = new Data.Detail.EventSettingData();

                string fileName = string.Format(
                Properties.Resources.EventSaveDataFileNameInitFormat,
                this._settingIndex + 1);
                data.EventSaveData.StrFileName
                    = Data.Common.DataManager.GetSaveDataFileNameNotDuplicate(
                        this.settingType,
                        fileName);

                string eventName = string.Format(
                Properties.Resources.EventSaveDataFileNameInitFormat,
                this._settingIndex + 1);
                data.StrEventName
                    = Data.Common.DataManager.GetSettingNameNotDuplicate(
                        GalleRex.QD81DL96.HSDLUtil.Data.Common.SettingType.Event,
                        eventName);

                Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray[this._settingIndex] = data;
                this.isNew = true;

                // 新規モードの場合
                this.listTabs.Add(this.tabPages.SelectedTab);
            }

            // データ領域から、ファイルタイプデータを取得
            Data.Detail.FileTypeData fileTypeData = Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray[this._settingIndex].FileTypeData;

            // 新規モードの場合と編集モードの場合の両方で通る。
            this.RedrawTabsEventFileType(fileTypeData);

            // 新規モードでない場合
            if (this.isNew == false)
            {
                // タブをすべて有効にする
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    this.listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            this.RedrawButtons();

            // タブページの変更
            this.activeTabPage = this.tabPageEventType;
            GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.PageControl pageCtrl
                    = map[this.activeTabPage];
            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();
        }

        /// <summary>
        /// フォームの終了時処理
        /// </summary>
        /// <param name="isCanceled">
        /// ・呼び出し側：未使用<br />
        /// ・呼び出された側：キャンセルの場合は true を設定する。<br />
        /// </param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // 基底のメソッドをコール
            base.LeaveForm(ref isCanceled);

            // タブページの制御情報を取得
            GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.PageControl pageCtrl
                = map[activeTabPage];

            // OKボタンの場合
            if (this.leaveFormType == Ctrl.Common.LeaveFormType.BtnOk)
            {
                //ページ情報のチェック
                pageCtrl.LeavePage(ref isCanceled, true);

                // キャンセルされた場合
                if (isCanceled == true)
                {
                    this.leaveFormType = Ctrl.Common.LeaveFormType.SelectTree;

                    return;
                }

                // 変更されている場合はアプリケーションの変更フラグを設定
                if (this._isChanged == true)
                {
                    AppManager.GetInstance().IsChanged = true;
                }

                // データ信頼性チェックを行う。
                GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.OptimizeSettingData(
                    this.settingType,
                    this._settingIndex);

                try
                {
                    // Commit メソッドコール
                    GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager dataManager
                        = Data.Common.DataManager.GetInstance();
                    dataManager.Commit();
                }
                // アプリケーション共通例外が発生した場合
                catch (AppException e)
                {
                    e.ShowMessageBox(CLASS_CODE, 0);
                    isCanceled = true;
                }
            }
            // OKボタン以外の場合
            else
            {
                // 各ページの変更フラグを結合してページコントロールの変更フラグに設定
                if (pageCtrl.IsChanged == true)
                {
                    this._isChanged = true;
                }

                // 変更有無のチェック
                if (this._isIgnoreChangedConfirm == false && this._isChanged == true)
                {
                    Ctrl.Common.CtrlError e;

                    // フォームを終了する理由がキャンセルボタンの場合
                    if (this.leaveFormType == Ctrl.Common.LeaveFormType.BtnCancel)
                    {
                        // [設定をキャンセルしますか？]
                        e = new Ctrl.Common.CtrlError(GuiIconIdType.Question, CLASS_CODE,
                            0, Properties.Resources.SettingCancelConfirmMessage);
                    }
                    // フォームを終了する理由がウィンドウ閉じるボタン、ファイルメニュー、ツリーの場合
                    else
                    {
                        // [ダイアログを終了しますか？]
                        e = new Ctrl.Common.CtrlError(GuiIconIdType.Question, CLASS_CODE,
                            0, Properties.Resources.DialogCancelConfirmMessage);
                    }

                    if (e.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
                    {
                        isCanceled = true;
                        this.leaveFormType = Ctrl.Common.LeaveFormType.SelectTree;

                        return;
                    }
                }

                // ページの変更を取り消す
                pageCtrl.CancelPage();
                Data.Common.DataManager dataManager
                    = Data.Common.DataManager.GetInstance();
                dataManager.Rollback();
            }

            this.leaveFormType = Ctrl.Common.LeaveFormType.SelectTree;

            // 一時保存しておいたデータの参照を解放
            if (!this.tmpFileTypeData.BCsv)
            {
                this.tabPageEventCsv.Dispose();
            }
            if (!this.tmpFileTypeData.BBinary)
            {
                this.tabPageEventBinary.Dispose();
            }
        }

        /// <summary>
        /// [デバイス]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnDevice_Click(object sender, System.EventArgs e)
        {
            // デバイス一覧設定ダイアログを生成
            using (GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.DeviceDataListForm form = new Ctrl.Frm.DeviceDataListForm())
            {
                // 種別をセット
                form.SettingType = this.settingType;
                // インデックスをセット
                form.SettingIndex = this._settingIndex;

                // デバイス一覧設定ダイアログを表示
                form.ShowDialog();
            }
        }

        /// <summary>
        /// [▲を押して前ページへ戻る]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;

            // タブの切り替え処理を中断させる
            this.isTabLocked = true;

            GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.PageControl pageCtrl
                = map[this.activeTabPage];

            // 終了処理
            pageCtrl.LeavePage(ref isCanceled, false);
            if (isCanceled == true)
            {
                this.isTabLocked = false;

                return;
            }

            // 入力チェック
            AppCheckResult ret = pageCtrl.CheckPageRequired();
            if (ret.IsError == true)
            {
                TabPage tabPage = this.activeTabPage;

                if (this.listTabs.IndexOf(tabPage) != -1)
                {
                    this.listTabs.Remove(tabPage);
                }
            }

            // 前のタブを有効にする
            TabPage tabPage2 = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];

            if (this.listTabs.IndexOf(tabPage2) == -1)
            {
                this.listTabs.Add(tabPage2);
            }

            ((Ctrl.PageCtrl.EventCompleteControl)this.map[this.tabPageEventComplete])
                .RedrawCompleteTitle();

            //タブページを前のページに戻す
            this.tabPages.SelectedIndex -= 1;

            this.activeTabPage = this.tabPages.SelectedTab;

            this.tabPages.Refresh();
            this.RedrawButtons();

            pageCtrl = map[this.activeTabPage];
            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();

            // タブの切り替え処理を再許可する
            this.isTabLocked = false;
        }

        /// <summary>
        /// [次へを押してページを進める]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;

            // タブの切り替え処理を中断させる
            this.isTabLocked = true;

            GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.PageControl pageCtrl
                = map[this.activeTabPage];

            bool isLockChangingOnBackup = false;
            int tabIndexOfActiveTabPage
                = this.TabControl.TabPages.IndexOf(this.activeTabPage);
            TabPage tabPageOnBackup
                = this.TabControl.TabPages[tabIndexOfActiveTabPage + 1];
            if (!this.listTabs.Contains(tabPageOnBackup))
            {
                isLockChangingOnBackup = true;
            }
            // 終了処理
            pageCtrl.LeavePage(ref isCanceled, isLockChangingOnBackup);
            if (isCanceled == true)
            {
                this.isTabLocked = false;

                return;
            }

            // 入力チェック
            AppCheckResult ret = pageCtrl.CheckPageRequired();
            if (ret.IsError == true)
            {
                TabPage tabPage = this.activeTabPage;

                if (this.listTabs.IndexOf(tabPage) != -1)
                {
                    this.listTabs.Remove(tabPage);
                }
            }

            // 次のタブを有効にする
            TabPage tabPage2 = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];

            if (this.listTabs.IndexOf(tabPage2) == -1)
            {
                this.listTabs.Add(tabPage2);
            }

            ((Ctrl.PageCtrl.EventCompleteControl)this.map[this.tabPageEventComplete])
                .RedrawCompleteTitle();


            //タブページを次のページに送る
            this.tabPages.SelectedIndex += 1;

            this.activeTabPage = this.tabPages.SelectedTab;

            this.tabPages.Refresh();
            this.RedrawButtons();

            pageCtrl = map[this.activeTabPage];
            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();

            // タブの切り替え処理を再許可する
            this.isTabLocked = false;
        }

        /// <summary>
        /// [OK]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.leaveFormType = Ctrl.Common.LeaveFormType.BtnOk;

            if (this.controlCloseHandler != null)
            {
                this.controlCloseHandler();
            }
            // 以降の処理不要のため、LeaveFormメソッドを呼び出してフォームを閉じる
            else
            {
                bool isCanceled = false;
                AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
            }
        }

        /// <summary>
        /// [キャンセル]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.leaveFormType = Ctrl.Common.LeaveFormType.BtnCancel;

            if (this.controlCloseHandler != null)
            {
                this.controlCloseHandler();
            }
            // 以降の処理不要のため、LeaveFormメソッドを呼び出してフォームを閉じる
            else
            {
                bool isCanceled = false;
                AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
            }
        }

        /// <summary>
        /// 「▲を押して前ページへ戻る」「▼を押してページを進める」を除く全ての切替え方法についてタブ切り替え処理を行う
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void tabPages_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if (this.isTabLocked == true)
            {
                return;
            }

            int pageIndexTo = e.TabPageIndex;

            // ひとつ前のページが入力チェックエラーの場合
            if (pageIndexTo > 0 && !this.listTabs.Contains(this.tabPages.TabPages[pageIndexTo]) && !this.listTabs.Contains(this.tabPages.TabPages[pageIndexTo - 1]))
            {
                // タブ切り替えをキャンセル
                e.Cancel = true;

                return;
            }

            //現在のページのコントロール情報を取得
            GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.PageControl pageCtrl
                = map[this.activeTabPage];

            //退出ページ
            bool isCanceled = false;

            //切換え先ページを判定
            bool isLockChangingOnBackUp = false;
            int tabIndexOfActiveTabPage
                = this.TabControl.TabPages.IndexOf(this.activeTabPage);
            TabPage tabPageOnBackUp = this.TabControl.TabPages[pageIndexTo];
            //次ページへの切換えになる場合のみ
            if (pageIndexTo == tabIndexOfActiveTabPage + 1
                && this.listTabs.IndexOf(tabPageOnBackUp) == -1)
            {
                isLockChangingOnBackUp = true;
            }
            pageCtrl.LeavePage(ref isCanceled, isLockChangingOnBackUp);
            if (isCanceled == true)
            {
                // タブ切り替えをキャンセル
                e.Cancel = true;

                return;
            }

            // 入力チェック
            AppCheckResult ret = pageCtrl.CheckPageRequired();
            if (ret.IsError == true)
            {
                TabPage tabPage = this.activeTabPage;

                if (this.listTabs.IndexOf(tabPage) != -1)
                {
                    this.listTabs.Remove(tabPage);
                }
            }

            // タブを押したらそのページに進める
            TabPage tabPage2 = this.tabPages.TabPages[pageIndexTo];

            if (this.listTabs.IndexOf(tabPage2) == -1)
            {
                this.listTabs.Add(tabPage2);
            }

            ((Ctrl.PageCtrl.EventCompleteControl)this.map[this.tabPageEventComplete])
                .RedrawCompleteTitle();

            this.tabPages.Refresh();
            this.activeTabPage = e.TabPage;
            this.RedrawButtons();

            //現在のページのコントール情報を取得
            pageCtrl = map[this.activeTabPage];
            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();
        }

        /// <summary>
        /// ボタンの描画
        /// </summary>
        private void RedrawButtons()
        {
            // 最初のページでない場合
            bool backButtonFlag = this.tabPages.SelectedIndex > 0;

            // 前のページとその前のページがともに無効かどうか
            int prevIndex = this.tabPages.SelectedIndex - 1;
            if (prevIndex > 0 &&
                this.listTabs.Contains(this.tabPages.TabPages[prevIndex]) == false &&
                this.listTabs.Contains(this.tabPages.TabPages[prevIndex - 1]) == false)
            {
                backButtonFlag = false;
            }
            this.btnBack.Enabled = backButtonFlag;

            // 最後のページでない場合
            this.btnNext.Enabled = this.tabPages.SelectedIndex < this.tabPages.TabCount - 1;

            // 全ページ有効なら
            bool okButtonFlag = true;
            for (int i = 0; i < this.tabPages.TabCount; i++)
            {
                if (this.listTabs.IndexOf(this.tabPages.TabPages[i]) == -1)
                {
                    okButtonFlag = false;
                }
            }

            // OKボタンを有効にする
            this.btnOk.Enabled = okButtonFlag;
        }

        /// <summary>
        /// 活性状態のタブページを再描画
        /// </summary>
        public void RedrawTabsEventFileType(Data.Detail.FileTypeData fileTypeData)
        {
            // CSV出力とバイナリ出力は一旦削除

            // 逆順にしないと、インデックスが変化したときにうまく消えない
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
            {
                if (this.tabPages.TabPages[i] == this.tabPageEventCsv ||
                    this.tabPages.TabPages[i] == this.tabPageEventBinary)
                {
                    tabPages.TabPages.Remove(this.tabPages.TabPages[i]);
                    if (this.tabPages.TabPages[i] == this.tabPageEventCsv)
                    {
                        this.tmpFileTypeData.BCsv = false;
                    }
                    if (this.tabPages.TabPages[i] == this.tabPageEventBinary)
                    {
                        this.tmpFileTypeData.BBinary = false;
                    }
                }
            }

            int tmpIndex = this.tabPages.TabPages.IndexOf(this.tabPageEventSave);

            if (tmpIndex != -1)
            {
                // ファイル種別の設定にしたがい活性状態を再構築する。
                if (fileTypeData.BCsv == true)
                {
                    this.tabPages.TabPages.Insert(tmpIndex, this.tabPageEventCsv);
                    tmpIndex++;
                    this.tmpFileTypeData.BCsv = true;
                }
                if (fileTypeData.BBinary == true)
                {
                    this.tabPages.TabPages.Insert(tmpIndex, this.tabPageEventBinary);
                    this.tmpFileTypeData.BBinary = true;
                }
            }
            this.RedrawButtons();
        }

        /// <summary>
        /// ファイル種別を変更した場合
        /// </summary>
        /// <param name="fileTypeData">ファイル種別データ</param>
        private void ctrlEventType_EventFileTypeChanged(
            Data.Detail.FileTypeData fileTypeData)
        {
            this.RedrawTabsEventFileType(fileTypeData);
        }

        /// <summary>
        /// TabControlプロパティのDrawModeプロパティがTabDrawMode.OwnerDrawFixedの場合
        /// TabControlをオーナー描画する為に発生
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void tabPages_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            string strTabName = tabControl.TabPages[e.Index].Text;

            System.Drawing.Brush ForeBrush;
            System.Drawing.Brush BackBrush;

            //可能タブページ判定
            if (this.listTabs.IndexOf(tabPages.TabPages[e.Index]) >= 0)
            {
                //アクティブタブ設定
                if (e.Index == tabControl.SelectedIndex)
                {
                    ForeBrush = System.Drawing.Brushes.White;
                    BackBrush = System.Drawing.Brushes.Blue;
                }
                else
                {
                    ForeBrush = System.Drawing.Brushes.Blue;
                    BackBrush = new System.Drawing.SolidBrush(
                    System.Drawing.SystemColors.Control);
                }
            }
            else
            {
                ForeBrush = System.Drawing.Brushes.Gray;
                BackBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
            }

            System.Drawing.StringFormat strFmt = new System.Drawing.StringFormat();
            strFmt.Alignment = System.Drawing.StringAlignment.Center;
            strFmt.LineAlignment = System.Drawing.StringAlignment.Center;
            strFmt.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;

            e.Graphics.FillRectangle(BackBrush, e.Bounds);

            e.Graphics.DrawString(
                strTabName, e.Font, ForeBrush, (System.Drawing.RectangleF)e.Bounds, strFmt);
        }

        /// <summary> 
        /// イベント - CSV出力表示プロパティ
        /// </summary> 
        public System.Windows.Forms.TabPage TabPageEventCsv
        {
            get
            {
                return this.tabPageEventCsv;
            }
        }

        /// <summary> 
        /// イベント - バイナリ出力表示プロパティ
        /// </summary> 
        public System.Windows.Forms.TabPage TabPageEventBinary
        {
            get
            {
                return this.tabPageEventBinary;
            }
        }

        /// <summary> 
        /// イベント - 条件出力表示プロパティ
        /// </summary> 
        public System.Windows.Forms.TabPage TabPageEventData
        {
            get
            {
                return this.tabPageEventData;
            }
        }

        /// <summary> 
        /// イベント - フィルタ表示プロパティ
        /// </summary> 
        public System.Windows.Forms.TabPage TabPageEventFilter
        {
            get
            {
                return this.tabPageEventFilter;
            }
        }

        /// <summary> 
        /// イベント - 保存場所表示プロパティ
        /// </summary> 
        public System.Windows.Forms.TabPage TabPageEventSave
        {
            get
            {
                return this.tabPageEventSave;
            }
        }

        /// <summary> 
        /// TabControlプロパティ
        /// </summary> 
        public override System.Windows.Forms.TabControl TabControl
        {
            get
            {
                return this.tabPages;
            }
        }

        /// <summary>
        /// タブページが選択された場合の処理
        /// </summary>
        /// <param name="sender">送信元のObject型クラス</param>
        /// <param name="e">イベントデータ</param>
        private void tabPages_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
        }

        /// <summary>
        /// アクティブなタブページの種別
        /// </summary>
        public override Ctrl.Common.PageType ActivePageType
        {
            get
            {
                if (this.activeTabPage == this.tabPageEventType)
                {
                    return Ctrl.Common.PageType.EventType;
                }
                else if (this.activeTabPage == this.tabPageEventInterval)
                {
                    return Ctrl.Common.PageType.EventInterval;
                }
                else if (this.activeTabPage == this.tabPageEventData)
                {
                    return Ctrl.Common.PageType.EventCondition;
                }
                else if (this.activeTabPage == this.tabPageEventFilter)
                {
                    return Ctrl.Common.PageType.EventFilter;
                }
                else if (this.activeTabPage == this.tabPageEventCsv)
                {
                    return Ctrl.Common.PageType.EventCsv;
                }
                else if (this.activeTabPage == this.tabPageEventBinary)
                {
                    return Ctrl.Common.PageType.EventBinary;
                }
                else if (this.activeTabPage == this.tabPageEventSave)
                {
                    return Ctrl.Common.PageType.EventSave;
                }
                else if (this.activeTabPage == this.tabPageEventMail)
                {
                    return Ctrl.Common.PageType.EventMail;
                }
                else if (this.activeTabPage == this.tabPageEventComplete)
                {
                    return Ctrl.Common.PageType.EventComplete;
                }
                else
                {
                    return Ctrl.Common.PageType.None;
                }
            }
        }
    }
}
