/*
 * Mirrors one event setting's binary output options between the shared DataManager and this page's
 * checkboxes and two unit radio buttons. EnterPage calls StartChange, copies the EventBinaryData
 * at the current SettingIndex into the controls, then clears _isChanged. Each control's
 * CheckedChanged goes to DataChanged, which sets _isChanged. LeavePage builds a fresh
 * EventBinaryData from the controls, stores it in the array, recalculates device data and commits.
 * It sets isCanceled if a check fails or Commit throws AppException.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl {
    /// <summary>
    /// イベント収集詳細設定(バイナリ出力) のユーザコントロールです。
    /// </summary>
    /// <remarks>
    /// 親 : <see cref="PageControl"></see><br></br>
    /// 子 : なし
    /// </remarks>
    public partial class EventBinaryControl : PageControl {
        /// <summary>
        /// 設定画面コマンドで使用するクラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x0501;    // 設定画面コマンドで使用するクラスコード
        /// <summary>
        /// <see cref="EventBinaryControl"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public EventBinaryControl() {
            InitializeComponent();
        }
        /// <summary>
        /// ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventBinaryControl_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// 画面表示決定時の処理
        /// </summary>
        public override void EnterPage() {
            base.EnterPage();
            DataManager manager = DataManager.GetInstance();

            // StartChange runs before anything is read, so the edits that LeavePage later commits
            // belong to this page visit.
            manager.StartChange();
            // バイナリ データの取得
            EventBinaryData binaryData = manager.SettingData.EventSettingDataArray[_settingControl.SettingIndex].EventBinaryData;
            chkHeaderEventNameOutput.BoolValue = binaryData.BHeaderEventNameOutput;
            chkRecordEventNameOutput.BoolValue = binaryData.BRecordEventNameOutput;
            chkDataNameOutput.BoolValue = binaryData.BDataNameOutput;
            // An UnitType that is neither Second nor NanoSecond leaves both radio buttons
            // unchecked.
            rdoUnitTypeSecond.BoolValue = (binaryData.UnitType == UnitType.Second);
            rdoUnitTypeNanoSecond.BoolValue = (binaryData.UnitType == UnitType.NanoSecond);
            chkCommentOutput.BoolValue = binaryData.BCommentOutput;

            // コントロール表示状態を初期化
            RedrawControls(null);
            // 他のページへ遷移するとき、メッセージを表示する必要があるかを初期化               
            _isChanged = false;
        }
        /// <summary>
        /// 画面表示終了時の処理
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck) {
            // The base handler runs first, even when the required check below then cancels leaving
            // the page.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // 入力項目の必須チェック
            if (isRequiredCheck && !CheckRequired()) {
                isCanceled = true;
                return;
            }
            // A new object replaces the old one, so any EventBinaryData field not copied here
            // takes the new instance's default value, not the stored value.
            DataManager manager = DataManager.GetInstance();
            // バイナリ データの取得
            EventBinaryData binaryData = new EventBinaryData();
            binaryData.BHeaderEventNameOutput = chkHeaderEventNameOutput.BoolValue;
            binaryData.BRecordEventNameOutput = chkRecordEventNameOutput.BoolValue;
            binaryData.BDataNameOutput = chkDataNameOutput.BoolValue;
            // With neither radio checked, UnitType keeps the new object's default. If both were
            // checked, NanoSecond wins because it is assigned last.
            if (rdoUnitTypeSecond.BoolValue) {
                binaryData.UnitType = UnitType.Second;
            }
            if (rdoUnitTypeNanoSecond.BoolValue) {
                binaryData.UnitType = UnitType.NanoSecond;
            }
            binaryData.BCommentOutput = chkCommentOutput.BoolValue;
            // バイナリ データの設定
            int index = _settingControl.SettingIndex;
            // The manager already holds the new values before the consistency check. A failed
            // check returns early, so OptimizeDeviceData and Commit are skipped.
            manager.SettingData.EventSettingDataArray[index].EventBinaryData = binaryData;
            // 入力項目の整合性チェック
            if (!CheckConsistency()) {
                isCanceled = true;
                return;
            }
            // デバイスデータの再計算を行う
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);
            // データ情報の書き込み
            try {
                // Device data is optimized before this call, so the commit writes the recalculated
                // values.
                manager.Commit();
            }
            catch (AppException ex) {
                // The page's class code 0x0501 and detail code 0 are passed, so the message names
                // this page. Setting isCanceled afterwards keeps the user on the page.
                ex.ShowMessageBox(CLASS_CODE, (ushort)0);
                isCanceled = true;
                return;
            }
        }
        /// <summary>
        /// 入力項目の必須チェックを行います。
        /// </summary>
        private bool CheckRequired() {
            // Always passes as written, so LeavePage never cancels at this step.
            return true;
        }
        /// <summary>
        /// 入力項目の整合性チェックを行います。
        /// </summary>
        private bool CheckConsistency() {
            // 入力チェックはありません。
            return true;
        }
        /// <summary>
        /// イベント収集設定情報が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e) {
            // コントロール表示状態を設定
            RedrawControls(sender);
            // 他のページへ遷移するとき、メッセージを表示する必要があるかを設定
            _isChanged = true;
        }
        /// <summary>
        /// コントロール表示状態を設定します。
        /// </summary>
        /// <param name="sender">操作対象のコントロール</param>
        private void RedrawControls(object sender) {
        }

    }
}
