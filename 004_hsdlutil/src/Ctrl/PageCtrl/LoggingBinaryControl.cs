/*
 * Edits the binary-visualization output options of one logging setting: whether to output date (in
 * seconds or nanoseconds), index, and trigger condition. EnterPage starts a change on the
 * DataManager singleton and loads the stored LoggingBinaryData for the entry picked by
 * _settingControl.SettingIndex into the controls. LeavePage builds a new LoggingBinaryData from
 * the controls, stores it in the same entry, calls OptimizeDeviceData and commits. DataChanged is
 * attached to every check box and radio button. It validates unchecking an output box, then
 * updates enabled states through RedrawControls and marks the page changed.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// バイナリデータ可視化設定ページコントロールです。
    /// </summary>
    public partial class LoggingBinaryControl : PageControl
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LoggingBinaryControl()
        {
            InitializeComponent();
        }

        #region PageControl

        /// <summary>
        /// ページ進入時に呼ばれるメソッドです。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager manager = DataManager.GetInstance();
            // StartChange is called before reading the settings; the matching Commit happens in
            // LeavePage on the same singleton.
            manager.StartChange();

            // The same index is used in LeavePage to write the edited data back, so both methods
            // act on one entry of LoggingSettingDataArray.
            int index = _settingControl.SettingIndex;
            LoggingBinaryData binaryData = manager.SettingData.LoggingSettingDataArray[index].LoggingBinaryData;


            //----------------コントロールの初期化----------------
            //バイナリデータ可視化日時の出力を行う
            chkDateOutput.BoolValue = binaryData.BDateOutput;

            //バイナリデータ可視化日時の単位を取得
            //秒
            rdoUnitTypeSecond.BoolValue = binaryData.UnitType == UnitType.Second;

            //ナノ秒
            rdoUnitTypeNanoSecond.BoolValue = binaryData.UnitType == UnitType.NanoSecond;

            //インデックスの出力を行う
            chkIndexOutput.BoolValue = binaryData.BIndexOutput;

            //トリガ条件の出力を行う
            chkTriggerOutput.BoolValue = binaryData.BTriggerOutput;

            // Passing null asks for a full refresh of enabled states, covering both the date-unit
            // radios and the trigger group.
            RedrawControls(null);
            // Cleared after loading so that values set above leave the page marked unchanged, even
            // if setting them raised DataChanged.
            _isChanged = false;
        }

        /// <summary>
        /// ページ離脱時に呼ばれるメソッドです。
        /// </summary>
        /// <param name="isCanceled"></param>
        /// <param name="isRequiredCheck"></param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            //必須項目のチェックを実施
            if (isRequiredCheck)
            {
                // CheckRequired as shown returns true, so this path does not cancel.
                if (!CheckRequired())
                {
                    isCanceled = true;
                    return;
                }
            }

            DataManager manager = DataManager.GetInstance();
            // A fresh object replaces the stored one, so any field not assigned below keeps
            // whatever the LoggingBinaryData constructor gives it.
            LoggingBinaryData binaryData = new LoggingBinaryData();


            //----------------入力データを取り込む----------------
            //バイナリデータ可視化日時の出力を行うかを設定
            binaryData.BDateOutput = chkDateOutput.BoolValue;
            //バイナリデータ可視化日時の単位を取得
            //秒
            if (rdoUnitTypeSecond.BoolValue)
            {
                // If neither radio is checked, UnitType keeps its constructor value; nanosecond is
                // tested second, so it wins if both report true.
                binaryData.UnitType = UnitType.Second;
            }
            //ナノ秒
            if (rdoUnitTypeNanoSecond.BoolValue)
            {
                binaryData.UnitType = UnitType.NanoSecond;
            }

            //インデックスの出力を行うかを設定
            binaryData.BIndexOutput = chkIndexOutput.BoolValue;

            //トリガ条件の出力を行うかを設定
            binaryData.BTriggerOutput = chkTriggerOutput.BoolValue;

            //作成したオブジェクトを詳細設定に設定
            int index = _settingControl.SettingIndex;
            // Stored before the consistency check and commit, so a cancel below leaves this
            // uncommitted object in the array.
            manager.SettingData.LoggingSettingDataArray[index].LoggingBinaryData = binaryData;


            //----------------整合性チェック----------------
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            //----------------入力データの調整----------------
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            //----------------取り込んだデータのコミット----------------
            try
            {
                // On AppException the error is shown under CLASS_CODE and isCanceled is set,
                // keeping the user on the page.
                manager.Commit();
            }
            catch (AppException exception)
            {
                exception.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// 必須チェックを行います。
        /// </summary>
        /// <returns></returns>
        private Boolean CheckRequired()
        {
            // 現在ユニット情報設定ではインデックス出力設定、日時出力設定が必須ではないので
            // チェック処理はコーディングしていない。
            return true;
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns></returns>
        private Boolean CheckConsistency()
        {
            return true;
        }

        /// <summary>
        /// チェックボックスのチェック時されたときに呼び出されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Only unchecking an enabled output check box is validated; checking a box, radio
            // changes and disabled boxes go straight to the redraw.
            AppCheckResult result;

            // バイナリデータ可視化日時の出力チェックボックスに対応。
            if (sender == chkDateOutput)
            {
                // 有効かつチェックが外された場合、変更可能かをチェックする。
                if (chkDateOutput.Enabled == true && chkDateOutput.Checked == false)
                {
                    // DataManager decides, per setting index, whether date output may be turned
                    // off; on error the box is re-checked and the message shown.
                    result = DataManager.CheckChangeLoggingDateOutput(_settingControl.SettingIndex);
                    if (result.IsError)
                    {
                        chkDateOutput.Checked = true;
                        result.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }

            }

            // インデックスの出力チェックボックスに対応。
            if (sender == chkIndexOutput)
            {
                // 有効かつチェックが外された場合、変更可能かをチェックする。
                if (chkIndexOutput.Enabled == true && chkIndexOutput.Checked == false)
                {
                    // Same rule as for date output, applied to index output.
                    result = DataManager.CheckChangeLoggingIndexOutput(_settingControl.SettingIndex);
                    if (result.IsError)
                    {
                        chkIndexOutput.Checked = true;
                        result.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }

            }

            // トリガ条件の出力チェックボックスに対応。
            if (sender == chkTriggerOutput)
            {
                // 有効かつチェックが外された場合、変更可能かをチェックする。
                if (chkTriggerOutput.Enabled == true && chkTriggerOutput.Checked == false)
                {
                    // Same rule again, for trigger-condition output.
                    result = DataManager.CheckChangeLoggingTriggerOutput(_settingControl.SettingIndex);
                    if (result.IsError)
                    {
                        chkTriggerOutput.Checked = true;
                        result.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }

            }

            // RedrawControls only reacts to chkDateOutput or null, so changes from the other
            // controls just mark the page changed.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画します。
        /// </summary>
        /// <param name="sender">再描画を引きおこしたコントロール。</param>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                // Recursing with chkDateOutput reuses the branch below to set the unit radios from
                // the date check box.
                RedrawControls(chkDateOutput);
                // トリガ条件
                DataManager dataManager = DataManager.GetInstance();
                LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;

                // The trigger group is enabled only for LoggingType.Trigger; any other logging
                // type disables it, along with its check box.
                if (loggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    grpTrigger.Enabled = true;
                }
                else
                { 
                    grpTrigger.Enabled = false; 
                }

            }

            // バイナリデータ可視化日時の出力部分
            if (sender == chkDateOutput)
            {
                // The unit radios follow the date check box: unchecking it disables both radios
                // but leaves their checked state, which LeavePage still reads.
                if (chkDateOutput.Checked == true)
                {
                    rdoUnitTypeSecond.Enabled = true;
                    rdoUnitTypeNanoSecond.Enabled = true;
                }
                else
                {
                    rdoUnitTypeSecond.Enabled = false;
                    rdoUnitTypeNanoSecond.Enabled = false;
                }

            }

        }

        #endregion

    }
}
