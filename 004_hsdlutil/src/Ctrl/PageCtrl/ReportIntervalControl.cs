/*
 * Edits the report interval settings of the one report setting that `_settingControl.SettingIndex`
 * selects. `EnterPage` copies the stored `ReportIntervalData` into the radio buttons, text boxes,
 * check box and combo boxes. Every input control's change event goes to `DataChanged`.
 * `DataChanged` runs the high-speed and continuous checks, may ask before clearing trigger and
 * filter data, then calls `RedrawControls` to enable dependent controls and write some fields
 * straight back to the data area. `LeavePage` checks required fields, stores a new
 * `ReportIntervalData`, checks consistency, optimizes device data and commits. `isLoaded` holds
 * off checks and write-back while values load, and `collectionIntervalTypeBk` holds the last
 * accepted interval type so the high-speed confirmation runs only on a Normal to HighSpeed change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 機能名: レポート設定コントロール<br />
    /// 【レポート設定】編集画面用<br />
    /// クラス概要: 【レポート設定】編集画面用<br />
    /// 詳細: 【レポート設定】編集画面用<br />
    /// <br />
    /// </summary>
    public partial class ReportIntervalControl : PageControl
    {
        #region 定数定義
        /// <summary>
        /// エラー出力時画面判断用クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 1283;
        #endregion 定数定義

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportIntervalControl()
        {
            // InitializeComponent has to run first because it creates the controls; it also gives
            // every ItemName one shared placeholder resource, which the next lines replace.
            this.InitializeComponent();

            // ItemName is the text that CheckRequired and CheckConsistency pass to
            // DataRequiredError, so these names appear in the required-field messages.
            this.txtMilliSecond.ItemName = Properties.Resources.ReportIntervalControlTxtMilliSecondItemName;
            this.txtSecond.ItemName = Properties.Resources.ReportIntervalControlTxtSecondItemName;
            this.cmbIntervalTime.ItemName = Properties.Resources.ReportIntervalControlCmbIntervalTimeItemName;
            this.cmbIntervalTimeUnit.ItemName = Properties.Resources.ReportIntervalControlCmbIntervalTimeUnitItemName;

            // The keys are the integer values of TimeValueType, and cmbIntervalTime.IntValue reads
            // and writes these keys. SortedList.Add throws on a duplicate key, so each enum value
            // can appear only once.
            SortedList<Int32, String> timeValueTypeDataMap = new SortedList<Int32, String>();
            timeValueTypeDataMap.Add((Int32)(TimeValueType.None), Properties.Resources.TimeValueTypeNoneText);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value01), Properties.Resources.TimeValueTypeValue01Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value02), Properties.Resources.TimeValueTypeValue02Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value03), Properties.Resources.TimeValueTypeValue03Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value04), Properties.Resources.TimeValueTypeValue04Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value05), Properties.Resources.TimeValueTypeValue05Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value06), Properties.Resources.TimeValueTypeValue06Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value08), Properties.Resources.TimeValueTypeValue08Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value10), Properties.Resources.TimeValueTypeValue10Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value12), Properties.Resources.TimeValueTypeValue12Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value15), Properties.Resources.TimeValueTypeValue15Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value20), Properties.Resources.TimeValueTypeValue20Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value24), Properties.Resources.TimeValueTypeValue24Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value30), Properties.Resources.TimeValueTypeValue30Text);
            timeValueTypeDataMap.Add((Int32)(TimeValueType.Value60), Properties.Resources.TimeValueTypeValue60Text);
            this.cmbIntervalTime.DataMap = timeValueTypeDataMap;
            // Starting at None means CheckRequired reports the combo as missing while it is
            // enabled, until the user picks a real value.
            this.cmbIntervalTime.IntValue = (Int32)(TimeValueType.None);

            // The selected key is cast back to TimeUnitType through SByte in LeavePage and
            // RedrawLabels, so each key here must fit that cast.
            SortedList<Int32, String> timeUnitTypeDataMap = new SortedList<Int32, String>();
            timeUnitTypeDataMap.Add((Int32)(TimeUnitType.None), Properties.Resources.TimeUnitTypeNoneText);
            timeUnitTypeDataMap.Add((Int32)(TimeUnitType.Hour), Properties.Resources.TimeUnitTypeHourText);
            timeUnitTypeDataMap.Add((Int32)(TimeUnitType.Minute), Properties.Resources.TimeUnitTypeMinuteText);
            timeUnitTypeDataMap.Add((Int32)(TimeUnitType.Second), Properties.Resources.TimeUnitTypeSecondText);
            this.cmbIntervalTimeUnit.DataMap = timeUnitTypeDataMap;
            this.cmbIntervalTimeUnit.IntValue = (Int32)(TimeUnitType.None);
        }
        #endregion コンストラクタ

        #region オーバーライド
        /// <summary>
        /// ページ遷移時処理<br />
        /// ○設定データを取得して画面に表示する<br />
        /// </summary>
        public override void EnterPage()
        {
            // The base page handling runs before any data is read.
            base.EnterPage();

            #region データ表示処理

            // データマネージャからデータ領域を取得する
            DataManager dataManager = DataManager.GetInstance();
            // The matching Commit is issued at the end of LeavePage.
            dataManager.StartChange();
            // The same SettingIndex picks the array slot in LeavePage, CheckConsistency,
            // DataChanged and RedrawControls, so all of them work on one report setting.
            Int32 index = this._settingControl.SettingIndex;
            ReportIntervalData data = dataManager.SettingData.ReportSettingDataArray[index].ReportIntervalData;

            // Setting the values below raises the designer-wired change events into DataChanged.
            // With isLoaded false, DataChanged skips its checks and prompts, and RedrawControls
            // skips its write-back, so loading neither shows dialogs nor changes the data area.
            this.isLoaded = false;

            // Each radio pair gets its state by comparing with the stored enum. A stored value
            // that matches neither option leaves both buttons of the pair with BoolValue false.
            this.rdoCollectionIntervalTypHighSpeed.BoolValue = (data.CollectionIntervalType == CollectionIntervalType.HighSpeed);
            this.rdoCollectionIntervalTypNormal.BoolValue = (data.CollectionIntervalType == CollectionIntervalType.Normal);
            this.rdoCollectionUnitTypeScan.BoolValue = (data.CollectionUnitType == CollectionUnitType.Scan);
            this.rdoCollectionUnitTypeMilliSecond.BoolValue = (data.CollectionUnitType == CollectionUnitType.MilliSecond);
            this.txtMilliSecond.IntValue = data.IMilliSecond;
            this.chkContinuous.BoolValue = data.BContinuous;
            this.txtSecond.IntValue = data.ISecond;
            this.rdoCollectionGeneralUnitTypeSecond.BoolValue = (data.CollectionGeneralUnitType == CollectionGeneralUnitType.Second);
            this.rdoCollectionGeneralUnitTypeInterval.BoolValue = (data.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval);
            this.cmbIntervalTime.IntValue = data.IIntervalTime;
            // The enum is cast to Int32 so that it matches the integer keys of
            // timeUnitTypeDataMap.
            this.cmbIntervalTimeUnit.IntValue = (Int32)(data.IntervalTimeUnitType);
            // Passing null makes RedrawControls start from both interval-type radios and cascade
            // to every dependent control, so all enabled states match the loaded data.
            RedrawControls(null);

            #endregion データ表示処理

            #region 初期処理

            // This is reset after loading because the loading events reached DataChanged, which
            // sets _isChanged to true even when isLoaded is false.
            this._isChanged = false;

            // From here on, user edits trigger the checks and write-back in DataChanged and
            // RedrawControls.
            this.isLoaded = true;

            // 収集間隔参照先数値を保持
            this.collectionIntervalTypeBk = data.CollectionIntervalType;

            #endregion 初期処理
        }

        /// <summary>
        /// ページ離脱時処理<br />
        /// ○必須チェック<br />
        /// ⇒エラー時は以降の処理を行わず中断する<br />
        /// ○データの設定処理<br />
        /// ⇒汎用データエリア設定領域を作成して画面の値をデータ領域へ設定する<br />
        /// ○整合性チェック処理<br />
        /// ⇒汎用データエリア設定領域に対して独自の整合性チェック処理を行う<br />
        /// ○データのコミット処理<br />
        /// ⇒汎用データエリアがコミット処理を実行する<br />
        /// </summary>
        /// <param name="isCanceled">中断設定</param>
        /// <param name="isRequiredCheck">必須チェックを行うか</param>
        public override void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            // The base page handling runs before the required check.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 必須チェック
            if (isRequiredCheck && !this.CheckRequired())
            {
                // Returning here means this method has stored nothing yet, so a failed required
                // check leaves the stored ReportIntervalData as it was.
                isCanceled = true;
                return;
            }

            #region データ受渡し処理

            // 汎用データエリア取得
            DataManager dataManager = DataManager.GetInstance();

            // 汎用データエリア設定領域を作成
            ReportIntervalData reportIntervalData = new ReportIntervalData();
            // Both ifs of each pair run. If neither button is checked, the new object keeps its
            // default value for that field.
            if (this.rdoCollectionIntervalTypHighSpeed.BoolValue)
            {
                reportIntervalData.CollectionIntervalType = CollectionIntervalType.HighSpeed;
            }

            if (this.rdoCollectionIntervalTypNormal.BoolValue)
            {
                reportIntervalData.CollectionIntervalType = CollectionIntervalType.Normal;
            }

            if (this.rdoCollectionUnitTypeScan.BoolValue)
            {
                reportIntervalData.CollectionUnitType = CollectionUnitType.Scan;
            }

            if (this.rdoCollectionUnitTypeMilliSecond.BoolValue)
            {
                reportIntervalData.CollectionUnitType = CollectionUnitType.MilliSecond;
            }

            // These values are copied whether or not their controls are enabled, so a disabled
            // field still stores the last value shown in it.
            reportIntervalData.IMilliSecond  = this.txtMilliSecond.IntValue;
            reportIntervalData.BContinuous   = this.chkContinuous.BoolValue;
            reportIntervalData.ISecond       = this.txtSecond.IntValue;

            if (this.rdoCollectionGeneralUnitTypeSecond.BoolValue)
            {
                reportIntervalData.CollectionGeneralUnitType = CollectionGeneralUnitType.Second;
            }

            if (this.rdoCollectionGeneralUnitTypeInterval.BoolValue)
            {
                reportIntervalData.CollectionGeneralUnitType = CollectionGeneralUnitType.Interval;
            }

            reportIntervalData.IIntervalTime         = this.cmbIntervalTime.IntValue;
            // IntValue is narrowed to SByte before the enum cast, the same conversion RedrawLabels
            // uses.
            reportIntervalData.IntervalTimeUnitType  = (TimeUnitType)((SByte)this.cmbIntervalTimeUnit.IntValue);

            // データ領域に設定
            Int32 index = this._settingControl.SettingIndex;
            // The whole object in this slot is replaced. This step must come before
            // CheckConsistency, which reads the interval settings back from this same slot.
            dataManager.SettingData.ReportSettingDataArray[index].ReportIntervalData = reportIntervalData;

            #endregion データ受渡し処理

            #region 整合性チェック処理

            // 整合性チェック
            if (!this.CheckConsistency())
            {
                // エラーの時は、中止
                isCanceled = true;
                // The page is cancelled, but the new ReportIntervalData stays in the slot because
                // this method does not restore the old one.
                return;
            }

            #endregion 整合性チェック処理

            #region 最適化処理
            // Optimization runs only after every consistency check has passed, and before the
            // commit.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);
            #endregion 最適化処理

            #region データ反映処理

            // If Commit throws AppException, the error is shown and leaving the page is cancelled.
            try
            {
                dataManager.Commit();
            }
            catch (AppException appException)
            {
                // Detail code 0 is used here, as in all the other messages this control shows.
                appException.ShowMessageBox(CLASS_CODE, (UInt16)0);
                isCanceled = true;
            }

            #endregion データ反映処理
        }
        #endregion オーバーライド

        #region 非公開メソッド
        /// <summary>
        /// 指定入力項目のチェック<br />
        /// </summary>
        /// <returns></returns>
        private Boolean CheckRequired()
        {
            // Each missing field adds one error, so a single message lists them all.
            // CheckConsistency, by contrast, stops at its first error.
            List<AppError> errorList = new List<AppError>();

            // Only enabled fields are required. For example, with Scan selected txtMilliSecond is
            // disabled, so leaving it empty adds no error.
            if (this.txtMilliSecond.Enabled &&
                String.IsNullOrEmpty(this.txtMilliSecond.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, this.txtMilliSecond.ItemName));
            }

            if (this.txtSecond.Enabled &&
                String.IsNullOrEmpty(this.txtSecond.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, this.txtSecond.ItemName));
            }

            // A combo counts as empty when its key is the None value that the constructor selected
            // at start.
            if (this.cmbIntervalTime.Enabled &&
                (SByte)this.cmbIntervalTime.IntValue == (SByte)TimeValueType.None)
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, this.cmbIntervalTime.ItemName));
            }

            if (this.cmbIntervalTimeUnit.Enabled &&
                (SByte)this.cmbIntervalTimeUnit.IntValue == (SByte)TimeUnitType.None)
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, this.cmbIntervalTimeUnit.ItemName));
            }

            AppCheckResult result = new AppCheckResult(errorList);

            // The message is shown here, so the caller only sets isCanceled.
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, (UInt16)0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック<br />
        /// </summary>
        /// <returns></returns>
        private Boolean CheckConsistency()
        {
            // The same combo checks are repeated here because LeavePage runs this method even when
            // isRequiredCheck is false.
            AppCheckResult result;
            CtrlError errorInfo;

            // Each check shows its own message and returns false at once, so the user sees only
            // the first problem found.
            if (this.cmbIntervalTime.Enabled &&
                (SByte)this.cmbIntervalTime.IntValue == (SByte)TimeValueType.None)
            {
                errorInfo = new DataRequiredError(CLASS_CODE, (UInt16)0, this.cmbIntervalTime.ItemName);
                errorInfo.ShowMessageBox();
                return false;
            }

            if (this.cmbIntervalTimeUnit.Enabled &&
                (SByte)this.cmbIntervalTimeUnit.IntValue == (SByte)TimeUnitType.None)
            {
                errorInfo = new DataRequiredError(CLASS_CODE, (UInt16)0, this.cmbIntervalTimeUnit.ItemName);
                errorInfo.ShowMessageBox();
                return false;
            }

            #region ＜高速設定の数（２つ以上チェック）＞
            // The checks run in this order, and the first one that fails stops the rest.
            result = DataManager.CheckHighSpeedSettingCount();
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, (UInt16)0);
                return false;
            }

            #endregion

            #region 標準収集／高速収集の混在（２つ以上の高速設定チェック）

            result = DataManager.CheckContinuousSettingCount();
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, (UInt16)0);
                return false;
            }

            #endregion

            #region 標準収集／高速収集の混在（標準収集、収集時間チェック）

            // 汎用データエリア取得
            DataManager dataManager = DataManager.GetInstance();
            // This is the object LeavePage has just stored, so its values match what is on screen.
            ReportIntervalData reportIntervalData = dataManager.SettingData.ReportSettingDataArray[this._settingControl.SettingIndex].ReportIntervalData;

            // The interval time is checked only for Normal collection with the Interval unit. For
            // example, with HighSpeed selected it is skipped even if the combos hold values.
            if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.Normal
                && reportIntervalData.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
            {
                Int32 intervalTimeValue = reportIntervalData.IIntervalTime;
                TimeUnitType timeUnitType = reportIntervalData.IntervalTimeUnitType;
                String timeString;
                // Only the error result matters here; timeString is used by RedrawLabels for
                // display.
                result = DataManager.CheckIntervalTime(intervalTimeValue, timeUnitType, out timeString);
                if (result.IsError)
                {
                    result.ShowMessageBox(CLASS_CODE, (UInt16)0);
                    return false;
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 各メソッドの呼出元コントロールと引数を引数によって判断
        /// </summary>
        /// <param name="sender">各メソッドの呼出元コントロール</param>
        private void DataChanged(Object sender, EventArgs e)
        {
            // While EnterPage is loading, none of the checks or prompts in this block run, but the
            // redraw and the _isChanged flag below still do.
            if (this.isLoaded)
            {
                #region 高速収集（選択時チェック・確認）
 
                // This runs only when high speed becomes checked. On an error, checking Normal
                // raises its own CheckedChanged, which re-enters this handler and redraws, so this
                // call can return without redrawing.
                if (sender.Equals(this.rdoCollectionIntervalTypHighSpeed) && this.rdoCollectionIntervalTypHighSpeed.Checked)
                {
                    AppCheckResult result = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);
                    if (result.IsError)
                    {
                        this.rdoCollectionIntervalTypNormal.Checked = true;
                        // Select moves focus to the Normal button so the user sees which option is
                        // now in effect.
                        this.rdoCollectionIntervalTypNormal.Select();
                        result.ShowMessageBox(CLASS_CODE, (UInt16)0);
                        return;
                    }
                }

                #endregion

                #region 連続コード送信（選択時チェック）

                // Unchecking the box raises CheckedChanged again with Checked false, so the nested
                // call skips this check and does the redraw.
                if (sender.Equals(this.chkContinuous) && this.chkContinuous.Checked)
                {
                    AppCheckResult checkResult = DataManager.CheckDeviceContinuous(this._settingControl.SettingType, this._settingControl.SettingIndex);
                    if (checkResult.IsError)
                    {
                        this.chkContinuous.Checked = false;
                        checkResult.ShowMessageBox(CLASS_CODE, (UInt16)0);
                        return;
                    }
                }
                #endregion

                #region 収集間隔ラジオボタン押下

                // The prompt block runs only while collectionIntervalTypeBk is still Normal. At
                // the end of the block it is set to HighSpeed, so a later event from this button,
                // such as the uncheck when Normal is picked, does not prompt again.
                if (sender.Equals(this.rdoCollectionIntervalTypHighSpeed))
                {
                    // Messages are collected here, and a confirmation appears only if at least one
                    // was added.
                    StringBuilder confirmMessages = new StringBuilder();
                    if (this.rdoCollectionIntervalTypHighSpeed.Checked &&
                        this.collectionIntervalTypeBk == CollectionIntervalType.Normal)
                    {
                        // ＤＡＴＡマネージャ
                        DataManager dataManager = DataManager.GetInstance();

                        AppCheckResult checkResult;

                        #region トリガーフィルタ

                        // トリガーフィルタの数収数確認
                        checkResult = DataManager.CheckChangeHighSpeedReportTriggerFilterCount(this._settingControl.SettingIndex);
                        // A failed trigger filter count check reverts to Normal before anything is
                        // initialized.
                        if (checkResult.IsError)
                        {
                            this.rdoCollectionIntervalTypNormal.Checked = true;
                            this.rdoCollectionIntervalTypNormal.Select();
                            checkResult.ShowMessageBox(CLASS_CODE, (UInt16)0);
                            return;
                        }

                        // This cast assumes the owning setting control is a ReportControl; with
                        // any other type it throws InvalidCastException.
                        ReportControl reportControl = (ReportControl)this._settingControl;
                        // トリガーが表示中の場合
                        if (this._settingControl.ListTabs.Contains(reportControl.TabPageReportTrigger))
                        {
                            // チェックを行う。
                            checkResult = DataManager.CheckChangeHighSpeedReportTriggerCount(this._settingControl.SettingIndex);
                            // This count check is made only while the trigger tab is listed in
                            // ListTabs.
                            if (checkResult.IsError)
                            {
                                this.rdoCollectionIntervalTypNormal.Checked = true;
                                this.rdoCollectionIntervalTypNormal.Select();
                                checkResult.ShowMessageBox(CLASS_CODE, (UInt16)0);
                                return;
                            }
                        }

                        // Condition-compare data adds a message only when the trigger tab is
                        // shown. The text depends on whether the trigger CombinationType is Or or
                        // another value.
                        if (DataManager.IsConditionCompareHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex))
                        {
                            if (this._settingControl.ListTabs.Contains(reportControl.TabPageReportTrigger))
                            {
                                // トリガーが表示中の場合
                                // ・トリガー・条件
                                // ・高速ポーリング

                                if (!String.IsNullOrEmpty(confirmMessages.ToString()))
                                {
                                    // A line break separates this text from any message already
                                    // collected.
                                    confirmMessages.Append("\r\n");
                                }

                                if (dataManager.SettingData.ReportSettingDataArray[this._settingControl.SettingIndex].ReportTriggerData.CombinationType == CombinationType.Or)
                                {
                                    confirmMessages.Append(Resources.InitilizeReportTriggerConditionCompareOrHighSpeedMessage);
                                }
                                else
                                {
                                    confirmMessages.Append(Resources.InitilizeReportTriggerConditionCompareAndHighSpeedMessage);
                                }
                            }
                        }

                        #endregion

                        #region トリガーフィルタ

                        // Filter data adds a message only when the filter tab is listed in
                        // ListTabs.
                        if (DataManager.IsFilterHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex))
                        {
                            if (this._settingControl.ListTabs.Contains(reportControl.TabPageReportFilter))
                            {
                                // トリガーフィルタを表示中の場合
                                // ・トリガーフィルタ ※画面指定による
                                if (!String.IsNullOrEmpty(confirmMessages.ToString()))
                                {
                                    // A line break separates this text from any message already
                                    // collected.
                                    confirmMessages.Append("\r\n");
                                }

                                confirmMessages.Append(Resources.InitilizeReportFilterHighSpeedMessage);
                            }
                        }

                        #endregion

                        #region 初期化

                        // If neither tab is shown, no message is added, no prompt appears and
                        // neither initializer runs, even when high-speed data exists.
                        if (!String.IsNullOrEmpty(confirmMessages.ToString()))
                        {
                            // 確認メッセージ
                            String confirmMessage = String.Format(Resources.InitilizeConfirmMessageFormat, confirmMessages.ToString());
                            CtrlError confirmInfo = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (UInt16)0, confirmMessage);

                            // メッセージを表示
                            DialogResult dialogResult = confirmInfo.ShowMessageBox();
                            // Any result other than OK, such as Cancel or closing the dialog,
                            // reverts to Normal and leaves the data as it was.
                            if (dialogResult != DialogResult.OK)
                            {
                                this.rdoCollectionIntervalTypNormal.Checked = true;
                                this.rdoCollectionIntervalTypNormal.Select();
                                return;
                            }

                            // 初期化
                            DataManager.InitilizeConditionCompareHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                            // After OK, both initializers run, whichever of the two messages was
                            // added.
                            DataManager.InitilizeFilterHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                        }

                        #endregion 初期化

                        // 収集間隔参照先数値更新
                        this.collectionIntervalTypeBk = CollectionIntervalType.HighSpeed;
                    }
                }
                #endregion 収集間隔ラジオボタン押下            

                #region 収集間隔ラジオボタン押下
                // Going back to Normal resets collectionIntervalTypeBk, so switching to HighSpeed
                // again brings up the checks and prompt once more.
                if (sender.Equals(this.rdoCollectionIntervalTypNormal))
                {
                    if (this.rdoCollectionIntervalTypNormal.Checked &&
                        this.collectionIntervalTypeBk == CollectionIntervalType.HighSpeed)
                    {
                        // 収集間隔参照先数値更新
                        this.collectionIntervalTypeBk = CollectionIntervalType.Normal;
                    }
                }
                #endregion 収集間隔ラジオボタン押下    
            }

            #region 表示の更新
            // The redraw runs for every event, including those raised while loading.
            RedrawControls(sender);
            #endregion

            // This is set even during loading, which is why EnterPage clears it afterwards.
            this._isChanged = true;
        }

        /// <summary>
        /// 表示を更新<br/>
        /// 画面表示において相関関係があるコントロールの表示/非表示を制御
        /// </summary>
        private void RedrawControls(Object sender)
        {
            // The null case is the load pass. It recurses through both interval radios, and each
            // of those recurses into its dependent controls.
            if (sender == null)
            {
                // Load時
                this.RedrawControls(this.rdoCollectionIntervalTypHighSpeed);
                this.RedrawControls(this.rdoCollectionIntervalTypNormal);
            }

            #region 収集間隔

            // High-speed options are enabled only while high speed is checked. The recursion then
            // updates txtMilliSecond and, through the Scan and MilliSecond senders, runs the
            // write-back block below.
            if (sender == this.rdoCollectionIntervalTypHighSpeed)
            {
                // 高速収集
                if (this.rdoCollectionIntervalTypHighSpeed.Checked)
                {
                    this.rdoCollectionUnitTypeScan.Enabled = true;
                    this.rdoCollectionUnitTypeMilliSecond.Enabled = true;
                    this.chkContinuous.Enabled = true;
                }
                else
                {
                    this.rdoCollectionUnitTypeScan.Enabled = false;
                    this.rdoCollectionUnitTypeMilliSecond.Enabled = false;
                    this.chkContinuous.Enabled = false;
                }
                this.RedrawControls(this.rdoCollectionUnitTypeScan);
                this.RedrawControls(this.rdoCollectionUnitTypeMilliSecond);
            }

            // This depends only on whether the MilliSecond radio is checked.
            if (sender == this.rdoCollectionUnitTypeMilliSecond)
            {
                if (this.rdoCollectionUnitTypeMilliSecond.Checked)
                {
                    this.txtMilliSecond.Enabled = true;
                }
                else
                {
                    this.txtMilliSecond.Enabled = false;
                }
            }

            // The Normal options follow the Normal radio, then the recursion updates txtSecond and
            // the interval combos.
            if (sender == this.rdoCollectionIntervalTypNormal)
            {
                // 標準収集
                if (this.rdoCollectionIntervalTypNormal.Checked)
                {
                    this.rdoCollectionGeneralUnitTypeSecond.Enabled = true;
                    this.rdoCollectionGeneralUnitTypeInterval.Enabled = true;
                }
                else
                {
                    this.rdoCollectionGeneralUnitTypeSecond.Enabled = false;
                    this.rdoCollectionGeneralUnitTypeInterval.Enabled = false;
                }
                this.RedrawControls(this.rdoCollectionGeneralUnitTypeSecond);
                this.RedrawControls(this.rdoCollectionGeneralUnitTypeInterval);
            }

            if (sender == this.rdoCollectionGeneralUnitTypeSecond)
            {
                if (this.rdoCollectionGeneralUnitTypeSecond.Checked)
                {
                    this.txtSecond.Enabled = true;
                }
                else
                {
                    this.txtSecond.Enabled = false;
                }
            }

            if (sender == this.rdoCollectionGeneralUnitTypeInterval)
            {
                // Unlike txtSecond, the interval combos also require Normal to be checked before
                // they are enabled.
                if (this.rdoCollectionGeneralUnitTypeInterval.Checked && this.rdoCollectionIntervalTypNormal.Checked)
                {
                    this.cmbIntervalTime.Enabled = true;
                    this.cmbIntervalTimeUnit.Enabled = true;
                }
                else
                {
                    this.cmbIntervalTime.Enabled = false;
                    this.cmbIntervalTimeUnit.Enabled = false;
                }
                this.RedrawControls(this.cmbIntervalTime);
                this.RedrawControls(this.cmbIntervalTimeUnit);
            }

            // Each combo change refreshes the interval example text.
            if (sender == this.cmbIntervalTime)
            {
                this.RedrawLabels();
            }

            if (sender == this.cmbIntervalTimeUnit)
            {
                this.RedrawLabels();
            }

            #endregion 収集間隔

            #region オプション(データ更新有効ビット設定値)

            // For events from these five controls, the stored interval type, unit type and
            // continuous flag are updated right away, before LeavePage runs. Seconds and interval
            // time are written only in LeavePage.
            if (sender == this.rdoCollectionIntervalTypHighSpeed ||
                sender == this.rdoCollectionIntervalTypNormal ||
                sender == this.rdoCollectionUnitTypeScan ||
                sender == this.rdoCollectionUnitTypeMilliSecond ||
                sender == this.chkContinuous)
            {
                // 呼び出し先が Load 以外
                if (this.isLoaded)
                {
                    // データマネージャからデータ領域を取得する
                    Int32 index = this._settingControl.SettingIndex;
                    DataManager dataManager = DataManager.GetInstance();
                    // This reads the live object in the slot, not a copy built from the screen.
                    ReportIntervalData reportIntervalData = dataManager.SettingData.ReportSettingDataArray[index].ReportIntervalData;

                    if (this.rdoCollectionIntervalTypHighSpeed.BoolValue)
                    {
                        reportIntervalData.CollectionIntervalType = CollectionIntervalType.HighSpeed;
                    }
                    if (this.rdoCollectionIntervalTypNormal.BoolValue)
                    {
                        reportIntervalData.CollectionIntervalType = CollectionIntervalType.Normal;
                    }
                    if (this.rdoCollectionUnitTypeScan.BoolValue)
                    {
                        reportIntervalData.CollectionUnitType = CollectionUnitType.Scan;
                    }
                    if (this.rdoCollectionUnitTypeMilliSecond.BoolValue)
                    {
                        reportIntervalData.CollectionUnitType = CollectionUnitType.MilliSecond;
                    }

                    // データ更新有効ビット設定値
                    reportIntervalData.BContinuous = this.chkContinuous.BoolValue;
                    // After its fields are set, the object is assigned back to the same slot.
                    dataManager.SettingData.ReportSettingDataArray[index].ReportIntervalData = reportIntervalData;
                }
            }

            #endregion オプション(データ更新有効ビット設定値)
        }

        /// <summary>
        /// ラベル情報リフレッシュ
        /// </summary>
        private void RedrawLabels()
        {
            // The example text is shown only while the Interval unit is selected; otherwise it is
            // cleared.
            if (this.rdoCollectionGeneralUnitTypeInterval.Checked)
            {
                Int32 intervalTimeValue = this.cmbIntervalTime.IntValue;
                // The unit key goes through the same SByte cast that LeavePage uses.
                TimeUnitType timeUnitType = (TimeUnitType)((SByte)this.cmbIntervalTimeUnit.IntValue);

                String timeString;
                // CheckIntervalTime returns the formatted interval in timeString. The text is
                // shown in the normal window text color when the check passes and in red when it
                // fails.
                AppCheckResult result = DataManager.CheckIntervalTime(intervalTimeValue, timeUnitType, out timeString);
                if (!result.IsError)
                {
                    // 正常なら文字色は黒、インターバル表示を更新
                    this.txtIntervalExample.BackColor = this.txtIntervalExample.BackColor;
                    // Passing the check restores the normal window text color.
                    this.txtIntervalExample.ForeColor = SystemColors.WindowText;
                    this.txtIntervalExample.Text = timeString;
                }
                else
                {
                    // エラーなら文字色は赤、インターバル表示を更新
                    this.txtIntervalExample.BackColor = this.txtIntervalExample.BackColor;
                    // On an error, timeString is still shown, but in red.
                    this.txtIntervalExample.ForeColor = Color.Red;
                    this.txtIntervalExample.Text = timeString;
                }
            }
            else
            {
                // With the Second unit selected, no interval example is shown.
                this.txtIntervalExample.Text = String.Empty;
            }
        }
        #endregion 非公開メソッド
    }
}
