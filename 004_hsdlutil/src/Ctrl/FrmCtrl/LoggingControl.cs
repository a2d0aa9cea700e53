/*
 * Drives a step-by-step editor for one logging setting, chosen by _settingIndex, across a row of
 * tab pages. EnterForm opens a DataManager change set and creates a default setting if the slot is
 * empty. It then builds the page set for the logging type and file types through
 * RedrawTabsLoggingType and RedrawTabsLoggingFileType. Back, Next and direct tab clicks all follow
 * the same sequence: LeavePage, CheckPageRequired, updating listTabs, RedrawButtons, then
 * EnterPage on the new page found through map. listTabs holds the pages counted as visited; it
 * decides which tabs may be selected, how DrawItem colours each tab, and whether OK is enabled.
 * LeaveForm either validates and commits, or asks for confirmation and rolls the change set back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl {
    public partial class LoggingControl : SettingControl {
        /// <summary>
        /// Passed with sub-code 0 to every message box raised here, so each error shown by this
        /// control carries the same class code.
        /// </summary>
        const ushort CLASS_CODE = 1035;

        /// <summary>
        /// Raised by the OK and Cancel buttons when a handler is attached; with no handler those
        /// buttons call AppManager.ChangeFormSummary instead.
        /// </summary>
        public event ControlCloseHandler ControlClose;
        public delegate void ControlCloseHandler();

        /// <summary>
        /// Read only when EnterForm creates a new setting; when true, the new setting starts with
        /// binary output on and CSV off.
        /// </summary>
        private bool _isReportLayoutRef;

        /// <summary>
        /// Set while Back or Next change SelectedIndex themselves, so tabPages_Selecting returns at
        /// once and does not run the leave/enter sequence a second time for the same move.
        /// </summary>
        private bool isTabLocked;

        public bool IsReportLayoutRef {
            get {
                return _isReportLayoutRef;
            }
            set {
                _isReportLayoutRef = value;
            }
        }

        /// <summary>
        /// Each of these pages can be taken out of tabPages by the redraw methods, so a returned
        /// page is not necessarily shown at that moment.
        /// </summary>
        public TabPage TabPageLoggingTrigger {
            get {
                return tabPageLoggingTrigger;
            }
        }

        public TabPage TabPageLoggingFilter {
            get {
                return tabPageLoggingFilter;
            }
        }

        public TabPage TabPageLoggingLine {
            get {
                return tabPageLoggingLine;
            }
        }

        public TabPage TabPageLoggingCsv {
            get {
                return tabPageLoggingCsv;
            }
        }

        public TabPage TabPageLoggingBinary {
            get {
                return tabPageLoggingBinary;
            }
        }

        public TabPage TabPageLoggingInterval {
            get {
                return tabPageLoggingInterval;
            }
        }

        public TabPage TabPageLoggingSave {
            get {
                return tabPageLoggingSave;
            }
        }

        /// <summary>
        /// Hands tabPages to the base class as the tab control it works with.
        /// </summary>
        public override TabControl TabControl {
            get {
                return tabPages;
            }
        }

        /// <summary>
        /// All transition work happens in tabPages_Selecting and the Back/Next handlers before the
        /// selection changes, so nothing is left to do after it.
        /// </summary>
        private void tabPages_Selected(object sender, TabControlEventArgs e) {
            // Nothing to do
        }

        /// <summary>
        /// Compares the page references against activeTabPage rather than SelectedTab; the result
        /// is None when activeTabPage is null or is not one of the ten pages.
        /// </summary>
        public override PageType ActivePageType {
            get {
                PageType pageType;

                if (activeTabPage == tabPageLoggingType) {
                    pageType = PageType.LoggingType;
                }
                else if (activeTabPage == tabPageLoggingInterval) {
                    pageType = PageType.LoggingInterval;
                }
                else if (activeTabPage == tabPageLoggingData) {
                    pageType = PageType.LoggingData;
                }
                else if (activeTabPage == tabPageLoggingTrigger) {
                    pageType = PageType.LoggingTrigger;
                }
                else if (activeTabPage == tabPageLoggingFilter) {
                    pageType = PageType.LoggingFilter;
                }
                else if (activeTabPage == tabPageLoggingLine) {
                    pageType = PageType.LoggingLine;
                }
                else if (activeTabPage == tabPageLoggingCsv) {
                    pageType = PageType.LoggingCsv;
                }
                else if (activeTabPage == tabPageLoggingBinary) {
                    pageType = PageType.LoggingBinary;
                }
                else if (activeTabPage == tabPageLoggingSave) {
                    pageType = PageType.LoggingSave;
                }
                else if (activeTabPage == tabPageLoggingComplete) {
                    pageType = PageType.LoggingComplete;
                }
                else {
                    pageType = PageType.None;
                }

                return pageType;
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]コンストラクタの処理を実施。</para>
        /// </summary>
        /// ******************************************************************************
        public LoggingControl() {
            // Must run first, because the page controls and tab pages used below are created
            // inside it.
            InitializeComponent();

            // 設定メニューの区分を、ロギング設定に設定する
            this.settingType = SettingType.Logging;

            // 各ページへ自クラスを渡す
            this.ctrlLoggingType.SettingControl = this;
            this.ctrlLoggingInterval.SettingControl = this;
            this.ctrlLoggingData.SettingControl = this;
            this.ctrlLoggingTrigger.SettingControl = this;
            this.ctrlLoggingFilter.SettingControl = this;
            this.ctrlLoggingLine.SettingControl = this;
            this.ctrlLoggingCsv.SettingControl = this;
            this.ctrlLoggingBinaryTrigger.SettingControl = this;
            this.ctrlLoggingSave.SettingControl = this;
            this.ctrlLoggingComplete.SettingControl = this;

            //マップにページは追加
            this.map.Add(this.tabPageLoggingType, ctrlLoggingType);
            // Navigation always looks up the active page with map[activeTabPage], so every page
            // that can become active needs an entry here.
            this.map.Add(this.tabPageLoggingInterval, ctrlLoggingInterval);
            this.map.Add(this.tabPageLoggingData, ctrlLoggingData);
            this.map.Add(this.tabPageLoggingTrigger, ctrlLoggingTrigger);
            this.map.Add(this.tabPageLoggingFilter, ctrlLoggingFilter);
            this.map.Add(this.tabPageLoggingLine, ctrlLoggingLine);
            this.map.Add(this.tabPageLoggingCsv, ctrlLoggingCsv);
            this.map.Add(this.tabPageLoggingBinary, ctrlLoggingBinaryTrigger);
            this.map.Add(this.tabPageLoggingSave, ctrlLoggingSave);
            this.map.Add(this.tabPageLoggingComplete, ctrlLoggingComplete);
        }

        /// <summary>
        /// Records which of the CSV and binary pages the last redraw left in tabPages: a flag is
        /// set false when its page is removed and true when its page is inserted. LeaveForm reads
        /// it to dispose the pages that are not in use.
        /// </summary>
        private FileTypeData tmpFileTypeData = new FileTypeData();

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]フォーム・コントロールへの入り際に、必要な処理をする。</para>
        /// </summary>
        /// ******************************************************************************
        public override void EnterForm() {

            // 基底クラスの処理を実施
            base.EnterForm();

            //DataManagerのトランザクション開始
            DataManager dataManager = DataManager.GetInstance();
            // Opens the change set that LeaveForm closes with Commit on the OK path or with
            // Rollback on every other path; page edits made in between belong to it.
            dataManager.StartChange();

            // データ取得
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex];

            // A null slot means no setting exists at this index yet. A default one is built and
            // stored at once, so the pages have data to read and write.
            if (loggingSettingData == null) {

                //ロギング設定を作成する
                loggingSettingData = new LoggingSettingData();

                //ファイル名の最低限の初期値を入れておく
                String strInitFileName = String.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                // The number formatted in is one-based, so setting index 0 gives 1. The
                // DataManager helper, given the setting type and this candidate, returns the name
                // that is actually stored.
                loggingSettingData.LoggingSaveData.StrFileName =
                    DataManager.GetSaveDataFileNameNotDuplicate(this.settingType, strInitFileName);

                //ロギング設定名の最低限の初期値を入れておく
                String strSettingName = String.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                // Builds its candidate from the same resource format and number as the file name.
                // The stored value is whatever the Logging-type name helper returns.
                loggingSettingData.StrLoggingName =
                    DataManager.GetSettingNameNotDuplicate(SettingType.Logging, strSettingName);

                //帳票参照の場合はファイル種類を固定する
                if (_isReportLayoutRef) {
                    // Set before RedrawTabsLoggingType reads these flags below, so the CSV page is
                    // left out and the binary page is inserted.
                    loggingSettingData.LoggingTypeData.FileTypeData.BCsv = false;
                    loggingSettingData.LoggingTypeData.FileTypeData.BBinary = true;
                }

                //ロギング設定を格納する
                dataManager.SettingData.LoggingSettingDataArray[this._settingIndex] = loggingSettingData;
                // A new setting marks only the currently selected tab as visited, so the user must
                // walk the remaining pages in order.
                this.isNew = true;

                //ロギング設定は、タブの初期表示時に全て遷移可能状態にセットする
                this.listTabs.Add(this.tabPages.SelectedTab);
            }

            // Builds the page set from the stored logging type and file types before any tabs are
            // marked, so the loop below covers exactly the pages this setting uses.
            RedrawTabsLoggingType(loggingSettingData.LoggingTypeData.LoggingType, loggingSettingData.LoggingTypeData.FileTypeData);

            //新規でなければ、タブの状態を全てOKにする
            if (!isNew) {
                // An existing setting has every current page marked visited, which allows free
                // jumps between tabs and leaves OK enabled.
                for (int i = 0; i < tabPages.TabCount; i++) {
                    listTabs.Add(tabPages.TabPages[i]);
                }
            }

            //ボタンの状態を再描画する（更新ボタンのみ）
            RedrawButtons();

            //アクティブページを選択区分タイプに更新して、対象Boxにフォーカスを当てる
            this.activeTabPage = this.tabPageLoggingType;
            // The active page is reset to the type page regardless of which tab was last selected.
            PageControl activePageCtrl = this.map[this.activeTabPage];
            activePageCtrl.EnterPage();

            //アクティブページ内のコントロールを継続監視
            activePageCtrl.ActiveControlBackupText();
        }

        /// <summary>
        /// Sets isCanceled to keep the user on this control. On BtnOk the active page is validated,
        /// then the trigger buffer check (Trigger type only) and the Excel template size check run
        /// before committing. Any other leave type asks for confirmation if something changed and
        /// rolls back.
        /// </summary>
        public override void LeaveForm(ref bool isCanceled) {

            // 基底クラスの処理を実施
            base.LeaveForm(ref isCanceled);

            PageControl activePageCtrl = this.map[this.activeTabPage];

            // Passing true makes the active page run its own check before leaving; a failure sets
            // isCanceled.
            if (this.leaveFormType == LeaveFormType.BtnOk) {
                // 画面を離れる
                activePageCtrl.LeavePage(ref isCanceled, true);

                if (isCanceled) {
                    this.leaveFormType = LeaveFormType.SelectTree;
                    return;
                }
                else {

                    // The application-wide changed flag is raised only on this OK path, just
                    // before the data is committed.
                    if (this._isChanged) {
                        AppManager.GetInstance().IsChanged = true;
                    }

                    DataManager dataManager = DataManager.GetInstance();

                    string errorPage;
                    string errorColumn;
                    LoggingLineData loggingLineData;
                    AppCheckResult acrp;

                    // The buffer check runs only for the Trigger logging type. On error the active
                    // page is re-entered so the user can correct it.
                    if (dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger) {
                        acrp = DataManager.CheckTriggerBuffer(this.settingType, this._settingIndex, out errorPage, out errorColumn, out loggingLineData);
                        if (acrp.IsError) {
                            acrp.ShowMessageBox(CLASS_CODE, 0);
                            isCanceled = true;
                            activePageCtrl.EnterPage();
                            activePageCtrl.ActiveControlBackupText();
                            return;
                        }
                    }

                    // Only the first error in the list is shown. The two known template-size error
                    // types are replaced with logging-specific warning text; any other error is
                    // shown unchanged.
                    AppCheckResult accheck = DataManager.CheckExcelTemplateFileSize();

                    if (accheck.IsError) {
                        AppError ape = accheck.ErrorList[0];

                        if (ape is ExcelTemplateFileSizeCheckError) {
                            ape = new CtrlError(GuiIconIdType.Warning, LoggingControl.CLASS_CODE, 0,
                                                Resources.ExcelTemplateFileSizeCheckLoggingErrorMessage);
                        }
                        else if (ape is ExcelTemplateFileSizeCheckMailError) {
                            ape = new CtrlError(GuiIconIdType.Warning, LoggingControl.CLASS_CODE, 0,
                                                Resources.ExcelTemplateFileSizeCheckMailLoggingErrorMessage);
                        }

                        ape.ShowMessageBox();
                        isCanceled = true;
                        activePageCtrl.EnterPage();

                        return;
                    }

                    //非表示コントロールの値を初期化
                    DataManager.OptimizeSettingData(this.settingType, this._settingIndex);

                    try {
                        DataManager dm = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance();
                        // If Commit throws an AppException, the message is shown and the control
                        // stays open on the same page.
                        dm.Commit();
                    }
                    catch (AppException e) {
                        e.ShowMessageBox(CLASS_CODE, 0);
                        isCanceled = true;
                        this.leaveFormType = LeaveFormType.SelectTree;
                        activePageCtrl.EnterPage();
                        activePageCtrl.ActiveControlBackupText();
                        return;
                    }
                }
            }
            else {

                // Folds the active page's own change flag into _isChanged, so unsaved edits on the
                // current page also trigger the confirmation below.
                if (activePageCtrl.IsChanged) {
                    this._isChanged = true;
                }

                // 変更があったら変更確認を出す
                if (!this._isIgnoreChangedConfirm && this._isChanged) {
                    CtrlError err;

                    // Leaving by selecting in the tree and leaving by Cancel use different
                    // confirmation texts; any answer other than OK keeps the control open.
                    if (this.leaveFormType == LeaveFormType.SelectTree) {
                        err = new CtrlError(GuiIconIdType.Question, LoggingControl.CLASS_CODE, 0, Resources.SettingCancelConfirmMessage);
                    }
                    else {
                        err = new CtrlError(GuiIconIdType.Question, LoggingControl.CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    }

                    if (err.ShowMessageBox() != DialogResult.OK) {
                        isCanceled = true;
                        this.leaveFormType = LeaveFormType.SelectTree;
                        return;
                    }
                }

                // 変更をキャンセルする
                activePageCtrl.CancelPage();
                // Discards all data edits made since StartChange in EnterForm.
                DataManager dataManager = DataManager.GetInstance();
                dataManager.Rollback();
            }
            // Returns to the default, so a later LeaveForm goes down the non-OK path unless a
            // button sets BtnOk again.
            this.leaveFormType = LeaveFormType.SelectTree;

            //使用しないタブをDispose
            if (tmpLoggingType == LoggingType.Always) {
                TabPageLoggingTrigger.Dispose();
            }
            if (!tmpFileTypeData.BCsv) {
                tabPageLoggingCsv.Dispose();
            }

            if (!tmpFileTypeData.BBinary) {
                tabPageLoggingBinary.Dispose();
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]データ参照ボタンクリック時の処理。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// ******************************************************************************
        private void btnDevice_Click(object sender, EventArgs e) {
            // The dialog is given the same setting type and index as this control, and the using
            // block disposes it after it closes.
            using (DeviceDataListForm frm = new DeviceDataListForm()) {
                frm.SettingType = this.settingType;
                frm.SettingIndex = this._settingIndex;
                frm.ShowDialog();
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]『前へ』ボタンクリック時の処理。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// ******************************************************************************
        private void btnBack_Click(object sender, EventArgs e) {
            // 画面を戻す
            isTabLocked = true;
            bool isCanceled = false;
            PageControl activePageCtrl = this.map[this.activeTabPage];

            // 遷移先ページが遷移済ページならば、移動元ページのチェックは要らない
            bool ischeck = false;

            // Going back normally skips the check on the page being left. The one exception is
            // leaving the trigger page once the line page has been visited, where the trigger page
            // is validated.
            if (activeTabPage == tabPageLoggingTrigger && listTabs.IndexOf(tabPageLoggingLine) != -1) {
                ischeck = true;
            }

            activePageCtrl.LeavePage(ref isCanceled, ischeck);

            if (isCanceled) {
                isTabLocked = false;
                return;
            }
            else {
                //アクティブページが見れないページだった場合は、リストから削除する
                AppCheckResult acchk = activePageCtrl.CheckPageRequired();
                TabPage activetp;

                if (acchk.IsError) {
                    activetp = activeTabPage;
                    if (listTabs.IndexOf(activetp) != -1) {
                        listTabs.Remove(activetp);
                    }
                }

                // タブを表示状態として登録しておく
                TabPage tp = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
                if (this.listTabs.IndexOf(tp) == -1) {
                    this.listTabs.Add(tp);
                }

                //展開対象がとぶページはタイトルを再描画する
                ((GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCompleteControl)this.map[tabPageLoggingComplete]).RedrawCompleteTitle();

                // 確定したら変更状態を更新
                this.tabPages.SelectedIndex = this.tabPages.SelectedIndex - 1;
                this.activeTabPage = this.tabPages.SelectedTab;

                // カレントを変更したらTabPageを再描画する
                this.tabPages.Refresh();

                // ボタンの状態を再描画する
                RedrawButtons();

                // 展開したページの初期化を行う
                activePageCtrl = this.map[this.activeTabPage];
                activePageCtrl.EnterPage();

                //アクティブページ内のコントロールを継続監視
                activePageCtrl.ActiveControlBackupText();

                isTabLocked = false;
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]『次へ』ボタンクリック時の処理。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// ******************************************************************************
        private void btnNext_Click(object sender, EventArgs e) {
            // 画面を進める
            isTabLocked = true;
            bool isCanceled = false;
            PageControl activePageCtrl = this.map[this.activeTabPage];

            // 移動先が遷移済みならば、移動元ページのチェックは要らない
            bool ischeck = false;

            // Next is enabled only when SelectedIndex is below TabCount - 1, so index + 1 exists
            // as long as activeTabPage is the selected tab.
            int index = this.TabControl.TabPages.IndexOf(activeTabPage);
            TabPage tp_next = this.TabControl.TabPages[index + 1];

            // A first visit to the next page validates the page being left. Example: on a new
            // setting, Type to Interval checks Type; after going back from Data to Interval, Next
            // skips the check because Data is already in listTabs.
            if (this.listTabs.IndexOf(tp_next) == -1) {
                ischeck = true;
            }
            else if (activeTabPage == tabPageLoggingTrigger && listTabs.IndexOf(tabPageLoggingLine) != -1) {
                ischeck = true;
            }

            activePageCtrl.LeavePage(ref isCanceled, ischeck);

            if (isCanceled) {
                isTabLocked = false;
                return;
            }
            else {
                //アクティブページが見れないページだった場合は、リストから削除する
                AppCheckResult acchk = activePageCtrl.CheckPageRequired();
                TabPage activetp;

                if (acchk.IsError) {
                    activetp = activeTabPage;
                    if (listTabs.IndexOf(activetp) != -1) {
                        listTabs.Remove(activetp);
                    }
                }

                // タブを表示状態として登録しておく
                TabPage tp = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
                if (this.listTabs.IndexOf(tp) == -1) {
                    this.listTabs.Add(tp);
                }

                //展開対象がとぶページはタイトルを再描画する
                ((GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCompleteControl)this.map[tabPageLoggingComplete]).RedrawCompleteTitle();

                // 確定したらページを進める
                this.tabPages.SelectedIndex = this.tabPages.SelectedIndex + 1;
                this.activeTabPage = this.tabPages.SelectedTab;

                // カレントを変更したらTabPageを再描画する
                this.tabPages.Refresh();

                // ボタンの状態を再描画する
                RedrawButtons();

                // 展開したページの初期化を行う
                activePageCtrl = this.map[this.activeTabPage];
                activePageCtrl.EnterPage();

                //アクティブページ内のコントロールを継続監視
                activePageCtrl.ActiveControlBackupText();

                isTabLocked = false;
            }
        }

        /// <summary>
        /// BtnOk must be set before closing, because LeaveForm chooses the validate-and-commit path
        /// from it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {

            this.leaveFormType = LeaveFormType.BtnOk;

            if (this.ControlClose != null) {
                this.ControlClose();
            }
            else {
                bool isCanceled = false;
                AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]キャンセルボタンクリック時の処理。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// ******************************************************************************
        private void btnCancel_Click(object sender, EventArgs e) {

            // BtnCancel sends LeaveForm down the confirm-and-rollback path with the dialog-cancel
            // confirmation text.
            this.leaveFormType = LeaveFormType.BtnCancel;

            if (this.ControlClose != null) {
                this.ControlClose();
            }
            else {
                bool isCanceled = false;
                AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
            }
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]TABのチェンジ状態に応じた遷移可能・不可能の切り分けを行う。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// <remarks>タブメニューが直接クリックされた場合にこのイベントが発生するが、
        /// Enter,Leaveとタイミングが異なる値を拾ってしまう。そのためCancel時は
        /// isTabLoclによって抜ける。</remarks>
        /// ******************************************************************************
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e) {
            // Returns early when the selection change comes from the Back or Next handlers, which
            // do the page work themselves.
            if (isTabLocked) {
                return;
            }

            //移動する先のタブ番号
            int destIndex = e.TabPageIndex;

            // 移動先ならば遷移可とする
            if (destIndex > 0 && !listTabs.Contains(this.tabPages.TabPages[destIndex]) && !listTabs.Contains(this.tabPages.TabPages[destIndex - 1])) {
                e.Cancel = true;
                return;
            }
            else {
                PageControl activePageCtrl = this.map[this.activeTabPage];

                // 遷移先ページが遷移済ページならば、移動元ページのチェックは要らない
                bool ischeck = false;

                int index = this.TabControl.TabPages.IndexOf(activeTabPage);
                TabPage tp_next = this.TabControl.TabPages[destIndex];

                // Only a move exactly one page forward onto an unvisited page validates the page
                // being left; backward moves and jumps to visited pages skip the check, except for
                // the trigger/line case.
                if (destIndex == index + 1 && this.listTabs.IndexOf(tp_next) == -1) {
                    ischeck = true;
                }
                else if (activeTabPage == tabPageLoggingTrigger && listTabs.IndexOf(tabPageLoggingLine) != -1) {
                    ischeck = true;
                }

                bool isCanceled = false;
                activePageCtrl.LeavePage(ref isCanceled, ischeck);

                if (isCanceled) {
                    // キャンセル
                    e.Cancel = true;
                    return;
                }

                //アクティブページが見れないページだった場合は、リストから削除する
                AppCheckResult acchk = activePageCtrl.CheckPageRequired();
                TabPage activetp;

                if (acchk.IsError) {
                    activetp = activeTabPage;
                    if (this.listTabs.IndexOf(activetp) != -1) {
                        this.listTabs.Remove(activetp);
                    }
                }

                // タブを表示状態として登録しておく
                TabPage tp = this.tabPages.TabPages[destIndex];
                if (this.listTabs.IndexOf(tp) == -1) {
                    this.listTabs.Add(tp);
                }

                //展開対象がとぶページはタイトルを再描画する
                ((GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCompleteControl)this.map[tabPageLoggingComplete]).RedrawCompleteTitle();

                // 移動前ページの状態を再描画する
                this.tabPages.Refresh();

                // 更新したらカレントページを更新
                this.activeTabPage = e.TabPage;

                // カレントを変更したらボタンを再描画する
                RedrawButtons();

                // 展開したページの初期化を行う
                activePageCtrl = this.map[this.activeTabPage];
                activePageCtrl.EnterPage();

                //アクティブページ内のコントロールを継続監視
                activePageCtrl.ActiveControlBackupText();
            }
        }

        /// <summary>
        /// Back uses the same visited-page rule as tabPages_Selecting, applied to the previous
        /// index. Example: at SelectedIndex 3, if neither page 2 nor page 1 is visited, Back is
        /// disabled. Next is off only on the last tab.
        /// </summary>
        private void RedrawButtons() {
            // 遷移先ページがまだ選択できない場合は、移動先は移動不能とする
            bool btnb = this.tabPages.SelectedIndex > 0;

            int destIndex = this.tabPages.SelectedIndex - 1;
            if (destIndex > 0 && !listTabs.Contains(this.tabPages.TabPages[destIndex]) && !listTabs.Contains(this.tabPages.TabPages[destIndex - 1])) {
                btnb = false;
            }

            this.btnBack.Enabled = btnb;
            this.btnNext.Enabled = this.tabPages.SelectedIndex < this.tabPages.TabCount - 1;

            //全ての状態が真なら終了ボタンを活性化

            bool isOk = true;

            // OK needs every page currently in tabPages to be in listTabs; pages removed by the
            // redraw methods are not counted.
            for (int i = 0; i < tabPages.TabCount; i++) {

                if (listTabs.IndexOf(tabPages.TabPages[i]) == -1) {
                    isOk = false;
                }
            }

            this.btnOk.Enabled = isOk;
        }

        /// <summary>
        /// The logging type whose page set was built last; any type other than Trigger is recorded
        /// as Always.
        /// </summary>
        private LoggingType tmpLoggingType;

        /// <summary>
        /// Removes every page after index 0, working from the end so the remaining indices stay
        /// valid, then appends the pages for the type. Any type other than Trigger gets the Always
        /// layout: it has the filter page and no trigger or line pages. Both layouts add the CSV
        /// page, and the file-type pass then decides whether CSV and binary stay.
        /// </summary>
        public void RedrawTabsLoggingType(LoggingType loggingType, FileTypeData fileTypeData) {
            //ロギングID以下の配下をすべて削除する
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--) {
                this.tabPages.TabPages.RemoveAt(i);
            }

            switch (loggingType) {
                case LoggingType.Always:
                default:
                    //トリガータブ、ラインタブは出さない
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    this.tabPages.TabPages.Add(this.tabPageLoggingFilter);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    this.tmpLoggingType = LoggingType.Always;
                    break;
                case LoggingType.Trigger:
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                    this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    this.tmpLoggingType = LoggingType.Trigger;
                    break;
            }

            //ロギング設定ファイル形式を再描画
            this.RedrawTabsLoggingFileType(loggingType, fileTypeData);
        }

        /// <summary>
        /// Removes the CSV and binary pages, then inserts the chosen ones just before the save
        /// page, CSV first. Example: pages Type, Interval, Data, Filter, Save, Complete with both
        /// flags on: CSV goes in at 4, saveIndex becomes 5, binary goes in at 5, giving CSV,
        /// Binary, Save. If the save page is absent, nothing is inserted.
        /// </summary>
        public void RedrawTabsLoggingFileType(LoggingType loggingType, FileTypeData fileTypeData) {
            //Excel,CSV,Binaryタブを削除する
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--) {
                TabPage removedPage = this.tabPages.TabPages[i];
                if (removedPage == this.tabPageLoggingCsv || removedPage == this.tabPageLoggingBinary) {
                    this.tabPages.TabPages.Remove(removedPage);

                    if (removedPage == this.tabPageLoggingCsv) {
                        this.tmpFileTypeData.BCsv = false;
                    }

                    if (removedPage == this.tabPageLoggingBinary) {
                        this.tmpFileTypeData.BBinary = false;
                    }
                }
            }

            //保存タブを指定順序で挿入する
            int saveIndex = this.tabPages.TabPages.IndexOf(this.tabPageLoggingSave);

            if (saveIndex != -1) {
                if (fileTypeData.BCsv) {
                    this.tabPages.TabPages.Insert(saveIndex, this.tabPageLoggingCsv);
                    saveIndex++;
                    this.tmpFileTypeData.BCsv = true;
                }

                if (fileTypeData.BBinary) {
                    this.tabPages.TabPages.Insert(saveIndex, this.tabPageLoggingBinary);
                    this.tmpFileTypeData.BBinary = true;
                }
            }


            //ボタンの状態を再描画する
            RedrawButtons();
        }

        /// <summary>
        /// Fired by the type page when the logging type changes; the whole page set is rebuilt from
        /// the new values.
        /// </summary>
        private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType, FileTypeData fileTypeData) {
            RedrawTabsLoggingType(loggingType, fileTypeData);
        }

        /// <summary>
        /// Fired when only the file types change; only the CSV and binary pages are rebuilt.
        /// </summary>
        private void ctrlLoggingType_LoggingFileTypeChanged(LoggingType loggingType, FileTypeData fileTypeData) {
            RedrawTabsLoggingFileType(loggingType, fileTypeData);
        }

        /// ******************************************************************************
        /// <summary>
        /// <para>[処理概要]未遷移ページのタブ描画色を調整。</para>
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベント引数。</param>
        /// ******************************************************************************
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e) {
            // With OwnerDrawFixed set, this draws every tab header. A visited tab that is selected
            // is white on blue, a visited tab that is not selected is blue on the control colour,
            // and an unvisited tab is grey on the control colour.
            TabControl tc_ = (TabControl)sender;
            string lbl = tc_.TabPages[e.Index].Text;
            Brush brushf;
            Brush brushb;

            if (this.listTabs.IndexOf(this.tabPages.TabPages[e.Index]) >= 0) {
                if (e.Index == tc_.SelectedIndex) {
                    brushf = Brushes.White;
                    brushb = Brushes.Blue;
                }
                else {
                    brushf = Brushes.Blue;
                    brushb = new SolidBrush(SystemColors.Control);
                }
            }
            else {
                brushf = Brushes.Gray;
                brushb = new SolidBrush(SystemColors.Control);
            }

            StringFormat stftitle = new StringFormat();
            stftitle.Alignment = StringAlignment.Center;
            stftitle.LineAlignment = StringAlignment.Center;
            stftitle.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.FillRectangle(brushb, e.Bounds);
            e.Graphics.DrawString(lbl, e.Font, brushf, e.Bounds, stftitle);
        }
    }
}
