/*
 * Runs the report-setting screen as a wizard of six tabs, each hosting a page control that is
 * registered in the shared map. EnterForm opens a change session on the DataManager and creates a
 * default report entry for the slot when none exists. LeaveForm either validates and commits that
 * session (OK) or confirms and rolls it back (any other way out). Back, Next and tab clicks all
 * follow one sequence: leave the current page, update listTabs, repaint the owner-drawn headers
 * and the buttons, then enter the new page. listTabs holds the tabs counted as visited and valid,
 * and it decides which tabs can be reached, how their headers are coloured and whether OK is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// 帳票設定画面のクラスです。
    /// </summary>
    public partial class ReportControl : SettingControl
    {
        //==========================================================
        //     privateメンバ変数の定義
        //==========================================================

        //------------------------------
        //   定数定義
        //------------------------------
        /// <summary>
        /// クラスの識別コードを表す値を示します。
        /// </summary>
        private const ushort CLASS_CODE = 0x0402;

        //------------------------------
        //   フォーム固有の変数定義
        //------------------------------

        /// <summary>
        /// タブページをロックしているか。
        /// </summary>
        private bool isTabLocked;

        //==========================================================
        //     制御ロジック
        //==========================================================

        //------------------------------
        //   コンストラクタ
        //------------------------------

        /// <summary>
        /// ReportControlクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ReportControl()
        {
            // Creates the tabs and page controls; every statement below dereferences them, so this
            // call has to stay first.
            InitializeComponent();

            //----- 設定情報格納配列の設定 -----
            settingType = SettingType.Report;

            //----- PageControl.SettingControlの設定 -----
            this.ctrlReportInterval.SettingControl = this;
            // Every page control, including the interval page set just above, gets this screen as
            // its SettingControl.
            this.ctrlReportLayout.SettingControl = this;
            this.ctrlReportTrigger.SettingControl = this;
            this.ctrlReportFilter.SettingControl = this;
            this.ctrlReportSave.SettingControl = this;
            this.ctrlReportComplete.SettingControl = this;

            //----- Mapの設定 -----
            map.Add(this.tabPageReportInterval, this.ctrlReportInterval);
            // The handlers find a tab's page control only through map, so each of the six tabs is
            // registered here with its control, starting with the interval tab above.
            map.Add(this.tabPageReportLayout, this.ctrlReportLayout);
            map.Add(this.tabPageReportTrigger, this.ctrlReportTrigger);
            map.Add(this.tabPageReportFilter, this.ctrlReportFilter);
            map.Add(this.tabPageReportSave, this.ctrlReportSave);
            map.Add(this.tabPageReportComplete, this.ctrlReportComplete);
        }

        /// <summary>
        /// 画面に遷移したときの処理を行います。
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // データマネージャを取得する
            DataManager manager = DataManager.GetInstance();

            // 作業用領域として使うため変更開始メソッドを呼ぶ
            manager.StartChange();

            // Slot _settingIndex of the report array; null means nothing has been stored in that
            // slot yet, so a default report is built.
            ReportSettingData settingData = manager.SettingData.ReportSettingDataArray[_settingIndex];

            if (settingData == null)
            {
                settingData = new ReportSettingData();

                // Both default names come from the same format with the 1-based slot number, so
                // slot index 0 is formatted with 1. Each name then goes through a duplicate check:
                // the file name against settingType save data, the report name against
                // SettingType.Report settings.
                string initSaveDataName = string.Format(Resources.ReportSaveDataFileNameInitFormat, _settingIndex + 1);
                settingData.ReportSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(settingType, initSaveDataName);
                string initName = string.Format(Resources.ReportSaveDataFileNameInitFormat, _settingIndex + 1);
                settingData.StrReportName = DataManager.GetSettingNameNotDuplicate(SettingType.Report, initName);

                // The new entry is stored in the data opened by StartChange above, which LeaveForm
                // later commits or rolls back.
                manager.SettingData.ReportSettingDataArray[_settingIndex] = settingData;

                isNew = true;

                // For a new report only the currently selected tab counts as visited, so the
                // remaining tabs have to be reached in order.
                listTabs.Add(this.tabPages.SelectedTab);
            }

            // 複写/読み込みから作成された場合の処理
            if (!isNew)
            {
                // When isNew is still false the report already exists, so every tab is marked
                // visited, which allows jumping to any tab and enables OK at once.
                for ( int i = 0; i < this.tabPages.TabCount; i++)
                {
                    listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            // Button states depend on listTabs, so they are recalculated only after listTabs has
            // been filled.
            RedrawButtons();

            // The screen always starts on the interval page, which matches SelectedIndex 0 set at
            // design time.
            activeTabPage = tabPageReportInterval;
            PageControl page = map[activeTabPage];
            // EnterPage followed by ActiveControlBackupText is the same pair every handler runs
            // after a page becomes active.
            page.EnterPage();
            page.ActiveControlBackupText();
        }

        /// <summary>
        /// 画面から離れたときの処理を行います。
        /// </summary>
        /// <param name="isCanceled">処理を中止したかどうか。true:中止、false:継続。</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // The page on screen at leave time; both branches below act on it.
            PageControl page = map[activeTabPage];

            // 「OK」ボタンクリック
            if (leaveFormType == LeaveFormType.BtnOk)
            {
                // Passing true skips the page's change confirmation. If the page refuses to leave,
                // leaveFormType is reset so the next leave is treated as a tree selection.
                page.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    leaveFormType = LeaveFormType.SelectTree;
                    return;
                }

                // 変更されていたら変更フラグをセットして、
                // 確認ダイアログ無効状態にする
                if (_isChanged)
                {
                    // Marks the application-wide changed state only when this screen recorded
                    // edits.
                    AppManager.GetInstance().IsChanged = true;
                }

                // 「データ収集周期設定＝高速設定」かつ「同期アクセス最大数＝0」の場合はエラー
                // データマネージャを取得する
                DataManager manager = DataManager.GetInstance();
                // High-speed collection with zero synchronous data points is refused. The user
                // either cancels and stays on the page, or accepts and the slot falls back to
                // normal collection.
                CollectionIntervalType collectionIntervalType = manager.SettingData.ReportSettingDataArray[_settingIndex].ReportIntervalData.CollectionIntervalType;
                int reportSettingSynchronousDataPoints = DataManager.GetReportSettingSynchronousDataPoints(_settingIndex);
                if (collectionIntervalType == CollectionIntervalType.HighSpeed &&
                    reportSettingSynchronousDataPoints == 0)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ReportSettingHighSpeedNoDeviceMessage);
                    DialogResult result = error.ShowMessageBox();
                    if (result != DialogResult.OK)
                    {
                        // On any answer but OK the leave is cancelled and the current page is
                        // re-entered, rerunning the same enter pair as a tab change.
                        isCanceled = true;
                        leaveFormType = LeaveFormType.SelectTree;
                        page.EnterPage();
                        page.ActiveControlBackupText();
                        return;
                    }
                    // Accepting the warning rewrites the slot to Normal collection with ISecond
                    // set to 1000 before optimization and saving.
                    manager.SettingData.ReportSettingDataArray[_settingIndex].ReportIntervalData.CollectionIntervalType = CollectionIntervalType.Normal;
                    manager.SettingData.ReportSettingDataArray[_settingIndex].ReportIntervalData.ISecond = 1000;
                }

                // データの最適化を行う（不要データの削除）
                DataManager.OptimizeSettingData(settingType, _settingIndex);

                // DBに保存する
                // 保存中に例外が発生した場合は、例外終了にせが、処理中止の態で処理続行する
                try
                {
                    // Commit can throw AppException; it is caught below instead of ending the
                    // application.
                    DataManager dataMnager = DataManager.GetInstance();
                    dataMnager.Commit();
                }
                catch (AppException e)
                {
                    // メッセージボックスを表示
                    e.ShowMessageBox(CLASS_CODE, 0);
                    // A failed commit keeps the screen open by cancelling the leave; leaveFormType
                    // is still reset at the end.
                    isCanceled = true;
                }

            }

            // [[戻る][次へ][OK]]ボタン以外でのタブページ移動、
            // ツリーの選択ノード変更、「キャンセル」ボタンクリック
            else
            {
                // 変更されていたら変更フラグをセットして、確認ダイアログ無効状態にする
                if (page.IsChanged)
                {
                    // Folds in the active page's own change flag, so edits on the page still open
                    // also trigger the confirmation below.
                    _isChanged = true;
                }

                // 確認ダイアログの表示（要望により、新規作成のキャンセルでも表示する）
                if (!_isIgnoreChangedConfirm && _isChanged)
                {
                    CtrlError error;
                    if (leaveFormType == LeaveFormType.SelectTree)
                    {
                        // A tree selection gets the setting-cancel message; any other leave type,
                        // such as the Cancel button, gets the dialog-cancel message.
                        error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.SettingCancelConfirmMessage);
                    }
                    else
                    {
                        error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    }
                    DialogResult result = error.ShowMessageBox();

                    // 「OK」以外の場合はキャンセル
                    if (result != DialogResult.OK)
                    {
                        // Declining keeps the screen open and resets leaveFormType so the next
                        // leave starts from the tree-selection default.
                        leaveFormType = LeaveFormType.SelectTree;
                        isCanceled = true;
                        return;
                    }
                }

                // そのページで編集したデータを破棄する
                page.CancelPage();

                // データマネージャを取得する
                DataManager dataManager = DataManager.GetInstance();

                // 変更中のデーターをMapから削除する
                dataManager.Rollback();
            }

            // 退場時の処理の処理結果をリセット
            leaveFormType = LeaveFormType.SelectTree;
        }

        //------------------------------
        //   制御指令処理
        //------------------------------

        /// <summary>
        /// 「対象デバイス」ボタンのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            // デバイス一覧表印刷形式画面表示
            using (DeviceDataListForm frmDeviceDataList = new DeviceDataListForm())
            {
                // デバイス一覧表表示フォーム.情報種別設定
                frmDeviceDataList.SettingType = this.settingType;

                // デバイス一覧表表示フォーム.設定識別番号設定（自画面で表示している設定のみ）
                frmDeviceDataList.SettingIndex = this._settingIndex;

                // 画面表示
                frmDeviceDataList.ShowDialog();
            }
        }

        /// <summary>
        /// 「戻る」ボタンのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The lock makes tabPages_Selecting return early when SelectedIndex changes below;
            // without it the leave and enter steps would run a second time.
            bool isCanceled = false;

            // 操作ロック状態にする
            isTabLocked = true;

            // 退場処理
            PageControl page = map[activeTabPage];
            // false keeps the page's change confirmation when moving backwards.
            page.LeavePage(ref isCanceled, false);
            // If the page refuses to leave, the lock is released and the selection does not move.
            if (isCanceled)
            {
                isTabLocked = false;
                return;
            }

            // A page that fails its required check is removed from listTabs, which greys its
            // header and disables OK until the check passes again.
            if(page.CheckPageRequired().IsError == true){
                TabPage tabPage = activeTabPage;
                if(listTabs.IndexOf(tabPage) != -1)
                {
                    listTabs.Remove(tabPage);
                }
            }
            // Marks the previous tab visited; SelectedIndex - 1 is at least 0 because Back is
            // enabled only when SelectedIndex > 0.
            TabPage tab = this.tabPages.TabPages[this.tabPages.SelectedIndex -1];
            if (listTabs.IndexOf(tab) == -1)
            {
                listTabs.Add(tab);
            }

            //「完了」タブの指示文字列を更新
            ((ReportCompleteControl)this.map[this.tabPageReportComplete]).RedrawCompleteTitle();

            // タブページ移動
            this.tabPages.SelectedIndex -= 1;
            // activeTabPage follows the new selection, and Refresh repaints the owner-drawn
            // headers with the updated listTabs.
            activeTabPage = this.tabPages.SelectedTab;
            tabPages.Refresh();

            // ボタン状態更新
            RedrawButtons();

            // 入場処理
            page = map[activeTabPage];
            // Enters the newly selected page before the lock is released.
            page.EnterPage();
            page.ActiveControlBackupText();

            // 操作ロック状態を解除する
            isTabLocked = false;
        }

        /// <summary>
        /// 「次へ」ボタンのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Same lock as in btnBack_Click, so the Selecting event raised below does nothing.
            bool isCanceled = false;

            // 操作ロック状態にする
            isTabLocked = true;

            // 退場処理
            PageControl page = map[activeTabPage];

            bool isIgnoreChangeConfirm = false;

            // Next is enabled only when the selection is not the last tab, so tabPageIndex + 1 is
            // a valid index.
            int tabPageIndex = TabControl.TabPages.IndexOf(activeTabPage);

            TabPage newTabPage = TabControl.TabPages[tabPageIndex + 1];

            // Moving onto a never-visited tab skips the change confirmation. Example: on tab 0
            // with listTabs {tab 0}, tab 1 is new, so LeavePage gets true.
            if (listTabs.IndexOf(newTabPage) == -1)
            {
                isIgnoreChangeConfirm = true;
            }

            page.LeavePage(ref isCanceled, isIgnoreChangeConfirm);
            if (isCanceled)
            {
                isTabLocked = false;
                return;
            }

            // Same required check as for Back: a failing page drops out of listTabs.
            if (page.CheckPageRequired().IsError == true)
            {
                TabPage tabPage = activeTabPage;
                if (listTabs.IndexOf(tabPage) != -1)
                {
                    listTabs.Remove(tabPage);
                }
            }
            // The same tab as newTabPage; it is marked visited before the move.
            TabPage tab = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
            if (listTabs.IndexOf(tab) == -1)
            {
                listTabs.Add(tab);
            }

            //「完了」タブの指示文字列を更新
            ((ReportCompleteControl)this.map[this.tabPageReportComplete]).RedrawCompleteTitle();

            // タブページ移動
            this.tabPages.SelectedIndex += 1;
            activeTabPage = this.tabPages.SelectedTab;
            tabPages.Refresh();

            // ボタン状態更新
            RedrawButtons();

            // 入場処理
            page = map[activeTabPage];
            // Enters the next page, then the lock is released.
            page.EnterPage();
            page.ActiveControlBackupText();

            // 操作ロック状態を解除する
            isTabLocked = false;
        }

        /// <summary>
        /// 「OK」ボタンのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // LeaveForm branches on leaveFormType: BtnOk validates and commits, any other value
            // takes the confirm-and-rollback path.
            leaveFormType = LeaveFormType.BtnOk;
            bool isCanceled = false;
            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
        }

        /// <summary>
        /// 「キャンセル」ボタンのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // BtnCancel makes LeaveForm choose the dialog-cancel message in its rollback path.
            leaveFormType = LeaveFormType.BtnCancel;
            bool isCanceled = false;
            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
        }

        /// <summary>
        /// タブページが変更されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // 操作ロック中は何もせずにリターン
            if (isTabLocked)
            {
                // Back and Next lock the tabs while they change SelectedIndex themselves, having
                // already done the leave and enter steps.
                return;
            }

            // タブ移動先が未移動のタブであれば、タブ移動させない
            int newIndex = e.TabPageIndex;
            // A clicked tab is allowed only if it or the tab just before it is in listTabs.
            // Example: with listTabs {0, 1}, tab 2 is allowed because tab 1 is visited, but tab 3
            // is cancelled because neither tab 3 nor tab 2 is. Tab 0 is never blocked.
            if(newIndex > 0)
            {
                if(listTabs.Contains(tabPages.TabPages[newIndex]) == false &&
                    listTabs.Contains(tabPages.TabPages[newIndex-1]) == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            bool isCanceled = false;

            PageControl page = map[activeTabPage];

            // 確認メッセージを表示しないかどうか
            // 「次へ」ボタン押下でのタブ移動の時、方の遷移先が未設定だった場合には
            // 確認メッセージを表示しない。
            bool isIgnoreChangeConfirm = false;

            int tabPageIndex = TabControl.TabPages.IndexOf(activeTabPage);

            TabPage newTabPage = TabControl.TabPages[newIndex];

            // The confirmation is skipped only for a one-step forward move onto an unvisited tab,
            // as with Next; jumps and backward moves keep it.
            if(newIndex == tabPageIndex + 1)
            {
                if (listTabs.IndexOf(newTabPage) == -1)
                {
                    isIgnoreChangeConfirm = true;
                }
            }

            page.LeavePage(ref isCanceled, isIgnoreChangeConfirm);
            if (isCanceled)
            {
                // Cancelling the event keeps the current tab selected.
                e.Cancel = true;
                return;
            }
            // A page failing its required check is removed from listTabs, the same as in the
            // button handlers.
            if(page.CheckPageRequired().IsError == true)
            {
                TabPage tabPage = activeTabPage;
                if(listTabs.IndexOf(tabPage) != -1)
                {
                    listTabs.Remove(tabPage);
                }
            }
            // The target tab becomes visited before the headers are repainted.
            TabPage tab = this.tabPages.TabPages[newIndex];
            if(listTabs.IndexOf(tab) == -1)
            {
                listTabs.Add(tab);
            }

            //「完了」タブの指示文字列を更新
            ((ReportCompleteControl)this.map[this.tabPageReportComplete]).RedrawCompleteTitle();

            //タブ再描画
            this.tabPages.Refresh();

            // 入場処理
            activeTabPage = e.TabPage;
            // activeTabPage was set to e.TabPage just above, so the map lookup below enters the
            // target page.
            RedrawButtons();
            page = map[activeTabPage];
            page.EnterPage();
            page.ActiveControlBackupText();

        }

        /// <summary>
        /// ボタン再表示処理を行います。
        /// </summary>
        private void RedrawButtons()
        {
            // Back needs a tab before the current one; the block below narrows this further.
            bool backEnabled = this.tabPages.SelectedIndex > 0;

            if(backEnabled == true)
            {
                //指示の手戻り防止。
                int beforTabPageIndex = tabPages.SelectedIndex -1;
                // Back is also disabled when neither the previous tab nor the one before it is
                // visited, the same rule tabPages_Selecting applies. Example: at SelectedIndex 3
                // with tabs 2 and 1 both missing from listTabs, Back is off; a previous tab at
                // index 0 is always allowed.
                if (beforTabPageIndex > 0)
                {
                    if (listTabs.Contains(tabPages.TabPages[beforTabPageIndex]) == false &&
                        listTabs.Contains(tabPages.TabPages[beforTabPageIndex - 1]) == false)
                    {
                        backEnabled = false;
                    }
                }
            }

            this.btnBack.Enabled = backEnabled;
            // Next is enabled on every tab but the last.
            this.btnNext.Enabled = this.tabPages.SelectedIndex < this.tabPages.TabCount - 1;

            bool okEnabled = true;
            // OK needs all six tabs in listTabs; a single grey tab disables it.
            for(int i = 0; i < tabPages.TabCount; i++)
            {
                if (listTabs.IndexOf(tabPages.TabPages[i]) == -1)
                {
                    okEnabled = false;
                }
            }

            this.btnOk.Enabled = okEnabled;
        }

        /// <summary>
        /// タブページに枠線とタブページ名を書き込みます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            
            string tabPageText = tabControl.TabPages[e.Index].Text;

            System.Drawing.Brush foreColor;
            System.Drawing.Brush backColor;

            // Visited tabs are blue: white on blue when selected, blue on the control colour
            // otherwise; unvisited tabs are grey.
            if(listTabs.IndexOf(tabPages.TabPages[e.Index]) >= 0)
            {
                if (e.Index == tabControl.SelectedIndex)
                {
                    foreColor = System.Drawing.Brushes.White;
                    backColor = System.Drawing.Brushes.Blue;
                }
                else
                {
                    foreColor = System.Drawing.Brushes.Blue;
                    backColor = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
                }
            }
            else
            {
                foreColor = System.Drawing.Brushes.Gray;
                backColor = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
            }
            System.Drawing.StringFormat strFomat = new System.Drawing.StringFormat();

            strFomat.Alignment = System.Drawing.StringAlignment.Center;
            strFomat.LineAlignment = System.Drawing.StringAlignment.Center; 
            strFomat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            // Fills the header bounds, then draws the tab text centred on one line.
            e.Graphics.FillRectangle(backColor, e.Bounds);
            e.Graphics.DrawString(tabPageText, e.Font, foreColor, e.Bounds, strFomat);
        }


        //------------------------------
        //   プロパティ
        //------------------------------

        /// <summary>
        /// 「トリガ条件設定」タブページを取得します。
        /// </summary>
        public TabPage TabPageReportTrigger
        {
            get { return this.tabPageReportTrigger; }
        }

        /// <summary>
        /// 「対象デバイス設定」タブページを取得します。
        /// </summary>
        public TabPage TabPageReportFilter
        {
            get { return this.tabPageReportFilter; }
        }

        /// <summary>
        /// タブコントロールを取得します。
        /// </summary>
        public override TabControl TabControl
        {
            // Btn handlers and tabPages_Selecting reach the tabs through this property; it returns
            // the same control as tabPages.
            get { return this.tabPages; }
        }

        /// <summary>
        /// タブページの選択が変更されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生情報</param>
        private void tabPages_Selected(object sender, TabControlEventArgs e)
        {

        }

        /// <summary>
        /// 現在アクティブなページが、どのページであるかを取得します。
        /// </summary>
        public override PageType ActivePageType
        {
            get
            {
                // Maps the active tab to its PageType by reference comparison against the six
                // tabs.
                if (activeTabPage == this.tabPageReportInterval)
                {
                    return PageType.ReportInterval;
                }
                else if (activeTabPage == this.tabPageReportLayout)
                {
                    return PageType.ReportLayout;
                }
                else if (activeTabPage == this.tabPageReportTrigger)
                {
                    return PageType.ReportTrigger;
                }
                else if (activeTabPage == this.tabPageReportFilter)
                {
                    return PageType.ReportFilter;
                }
                else if (activeTabPage == this.tabPageReportSave)
                {
                    return PageType.ReportSave;
                }
                else if (activeTabPage == this.tabPageReportComplete)
                {
                    return PageType.ReportComplete;
                }
                else
                {
                    // None when activeTabPage is none of the six tabs, for example before
                    // EnterForm has assigned it.
                    return PageType.None;
                }
            }
        }
    }
}
