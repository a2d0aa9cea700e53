/*
 * Drives the wizard page where an event setting chooses CSV or binary file output. EnterPage
 * copies the stored FileTypeData into the two radio buttons and records the active type in
 * fileTypeBk. DataChanged handles a switch by confirming, clearing the old type's detail data and
 * removing its tab, then raises EventFileTypeChanged. LeavePage writes the radio states back,
 * optimizes device data and commits through DataManager. The switch logic in DataChanged runs only
 * once EnterPage has set isLoaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 収集先の設定ウィザード画面(ページ2)のユーザインタフェースを提供するクラス
    /// </summary>
	public partial class EventTypeControl : PageControl
	{
        #region [フィールド] クラス定数定義
        // クラス定数
        private const ushort CLASS_CODE = 1294; //[FIXED_VALUE] クラス固有コード
		#endregion
		#region [イベント]
        /// <summary>
        /// 収集方法変更イベントデリゲート
        /// </summary>
        /// <param name="fileTypeData">収集方法情報</param>
        public delegate void EventFileTypeEventHandler(FileTypeData fileTypeData);

        /// <summary>
        /// 収集方法が変更されたときに発生するイベント
        /// </summary>
        public event EventFileTypeEventHandler EventFileTypeChanged;
        #endregion
        #region [プロパティ]
        /// <summary>
        /// File type currently in effect for this setting; DataChanged acts only when the radio
        /// matching this value becomes unchecked, then flips it, so one switch is handled once.
        /// </summary>
        private FileType fileTypeBk = FileType.Csv;
        /// <summary>
        /// False until the first EnterPage, so CheckedChanged events raised before loading skip the
        /// confirm-and-clear logic but still raise EventFileTypeChanged.
        /// </summary>
        private bool isLoaded;
        #endregion
		#region [メソッド] 初期化処理
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public EventTypeControl()
        {
            // 初期化
            InitializeComponent();
        }
        #endregion
		#region [メソッド] オーバーライド
        /// <summary>
        /// ページ移動（進むボタン押下）処理
        /// </summary>
        public override void EnterPage()
		{
			base.EnterPage();
			DataManager dataManager = DataManager.GetInstance();	
			dataManager.StartChange();

			int settingIndex = _settingControl.SettingIndex;
			FileTypeData fileTypeData = dataManager.SettingData.EventSettingDataArray[settingIndex].FileTypeData;
			rdoEventFileTypeCsv.BoolValue = fileTypeData.BCsv;
			rdoEventFileTypeBinary.BoolValue = fileTypeData.BBinary;

			RedrawControls(null);

			// Resets the change flag after loading, overriding any value DataChanged set if the
			// BoolValue assignments above raised CheckedChanged.
			_isChanged = false;
            isLoaded = true;
            // If both flags are true Binary wins because it is checked last; if neither is true
            // fileTypeBk keeps its previous value, which is Csv on the first entry.
            if(fileTypeData.BCsv)
            {
                fileTypeBk = FileType.Csv;
            }
            if (fileTypeData.BBinary)
            {
                fileTypeBk = FileType.Binary;
            }
		}
        /// <summary>
        /// ページ移動処理
        /// </summary>
        /// <param name="IsCanceled">退出の中止有無</param>
        /// <param name="isRequiredCheck">必須項目チェックを行うか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // 必須項目チェック
            if (isRequiredCheck && !CheckRequired())
            {
                isCanceled = true;
                return;
            }
            // コントロールのデータを設定データへ戻す
            DataManager dataManager = DataManager.GetInstance();
            FileTypeData fileTypeData = new FileTypeData();
            fileTypeData.BCsv = rdoEventFileTypeCsv.BoolValue;
            fileTypeData.BBinary = rdoEventFileTypeBinary.BoolValue;
            int settingIndex = _settingControl.SettingIndex;
            // The stored data is replaced before the consistency check, so a later cancel leaves
            // the new radio states in SettingData without reaching Commit.
            dataManager.SettingData.EventSettingDataArray[settingIndex].FileTypeData = fileTypeData;
            // 妥当性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }
            // Runs after the new file type is stored and before Commit, so it sees the updated
            // FileTypeData.
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);
            // ＤＢに設定値を反映する。
            try
            {
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }
        #endregion
		#region [メソッド] check
        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
		{
            // 結果クラス生成
            List<AppError> pErrorList = new List<AppError>();
            // When the result reports an error its messages are shown, and false makes LeavePage
            // cancel the move.
            AppCheckResult pResult = new AppCheckResult(pErrorList);
			// エラーメッセージの表示
			if (pResult.IsError)
			{
				pResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}
			return true;
		}
        /// <summary>
        /// 妥当性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
		{
			return true;
		}
        #endregion
		#region [メソッド] イベントハンドラ
        /// <summary>
        /// ファイル種別ラジオボタン変更時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void DataChanged(object sender, EventArgs e)
		{
            // A switch raises CheckedChanged on both radios; only the newly unchecked one whose
            // type equals fileTypeBk passes these tests. Example: with fileTypeBk Csv and Binary
            // clicked, the CSV radio unchecks and runs the first branch, while the Binary radio is
            // checked and skips the second.
            if (isLoaded)
            {
                if(sender == rdoEventFileTypeCsv && rdoEventFileTypeCsv.Enabled && !rdoEventFileTypeCsv.Checked && fileTypeBk == FileType.Csv)
                {
                    // The cast requires the owning setting control to be an EventControl;
                    // otherwise it throws InvalidCastException.
                    EventControl event_ctrl = (EventControl)_settingControl;
                    // Confirmation is asked only while the CSV detail tab is listed; without that
                    // tab the data is cleared with no prompt.
                    if(_settingControl.ListTabs.Contains(event_ctrl.TabPageEventCsv))
                    {
                        CtrlError errorMessageId = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ChangeFileTypeCsvInitConfirmMessage);
                        if(errorMessageId.ShowMessageBox() != DialogResult.OK)
                        {
                            // Declining re-checks CSV and returns before the change event, so
                            // fileTypeBk stays Csv and the stored data is untouched.
                            rdoEventFileTypeCsv.Checked = true;
                            rdoEventFileTypeCsv.Select();
                            return;
                        }
                    }
                    DataManager dataManager = DataManager.GetInstance();
                    int settingIndex = _settingControl.SettingIndex;
                    // The CSV detail data is reset to a new EventCsvData and its tab removed, then
                    // fileTypeBk records Binary as active.
                    dataManager.SettingData.EventSettingDataArray[settingIndex].EventCsvData = new EventCsvData();
                    _settingControl.ListTabs.Remove(event_ctrl.TabPageEventCsv);
                    fileTypeBk = FileType.Binary;
                }
                if(sender == rdoEventFileTypeBinary && rdoEventFileTypeBinary.Enabled && !rdoEventFileTypeBinary.Checked && fileTypeBk == FileType.Binary)
                {
                    // Leaving binary first needs DataManager's approval for this setting; an error
                    // restores the Binary radio and shows the messages before any confirmation.
                    AppCheckResult pResult = DataManager.CheckChangeFileTypeBinary(_settingControl.SettingType, _settingControl.SettingIndex);
                    if (pResult.IsError)
                    {
                        rdoEventFileTypeBinary.Checked = true;
                        rdoEventFileTypeBinary.Select();
                        pResult.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                    EventControl event_ctrl = (EventControl) _settingControl;
                    if (_settingControl.ListTabs.Contains(event_ctrl.TabPageEventBinary))
                    {
                        CtrlError errorMessageId = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ChangeFileTypeBinaryInitConfirmMessage);
                        if (errorMessageId.ShowMessageBox() != DialogResult.OK)
                        {
                            rdoEventFileTypeBinary.Checked = true;
                            rdoEventFileTypeBinary.Select();
                            return;
                        }
                    }
                    DataManager dataManager = DataManager.GetInstance();
                    int settingIndex = _settingControl.SettingIndex;
                    dataManager.SettingData.EventSettingDataArray[settingIndex].EventBinaryData = new EventBinaryData();
                    _settingControl.ListTabs.Remove(event_ctrl.TabPageEventBinary);
                    fileTypeBk = FileType.Csv;
                }
            }
			// Runs for every CheckedChanged that was not reverted above, including both halves of
			// a switch, so listeners may receive the event twice per click.
			DataChangedLoggingType(sender);
			RedrawControls(sender);
			_isChanged = true;
		}
        /// <summary>
        /// 収集方法変更イベント発生
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        private void DataChangedLoggingType (object sender)
		{			
			// Snapshots both radios and raises EventFileTypeChanged only for radio senders and
			// only when it has a subscriber.
			FileTypeData fileTypeData = new FileTypeData();
			fileTypeData.BCsv			= rdoEventFileTypeCsv.BoolValue;
			fileTypeData.BBinary		= rdoEventFileTypeBinary.BoolValue;
			if (sender == rdoEventFileTypeCsv || sender == rdoEventFileTypeBinary)
			{
				if (EventFileTypeChanged != null)
				{
					EventFileTypeChanged(fileTypeData);
				}
			}
		}
		#endregion
		#region [メソッド] 再描画処理
        /// <summary>
        /// コントロールの再描画を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        private void RedrawControls(object sender)
		{
		}
		#endregion
    }
}
