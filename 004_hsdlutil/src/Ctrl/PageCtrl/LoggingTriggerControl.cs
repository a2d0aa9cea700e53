/*
 * Edits the trigger settings of the logging setting selected in the owning setting control. There
 * are two kinds of trigger: a single simple compare condition, or a complex trigger built from
 * OR/AND compare conditions, count conditions or ordered conditions. EnterPage loads the
 * LoggingTriggerData held by the DataManager singleton into radio buttons and grids. The change,
 * button, key and menu handlers then edit the condition arrays of that same object in place and
 * redraw. LeavePage validates, rebuilds the scalar fields from the controls and commits. Copy and
 * paste of conditions go through the application-wide CopyDataInfo, and high-speed device data
 * limits editing, copy and paste to the first four conditions of each list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
/// <summary>
/// サンプリング(詳細設定)トリガ条件コントロール
/// </summary>
public partial class LoggingTriggerControl : PageControl {
	// 定数
	private const ushort CLASS_CODE = 1293;
	/// <summary>
	/// Row of grdSimple that receives the one simple condition. The designer gives that grid two
	/// rows, and this is the second one.
	/// </summary>
	private const int SIMPLE_GRID_ROW = 1;

	// その他
	private CustomRadioButton rdoComplexTypeBk;
	/// <summary>
	/// Saved contents of the compare condition array for the OR combination. DataChanged writes
	/// into it when OR loses its check and copies it back when OR is checked again, so switching to
	/// AND and back restores the OR conditions. Its eight slots are replaced by fresh empty arrays
	/// after a dialog edit or a successful leave.
	/// </summary>
	private TriggerConditionCompareData[] conditionCompareOrDataArrayBk = new TriggerConditionCompareData[8];
	/// <summary>
	/// Counterpart of the OR backup for the AND combination. It is filled and restored the same
	/// way, but from the AND radio button.
	/// </summary>
	private TriggerConditionCompareData[] conditionCompareAndDataArrayBk = new TriggerConditionCompareData[8];
	/// <summary>
	/// The paired cell styles below are created in the constructor, one pair per complex grid, and
	/// RedrawGrid assigns them row by row to grey out rows that cannot be used under high-speed
	/// device data.
	/// </summary>
	private CellStyle cellStyleCompareEnabled;
	private CellStyle cellStyleCompareDisabled;
	private CellStyle cellStyleCountEnabled;
	private CellStyle cellStyleCountDisabled;
	private CellStyle cellStyleOrderEnabled;
	private CellStyle cellStyleOrderDisabled;

#region コンストラクタ

/// <summary>
/// コンストラクタ
/// </summary>
public LoggingTriggerControl() {
	// 初期化
	InitializeComponent();
	// The designer fills every ItemName with the same placeholder resource, so each control gets
	// its real item name here. These names appear in the required-input error messages built by
	// CheckRequired.
	grdComplexOrder.ItemName = Resources.LoggingTriggerControlGrdComplexOrderItemName;
	grdComplexCount.ItemName = Resources.LoggingTriggerControlGrdComplexCountItemName;
	grdComplexCompare.ItemName = Resources.LoggingTriggerControlGrdComplexCompareItemName;
	lblCountConditionType.ItemName = Resources.LoggingTriggerControlLblCountConditionTypeItemName;
	// The read-only text box shows a fixed text in place of the condition combo box;
	// RedrawControls shows it when the count-over type is chosen.
	lblCountConditionType.StringValue = Resources.CountConditionTypeText;
	cmbCountConditionType.ItemName = Resources.LoggingTriggerControlCmbCountConditionTypeItemName;
	txtCount.ItemName = Resources.LoggingTriggerControlTxtCountItemName;
	grdSimple.ItemName = Resources.LoggingTriggerControlGrdSimpleItemName;
	txtFilter.ItemName = Resources.LoggingTriggerControlTxtFilterItemName;

	// スタイル
	cellStyleCompareEnabled = grdComplexCompare.Styles.Add("Enabled");
	cellStyleCompareEnabled.BackColor = Color.AliceBlue;
	// Styles.Add registers the style in that grid's own collection, so each of the three grids
	// needs its own Enabled and Disabled pair.
	cellStyleCountEnabled = grdComplexCount.Styles.Add("Enabled");
	cellStyleCountEnabled.BackColor = Color.AliceBlue;
	cellStyleOrderEnabled = grdComplexOrder.Styles.Add("Enabled");
	cellStyleOrderEnabled.BackColor = Color.AliceBlue;
	// The Disabled styles paint a row light grey. RedrawGrid uses them for the fifth and later
	// conditions when the device data is high-speed.
	cellStyleCompareDisabled = grdComplexCompare.Styles.Add("Disabled");
	cellStyleCompareDisabled.BackColor = Color.LightGray;
	cellStyleCountDisabled = grdComplexCount.Styles.Add("Disabled");
	cellStyleCountDisabled.BackColor = Color.LightGray;
	cellStyleOrderDisabled = grdComplexOrder.Styles.Add("Disabled");
	cellStyleOrderDisabled.BackColor = Color.LightGray;

	// ローカライズ
	grdComplexCount[1, 0] = Resources.ComplexCountGridStartText;
	grdComplexCount[2, 0] = Resources.ComplexCountGridEndText;
	grdComplexCount[3, 0] = Resources.ComplexCountGridCountText;

	// Column 0 of the count grid (rows 1 to 3) and of the order grid (rows 1 to 4) holds localized
	// row captions. CheckRequired reuses the same resource texts to name a missing row in its
	// messages.
	grdComplexOrder[1, 0] = Resources.ComplexOrderGridStartText;
	grdComplexOrder[2, 0] = Resources.ComplexOrderGridFirstText;
	grdComplexOrder[3, 0] = Resources.ComplexOrderGridSecondText;
	grdComplexOrder[4, 0] = Resources.ComplexOrderGridThirdText;

	// Column 3 of the order grid is edited through an integer box limited to 1..32767. MaxLength 5
	// matches the five digits of the largest allowed value.
	CustomIntegerTextBox timeoutTextBox = new CustomIntegerTextBox();
	timeoutTextBox.Max = 32767;
	timeoutTextBox.Min = 1;
	timeoutTextBox.MaxLength = 5;
	grdComplexOrder.Cols[3].Editor = timeoutTextBox;

	// Column 4 of the order grid uses a logging-value text box, also capped at five characters.
	// RedrawGrid fills this column from each order condition's ITimeout through
	// GetNormalLoggingValueText.
	CustomTextBox timeoutValueTextBox = new CustomNormalLoggingTextBox();
	timeoutValueTextBox.MaxLength = 5;
	grdComplexOrder.Cols[4].Editor = timeoutValueTextBox;

	// Keys 0 to 6 are the IntValue of the combo box, and each maps to a comparison text. LeavePage
	// turns the selected key back into a CompareConditionType, so these keys must keep matching
	// the enum values.
	SortedList<int, string> compareConditionTypeMap = new SortedList<int, string>();
	compareConditionTypeMap.Add(0, Resources.CompareConditionTypeNoneText);
	compareConditionTypeMap.Add(1, Resources.CompareConditionTypeEqualText);
	compareConditionTypeMap.Add(2, Resources.CompareConditionTypeNotEqualText);
	compareConditionTypeMap.Add(3, Resources.CompareConditionTypeGreaterThanOrEqualText);
	compareConditionTypeMap.Add(4, Resources.CompareConditionTypeGreaterThanText);
	compareConditionTypeMap.Add(5, Resources.CompareConditionTypeLessThanOrEqualText);
	compareConditionTypeMap.Add(6, Resources.CompareConditionTypeLessThanText);
	cmbCountConditionType.DataMap = compareConditionTypeMap;
	// Starts at the None entry, which CheckRequired reports as a missing selection while the combo
	// box is visible and enabled.
	cmbCountConditionType.IntValue = (int)CompareConditionType.None;

	// The stored complex-type radio starts out as the OR button.
	rdoComplexTypeBk = rdoComplexTypeOr;
}

#endregion

#region 公開メソッド

/// <summary>
/// 画面ロード時の処理
/// </summary>
public override void EnterPage() {
	// 親クラスの初期化
	base.EnterPage();

	// データ管理クラス
	DataManager settingData = DataManager.GetInstance();
	// Opens a change session on the setting data; LeavePage ends it with Commit once every check
	// has passed.
	settingData.StartChange();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;

	// 設定値
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// 複合設定：OR条件・AND条件
	if (loggingTriggerData.BComplex &&
		(loggingTriggerData.ComplexType == ComplexType.Compare &&
		loggingTriggerData.CombinationType == CombinationType.Or)) {
		// 条件不成立時トリガ条件実行判定Or
		TriggerConditionCompareData[] dataArray = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
		// When the page opens on an OR trigger, the current compare conditions become the OR
		// backup. A later switch to AND and back to OR can then restore them. Array.Copy copies
		// element references, so the backup shares the condition objects with the live array.
		Array.Copy(dataArray, conditionCompareOrDataArrayBk, dataArray.Length);
	}
	else if (loggingTriggerData.BComplex &&
			(loggingTriggerData.ComplexType == ComplexType.Compare &&
			loggingTriggerData.CombinationType == CombinationType.And)) {
		// 条件不成立時トリガ条件実行判定And
		TriggerConditionCompareData[] dataArray = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
		// Same as above for an AND trigger; only one of the two backups is filled on entry,
		// matching the stored combination.
		Array.Copy(dataArray, conditionCompareAndDataArrayBk, dataArray.Length);
	}

	// トリガパターン(単純判定・複合判定)
	rdoTriggerTypeSimple.BoolValue = !loggingTriggerData.BComplex;
	// The two trigger-type radios are set as exact opposites, so exactly one of them is checked.
	rdoTriggerTypeComplex.BoolValue = loggingTriggerData.BComplex;

	// 複合条件の場合
	rdoComplexTypeOr.BoolValue = (loggingTriggerData.ComplexType == ComplexType.Compare &&
								loggingTriggerData.CombinationType == CombinationType.Or);
	rdoComplexTypeAnd.BoolValue = (loggingTriggerData.ComplexType == ComplexType.Compare &&
								loggingTriggerData.CombinationType == CombinationType.And);
	// OR and AND both need ComplexType.Compare and differ only by CombinationType. Count and Order
	// are decided by ComplexType alone.
	rdoComplexTypeCount.BoolValue = loggingTriggerData.ComplexType == ComplexType.Count;
	rdoComplexTypeOrder.BoolValue = loggingTriggerData.ComplexType == ComplexType.Order;
	// Each of the two count-type radios is checked only when CountType equals its own value.
	rdoCountTypeEndCondition.BoolValue = loggingTriggerData.CountType == CountType.EndCondition;
	rdoCountTypeCountOver.BoolValue = loggingTriggerData.CountType == CountType.CountOver;
	// The combo box is set before the count text box. RedrawControls(null) later overwrites this
	// with GreaterThan when the count-over type is checked.
	cmbCountConditionType.IntValue = (int)loggingTriggerData.CountConditionType;
	txtCount.IntValue = loggingTriggerData.ICount;

	// 規定順序回数のみ
	rdoOrderTypeDifferentOrder.BoolValue = loggingTriggerData.OrderType == OrderType.DifferentOrder;
	// The order-type radios and the timeout check box follow the same one-to-one mapping from the
	// stored values.
	rdoOrderTypeComplete.BoolValue = loggingTriggerData.OrderType == OrderType.Complete;
	chkTimeout.BoolValue = loggingTriggerData.BTimeout;

	// 詳細設定の再描画
	RedrawGrid();
	// A null sender makes RedrawControls redraw everything. It also writes the radio state back
	// into the stored trigger data through its preview block, which is why the flag below is reset
	// afterwards.
	RedrawControls(null);

	// 変更点の反映のために初期値に戻す
	_isChanged = false;
}

/// <summary>
/// 画面クローズ時の処理
/// </summary>
/// <param name="isCanceled">キャンセル判定</param>
/// <param name="isRequiredCheck">入力チェック判定</param>
public override void LeavePage(ref bool isCanceled, bool isRequiredCheck) {
	// 親クラスの初期化
	base.LeavePage(ref isCanceled, isRequiredCheck);

	// The required check runs on every leave, but its errors only block the page when the caller
	// asks for the check.
	AppCheckResult result = CheckRequired();
	// On error, the messages are shown, the leave is cancelled and nothing is written.
	if (isRequiredCheck && result.IsError) {
		result.ShowMessageBox(CLASS_CODE, 0);
		isCanceled = true;
		return;
	}

	// データ管理クラス
	DataManager settingData = DataManager.GetInstance();
	// A fresh object is built so that every scalar field comes from the controls. Fields the code
	// does not set keep the defaults of a new LoggingTriggerData.
	LoggingTriggerData loggingTriggerData = new LoggingTriggerData();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;

	// 数値は上書きする必要が無い
	loggingTriggerData.SimpleConditionData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.SimpleConditionData;
	// The condition arrays are edited in place by the dialogs and menu commands, so their
	// references are moved over unchanged and not rebuilt from the grids.
	loggingTriggerData.ConditionCompareDataArray = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
	loggingTriggerData.ConditionCountDataArray = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCountDataArray;
	loggingTriggerData.ConditionOrderDataArray = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionOrderDataArray;

	// The complex-type fields below are set even when the simple type is chosen, so the complex
	// choice survives a switch back to simple.
	loggingTriggerData.BComplex = rdoTriggerTypeComplex.BoolValue;

	// The four checks are independent ifs. With the radios being exclusive only one fires. If none
	// is checked, ComplexType and CombinationType keep the defaults of the new object.
	if (rdoComplexTypeOr.BoolValue) {
		// 複合設定：OR条件
		loggingTriggerData.ComplexType = ComplexType.Compare;
		loggingTriggerData.CombinationType = CombinationType.Or;
	}
	if (rdoComplexTypeAnd.BoolValue) {
		// 複合設定：AND条件
		loggingTriggerData.ComplexType = ComplexType.Compare;
		loggingTriggerData.CombinationType = CombinationType.And;
	}
	if (rdoComplexTypeCount.BoolValue) {
		// 複合設定：回数指定
		loggingTriggerData.ComplexType = ComplexType.Count;
	}
	if (rdoComplexTypeOrder.BoolValue) {
		// 複合設定：規定順序回
		loggingTriggerData.ComplexType = ComplexType.Order;
	}

	// Count type follows the same pattern; when neither count radio is checked, the default of the
	// new object stays.
	if (rdoCountTypeEndCondition.BoolValue) {
		// 回数設定指定：終了条件成立時に収集完了
		loggingTriggerData.CountType = CountType.EndCondition;
	}
	if (rdoCountTypeCountOver.BoolValue) {
		// 回数設定指定：終了条件成立時に達成回数0以上で収集完了
		loggingTriggerData.CountType = CountType.CountOver;
	}
	// The combo key is narrowed to sbyte before the enum cast; with the map above, key 4 becomes
	// the value 4 of CompareConditionType.
	loggingTriggerData.CountConditionType = (CompareConditionType)(sbyte)cmbCountConditionType.IntValue;
	loggingTriggerData.ICount = txtCount.IntValue;

	// 規定順序のみ
	if (rdoOrderTypeDifferentOrder.BoolValue) {
		// 順番指定あり
		loggingTriggerData.OrderType = OrderType.DifferentOrder;
	}
	if (rdoOrderTypeComplete.BoolValue) {
		// 順番指定なし
		loggingTriggerData.OrderType = OrderType.Complete;
	}

	loggingTriggerData.BTimeout = chkTimeout.BoolValue;
	// The new object must be stored before CheckConsistency, because that check and the
	// DataManager checks it calls read the setting data and not the controls.
	settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

	// 整合性チェック
	if (!CheckConsistency()) {
		// A failed consistency check cancels the leave after the message box; Commit is not
		// reached, but the object stored above stays in the setting data.
		isCanceled = true;
		return;
	}

	// 使用デバイス情報を最適化
	DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

	// 条件不成立時トリガ条件実行判定Or・Andを初期化
	conditionCompareOrDataArrayBk = new TriggerConditionCompareData[8];
	// After a successful leave, the OR and AND backups are dropped, so the next EnterPage starts
	// them again from the stored data.
	conditionCompareAndDataArrayBk = new TriggerConditionCompareData[8];

	// 使用デバイス情報を最適化
	DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

	// 書込み
	try {
		// Commit writes the settings; an AppException is shown with this page's class code and
		// also cancels the leave.
		settingData.Commit();
	}
	catch (AppException ex) {
		ex.ShowMessageBox(CLASS_CODE, 0);
		isCanceled = true;
	}
}

/// <summary>
/// 入力チェック
/// </summary>
/// <returns>チェック結果</returns>
private AppCheckResult CheckRequired() {
	// Collects every problem on the page instead of stopping at the first one, so one message box
	// can list them all.
	List<AppError> errorList = new List<AppError>();

	// 必須チェック(共通)
	if (cmbCountConditionType.Visible &&
		cmbCountConditionType.Enabled &&
		(CompareConditionType)cmbCountConditionType.IntValue == CompareConditionType.None) {
		// The combo box is only checked while it is visible and enabled. In count-over mode it is
		// hidden and forced to GreaterThan, so None cannot be reported then.
		errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, cmbCountConditionType.ItemName));
	}
	// The count box is checked on its raw text, so an empty field is an error even though its
	// IntValue may read as 0.
	if (txtCount.Visible &&
		txtCount.Enabled &&
		string.IsNullOrEmpty(txtCount.Text)) {
		errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtCount.ItemName));
	}

	// dataCount counts filled conditions of the active kind; zero means nothing has been set up
	// for it.
	int dataCount = 0;

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
	// The branch follows the radio button on the screen and not the stored BComplex, so the check
	// matches what the user currently sees.
	if (!rdoTriggerTypeComplex.Checked) {
		// 単純設定
		if (loggingTriggerData.SimpleConditionData != null) {
			dataCount = 1;
		}

		// ファイル(詳細設定)を選択して下さい。
		if (dataCount == 0) {
			errorList.Add(new DataRequiredError(CLASS_CODE, 0, grdSimple.ItemName));
		}
	} else {
		// 複合設定

		// 複合設定の種類
		switch (GetComplexType()) {
			// 複合設定：OR条件・AND条件
			case ComplexType.Compare:
				// For OR and AND, one filled slot anywhere in the compare array is enough.
				foreach (TriggerConditionCompareData d in loggingTriggerData.ConditionCompareDataArray) {
					if (d != null) {
						dataCount++;
					}
				}
				if (dataCount == 0) {
					// ファイル(詳細設定：OR条件・AND条件)を選択して下さい。
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, grdComplexCompare.ItemName));
				}
				break;

			case ComplexType.Count:
				ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;

				// ファイル(回数指定：トリガ数)を選択して下さい。
				if (conditionCountDataArray[0] == null) {
					// Missing count slots are reported by grid name plus row caption, in the form
					// "Name[Caption]". Slots 0, 1 and 2 match the start, end and count rows of the
					// count grid.
					string message = string.Format("{0}[{1}]", grdComplexCount.ItemName, Resources.ComplexCountGridStartText);
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, message));
				}
				// ファイル(回数指定：トリガ数)を選択して下さい。
				if (conditionCountDataArray[1] == null) {
					string message = string.Format("{0}[{1}]", grdComplexCount.ItemName, Resources.ComplexCountGridEndText);
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, message));
				}
				// ファイル(回数指定：回数)を選択して下さい。
				if (conditionCountDataArray[2] == null) {
					string message = string.Format("{0}[{1}]", grdComplexCount.ItemName, Resources.ComplexCountGridCountText);
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, message));
				}
				break;

			case ComplexType.Order:
				// 相互関係のチェック
				// 無もしくは途中経由&終了条件が無い場合はエラー(ユーザー:一般)
				ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
				// For ordered triggers, the start and first conditions are required.
				if (conditionOrderDataArray[0] == null) {
					string message = string.Format("{0}[{1}]", grdComplexOrder.ItemName, Resources.ComplexOrderGridStartText);
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, message));
				}
				if (conditionOrderDataArray[1] == null) {
					string message = string.Format("{0}[{1}]", grdComplexOrder.ItemName, Resources.ComplexOrderGridFirstText);
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, message));
				}
				// A third condition may only be set when the second one is set as well. A gap at
				// slot 2 with slot 3 filled is reported as a warning.
				if (conditionOrderDataArray[2] == null && conditionOrderDataArray[3] != null) {
					errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ConditionOrderDataSecondRequiredErrorMessage));
				}
				break;
		}
	}

	// このページのチェック結果
	return new AppCheckResult(errorList);
}

/// <summary>
/// 整合性チェック
/// </summary>
/// <returns>整合性チェック結果</returns>
private bool CheckConsistency() {
	AppCheckResult result;

	List<AppError> errorList = new List<AppError>();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();

	// トリガ設定：必須チェック
	LoggingTriggerData currTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
	// The fresh trigger and filter objects only supply default values to compare against. The
	// required check runs when the complex flag or the filter flag differs from its default, or
	// when a simple condition exists.
	LoggingTriggerData nextTriggerData = new LoggingTriggerData();
	LoggingFilterData currFilterData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
	LoggingFilterData nextFilterData = new LoggingFilterData();
	if (currTriggerData.BComplex != nextTriggerData.BComplex ||
		currTriggerData.SimpleConditionData != null ||
		currFilterData.BFilter != nextFilterData.BFilter) {
		// トリガ条件・フィルタ設定・EventIdフィルタ設定 ⇒ トリガ設定資料採取
		// トリガ設定資料採取中は空の条件はエラー
		result = CheckRequired();
		if (result.IsError) {
			errorList.AddRange(result.ErrorList);
		}
	}

	// 資料採取型設定
	LoggingIntervalData loggingIntervalData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
	// High-speed settings use the high-speed checks. Three known error types are replaced by this
	// page's own warning texts, and any other error is passed on unchanged.
	if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed) {
		// 高速周期
		result = DataManager.CheckIntervalTypeHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex);
		if (result.IsError) {
			foreach (AppError error in result.ErrorList) {
				// The type tests are chained so that each error adds exactly one entry.
				if (error is IntervalTypeHighSpeedCheckAccessCpuError) {
					errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
				}
				else
					if (error is IntervalTypeHighSpeedCheckDeviceError) {
						errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
					}
					else
						if (error is IntervalTypeHighSpeedCheckMaxPointsError) {
							errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
						}
						else {
							errorList.Add(error);
						}
			}
		}
	}
	else {
		// 通常周期

		// ファイルレジスタ、シーケンス、リンク、変数、診断(詳細)は1ファイル16384ポイント制限チェック
		result = DataManager.CheckDeviceDataPoints(_settingControl.SettingType, _settingControl.SettingIndex);
		// Settings other than high speed are checked against a device point limit instead.
		if (result.IsError) {
			errorList.AddRange(result.ErrorList);
		}
	}

	// トリガ条件設定：トリガ条件の種類チェック
	result = DataManager.CheckTriggerConditionTypeEvent(_settingControl.SettingType, _settingControl.SettingIndex);
	// The trigger condition type check and the trigger-filter count check below run for both
	// interval types.
	if (result.IsError) {
		errorList.AddRange(result.ErrorList);
	}

	// トリガ条件と収集周期チェック
	if (settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData.BAfterCancel) {
		// トリガ条件にレベル条件の指定
		if (!DataManager.IsTriggerConditionLevel(_settingControl.SettingType, _settingControl.SettingIndex)) {
			// 収集のトリガ条件終了後不要指令を使用する場合、トリガ条件にレベル条件が指定されていない場合はエラー
			errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.TriggerConditionLoggingLineLevelErrorMessage));
		}
	}

	// トリガ回数とトリガ期間のチェック
	result = DataManager.CheckLoggingTriggerFilterCount(settingIndex);
	// This check takes only the setting index, unlike the other DataManager checks, which also
	// take the setting type.
	if (result.IsError) {
		errorList.AddRange(result.ErrorList);
	}

	// 整合性チェック結果
	result = new AppCheckResult(errorList);
	// Every collected problem is shown in one message box; any error makes the caller cancel the
	// leave.
	if (result.IsError) {
		result.ShowMessageBox(CLASS_CODE, 0);
		return false;
	}

	return true;
}

#endregion

#region 非公開メソッド

/// <summary>
/// 値変更時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void DataChanged(object sender, EventArgs e) {
	// Change events can fire before the page is attached to a setting control: the constructor
	// sets the combo value after the designer has wired the handler. The guard keeps those early
	// events from reaching _settingControl.
	if (_settingControl == null) {
		return;
	}

	DataManager settingData = DataManager.GetInstance();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;

	// トリガパターン複合の場合は、転送要求内容：続き読出し指定はできない
	if (sender == rdoTriggerTypeComplex && rdoTriggerTypeComplex.Checked &&
		DataManager.GetDeviceDataContinuous(_settingControl.SettingType, _settingControl.SettingIndex)) {
		// 単純判定
		rdoTriggerTypeSimple.Checked = true;
		// Choosing complex while the device data uses continuous reading is undone at once. Simple
		// is rechecked and focused, a warning is shown, and the rest of the handler (backups,
		// redraw, change flag) is skipped.
		rdoTriggerTypeSimple.Select();

		// 平滑化・統計処理指定中は複合トリガ設定による資料グラフ表示はできません。
		CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DeviceContinuousCheckComplexLoggingErrorMessage);
		error.ShowMessageBox();
		return;
	}

	// 複合条件最大個数設定ページにて使用しているデータ配列をバックアップから復帰
	if (sender == rdoComplexTypeOr) {
		// The live compare array is shared by OR and AND. The radio losing its check saves the
		// array into its own backup, and the radio gaining its check copies its backup back into
		// the array.
		if (rdoTriggerTypeComplex.Checked && !rdoComplexTypeOr.Checked) {
			// 変数に退避
			TriggerConditionCompareData[] dataArrayTemp = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
			// Saving copies the references into the eight-slot OR backup.
			Array.Copy(dataArrayTemp, conditionCompareOrDataArrayBk, dataArrayTemp.Length);
		}
		if (rdoTriggerTypeComplex.Checked && rdoComplexTypeOr.Checked) {
			// データに変数から復帰
			TriggerConditionCompareData[] dataArrayTemp = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
			// Restoring copies all eight backup slots into the live array, including empty ones,
			// so conditions the AND side added are overwritten.
			Array.Copy(conditionCompareOrDataArrayBk, dataArrayTemp, conditionCompareOrDataArrayBk.Length);
		}

	}
	// Same save and restore for the AND combination with its own backup.
	if (sender == rdoComplexTypeAnd) {
		if (rdoTriggerTypeComplex.Checked && !rdoComplexTypeAnd.Checked) {
			// 変数に退避
			TriggerConditionCompareData[] dataArrayTemp = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
			Array.Copy(dataArrayTemp, conditionCompareAndDataArrayBk, dataArrayTemp.Length);
		}
		if (rdoTriggerTypeComplex.Checked && rdoComplexTypeAnd.Checked) {
			// データに変数から復帰
			TriggerConditionCompareData[] dataArrayTemp = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
			Array.Copy(conditionCompareAndDataArrayBk, dataArrayTemp, conditionCompareAndDataArrayBk.Length);
		}
	}

	// Redraw runs after the backup swap, so the grids show the restored array. The change flag is
	// set even for redraw-only events.
	RedrawControls(sender);
	_isChanged = true;
}

/// <summary>
/// コントロール描画
/// </summary>
/// <param name="sender">コントロール</param>
private void RedrawControls(object sender) {
	// ページ描画
	if (sender == null) {
		// A full redraw chains the trigger-type branch, which itself redraws the four complex-type
		// radios, and the count-type branch; the filter label is refreshed as well.
		RedrawControls(rdoTriggerTypeComplex);
		RedrawControls(rdoCountTypeCountOver);
		RedrawLabels();
	}

	// 単純判定・複合判定
	if (sender == rdoTriggerTypeComplex) {
		// Only one of panelSimple and grpComplex is shown. Each complex-type radio is redrawn, and
		// only the checked one passes its own branch below.
		if (rdoTriggerTypeComplex.Checked) {
			// 複合判定
			panelSimple.Visible = false;
			grpComplex.Visible = true;
			RedrawControls(rdoComplexTypeOr);
			RedrawControls(rdoComplexTypeAnd);
			RedrawControls(rdoComplexTypeCount);
			RedrawControls(rdoComplexTypeOrder);
		} else {
			// 単純判定
			panelSimple.Visible = true;
			grpComplex.Visible = false;
		}
		RedrawGrid();
	}

	// 複合条件：OR条件・AND条件
	if (sender == rdoComplexTypeOr &&
		rdoComplexTypeOr.Checked) {
		// OR and AND share the compare grid and hide the count and order group boxes, since those
		// options only apply to the other kinds.
		grpComplexCount.Visible = false;
		grpComplexOrder.Visible = false;
		grdComplexCompare.Visible = true;
		grdComplexCount.Visible = false;
		grdComplexOrder.Visible = false;
		RedrawGrid();
	}
	if (sender == rdoComplexTypeAnd &&
		rdoComplexTypeAnd.Checked) {
		grpComplexCount.Visible = false;
		grpComplexOrder.Visible = false;
		grdComplexCompare.Visible = true;
		grdComplexCount.Visible = false;
		grdComplexOrder.Visible = false;
		RedrawGrid();
	}

	// 複合条件：回数指定
	if (sender == rdoComplexTypeCount &&
		rdoComplexTypeCount.Checked) {
		// The count kind shows its option group and grid and hides everything else.
		grpComplexCount.Visible = true;
		grpComplexOrder.Visible = false;
		grdComplexCompare.Visible = false;
		grdComplexCount.Visible = true;
		grdComplexOrder.Visible = false;
		RedrawGrid();
	}

	// 複合条件：規定順序回数
	if (sender == rdoComplexTypeOrder &&
		rdoComplexTypeOrder.Checked) {
		// The order kind shows the timeout options and the order grid.
		grpComplexCount.Visible = false;
		grpComplexOrder.Visible = true;

		grdComplexCompare.Visible = false;
		grdComplexCount.Visible = false;
		grdComplexOrder.Visible = true;
		RedrawGrid();
	}

	// 終了条件成立時に収集完了：終了条件成立時に達成回数0以上で収集完了
	if (sender == rdoCountTypeCountOver) {
		if (rdoCountTypeCountOver.Checked) {
			// Count-over forces the comparison to GreaterThan and replaces the combo with the
			// fixed label. Switching back shows the combo again, still set to GreaterThan until
			// the user changes it.
			cmbCountConditionType.IntValue = (int)CompareConditionType.GreaterThan;
			cmbCountConditionType.Visible = false;
			lblCountConditionType.Visible = true;
		} else {
			cmbCountConditionType.Visible = true;
			lblCountConditionType.Visible = false;
		}
	}

	// トリガ種類とトリガパターンはプレビュー描画
	if (sender == rdoTriggerTypeSimple ||
		sender == rdoTriggerTypeComplex ||
		sender == rdoComplexTypeOr ||
		sender == rdoComplexTypeAnd ||
		sender == rdoComplexTypeCount ||
		sender == rdoComplexTypeOrder) {
		// 現在設定しているインデックスを取得
		int settingIndex = _settingControl.SettingIndex;

		// 資料採取型はプレビュー表示を行う
		DataManager settingData = DataManager.GetInstance();
		// The radio state is written straight into the live trigger data. This lets the toolbar
		// redraw reflect the new choice before LeavePage runs; CombinationType is only touched for
		// OR and AND.
		LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
		loggingTriggerData.BComplex = rdoTriggerTypeComplex.BoolValue;

		if (rdoComplexTypeOr.BoolValue) {
			// 複合設定：OR条件
			loggingTriggerData.ComplexType = ComplexType.Compare;
			loggingTriggerData.CombinationType = CombinationType.Or;
		}
		if (rdoComplexTypeAnd.BoolValue) {
			// 複合設定：AND条件
			loggingTriggerData.ComplexType = ComplexType.Compare;
			loggingTriggerData.CombinationType = CombinationType.And;
		}
		if (rdoComplexTypeCount.BoolValue) {
			// 複合設定：回数指定
			loggingTriggerData.ComplexType = ComplexType.Count;
		}
		if (rdoComplexTypeOrder.BoolValue) {
			// 複合設定：規定順序回
			loggingTriggerData.ComplexType = ComplexType.Order;
		}
		// The object is stored back under the same index; it is the same object that was read
		// above.
		settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

		// ツールバーを再描画
		AppManager.GetInstance().RedrawToolBar();
	}

	// 規定順序回数設定
	if (sender == rdoOrderTypeDifferentOrder &&
		rdoOrderTypeDifferentOrder.Checked) {
		// 順番指定あり ⇒ 順序タイムアウト指定：機能有効
		chkTimeout.Checked = true;
	}
	// Picking an order type sets the timeout box: on for DifferentOrder, off for Complete. That
	// change raises DataChanged again with chkTimeout as sender.
	if (sender == rdoOrderTypeComplete &&
		rdoOrderTypeComplete.Checked) {
		// 順番指定なし ⇒ 順序タイムアウト指定：機能無効
		chkTimeout.Checked = false;
	}

	// 複合条件・順序回指定の再描画
	if (sender == chkTimeout) {
		// A timeout change only needs the grid to be redrawn.
		RedrawGrid();
	}
}

/// <summary>
/// 詳細設定の再描画
/// </summary>
private void RedrawGrid() {
	// データ管理クラス
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
	// Like CheckRequired, this branch follows the radio on the screen. It reads the stored arrays
	// of the setting index selected right now.
	if (!rdoTriggerTypeComplex.Checked) {
		// 単純判定
		TriggerConditionCompareData conditionCompareData = loggingTriggerData.SimpleConditionData;

		// 単純判定設定：単純判定条件
		if (conditionCompareData == null) {
			// An empty simple condition clears both cells instead of leaving the text of a
			// previous condition.
			grdSimple.SetValue(SIMPLE_GRID_ROW, 0, "");
			grdSimple.SetValue(SIMPLE_GRID_ROW, 1, "");
		} else {
			grdSimple.SetValue(SIMPLE_GRID_ROW, 0, DataManager.GetConditionCompareType(conditionCompareData));
			grdSimple.SetValue(SIMPLE_GRID_ROW, 1, DataManager.GetConditionCompareSummary(conditionCompareData, _settingControl.SettingType, _settingControl.SettingIndex));
		}
	} else {
		// 複合判定

		// 複合条件の種類
		switch (GetComplexType()) {
			// 複合設定：OR条件・AND条件
			case ComplexType.Compare:
				TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
				for (int i = 0; i < compareDataArray.Length; ++i) {
					// Grid rows start after the fixed header rows; with one fixed row, slot 0 is
					// drawn on row 1.
					int row = i + grdComplexCompare.Rows.Fixed;
					bool isEnabled = true;
					// High-speed device data greys the fifth and later slots; with eight compare
					// slots, slots 4 to 7 are drawn with the Disabled style.
					if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
						if (i >= 4) {
							isEnabled = false;
						}
					}

					if (isEnabled) {
						grdComplexCompare.SetCellStyle(row, 1, cellStyleCompareEnabled);
						grdComplexCompare.SetCellStyle(row, 2, cellStyleCompareEnabled);
					} else {
						grdComplexCompare.SetCellStyle(row, 1, cellStyleCompareDisabled);
						grdComplexCompare.SetCellStyle(row, 2, cellStyleCompareDisabled);
					}

					// Column 0 always shows the 1-based slot number; empty slots clear only the
					// type and summary columns.
					if (compareDataArray[i] == null) {
						grdComplexCompare[row, 0] = i + 1;
						grdComplexCompare[row, 1] = "";
						grdComplexCompare[row, 2] = "";
					} else {
						grdComplexCompare[row, 0] = i + 1;
						grdComplexCompare[row, 1] = DataManager.GetConditionCompareType(compareDataArray[i]);
						grdComplexCompare[row, 2] = DataManager.GetConditionCompareSummary(compareDataArray[i], _settingControl.SettingType, _settingControl.SettingIndex);
					}
				}
				break;

			case ComplexType.Count:
				ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
				for (int i = 0; i < conditionCountDataArray.Length; ++i) {
					int row = i + grdComplexCount.Rows.Fixed;
					bool isEnabled = true;
					if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
						if (i >= 4) {
							isEnabled = false;
						}
					}

					if (isEnabled) {
						grdComplexCount.SetCellStyle(row, 1, cellStyleCountEnabled);
						grdComplexCount.SetCellStyle(row, 2, cellStyleCountEnabled);
					} else {
						grdComplexCount.SetCellStyle(row, 1, cellStyleCountDisabled);
						grdComplexCount.SetCellStyle(row, 2, cellStyleCountDisabled);
					}

					// Count rows show the condition type text and a summary built by DataManager.
					if (conditionCountDataArray[i] == null) {
						grdComplexCount[row, 1] = "";
						grdComplexCount[row, 2] = "";
					} else {
						grdComplexCount[row, 1] = conditionCountDataArray[i].StrConditionType;
						grdComplexCount[row, 2] = DataManager.GetConditionCountOrderSummary(conditionCountDataArray[i], _settingControl.SettingType, _settingControl.SettingIndex);
					}
				}
				break;

			case ComplexType.Order:
				// Order rows use four data columns, so all four columns get the enabled or
				// disabled style.
				ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
				for (int i = 0; i < conditionOrderDataArray.Length; ++i) {
					int row = i + grdComplexOrder.Rows.Fixed;
					bool isEnabled = true;
					if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
						if (i >= 4) {
							isEnabled = false;
						}
					}

					if (isEnabled) {
						grdComplexOrder.SetCellStyle(row, 1, cellStyleOrderEnabled);
						grdComplexOrder.SetCellStyle(row, 2, cellStyleOrderEnabled);
						grdComplexOrder.SetCellStyle(row, 3, cellStyleOrderEnabled);
						grdComplexOrder.SetCellStyle(row, 4, cellStyleOrderEnabled);
					} else {
						grdComplexOrder.SetCellStyle(row, 1, cellStyleOrderDisabled);
						grdComplexOrder.SetCellStyle(row, 2, cellStyleOrderDisabled);
						grdComplexOrder.SetCellStyle(row, 3, cellStyleOrderDisabled);
						grdComplexOrder.SetCellStyle(row, 4, cellStyleOrderDisabled);
					}

					if (conditionOrderDataArray[i] == null) {
						grdComplexOrder[row, 1] = "";
						grdComplexOrder[row, 2] = "";
						grdComplexOrder[row, 3] = "";
						grdComplexOrder[row, 4] = "";
					} else {
						grdComplexOrder[row, 1] = conditionOrderDataArray[i].ConditionData.StrConditionType;
						grdComplexOrder[row, 2] = DataManager.GetConditionCountOrderSummary(conditionOrderDataArray[i].ConditionData, _settingControl.SettingType, _settingControl.SettingIndex);
						// Column 4 shows the slot's timeout value, and column 3 is left as it was.
						grdComplexOrder[row, 4] = DataManager.GetNormalLoggingValueText(conditionOrderDataArray[i].ITimeout);
					}
				}
				// 規定回数テキストボックスを空白にする
				grdComplexOrder[grdComplexOrder.Rows.Fixed, 3] = "";
				grdComplexOrder[grdComplexOrder.Rows.Fixed, 4] = "";
				break;
		}
	
		// ボタン描画処理
		RedrawButtons();
	}
}

/// <summary>
/// ボタン描画処理
/// </summary>
private void RedrawButtons() {
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// The button states depend only on the grid of the active complex kind; the simple panel has
	// no state to compute.
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
			// SelectedTopRow minus the fixed rows gives the array slot of the top selected row; a
			// negative value means the selection is in the header.
			int curIndexCompare = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;

			if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
				// Edit needs exactly one selected row. High-speed data limits it to slots 0 to 3;
				// otherwise any slot of the array can be edited.
				btnEdit.Enabled = selectedRowsCompare.Count == 1 && curIndexCompare >= 0 && curIndexCompare < 4;
			} else {
				btnEdit.Enabled = selectedRowsCompare.Count == 1 && curIndexCompare >= 0 && curIndexCompare < compareDataArray.Length;
			}
			// Delete, Up and Down start enabled for any selection, and the loop below turns them
			// off when one selected row fails its rule.
			btnDelete.Enabled = selectedRowsCompare.Count > 0;
			btnUp.Enabled = selectedRowsCompare.Count > 0;
			btnDown.Enabled = selectedRowsCompare.Count > 0;

			// Each selected row is tested on its own, so one bad row disables the button for the
			// whole selection.
			for (int i = 0; i < selectedRowsCompare.Count; ++i) {
				int indexCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
				if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
					if (indexCompare < 0 || indexCompare >= 4) {
						btnDelete.Enabled = false;
					}
					// Up is off when any selected row is slot 0 or lies outside the allowed range.
					if (indexCompare < 0 + 1 || indexCompare >= 4) {
						btnUp.Enabled = false;
					}
					// Down is off on the last allowed slot. Under high speed that is slot 3 (for
					// example a selection of rows for slots 2 and 3 disables Down), otherwise it
					// is the last slot of the array.
					if (indexCompare < 0 || indexCompare >= 3) {
						btnDown.Enabled = false;
					}
				} else {
					if (indexCompare < 0 || indexCompare >= compareDataArray.Length) {
						btnDelete.Enabled = false;
					}
					if (indexCompare < 0 + 1 || indexCompare >= compareDataArray.Length) {
						btnUp.Enabled = false;
					}
					if (indexCompare < 0 || indexCompare >= compareDataArray.Length - 1) {
						btnDown.Enabled = false;
					}
				}
			}
			break;

		case ComplexType.Count:
			ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
			int curIndexCount = grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed;
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;

			// Under high speed only Edit is limited to four slots for count conditions; Delete, Up
			// and Down follow the array length.
			if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
				btnEdit.Enabled = selectedRowsCount.Count == 1 && curIndexCount >= 0 && curIndexCount < 4;
			} else {
				btnEdit.Enabled = selectedRowsCount.Count == 1 && curIndexCount >= 0 && curIndexCount < conditionCountDataArray.Length;
			}
			btnDelete.Enabled = selectedRowsCount.Count > 0;
			btnUp.Enabled = selectedRowsCount.Count > 0;
			btnDown.Enabled = selectedRowsCount.Count > 0;

			for (int i = 0; i < selectedRowsCount.Count; ++i) {
				int indexCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				if (indexCount < 0 || indexCount >= conditionCountDataArray.Length) {
					btnDelete.Enabled = false;
				}
				if (indexCount < 0 + 1 || indexCount >= conditionCountDataArray.Length) {
					btnUp.Enabled = false;
				}
				if (indexCount < 0 || indexCount >= conditionCountDataArray.Length - 1) {
					btnDown.Enabled = false;
				}
			}
			break;

		// Order conditions use the same rules as compare conditions, including the four-slot limit
		// under high speed.
		case ComplexType.Order:
			ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
			int curIndexOrder = grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed;
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;

			if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
				btnEdit.Enabled = selectedRowsOrder.Count == 1 && curIndexOrder >= 0 && curIndexOrder < 4;
			} else {
				btnEdit.Enabled = selectedRowsOrder.Count == 1 && curIndexOrder >= 0 && curIndexOrder < conditionOrderDataArray.Length;
			}
			btnDelete.Enabled = selectedRowsOrder.Count > 0;
			btnUp.Enabled = selectedRowsOrder.Count > 0;
			btnDown.Enabled = selectedRowsOrder.Count > 0;

			for (int i = 0; i < selectedRowsOrder.Count; ++i) {
				int indexOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
					if (indexOrder < 0 || indexOrder >= 4) {
						btnDelete.Enabled = false;
					}
					if (indexOrder < 0 + 1 || indexOrder >= 4) {
						btnUp.Enabled = false;
					}
					if (indexOrder < 0 || indexOrder >= 3) {
						btnDown.Enabled = false;
					}
				} else {
					if (indexOrder < 0 || indexOrder >= conditionOrderDataArray.Length) {
						btnDelete.Enabled = false;
					}
					if (indexOrder < 0 + 1 || indexOrder >= conditionOrderDataArray.Length) {
						btnUp.Enabled = false;
					}
					if (indexOrder < 0 || indexOrder >= conditionOrderDataArray.Length - 1) {
						btnDown.Enabled = false;
					}
				}
			}
			break;
	}
}

/// <summary>
/// グリッドの選択変更時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void GridSelChange(object sender, EventArgs e) {
	// A selection change only affects the buttons and the toolbar commands; the grid contents stay
	// as they are.
	RedrawButtons();

	// ツールバー再描画
	AppManager.GetInstance().RedrawToolBar();
}

/// <summary>
/// 単純判定の編集ボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnEditSimple_Click(object sender, EventArgs e) {
	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// 単純条件判定フォーム
	using (TriggerConditionCompareForm form = new TriggerConditionCompareForm()) {
		form.SettingType = _settingControl.SettingType;
		form.SettingIndex = _settingControl.SettingIndex;
		// Index -1 opens the compare form for the simple condition instead of a slot of the
		// complex array.
		form.ConditionIndex = -1;
		form.IsSaveCondition = false;

		// ダイアログ表示
		if (form.ShowDialog() == DialogResult.OK) {
			// 条件不成立時トリガ条件実行判定Or・Andを初期化
			conditionCompareAndDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];
			conditionCompareOrDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];

			// 変更フラグを立てる
			_isChanged = true;

			// 詳細を再描画
			RedrawGrid();
		}
	}
}

/// <summary>
/// 詳細編集ボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnEdit_Click(object sender, EventArgs e) {
	// 設定情報のコピー/貼り付け中の悪資料採取を抑止
	AppManager.GetInstance().CopyDataInfo = null;

	// ファイル関連のツールバーコマンドの活性状態を更新
	AppManager.GetInstance().RedrawToolBar();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// The dialog and its target slot depend on the active complex kind; OR opens the compare form,
	// while AND opens the count/order form with ComplexType Compare.
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			if (rdoComplexTypeOr.BoolValue) {
				// 複合条件：OR条件
				using (TriggerConditionCompareForm form = new TriggerConditionCompareForm()) {
					form.SettingType = _settingControl.SettingType;
					form.SettingIndex = _settingControl.SettingIndex;
					// The slot passed to the form is the top selected row minus the fixed rows;
					// RedrawButtons has already limited Edit to a single valid row.
					form.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
					form.IsSaveCondition = false;

					// ダイアログ表示
					if (form.ShowDialog() == DialogResult.OK) {
						// 条件不成立時トリガ条件実行判定Andを初期化
						conditionCompareAndDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];

						// 変更フラグを立てる
						_isChanged = true;

						// 詳細を再描画
						RedrawGrid();
					}
				}
			} else {
				// 複合条件：AND条件
				using (ConditionCountOrderForm form = new ConditionCountOrderForm()) {
					// Only the OR backup is cleared after an AND edit, just as only the AND backup
					// is cleared after an OR edit.
					form.SettingType = _settingControl.SettingType;
					form.SettingIndex = _settingControl.SettingIndex;
					form.EventConditionIndex = -1;
					form.ComplexType = complexType;
					form.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
					if (form.ShowDialog() == DialogResult.OK) {
						// 条件不成立時トリガ条件実行判定Orを初期化
						conditionCompareOrDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];

						// 変更フラグを立てる
						_isChanged = true;

						// 詳細を再描画
						RedrawGrid();
					}
				}
			}
			break;

		case ComplexType.Count:
			// 複合条件：回数指定：トリガ数
			using (ConditionCountOrderForm form = new ConditionCountOrderForm()) {
				form.SettingType = _settingControl.SettingType;
				form.SettingIndex = _settingControl.SettingIndex;
				form.EventConditionIndex = -1;
				form.ComplexType = complexType;
				// For count and order conditions, both backups are cleared after an accepted edit.
				form.ConditionIndex = grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed;
				if (form.ShowDialog() == DialogResult.OK) {
					// 条件不成立時トリガ条件実行判定Or・Andを初期化
					conditionCompareAndDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];
					conditionCompareOrDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];

					// 変更フラグを立てる
					_isChanged = true;

					// 詳細を再描画
					RedrawGrid();
				}
			}
			break;

		case ComplexType.Order:
			// 複合条件：規定順序回数
			using (ConditionCountOrderForm form = new ConditionCountOrderForm()) {
				form.SettingType = _settingControl.SettingType;
				form.SettingIndex = _settingControl.SettingIndex;
				form.EventConditionIndex = -1;
				form.ComplexType = complexType;
				form.ConditionIndex = grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed;
				if (form.ShowDialog() == DialogResult.OK) {
					// 条件不成立時トリガ条件実行判定Or・Andを初期化
					conditionCompareAndDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];
					conditionCompareOrDataArrayBk = new TriggerConditionCompareData[loggingTriggerData.ConditionCompareDataArray.Length];

					// 変更フラグを立てる
					_isChanged = true;

					// 詳細を再描画
					RedrawGrid();
				}
			}
			break;
	}
}

/// <summary>
/// 削除ボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnDelete_Click(object sender, EventArgs e) {
	// コンフィグのデータを退避
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// The first pass only counts filled slots among the selected rows, so the user is not asked to
	// confirm when nothing would be deleted.
	int dataCount = 0;

	// 複合条件（OR条件・AND条件・回数指定・規定順序回数）の種類
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
			for (int i = 0; i < selectedRowsCompare.Count; ++i) {
				int indexCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;

				// A selected row in the header would give a negative index here; RedrawButtons
				// keeps Delete disabled for such selections.
				if (loggingTriggerData.ConditionCompareDataArray[indexCompare] != null) {
					dataCount++;
				}
			}
			break;

		case ComplexType.Count:
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;
			for (int i = 0; i < selectedRowsCount.Count; ++i) {
				int indexCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				if (loggingTriggerData.ConditionCountDataArray[indexCount] != null) {
					dataCount++;
				}
			}
			break;

		case ComplexType.Order:
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
			for (int i = 0; i < selectedRowsOrder.Count; ++i) {
				int indexOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				if (loggingTriggerData.ConditionOrderDataArray[indexOrder] != null) {
					dataCount++;
				}
			}
			break;
	}

	// 現在選択しているグリッドの有無チェック
	if (dataCount == 0) {
		// If all selected rows are already empty, a no-data message is shown and nothing changes.
		CtrlError error = new DeleteDataNoneError(CLASS_CODE,0);
		error.ShowMessageBox();
		return;
	}

	// 削除確認
	CtrlError confirmError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
	// Any answer other than OK leaves the conditions as they are.
	DialogResult result = confirmError.ShowMessageBox();
	if (result != DialogResult.OK) {
		return;
	}

	// 選択した条件を削除
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
			for (int i = 0; i < selectedRowsCompare.Count; ++i) {
				int index = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
				// Deleting empties the slot without moving the other conditions;
				// OptimizeDeviceData runs afterwards.
				loggingTriggerData.ConditionCompareDataArray[index] = null;
			}
			// 詰める
			DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);
			// 設定情報のコピー/貼り付けで削除した条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			_isChanged = true;
			RedrawGrid();
			break;

		case ComplexType.Count:
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;
			for (int i = 0; i < selectedRowsCount.Count; ++i) {
				int index = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				loggingTriggerData.ConditionCountDataArray[index] = null;
			}
			// 詰める
			DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);
			// 設定情報のコピー/貼り付けで削除した条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			_isChanged = true;
			RedrawGrid();
			break;

		case ComplexType.Order:
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
			for (int i = 0; i < selectedRowsOrder.Count; ++i) {
				int index = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				loggingTriggerData.ConditionOrderDataArray[index] = null;
			}
			// 詰める
			DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);
			// 設定情報のコピー/貼り付けで削除した条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			_isChanged = true;
			RedrawGrid();
			break;
	}
}

/// <summary>
/// 上移動ボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnUp_Click(object sender, EventArgs e) {
	// コンフィグのデータを退避
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// 複合条件（OR条件・AND条件・回数指定・規定順序回数）の種類
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
			for (int i = 0; i < selectedRowsCompare.Count; ++i) {
				int indexCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
				TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
				// Each selected condition swaps places with the slot above it. When SelectedRows
				// is in ascending order, a block of adjacent rows moves up together: slots 3 and 4
				// become 2 and 3.
				AppUtil.Swap(ref compareDataArray[indexCompare], ref compareDataArray[indexCompare - 1]);
				// The selection list is shifted with the data, and it is reapplied to the grid
				// after the redraw so the moved rows stay selected.
				selectedRowsCompare[i] = selectedRowsCompare[i] - 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			// The shifted selection is set after RedrawGrid, and RedrawButtons then recomputes the
			// buttons for the new positions.
			grdComplexCompare.SelectedRows = selectedRowsCompare;
			RedrawButtons();
			break;

		case ComplexType.Count:
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;
			for (int i = 0; i < selectedRowsCount.Count; ++i) {
				int indexCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
				AppUtil.Swap(ref conditionCountDataArray[indexCount], ref conditionCountDataArray[indexCount - 1]);
				selectedRowsCount[i] = selectedRowsCount[i] - 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexCount.SelectedRows = selectedRowsCount;
			RedrawButtons();
			break;

		case ComplexType.Order:
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
			for (int i = 0; i < selectedRowsOrder.Count; ++i) {
				int indexOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
				AppUtil.Swap(ref conditionOrderDataArray[indexOrder], ref conditionOrderDataArray[indexOrder - 1]);
				selectedRowsOrder[i] = selectedRowsOrder[i] - 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexOrder.SelectedRows = selectedRowsOrder;
			RedrawButtons();
			break;
	}
}

/// <summary>
/// 下移動ボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnDown_Click(object sender, EventArgs e) {
	// コンフィグのデータを退避
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// 複合条件（OR条件・AND条件・回数指定・規定順序回数）の種類
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
			// Moving down walks the selection backwards. For an ascending list the lowest row
			// moves first, so adjacent selected rows do not swap with each other.
			for (int i = selectedRowsCompare.Count - 1; i >= 0; --i) {
				int indexCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
				TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
				AppUtil.Swap(ref compareDataArray[indexCompare], ref compareDataArray[indexCompare + 1]);
				selectedRowsCompare[i] = selectedRowsCompare[i] + 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexCompare.SelectedRows = selectedRowsCompare;
			RedrawButtons();
			break;

		case ComplexType.Count:
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;
			for (int i = selectedRowsCount.Count - 1; i >= 0; --i) {
				int indexCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
				AppUtil.Swap(ref conditionCountDataArray[indexCount], ref conditionCountDataArray[indexCount + 1]);
				selectedRowsCount[i] = selectedRowsCount[i] + 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexCount.SelectedRows = selectedRowsCount;
			RedrawButtons();
			break;

		case ComplexType.Order:
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
			for (int i = selectedRowsOrder.Count - 1; i >= 0; --i) {
				int indexOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
				AppUtil.Swap(ref conditionOrderDataArray[indexOrder], ref conditionOrderDataArray[indexOrder + 1]);
				selectedRowsOrder[i] = selectedRowsOrder[i] + 1;
			}
			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexOrder.SelectedRows = selectedRowsOrder;
			RedrawButtons();
			break;
	}
}

/// <summary>
/// 複合条件の種類のコントロールから複合条件の種類を取得
/// </summary>
/// <returns>複合条件の種類</returns>
private ComplexType GetComplexType() {
	// 初期値
	ComplexType complexType = ComplexType.Compare;

	// 複合設定：OR条件
	if (rdoComplexTypeOr.BoolValue) {
		complexType = ComplexType.Compare;
	}

	// 複合設定：AND条件
	if (rdoComplexTypeAnd.BoolValue) {
		complexType = ComplexType.Compare;
	}

	// 複合設定：回数指定
	if (rdoComplexTypeCount.BoolValue) {
		complexType = ComplexType.Count;
	}

	// 複合設定：規定順序回
	if (rdoComplexTypeOrder.BoolValue) {
		complexType = ComplexType.Order;
	}

	// With no complex radio checked the result is Compare; otherwise the last checked radio in the
	// order OR, AND, Count, Order decides.
	return complexType;
}

/// <summary>
/// ラベル描画
/// </summary>
private void RedrawLabels() {
	// 設定値
	DataManager settingData = DataManager.GetInstance();

	// 現在設定しているインデックスを取得
	int settingIndex = _settingControl.SettingIndex;

	LoggingFilterData loggingFilterData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
	// The filter is only shown as a summary text here; it is edited in LoggingFilterForm.
	txtFilter.Text = loggingFilterData.StrFilterSummary;
}

/// <summary>
/// フィルタボタンクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void btnFilter_Click(object sender, EventArgs e) {
	// フィルタ条件設定フォーム
	using (LoggingFilterForm form = new LoggingFilterForm()) {
		// The form receives the setting type and index; on OK only the change flag and the summary
		// label are updated here.
		form.SettingType = _settingControl.SettingType;
		form.SettingIndex = _settingControl.SettingIndex;

		// ダイアログ表示
		if (form.ShowDialog() == DialogResult.OK) {
			// 変更フラグを立てる
			_isChanged = true;

			// 各ラベル描画処理
			RedrawLabels();
		}
	}
}

/// <summary>
/// メニューの設定コピーが可能かの判定
/// </summary>
/// <returns>メニューの設定コピーが可能かの判定</returns>
public override bool IsMenuCopySettingEnabled() {
	// 単純条件判定の場合
	if (!rdoTriggerTypeComplex.Checked) {
		// Conditions can only be copied in complex mode. Under high speed, a selection that
		// touches the fifth or later slot or the header cannot be copied; in all other cases copy
		// is allowed.
		return false;
	}

	// 複合条件の種類
	ComplexType complexType = GetComplexType();

	// 平滑化・統計処理指定の場合の場合
	if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
		// 複合条件の種類
		switch (complexType) {
			// 複合設定：OR条件・AND条件
			case ComplexType.Compare:
				// 平滑化・統計処理指定の場合で5件目以降の条件はコピーできない
				List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRowsCompare.Count; ++i) {
					int rowCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
					// A row index below 0 means the header row is selected.
					if (rowCompare < 0 || rowCompare >= 4) {
						return false;
					}
				}
				break;

			case ComplexType.Count:
				// 平滑化・統計処理指定の場合で5件目以降の条件はコピーできない
				List<int> selectedRowsCount = grdComplexCount.SelectedRows;
				for (int i = 0; i < selectedRowsCount.Count; ++i) {
					int rowCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
					if (rowCount < 0 || rowCount >= 4) {
						return false;
					}
				}
				break;

			case ComplexType.Order:
				// 平滑化・統計処理指定の場合で5件目以降の条件はコピーできない
				List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
				for (int i = 0; i < selectedRowsOrder.Count; ++i) {
					int rowOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
					if (rowOrder < 0 || rowOrder >= 4) {
						return false;
					}
				}
				break;
		}
	}

	// Without high speed, copying is allowed for any selection, even one that contains empty
	// slots.
	return true;
}

/// <summary>
/// メニューの設定貼り付けが可能かの判定
/// </summary>
/// <returns>メニューの設定貼り付けが可能かの判定</returns>
public override bool IsMenuPasteSettingEnabled() {
	// 単純条件判定の場合
	if (!rdoTriggerTypeComplex.Checked) {
		return false;
	}

	// 複合条件の種類
	ComplexType complexType = GetComplexType();

	// 平滑化・統計処理指定の場合の場合
	if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {

		// 複合条件の種類
		switch (complexType) {
			// 複合設定：OR条件・AND条件
			case ComplexType.Compare:
				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRowsCompare.Count; ++i) {
					int rowCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
					if (rowCompare < 0 || rowCompare >= 4) {
						return false;
					}
				}
				break;

			case ComplexType.Count:
				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				List<int> selectedRowsCount = grdComplexCount.SelectedRows;
				for (int i = 0; i < selectedRowsCount.Count; ++i) {
					int rowCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
					if (rowCount < 0 || rowCount >= 4) {
						return false;
					}
				}
				break;

			case ComplexType.Order:
				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
				for (int i = 0; i < selectedRowsOrder.Count; ++i) {
					int rowOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
					if (rowOrder < 0 || rowOrder >= 4) {
						return false;
					}
				}
				break;
		}
	}

	string typeText = "";

	// 複合条件の種類
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			if (rdoComplexTypeOr.BoolValue) {
				// The grid key adds the OR or AND text to the grid name, as MenuCopySetting does.
				// Conditions copied under OR therefore cannot be pasted under AND, and the other
				// way round.
				typeText = grdComplexCompare.Name + Resources.CombinationTypeOrText;
			}
			if (rdoComplexTypeAnd.BoolValue) {
				typeText = grdComplexCompare.Name + Resources.CombinationTypeAndText;
			}
			break;

		case ComplexType.Count:
			typeText = grdComplexCount.Name;
			break;

		case ComplexType.Order:
			typeText = grdComplexOrder.Name;
			break;
	}

	// コピーしているものが無い場合
	CopyDataInfo copyInfo = AppManager.GetInstance().CopyDataInfo;
	// Paste also needs copied data from this same page (matched by Name), from the same kind of
	// grid, and with its data still present.
	if (copyInfo == null) {
		return false;
	}
	// 該当ページのコピーでは無い場合
	if (copyInfo.ClassName != this.Name) {
		return false;
	}
	// 複合条件の種類が違う場合
	if (copyInfo.GridName != typeText) {
		// Example: a copy made from the count grid has the count grid's name as key and does not
		// match while the order kind is active.
		return false;
	}
	// データが無い場合
	if (copyInfo.CopyData == null) {
		return false;
	}

	return true;
}

/// <summary>
/// メニューの設定詰めが可能かの判定
/// </summary>
/// <returns>メニューの設定詰めが可能かの判定</returns>
public override bool IsMenuUpperSettingEnabled() {
	// 単純条件判定の場合
	if (!rdoTriggerTypeComplex.Checked) {
		return false;
	}

	return true;
}

/// <summary>
/// メニューの設定コピー処理
/// </summary>
public override void MenuCopySetting() {
	// 設定できるかの判定
	if (!IsMenuCopySettingEnabled()) {
		return;
	}

	string typeText = "";

	// 複合条件の種類
	ComplexType complexType = GetComplexType();
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			if (rdoComplexTypeOr.BoolValue) {
				// The same key is built here as in IsMenuPasteSettingEnabled, so that a copy and
				// its paste agree.
				typeText = grdComplexCompare.Name + Resources.CombinationTypeOrText;
			}
			if (rdoComplexTypeAnd.BoolValue) {
				typeText = grdComplexCompare.Name + Resources.CombinationTypeAndText;
			}
			break;

		case ComplexType.Count:
			typeText = grdComplexCount.Name;
			break;

		case ComplexType.Order:
			typeText = grdComplexOrder.Name;
			break;
	}

	// 複合条件のコピーを表すインスタンス
	CopyDataInfo copyInfo = new CopyDataInfo();
	copyInfo.ClassName = this.Name;
	copyInfo.GridName = typeText;

	// コピーするデータ
	DataManager settingData = DataManager.GetInstance();
	int settingIndex = _settingControl.SettingIndex;
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			List<TriggerConditionCompareData> conditionCompareDataArrayCopy = new List<TriggerConditionCompareData>();
			TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
			List<int> selectedRowsCompare = grdComplexCompare.SelectedRows;
			for (int i = 0; i < selectedRowsCompare.Count; ++i) {
				int indexCompare = selectedRowsCompare[i] - grdComplexCompare.Rows.Fixed;
				// The copy list keeps the selected slots in selection order, empty ones included.
				// The objects are cloned when they are pasted, not when they are copied.
				conditionCompareDataArrayCopy.Add(compareDataArray[indexCompare]);
			}
			copyInfo.CopyData = conditionCompareDataArrayCopy;
			// The selected grid rows are kept so that MenuPasteSetting can tell when the paste
			// lands on the rows it was copied from.
			copyInfo.RowList = selectedRowsCompare;
			break;

		case ComplexType.Count:
			List<ConditionData> conditionCountDataArrayCopy = new List<ConditionData>();
			ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
			List<int> selectedRowsCount = grdComplexCount.SelectedRows;
			for (int i = 0; i < selectedRowsCount.Count; ++i) {
				int indexCount = selectedRowsCount[i] - grdComplexCount.Rows.Fixed;
				conditionCountDataArrayCopy.Add(conditionCountDataArray[indexCount]);
			}
			copyInfo.CopyData = conditionCountDataArrayCopy;
			copyInfo.RowList = selectedRowsCount;
			break;

		case ComplexType.Order:
			List<ConditionOrderData> conditionOrderDataArrayCopy = new List<ConditionOrderData>();
			ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
			List<int> selectedRowsOrder = grdComplexOrder.SelectedRows;
			for (int i = 0; i < selectedRowsOrder.Count; ++i) {
				int indexOrder = selectedRowsOrder[i] - grdComplexOrder.Rows.Fixed;
				conditionOrderDataArrayCopy.Add(conditionOrderDataArray[indexOrder]);
			}
			copyInfo.CopyData = conditionOrderDataArrayCopy;
			copyInfo.RowList = selectedRowsOrder;
			break;
	}

	// 共通のデータ(ページが持つ設定コピー情報)に保持する
	AppManager.GetInstance().CopyDataInfo = copyInfo;

	// ツールバーの更新(ここ以外でも更新しておく)
	AppManager.GetInstance().RedrawToolBar();
}

/// <summary>
/// メニューの設定貼り付け処理
/// </summary>
public override void MenuPasteSetting() {
	// 設定できるかの判定
	if (!IsMenuPasteSettingEnabled()) {
		return;
	}

	// データ管理クラス
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// コピーするデータ
	CopyDataInfo copyInfo = AppManager.GetInstance().CopyDataInfo;

	// 複合条件の種類
	ComplexType complexType = GetComplexType();

	// 複合条件の種類
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			// The cast relies on IsMenuPasteSettingEnabled having matched the grid key, which
			// ensures the list was built for the same kind.
			List<TriggerConditionCompareData> conditionCompareDataArrayCopy = (List<TriggerConditionCompareData>)copyInfo.CopyData;
			TriggerConditionCompareData[] compareDataArray = loggingTriggerData.ConditionCompareDataArray;
			for (int i = 0; i < conditionCompareDataArrayCopy.Count; ++i) {
				// The paste starts at the top selected slot and fills the following slots. For
				// example, three copied items pasted at slot 6 of an eight-slot array go to slots
				// 6 and 7, and the third is dropped.
				int indexCompare = i + (grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed);

				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
					// Under high speed, targets from the fifth slot on are skipped, while earlier
					// targets are still written.
					if (indexCompare >= 4) {
						continue;
					}
				}

				// 要素数より添え字が大きくなるVBコードを移植するとエラーが出るので、
				// データが入るところは加工します
				if (indexCompare < compareDataArray.Length) {
					if (conditionCompareDataArrayCopy[i] == null) {
						compareDataArray[indexCompare] = null;
					} else {
						// Each pasted condition is a clone, so later edits of the source or the
						// target do not change the other; copied empty slots clear the target.
						compareDataArray[indexCompare] = (TriggerConditionCompareData)conditionCompareDataArrayCopy[i].Clone();
					}
				}
			}
			// The data is stored back under the same index after the arrays were changed in place.
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

			// 設定値貼り付け
			for (int i = 0; i < conditionCompareDataArrayCopy.Count; ++i) {
				// If any target row was also a source row of the copy, the copied data is cleared,
				// so that paste is disabled from then on.
				int row = i + grdComplexCompare.SelectedTopRow;
				// 同じ条件に対する設定値貼り付けならクリア
				if (copyInfo.RowList.Contains(row)) {
					copyInfo.CopyData = null;
				}
			}
			break;

		case ComplexType.Count:
			List<ConditionData> conditionCountDataArrayCopy = (List<ConditionData>)copyInfo.CopyData;
			ConditionData[] conditionCountDataArray = loggingTriggerData.ConditionCountDataArray;
			for (int i = 0; i < conditionCountDataArrayCopy.Count; ++i) {
				int indexCount = i + (grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed);

				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
					if (indexCount >= 4) {
						continue;
					}
				}

				// 要素数より添え字が大きくなるVBコードを移植するとエラーが出るので、
				// データが入るところは加工します
				if (indexCount < conditionCountDataArray.Length) {
					if (conditionCountDataArrayCopy[i] == null) {
						conditionCountDataArray[indexCount] = null;
					} else {
						conditionCountDataArray[indexCount] = (ConditionData)conditionCountDataArrayCopy[i].Clone();
					}
				}
			}
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

			// 設定値貼り付け
			for (int i = 0; i < conditionCountDataArrayCopy.Count; ++i) {
				int row = i + grdComplexCount.SelectedTopRow;
				// 同じ条件に対する設定値貼り付けならクリア
				if (copyInfo.RowList.Contains(row)) {
					copyInfo.CopyData = null;
				}
			}
			break;

		case ComplexType.Order:
			List<ConditionOrderData> conditionOrderDataArrayCopy = (List<ConditionOrderData>)copyInfo.CopyData;
			ConditionOrderData[] conditionOrderDataArray = loggingTriggerData.ConditionOrderDataArray;
			for (int i = 0; i < conditionOrderDataArrayCopy.Count; ++i) {
				int indexOrder = i + (grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed);

				// 平滑化・統計処理指定の場合で5件目以降の条件は貼付けできない
				if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)) {
					if (indexOrder >= 4) {
						continue;
					}
				}

				// 要素数より添え字が大きくなるVBコードを移植するとエラーが出るので、
				// データが入るところは加工します
				if (indexOrder < conditionOrderDataArray.Length) {
					if (conditionOrderDataArrayCopy[i] == null) {
						conditionOrderDataArray[indexOrder] = null;
					} else {
						conditionOrderDataArray[indexOrder] = (ConditionOrderData)conditionOrderDataArrayCopy[i].Clone();
					}
				}
			}
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

			// 設定値貼り付け
			for (int i = 0; i < conditionOrderDataArrayCopy.Count; ++i) {
				int row = i + grdComplexOrder.SelectedTopRow;
				// 同じ条件に対する設定値貼り付けならクリア
				if (copyInfo.RowList.Contains(row)) {
					copyInfo.CopyData = null;
				}
			}
			break;
	}

	// 詳細再描画
	RedrawGrid();
	_isChanged = true;
	// The buttons are recomputed after the grid redraw because the filled slots may have changed.
	RedrawButtons();

	// ナビゲーションのラベルを再描画するために、マウスで設定ページを切り替えた時に呼び出しています
	AppManager.GetInstance().RedrawToolBar();
}

/// <summary>
/// メニューの設定詰め処理
/// </summary>
public override void MenuUpperSetting() {
	// 設定できるかの判定
	if (!IsMenuUpperSettingEnabled())
		return;

	// データ管理クラス
	int settingIndex = _settingControl.SettingIndex;
	DataManager settingData = DataManager.GetInstance();
	LoggingTriggerData loggingTriggerData = settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

	// 複合条件の種類
	ComplexType complexType = GetComplexType();

	// 複合条件の種類
	switch (complexType) {
		// 複合設定：OR条件・AND条件
		case ComplexType.Compare:
			TriggerConditionCompareData[] compareDataArrayOrigin = loggingTriggerData.ConditionCompareDataArray;
			TriggerConditionCompareData[] compareDataArray = new TriggerConditionCompareData[compareDataArrayOrigin.Length];
			int compareRowIndex = 0;
			// Filled slots move up in their order and the empty ones go to the end; for example
			// [A, empty, B, empty] becomes [A, B, empty, empty].
			for (int i = 0; i < compareDataArrayOrigin.Length; ++i) {
				// データありの場合
				if (compareDataArrayOrigin[i] != null) {
					// A new array of the same length is filled and then stored, so the array
					// length is kept.
					compareDataArray[compareRowIndex] = compareDataArrayOrigin[i];
					compareRowIndex++;
				}
			}
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray = compareDataArray;

			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			// The current row goes back to the first data row, since the old selection no longer
			// points to the moved conditions.
			grdComplexCompare.Row = grdComplexCompare.Rows.Fixed;
			RedrawButtons();
			break;

		case ComplexType.Count:
			ConditionData[] conditionCountDataArrayOrigin = loggingTriggerData.ConditionCountDataArray;
			ConditionData[] conditionCountDataArray = new ConditionData[conditionCountDataArrayOrigin.Length];
			int countRowIndex = 0;
			for (int i = 0; i < conditionCountDataArrayOrigin.Length; ++i) {
				// データありの場合
				if (conditionCountDataArrayOrigin[i] != null) {
					conditionCountDataArray[countRowIndex] = conditionCountDataArrayOrigin[i];
					countRowIndex++;
				}
			}
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCountDataArray = conditionCountDataArray;

			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexCount.Row = grdComplexCount.Rows.Fixed;
			RedrawButtons();
			break;

		case ComplexType.Order:
			ConditionOrderData[] conditionOrderDataArrayOrigin = loggingTriggerData.ConditionOrderDataArray;
			ConditionOrderData[] conditionOrderDataArray = new ConditionOrderData[conditionOrderDataArrayOrigin.Length];
			int orderRowIndex = 0;
			for (int i = 0; i < conditionOrderDataArrayOrigin.Length; ++i) {
				// データありの場合
				if (conditionOrderDataArrayOrigin[i] != null) {
					conditionOrderDataArray[orderRowIndex] = conditionOrderDataArrayOrigin[i];
					orderRowIndex++;
				}
			}
			settingData.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionOrderDataArray = conditionOrderDataArray;

			// 設定情報のコピー/貼り付けで、移動時の悪条件の貼り付けを抑止
			AppManager.GetInstance().CopyDataInfo = null;

			// ファイル関連のツールバーコマンドの活性状態を更新
			AppManager.GetInstance().RedrawToolBar();
			RedrawGrid();
			_isChanged = true;
			grdComplexOrder.Row = grdComplexOrder.Rows.Fixed;
			RedrawButtons();
			break;
	}

	// ツールバー再描画
	AppManager.GetInstance().RedrawToolBar();
}

/// <summary>
/// 詳細リストボックスのダブルクリック時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void grdComplex_DoubleClick(object sender, EventArgs e) {
	// 行ヘッダ上でダブルクリックした場合は処理しない
	if (sender == grdComplexCompare &&
		e is MouseEventArgs &&
		grdComplexCompare.IsRowHeader(((MouseEventArgs)e).Y)) {
		// A double click on the row header is ignored; the header only selects rows.
		return;
	}

	// 行ヘッダ上でダブルクリックした場合は処理しない
	if (sender == grdComplexCount &&
		e is MouseEventArgs &&
		grdComplexCount.IsRowHeader(((MouseEventArgs)e).Y)) {
		return;
	}

	// 行ヘッダ上でダブルクリックした場合は処理しない
	if (sender == grdComplexOrder &&
		e is MouseEventArgs &&
		grdComplexOrder.IsRowHeader(((MouseEventArgs)e).Y)) {
		return;
	}

	// 編集ボタンが有効か
	if (btnEdit.Visible && btnEdit.Enabled) {
		// The double click reuses the Edit button, so it follows the same selection and high-speed
		// rules as the button.
		btnEdit_Click(sender, e);
	}
}

/// <summary>
/// 詳細リストボックスのキー入力時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void grdComplex_KeyDown(object sender, KeyEventArgs e) {
	// Deleteキー
	if (e.KeyCode == Keys.Delete) {
		// 削除ボタンが表示で有効か
		if (btnDelete.Visible && btnDelete.Enabled) {
			// The Delete key acts only when the Delete button itself could be used, and then skips
			// the copy and paste checks.
			btnDelete_Click(sender, e);
			return;
		}
	}

	// CTRL+Cキー
	if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
		// メニューの設定コピーが可能かの判定
		if (IsMenuCopySettingEnabled()) {
			// Modifiers must be exactly Control, so Ctrl+Shift+C and Ctrl+Shift+V are not handled
			// here.
			MenuCopySetting();
			return;
		}
	}

	// CTRL+Vキー
	if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
		// メニューの設定貼り付けが可能かの判定
		if (IsMenuPasteSettingEnabled()) {
			MenuPasteSetting();
			return;
		}
	}
}

/// <summary>
/// コンテキストメニーの表示時処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
	// メニューの設定コピーが可能かの判定
	contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
	// メニューの設定貼り付けが可能かの判定
	contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
	// 削除ボタンが表示で有効か
	contextMenuDelete.Enabled = btnDelete.Visible && btnDelete.Enabled;
}

/// <summary>
/// コンテキストメニューの設定コピー選択時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void contextMenuCopySetting_Click(object sender, System.EventArgs e) {
	// メニューの設定コピーが可能かの判定
	if (IsMenuCopySettingEnabled()) {
		// The toolbar is redrawn once more after copying, so the paste command there turns on.
		MenuCopySetting();

		// ツールバー再描画
		AppManager.GetInstance().RedrawToolBar();
	}
}

/// <summary>
/// コンテキストメニューの設定貼り付け選択時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void contextMenuPasteSetting_Click(object sender, EventArgs e) {
	// メニューの設定貼り付けが可能かの判定
	if (IsMenuPasteSettingEnabled()) {
		MenuPasteSetting();
	}
}

/// <summary>
/// コンテキストメニューの削除選択時の処理
/// </summary>
/// <param name="sender">イベント情報</param>
/// <param name="e">イベント情報</param>
private void contextMenuDelete_Click(object sender, EventArgs e) {
	// 削除ボタンが表示で有効か
	if (btnDelete.Visible && btnDelete.Enabled) {
		// The menu delete goes through the same button handler, including its no-data message and
		// confirmation.
		btnDelete_Click(sender, e);
	}
}

/// <summary>
/// 終了時処理
/// </summary>
/// <returns>チェック結果</returns>
public override AppCheckResult CheckPageRequired() {
	// 入力チェック
	return CheckRequired();
}

#endregion
}
}
