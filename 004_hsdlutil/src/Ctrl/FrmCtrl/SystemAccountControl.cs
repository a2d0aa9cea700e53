/*
 * Edits the system account settings: an on/off flag for account authentication and a grid showing
 * every slot of the account detail array held by the shared DataManager. EnterForm starts a change
 * on DataManager and loads the checkbox and grid from it. Grid actions (edit dialog, delete, move
 * up or down, copy, paste, packing entries to the top) write straight into that array and then
 * call RedrawGrid, which also recomputes which buttons are enabled. LeaveForm runs a required
 * check, stores the checkbox value together with the same array, runs a consistency check and
 * commits, cancelling the move whenever any step fails. Copy and paste go through the CopyDataInfo
 * held by AppManager, which most grid edits clear, and the toolbar is redrawn after each such
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl {
    /// <summary>
    /// システムアカウント項目制御クラス
    /// </summary>
    public partial class SystemAccountControl : FormControl {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemAccountControl() {
            // デザイナー サポートに必要
            InitializeComponent();
            // 初期化処理
            grdAccountSetting.ItemName = Resources.SystemAccountControlGrdAccountSettingItemName;
        }

        /// <summary>
        /// 項目制御へ移動する直前に呼ばれる。
        /// </summary>
        public override void EnterForm() {
            // 基本クラスを呼ぶ
            base.EnterForm();

            // StartChange is called before any data is read. LeaveForm later calls Commit on the
            // same singleton, so everything edited on this page in between belongs to one change.
            DataManager dataMng = DataManager.GetInstance();
            // データの変更を開始
            dataMng.StartChange();

            // Only the authentication flag is copied into a control. The detail array stays in
            // DataManager, and the grid handlers edit it in place.
            AccountData accountData = dataMng.SettingData.SystemSettingData.AccountData;

            // アカウント認証
            chkAccountAuthentication.BoolValue = accountData.BAuthentication;

            // グリッド再描画
            RedrawGrid();

            // コントロールの状態変更
            DataChanged(null, new EventArgs());

            // コントロール再描画
            RedrawControls(null);

            // DataChanged above sets the flag, and so may the checkbox's CheckedChanged handler.
            // Clearing it last means that loading the page alone never counts as a user change.
            _isChanged = false;
        }

        /// <summary>
        /// 項目制御から移動する直前に呼ばれる。
        /// </summary>
        /// <param name="isCanceled">キャンセルの場合 true、実行する場合は false</param>
        public override void LeaveForm(ref Boolean isCanceled) {
            // 基本クラスを呼ぶ
            base.LeaveForm(ref isCanceled);

            // 必須チェック
            if (!CheckRequired()) {
                // Setting isCanceled keeps the user on this page. Nothing has been written to
                // DataManager at this point.
                isCanceled = true;
                return;
            }

            // The same singleton was used by EnterForm, so the array edited by the grid is the one
            // saved here.
            DataManager dataMng = DataManager.GetInstance();

            // A new AccountData replaces the stored one. Only the flag comes from the control; the
            // detail array reference is reused as it is, so edits already made to the array are
            // kept without copying.
            AccountData accountData = new AccountData();

            // アカウント認証
            accountData.BAuthentication = chkAccountAuthentication.BoolValue;

            // アカウント個々の定義
            accountData.AccountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;

            // データを設定
            dataMng.SettingData.SystemSettingData.AccountData = accountData;

            // 整合性チェック
            if (!CheckConsistency()) {
                // Consistency is checked after the new data has been assigned, because
                // CheckConsistency reads the flag from DataManager and not from the checkbox.
                isCanceled = true;
                return;
            }

            // コミット
            try {
                // When the commit throws an AppException, its message is shown and the move is
                // cancelled. The data assigned above stays in DataManager.
                dataMng.Commit();
            } catch (AppException ae) {
                // The class code identifies this control in the error message. The detail code is
                // always 0 here.
                ae.ShowMessageBox(CLASS_CODE, 0x0000);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>エラーなしの場合 true、エラーありの場合は false</returns>
        private Boolean CheckRequired() {
            // Counts the slots that hold an account. Empty slots are null, because Delete clears a
            // slot without shifting the others.
            DataManager dataMng = DataManager.GetInstance();

            // Only a nonzero count matters below, e.g. one filled slot out of sixteen passes the
            // check.
            Int32 cntAccountDetail = 0;
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
            foreach (AccountDetailData accountDetailData in accountDetailDataArray) {
                if (accountDetailData != null) {
                    cntAccountDetail++;
                }
            }

            // アカウント認証の場合
            if (chkAccountAuthentication.Checked && (cntAccountDetail == 0)) {
                // アカウントデータ必須確認エラーセット
                CtrlError err = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0x0000, Resources.AccountDataRequiredConfirmMessage);
                // The prompt appears only when authentication is on and no account exists. OK
                // means the user agrees to leave with authentication turned off.
                DialogResult result = err.ShowMessageBox(MessageBoxButtons.OKCancel);

                // はいを押下した場合
                if (result == DialogResult.OK) {
                    // Clearing the checkbox raises CheckedChanged, which disables the grid and
                    // buttons. Returning true lets LeaveForm continue with the flag off.
                    chkAccountAuthentication.Checked = false;
                    return true;
                }

                // Cancel keeps authentication on and stops the move, so the user can add an
                // account first.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>エラーなしの場合 true、エラーありの場合は false</returns>
        private Boolean CheckConsistency() {
            // Errors are gathered into a list and shown together through AppCheckResult. At
            // present the list holds at most the one administrator error.
            AppCheckResult appCheckResult;
            List<AppError> appErrorList = new List<AppError>();

            DataManager dataMng = DataManager.GetInstance();

            // アカウント認証の場合
            if (dataMng.SettingData.SystemSettingData.AccountData.BAuthentication) {
                // 管理者のカウント
                Int32 countAdministrator = 0;

                // With authentication off this loop is skipped, so an account list without an
                // administrator is accepted.
                AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
                foreach (AccountDetailData accountDetailData in accountDetailDataArray) {
                    if (accountDetailData != null) {
                        // 管理者の場合
                        if (accountDetailData.AuthorityType == AuthorityType.Administrator) {
                            countAdministrator++;
                        }
                    }
                }

                // 管理者がいない場合
                if (countAdministrator == 0) {
                    // 管理者なしエラーセット
                    CtrlError err = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0x0000, Resources.AccountDataNoAdministratorErrorMessage);
                    // Added when no filled slot has the Administrator authority, e.g. two accounts
                    // that both have a lower authority.
                    appErrorList.Add(err);
                }
            }

            // AppCheckResultを作成
            appCheckResult = new AppCheckResult(appErrorList);

            // エラーがある場合
            if (appCheckResult.IsError) {
                // エラーを表示
                appCheckResult.ShowMessageBox(CLASS_CODE, 0x0000);
                return false;
            }
            return true;
        }

        /// <summary>
        /// アカウント個々の定義の選択範囲が変更された場合
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void grdAccountSetting_SelChange(object sender, EventArgs e) {
            // A change of selection only affects which buttons can be used. The data and the grid
            // text are not changed.
            RedrawButtons();
        }

        /// <summary>
        /// 編集ボタンが押下された時
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnEdit_Click(object sender, EventArgs e) {
            // コピーデータをnullにする
            AppManager.GetInstance().CopyDataInfo = null;
            // Any pending copy data is discarded before the dialog opens, so a later paste cannot
            // use entries taken before this edit.
            AppManager.GetInstance().RedrawToolBar();

            // The dialog edits the slot itself. This method only redraws the grid when the result
            // is OK.
            DataManager dataMng = DataManager.GetInstance();

            // アカウントのインデックスを求める
            Int32 index = grdAccountSetting.SelectedTopRow - grdAccountSetting.Rows.Fixed;

            // システムロック強制フォームを使う場合
            if (AppBaseManager.GetInstance().IsExEventEnabled) {
                // フォームを生成
                using (ExAccountForm accountForm = new ExAccountForm()) {
                    // AccountIndex is the zero-based array slot, worked out as the selected top
                    // row minus the fixed header rows. For example, top row 3 with one fixed row
                    // gives slot 2. The slot may be empty, because RedrawButtons enables Edit
                    // without checking for null.
                    accountForm.AccountIndex = index;

                    // フォームを表示する(ダイヤログ)
                    if (accountForm.ShowDialog() == DialogResult.OK) {
                        // 変更フラグを立てる。
                        _isChanged = true;

                        // グリッドを再表示する
                        RedrawGrid();
                    }
                }
            } else {
                // フォームを生成
                using (AccountForm accountForm = new AccountForm()) {
                    // Same flow as the ExAccountForm branch. The form is chosen by
                    // IsExEventEnabled, and the using block disposes whichever form was shown.
                    accountForm.AccountIndex = index;

                    // フォームを表示する(ダイヤログ)
                    if (accountForm.ShowDialog() == DialogResult.OK) {
                        // 変更フラグを立てる。
                        _isChanged = true;

                        // グリッドを再表示する
                        RedrawGrid();
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタンが押下された時
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnDelete_Click(object sender, EventArgs e) {
            // Selected grid rows become slot indexes by subtracting the fixed row count, the same
            // rule used throughout this control.
            DataManager dataMng = DataManager.GetInstance();

            List<Int32> selectedRowList = grdAccountSetting.SelectedRows;

            // Counts how many selected slots actually hold data. A selection of only empty slots
            // produces the no-data message instead of the confirmation prompt.
            Int32 count = 0;
            for (Int32 i = 0; i < selectedRowList.Count; i++) {
                // インデックスを求める
                Int32 index = selectedRowList[i] - grdAccountSetting.Rows.Fixed;

                // アカウント個々の定義に対し、データが設定されている箇所を選択
                AccountDetailData accountDetailData = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[index];
                if (accountDetailData != null) {
                    count++;
                }
            }

            // 削除データが無い場合
            if (count == 0) {
                // 削除データ無しエラーメッセージ表示処理
                DeleteDataNoneError deleteDataErr = new DeleteDataNoneError(CLASS_CODE, 0x0000);
                // Nothing is changed in this case, and the copy data is kept.
                deleteDataErr.ShowMessageBox();

                return;
            }

            // 削除確認メッセージを表示する
            CtrlError err = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0x0000, Resources.DeleteConfirmMessage);
            // Only OK deletes. Any other result leaves the array untouched.
            DialogResult result = err.ShowMessageBox();

            // OKボタンが押された場合
            if (result != DialogResult.OK) {
                return;
            }

            for (Int32 i = 0; i < selectedRowList.Count; i++) {
                // インデックスを求める
                Int32 index = selectedRowList[i] - grdAccountSetting.Rows.Fixed;
                // Deleting sets the slot to null and does not shift later entries. Each remaining
                // account keeps its number, and the gap stays until MenuUpperSetting packs the
                // array.
                dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[index] = null;
            }

            // コピーデータをnullにする
            AppManager.GetInstance().CopyDataInfo = null;
            // The copy data is cleared after a delete, just as after a move or an edit.
            AppManager.GetInstance().RedrawToolBar();

            _isChanged = true;
            // RedrawGrid shows the cleared slots with only their number and refreshes the buttons.
            RedrawGrid();
        }

        /// <summary>
        /// 上へボタンが押下された時
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnUp_Click(object sender, EventArgs e) {
            // The list is changed in place below and then handed back to the grid as the new
            // selection.
            List<Int32> selectedRowList = grdAccountSetting.SelectedRows;
            for (Int32 i = 0; i < selectedRowList.Count; i++) {
                // インデックスを求める
                Int32 index = selectedRowList[i] - grdAccountSetting.Rows.Fixed;

                // アカウント個々の定義に対し、データが設定されている箇所を選択
                DataManager dataMng = DataManager.GetInstance();
                // RedrawButtons disables Up when any selected slot is 0, so index - 1 is never
                // negative while the button is enabled.
                AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
                // Each selected entry swaps places with the one above it. With the list in
                // ascending order, selecting slots 2 and 3 swaps 2 with 1 and then 3 with 2, so
                // the block moves up by one.
                AppUtil.Swap(ref accountDetailDataArray[index], ref accountDetailDataArray[index - 1]);

                // 選択行保持用のList
                selectedRowList[i] = selectedRowList[i] - 1;
            }

            // コピーデータをnullにする
            AppManager.GetInstance().CopyDataInfo = null;
            // The copy data is cleared because the selected rows now hold different entries.
            AppManager.GetInstance().RedrawToolBar();

            // The grid is redrawn before the selection is restored. Its own RedrawButtons call
            // still sees the old selection, which is why RedrawButtons runs again at the end.
            RedrawGrid();

            _isChanged = true;

            // 選択行を戻す
            grdAccountSetting.SelectedRows = selectedRowList;

            // Recomputes the buttons for the new selection. For example, after moving up to slot
            // 0, Up becomes disabled.
            RedrawButtons();
        }

        /// <summary>
        /// 下へボタンが押下された時
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void btnDown_Click(object sender, EventArgs e) {
            // The list is walked from its last item to its first. This is the reverse of
            // btnUp_Click, so that a selected block moving down does not overwrite itself.
            List<Int32> selectedRowList = grdAccountSetting.SelectedRows;
            for (Int32 i = selectedRowList.Count - 1; i >= 0; i--) {
                // インデックスを求める
                Int32 index = selectedRowList[i] - grdAccountSetting.Rows.Fixed;

                // アカウント個々の定義に対し、データが設定されている箇所を選択
                DataManager dataMng = DataManager.GetInstance();
                // RedrawButtons disables Down when any selected slot is the last one, so index + 1
                // stays inside the array.
                AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
                // With slots 2 and 3 selected in ascending order, slot 3 is swapped with 4 first
                // and then slot 2 with 3, which moves the block down by one.
                AppUtil.Swap(ref accountDetailDataArray[index], ref accountDetailDataArray[index + 1]);

                // 選択行保持用のList
                selectedRowList[i] = selectedRowList[i] + 1;
            }

            // コピーデータをnullにする
            AppManager.GetInstance().CopyDataInfo = null;
            // The copy data is cleared for the same reason as in btnUp_Click.
            AppManager.GetInstance().RedrawToolBar();

            // The grid is redrawn before the shifted selection is restored, the same order as in
            // btnUp_Click.
            RedrawGrid();

            _isChanged = true;

            // 選択行を戻す
            grdAccountSetting.SelectedRows = selectedRowList;

            // Recomputes the buttons for the shifted selection.
            RedrawButtons();
        }

        /// <summary>
        /// グリッド再描画
        /// </summary>
        private void RedrawGrid() {
            // The grid is always rebuilt in full from DataManager, so it reflects whatever every
            // handler wrote into the array.
            DataManager dataMng = DataManager.GetInstance();
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;

            // Writes one grid row for each array slot. Grid rows beyond the array length are not
            // touched.
            for (Int32 i = 0; i < accountDetailDataArray.Length; i++) {
                // グリッドの行を求める
                Int32 row = i + grdAccountSetting.Rows.Fixed;

                // アカウント詳細データが無い場合
                if (accountDetailDataArray[i] == null) {
                    // The number is one-based and formatted from resources, e.g. slot 0 is shown
                    // as number 1.
                    String strNo = String.Format(Resources.AccountDetailDataNoFormat, i + 1);
                    // グリッド設定
                    grdAccountSetting.SetValue(row, 0, strNo);
                    // Columns 1 to 3 are blanked so that text from an entry that was deleted or
                    // moved away does not stay on screen.
                    grdAccountSetting.SetValue(row, 1, "");
                    grdAccountSetting.SetValue(row, 2, "");
                    grdAccountSetting.SetValue(row, 3, "");
                } else {
                    // アカウント詳細データの文字列を表示
                    String strNo = String.Format(Resources.AccountDetailDataNoFormat, i + 1);

                    // A filled slot shows its number, user name, authority and folder text in
                    // columns 0 to 3.
                    grdAccountSetting.SetValue(row, 0, strNo);
                    grdAccountSetting.SetValue(row, 1, accountDetailDataArray[i].StrUserName);
                    grdAccountSetting.SetValue(row, 2, accountDetailDataArray[i].StrAuthority);
                    grdAccountSetting.SetValue(row, 3, accountDetailDataArray[i].StrFolder);
                }
            }

            // RedrawGrid always ends by recomputing the buttons, so every handler that redraws the
            // grid also refreshes them.
            RedrawButtons();
        }

        /// <summary>
        /// ボタンを再描画する
        /// </summary>
        private void RedrawButtons() {
            // The buttons are judged from the selection against the array length. Null slots are
            // not considered here.
            DataManager dataMng = DataManager.GetInstance();
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
            // Slot index of the top selected row. It is negative when the top row is a fixed
            // header row.
            Int32 currentIndex = grdAccountSetting.SelectedTopRow - grdAccountSetting.Rows.Fixed;
            List<Int32> selectedRowList = grdAccountSetting.SelectedRows;

            // Edit needs exactly one selected row whose slot lies inside the array. An empty slot
            // still qualifies.
            btnEdit.Enabled = ((selectedRowList.Count == 1) && ((currentIndex >= 0) && (currentIndex < accountDetailDataArray.Length)));
            // Delete, Up and Down start enabled whenever something is selected. The loop below
            // turns each one off if any selected row rules it out.
            btnDelete.Enabled = (selectedRowList.Count > 0);
            btnUp.Enabled = (selectedRowList.Count > 0);
            btnDown.Enabled = (selectedRowList.Count > 0);

            for (Int32 i = 0; i < selectedRowList.Count; i++) {
                Int32 row = selectedRowList[i] - grdAccountSetting.Rows.Fixed;

                // 削除ボタンの確認
                if ((row < 0) || (row >= accountDetailDataArray.Length)) {
                    btnDelete.Enabled = false;
                }
                // 上へボタンの確認
                if ((row < 1) || (row >= accountDetailDataArray.Length)) {
                    btnUp.Enabled = false;
                }
                // 下へボタンの確認
                if ((row < 0) || (row >= accountDetailDataArray.Length - 1)) {
                    btnDown.Enabled = false;
                }
            }
        }
        #region "コンテキストメニュー"

        /// <summary>
        /// 設定のコピーが有効かどうか
        /// </summary>
        /// <returns>有効な場合はTrue</returns>
        public override Boolean IsMenuCopySettingEnabled() {
            // 画面コントロールが無効な場合
            if (!grdAccountSetting.Enabled) {
                // Copy depends only on whether the grid is enabled, and the grid is enabled only
                // while authentication is checked.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定の貼り付けが有効かどうか
        /// </summary>
        /// <returns>有効な場合はTrue</returns>
        public override Boolean IsMenuPasteSettingEnabled() {
            // 画面コントロールが無効な場合
            if (!grdAccountSetting.Enabled) {
                return false;
            }
            // Paste needs copy data that came from this control and this grid, holding a list that
            // has not been discarded. MenuPasteSetting sets CopyData to null after a paste that
            // overlaps the copied rows.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

            if (copyDataInfo == null) {
                return false;
            }

            // クラス名が同一確認
            if (copyDataInfo.ClassName != Name) {
                return false;
            }

            // グリッド名が同一確認
            if (copyDataInfo.GridName != grdAccountSetting.Name) {
                return false;
            }

            // データのNullチェック
            if (copyDataInfo.CopyData == null) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 上位の設定を反映が有効かどうか
        /// </summary>
        /// <returns>有効な場合はTrue</returns>
        public override Boolean IsMenuUpperSettingEnabled() {
            // 画面コントロールが無効な場合
            if (!grdAccountSetting.Enabled) {
                // Packing the entries to the top is allowed whenever the grid is enabled, even
                // when there are no gaps.
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニューの設定のコピー
        /// </summary>
        public override void MenuCopySetting() {
            // この画面がアクティブではない場合
            if (!IsMenuCopySettingEnabled()) {
                return;
            }

            // The copied entries are stored as references, empty slots included. MenuPasteSetting
            // clones them, so later edits to a pasted entry do not change the copy data.
            CopyDataInfo copyDataInfo = new CopyDataInfo();

            // クラス名
            copyDataInfo.ClassName = Name;
            // グリッド名
            copyDataInfo.GridName = grdAccountSetting.Name;

            // データ
            List<AccountDetailData> tmp = new List<AccountDetailData>();
            DataManager dataMng = DataManager.GetInstance();
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
            // RowList keeps grid rows, fixed offset included, and MenuPasteSetting compares it
            // against grid rows in the same form.
            List<Int32> rowList = grdAccountSetting.SelectedRows;
            for (Int32 i = 0; i < rowList.Count; i++) {
                Int32 row = rowList[i] - grdAccountSetting.Rows.Fixed;
                // Entries are added in the order the grid returns the selected rows, and paste
                // fills slots in that same order.
                tmp.Add(accountDetailDataArray[row]);
            }

            copyDataInfo.CopyData = tmp;

            // 行リスト
            copyDataInfo.RowList = rowList;

            // Publishing the copy data to AppManager makes it available to the toolbar and to any
            // later paste on this grid.
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューの設定の貼り付け
        /// </summary>
        public override void MenuPasteSetting() {
            // この画面がアクティブではない場合
            if (!IsMenuPasteSettingEnabled()) {
                return;
            }

            DataManager dataMng = DataManager.GetInstance();
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
            AccountDetailData[] swapAccountDetailDataArray = new AccountDetailData[accountDetailDataArray.Length];
            Array.Copy(accountDetailDataArray, swapAccountDetailDataArray, accountDetailDataArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

            // Copied entries are written into consecutive slots starting at the top selected slot.
            // For example, three entries pasted at slot 14 of 16 fill slots 14 and 15, and the
            // third is dropped.
            List<AccountDetailData> tmp = (List<AccountDetailData>)copyDataInfo.CopyData;
            for (Int32 i = 0; i < tmp.Count; i++) {
                Int32 pasteIndex = i + (grdAccountSetting.SelectedTopRow - grdAccountSetting.Rows.Fixed);

                // 要素数の範囲内の場合
                if (pasteIndex < accountDetailDataArray.Length) {
                    // Nullの場合
                    if (tmp[i] == null) {
                        // A copied empty slot clears the target slot.
                        accountDetailDataArray[pasteIndex] = null;
                    } else {
                        // いったんNULL
                        accountDetailDataArray[pasteIndex] = null;

                        // クローンを求める
                        AccountDetailData clone = (AccountDetailData)tmp[i].Clone();
                        // ユーザー名を求める
                        String userName = clone.StrUserName;
                        // アカウントのユーザー名が重複しないユーザー名を求める
                        clone.StrUserName = DataManager.GetAccountUserNameNotDuplicate(userName);

                        // データの貼り付け
                        accountDetailDataArray[pasteIndex] = clone;
                    }

                    // データの貼り付け
                    dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray = accountDetailDataArray;
                }
            }

            // 貼り付け先がコピー元と重なる場合はコピーデータを破棄する
            for (Int32 i = 0; i < tmp.Count; i++) {
                // Compared as grid rows to match RowList. For example, copying rows 3 and 4 and
                // pasting with row 4 on top checks rows 4 and 5; row 4 matches, so the copy data
                // is discarded and paste becomes disabled.
                Int32 copyRow = i + grdAccountSetting.SelectedTopRow;
                if (copyDataInfo.RowList.Contains(copyRow)) {
                    copyDataInfo.CopyData = null;
                }
            }

            RedrawGrid();

            _isChanged = true;

            RedrawButtons();

            // The toolbar is redrawn because the paste may have just discarded the copy data.
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューの上位の設定を反映
        /// </summary>
        public override void MenuUpperSetting() {
            if (!IsMenuUpperSettingEnabled()) {
                return;
            }
            // 変更前後のインデックス関係を保持する パラメータ1:変更前 パラメータ2:変更後
            Dictionary<Int32, Int32> keepIndexDictionary = new Dictionary<Int32, Int32>();

            DataManager dataMng = DataManager.GetInstance();
            // Packs the filled entries to the top in their current order and leaves the nulls at
            // the end, e.g. [A, null, B, null] becomes [A, B, null, null].
            AccountDetailData[] accountDetailDataArray = dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray;
            // The new array has the same length, so the number of slots and grid rows does not
            // change.
            AccountDetailData[] keepAccountDetailDataArray = new AccountDetailData[accountDetailDataArray.Length];

            Int32 keepIndex = 0;
            for (Int32 i = 0; i < accountDetailDataArray.Length; i++) {
                if (accountDetailDataArray[i] != null) {
                    // Adds each old slot and its new slot to the dictionary as a pair, e.g. in the
                    // example above old slot 2 becomes slot 1.
                    keepIndexDictionary.Add(i, keepIndex);
                    keepAccountDetailDataArray[keepIndex] = accountDetailDataArray[i];
                    keepIndex++;
                }
            }

            // 反映
            dataMng.SettingData.SystemSettingData.AccountData.AccountDetailDataArray = keepAccountDetailDataArray;

            // コピーデータをnullにする
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();

            _isChanged = true;

            // 一番上の行を選択
            grdAccountSetting.Row = grdAccountSetting.Rows.Fixed;

            RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion
        #region "イベント処理"

        /// <summary>
        /// コントロールのデータが変更された場合
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void DataChanged(Object sender, EventArgs e) {
            // コントロールの再描画
            RedrawControls(sender);

            // Any checkbox change marks the page as changed. EnterForm clears the flag afterwards
            // for the calls it makes itself.
            _isChanged = true;
        }

        /// <summary>
        /// コントロールの更新を行う
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        private void RedrawControls(Object sender) {
            // 指定なしの場合
            if (sender == null) {
                // A null sender means every control should be refreshed. At present this means
                // only the checkbox, so the call is passed on with the checkbox as sender.
                RedrawControls(chkAccountAuthentication);
            }

            if (sender == chkAccountAuthentication) {
                if (chkAccountAuthentication.Checked) {
                    // All four buttons are enabled first, and RedrawButtons then narrows them to
                    // what the current selection allows.
                    grdAccountSetting.Enabled = true;

                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                    RedrawButtons();
                } else {
                    // With authentication off, the grid and all buttons are disabled, which also
                    // disables copy, paste and packing through their Is...Enabled checks.
                    grdAccountSetting.Enabled = false;

                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }

                // The toolbar is redrawn because the enabled state of the menu commands depends on
                // whether the grid is enabled.
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// アカウントグリッドにてダブルクリックされた時
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void grdAccountSetting_DoubleClick(object sender, EventArgs e) {
            // 行ヘッダを押された場合
            if ((e is MouseEventArgs) && grdAccountSetting.IsRowHeader(((MouseEventArgs)e).Y)) {
                // A double click on the row header region is ignored so that it does not open the
                // edit dialog.
                return;
            }

            // Editing by double click follows the Edit button, so it works only when exactly one
            // valid row is selected.
            if (btnEdit.Visible && btnEdit.Enabled) {
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// グリッドでキー押下
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void grdAccountSetting_KeyDown(Object sender, KeyEventArgs e) {
            // Delete
            if (e.KeyCode == Keys.Delete) {
                // 削除が見えていて、押下可能な場合
                if (btnDelete.Visible && btnDelete.Enabled) {
                    // The Delete key runs the same path as the button, including the confirmation
                    // prompt.
                    btnDelete_Click(sender, e);
                }
            }
            // Ctrl+C
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
                // The modifiers must equal Control exactly, so Ctrl+Shift+C is not handled here.
                if (IsMenuCopySettingEnabled()) {
                    MenuCopySetting();
                }
            }
            // Ctrl+V
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
                if (IsMenuPasteSettingEnabled()) {
                    MenuPasteSetting();
                }
            }
        }

        /// <summary>
        /// コンテキストメニューの[OPEN] イベント
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuStrip_Opening(Object sender, CancelEventArgs e) {
            // コンテキストメニューの[設定のコピー
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            // コンテキストメニューの[設定の貼付け]
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            // コンテキストメニューの[削除]
            contextMenuDelete.Enabled = btnDelete.Visible && btnDelete.Enabled;
        }

        /// <summary>
        /// コンテキストメニューの[設定のコピー]
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuCopySetting_Click(Object sender, EventArgs e) {
            if (IsMenuCopySettingEnabled()) {
                // MenuCopySetting already redraws the toolbar itself.
                MenuCopySetting();

                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニューの[設定の貼り付け]イベント
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuPasteSetting_Click(Object sender, EventArgs e) {
            if (IsMenuPasteSettingEnabled()) {
                // The check is repeated here because the copy data may have changed since the menu
                // opened.
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// コンテキストメニューの[削除]
        /// </summary>
        /// <param name="sender">イベントを実行したクラス</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuDelete_Click(Object sender, EventArgs e) {
            // 削除が見えていて、押下可能な場合
            if (btnDelete.Visible && btnDelete.Enabled) {
                // Uses the same guard as the Delete key and then runs the button handler.
                btnDelete_Click(sender, e);
            }
        }
        #endregion
    }
}
