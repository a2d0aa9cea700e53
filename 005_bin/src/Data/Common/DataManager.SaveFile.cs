/*
 * Static helpers on the DataManager singleton read and normalize its SettingData for logging,
 * event, report and extended event settings, each chosen by a SettingType and an array index.
 * Filter and save-condition arrays keep standard entries in slots 0 to 3 and fast-period entries
 * from slot 4 up; one method detects fast entries and two clear them. Event compare values are
 * trimmed and their decimal places aligned. Save-file names are turned either into a pattern text
 * or into a sample name built from the current time, DATA placeholders and a file-type suffix.
 * Other helpers check typed characters, reset unused save-name and mail detail data, find the
 * logging index a report layout uses, compute resend capacity text and parse mail tag strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Text.RegularExpressions;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データを管理するクラス
    /// </summary>
    public partial class DataManager
    {
        #region フィルタ周期設定値

        /// <summary>
        /// フィルタ設定で高速設定が行われているかを取得します。
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        /// <returns>true:高速 false:標準</returns>
        public static bool IsFilterHighSpeedData(SettingType settingType, int settingIndex)
        {
            // Starts false and becomes true once a fast-period entry is found. Setting types other
            // than Logging, Event and Report match no case in the switch, so they return false.
            bool bHighSpeed = false;

            DataManager dataManager = GetInstance();

            switch (settingType)
            {
                case SettingType.Logging:
                    {
                        // ロギング設定
                        LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                        // An empty slot at settingIndex means no setting exists there, so the
                        // result stays false.
                        if (loggingSettingData != null)
                        {
                            // Stored entries count only while the filter flag BFilter is on. With
                            // the flag off, fast entries still in the array are ignored and the
                            // answer is false.
                            if (loggingSettingData.LoggingFilterData.BFilter)
                            {
                                FilterDetailData[] filterDetailDataArray =
                                    loggingSettingData.LoggingFilterData.FilterDetailDataArray;
                                // Slots 0 to 3 hold standard-period filter entries and slots 4 and
                                // up hold fast ones. Example: an array with only slot 5 filled
                                // gives true, and one with only slot 2 filled gives false. The
                                // loop runs to the end after a hit, but the result is the same.
                                for (int i = 0; i < filterDetailDataArray.Length; i++)
                                {
                                    // 高速が格納されているのは４以降
                                    if (filterDetailDataArray[i] != null && i >= 4)
                                    {
                                        bHighSpeed = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Same test as the logging branch, applied to the event setting's filter flag and
                // filter entries.
                case SettingType.Event:
                    {
                        // イベント設定
                        EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                        if (eventSettingData != null)
                        {
                            if (eventSettingData.EventFilterData.BFilter)
                            {
                                FilterDetailData[] filterDetailDataArray =
                                    eventSettingData.EventFilterData.FilterDetailDataArray;
                                for (int i = 0; i < filterDetailDataArray.Length; i++)
                                {
                                    // 高速が格納されているのは４以降
                                    if (filterDetailDataArray[i] != null && i >= 4)
                                    {
                                        bHighSpeed = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Same test again, applied to the report setting's filter flag and filter entries.
                case SettingType.Report:
                    {
                        // レポート設定
                        ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                        if (reportSettingData != null)
                        {
                            if (reportSettingData.ReportFilterData.BFilter)
                            {
                                FilterDetailData[] filterDetailDataArray =
                                    reportSettingData.ReportFilterData.FilterDetailDataArray;
                                for (int i = 0; i < filterDetailDataArray.Length; i++)
                                {
                                    // 高速が格納されているのは４以降
                                    if (filterDetailDataArray[i] != null && i >= 4)
                                    {
                                        bHighSpeed = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            return bHighSpeed;
        }

        /// <summary>
        /// フィルタ周期設定値（高速）を初期化します。
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        public static void InitilizeFilterHighSpeedData(SettingType settingType, int settingIndex)
        {
            // Removes the fast-period filter entries of one setting and keeps the filter flag
            // consistent with what remains. Setting types other than Logging, Event and Report
            // match no case and are left untouched.
            DataManager dataManager = GetInstance();

            switch (settingType)
            {
                case SettingType.Logging:
                    {
                        // ロギング設定
                        LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                        if (loggingSettingData != null)
                        {
                            FilterDetailData[] filterDetailDataArray =
                                loggingSettingData.LoggingFilterData.FilterDetailDataArray;
                            // The array is changed in place, so setting slots 4 and up to null
                            // alters the stored setting directly. Slots 0 to 3 are kept.
                            for (int i = 0; i < filterDetailDataArray.Length; i++)
                            {
                                // 高速が格納されているのは４以降
                                if (i >= 4)
                                {
                                    filterDetailDataArray[i] = null;
                                }
                            }
                            // Counts the standard entries that survive the clear. Example: with
                            // slots 1 and 6 filled, slot 6 is cleared, the count is 1 and BFilter
                            // stays as it was. With only slot 6 filled, the count becomes 0.
                            int iCount = 0;
                            foreach (FilterDetailData filterDetailData in filterDetailDataArray)
                            {
                                if (filterDetailData != null)
                                {
                                    iCount++;
                                }
                            }
                            // チェックボックスがオンだが指定条件設定が無いの場合
                            if (iCount == 0 && loggingSettingData.LoggingFilterData.BFilter)
                            {
                                // With no entries left, the flag is switched off so the setting
                                // does not keep an enabled filter that has no conditions. Writing
                                // through the full path reaches the same object as
                                // loggingSettingData.
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.BFilter
                                    = false;
                            }
                        }
                    }
                    break;
                // Same clearing and flag adjustment as the logging branch, applied to the event
                // filter.
                case SettingType.Event:
                    {
                        // イベント設定
                        EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                        if (eventSettingData != null)
                        {
                            FilterDetailData[] filterDetailDataArray =
                                eventSettingData.EventFilterData.FilterDetailDataArray;
                            for (int i = 0; i < filterDetailDataArray.Length; i++)
                            {
                                // 高速が格納されているのは４以降
                                if (i >= 4)
                                {
                                    filterDetailDataArray[i] = null;
                                }
                            }
                            int iCount = 0;
                            foreach (FilterDetailData filterDetailData in filterDetailDataArray)
                            {
                                if (filterDetailData != null)
                                {
                                    iCount++;
                                }
                            }
                            // チェックボックスがオンだが指定条件設定が無いの場合
                            if (iCount == 0 && eventSettingData.EventFilterData.BFilter)
                            {
                                dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData.BFilter
                                    = false;
                            }
                        }
                    }
                    break;
                // Same clearing and flag adjustment, applied to the report filter.
                case SettingType.Report:
                    {
                        // レポート設定
                        ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                        if (reportSettingData != null)
                        {
                            FilterDetailData[] filterDetailDataArray =
                                reportSettingData.ReportFilterData.FilterDetailDataArray;
                            for (int i = 0; i < filterDetailDataArray.Length; i++)
                            {
                                // 高速が格納されているのは４以降
                                if (i >= 4)
                                {
                                    filterDetailDataArray[i] = null;
                                }
                            }
                            int iCount = 0;
                            foreach (FilterDetailData filterDetailData in filterDetailDataArray)
                            {
                                if (filterDetailData != null)
                                {
                                    iCount++;
                                }
                            }
                            // チェックボックスがオンだが指定条件設定が無いの場合
                            if (iCount == 0 && reportSettingData.ReportFilterData.BFilter)
                            {
                                dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData.BFilter
                                    = false;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        #region 取込設定値（高速）

        /// <summary>
        /// 取込設定値（高速）を初期化します。
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        public static void InitilizeSaveConditionCompareHighSpeedData(SettingType settingType, int settingIndex)
        {
            // Clears the fast-period compare conditions (slots 4 and up) of the save condition.
            // Only Logging and Event are handled. Unlike the filter version, no enable flag is
            // checked or changed afterwards.
            DataManager dataManager = GetInstance();

            switch (settingType)
            {
                case SettingType.Logging:
                    {
                        // ロギング設定
                        LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                        if (loggingSettingData != null)
                        {
                            TriggerConditionCompareData[] triggerConditionCompareDataArray =
                                loggingSettingData.LoggingSaveData.ConditionCompareDataArray;
                            // Slots 0 to 3 are kept and every higher slot is set to null in the
                            // stored array.
                            for (int i = 0; i < triggerConditionCompareDataArray.Length; i++)
                            {
                                // 高速が格納されているのは４以降
                                if (i >= 4)
                                {
                                    triggerConditionCompareDataArray[i] = null;
                                }
                            }
                        }
                    }
                  break;
                case SettingType.Event:
                    {
                        // イベント設定
                        EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                        if (eventSettingData != null)
                        {
                            TriggerConditionCompareData[] triggerConditionCompareDataArray =
                                eventSettingData.EventSaveData.ConditionCompareDataArray;
                            for (int i = 0; i < triggerConditionCompareDataArray.Length; i++)
                            {
                                // 高速が格納されているのは４以降
                                if (i >= 4)
                                {
                                    triggerConditionCompareDataArray[i] = null;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        #endregion
        #region コントロール関連
        /// <summary>
        /// 有効なキーかどうかを判定する
        /// </summary>
        /// <param name="c">入力チェックする文字</param>
        /// <returns>有効な入力文字か？</returns>
        public static bool IsKeyEnabled(char c)
        {
            // The character is converted to bytes using the project's check mode, and a failed
            // conversion rejects the key. A character that converts to more than one byte skips
            // every check below and is accepted.
            GetInstance();
            byte[] bytes;
            bool jresult = AppUtil.GetTextBytes(c.ToString(), AppUtil.GetProjectCheckMode(), out bytes);
            if (!jresult)
            {
                return false;
            }
            // A single-byte result is filtered. CR and LF pass at once; any other byte must lie in
            // 0x20–0x7E or 0xA1–0xDF. Example: 'A' (0x41) passes and tab (0x09) fails.
            if (bytes.Length == 1)
            {
                // 0x20~0x7E、0xA1〜0xDF以外は入力させない
                // ',', '"', ';'は入力させない
                if (bytes[0] == (byte)'\r' || bytes[0] == (byte)'\n')
                {
                    return true;
                }
                else if (0x20 > bytes[0] || bytes[0] > 0x7E)
                {
                    if (0xA1 > bytes[0] || bytes[0] > 0xDF)
                    {
                        return false;
                    }
                }

                // Even inside the allowed ranges, double quote, comma and semicolon are refused.
                // Example: ',' is 0x2C, which is in range, but it returns false here.
                char chr = (char)bytes[0];
                switch (chr)
                {
                    case '\"':
                    case ',':
                    case ';':
                        return false;
                }
            }

            // Reached by multi-byte characters and by single bytes that passed every check above.
            return true;
        }
        #endregion

        #region 条件判定データ
        /// <summary>
        /// イベント条件に紐付く条件判定データを最適化します。
        /// 例：設定監視状態がビット指定（ワード）以外はCompareConditionTypeが
        ///     Equal、NotEqual以外については指定値２つについて小数点以下揃えを行う
        /// </summary>
        /// <param name="settingIndex"></param>
        /// <param name="eventConditonIndex"></param>
        public static void OptimizeEventConditionData(SettingType settingType,
                                                      int settingIndex,
                                                      int eventConditonIndex)
        {
            // Only event settings are processed. Any other settingType returns at once and changes
            // nothing.
            DataManager dataManager = GetInstance();
            EventSettingData eventSettingData;
            switch (settingType)
            {
                case SettingType.Event:
                    eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
                    break;
                default:
                    return;
            }

            // Nothing is changed when the event slot is empty, when it has no condition array, or
            // when eventConditonIndex is -1.
            if (eventSettingData == null || eventSettingData.EventConditionDataArray == null
                || eventConditonIndex == -1)
            {
                return;
            }
            // イベント条件
            EventConditionData eventConditionData
                = eventSettingData.EventConditionDataArray[eventConditonIndex];
            // 通信データ
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

            if (eventConditionData != null && deviceDataArray != null)
            {
                // 複合条件ではない場合
                if (!eventConditionData.BComplex)
                {
                    EventConditionCompareData eventConditionCompareData
                        = eventConditionData.SimpleConditionData;
                    int iDeviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
                    DeviceData deviceData = deviceDataArray[iDeviceDataIndex];

                    // The optimizer trims and aligns values on the object it is given and returns
                    // that same object, so the assignment below stores the same reference back.
                    eventConditionCompareData
                        = GetOptimizedEventConditionCompareData(eventConditionCompareData, deviceData);

                    dataManager.SettingData.EventSettingDataArray[settingIndex]
                        .EventConditionDataArray[eventConditonIndex].SimpleConditionData
                        = eventConditionCompareData;
                }
                // 複合条件ではあるが比較条件の場合
                else if (eventConditionData.ComplexType == ComplexType.Compare)
                {
                    // For a complex condition only the Compare type is optimized. Each non-null
                    // entry is processed against its own device and null slots are skipped. Other
                    // complex types are left as they are.
                    for(int i = 0; i < eventConditionData.ConditionCompareDataArray.Length; i++)
                    {
                        if (eventConditionData.ConditionCompareDataArray[i] != null)
                        {
                            EventConditionCompareData eventConditionCompareData
                               = eventConditionData.ConditionCompareDataArray[i];
                            int iDeviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
                            DeviceData deviceData = deviceDataArray[iDeviceDataIndex];

                            eventConditionCompareData
                                = GetOptimizedEventConditionCompareData(eventConditionCompareData, deviceData);

                            dataManager.SettingData.EventSettingDataArray[settingIndex]
                                .EventConditionDataArray[eventConditonIndex].ConditionCompareDataArray[i]
                                = eventConditionCompareData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 最適化したイベント条件に紐付く条件判定データを返します。
        /// 例：設定監視状態がビット指定（ワード）以外はCompareConditionTypeが
        ///     Equal、NotEqual以外については指定値２つについて小数点以下揃える
        /// </summary>
        /// <param name="eventConditionCompareData"></param>
        /// <param name="deviceData"></param>
        public static EventConditionCompareData GetOptimizedEventConditionCompareData(
            EventConditionCompareData eventConditionCompareData, DeviceData deviceData)
        {
            // 比較データ種別
            CompareDataType compareDataType = GetCompareDataType(deviceData.DataType);

            // 数値の場合
            if (compareDataType == CompareDataType.Number
                && eventConditionCompareData.CompareConditionType != CompareConditionType.ValueChanged
                && eventConditionCompareData.CompareConditionType != CompareConditionType.ValueChanged)
            {
                // Reached only for numeric device data and non-ValueChanged conditions; every
                // other data type returns the entry unchanged. When a restore value is used with a
                // range-style condition (not Equal and not NotEqual), both values are trimmed and
                // their decimal places aligned.
                if (eventConditionCompareData.BRestore
                    && eventConditionCompareData.CompareConditionType != CompareConditionType.Equal
                    && eventConditionCompareData.CompareConditionType != CompareConditionType.NotEqual)
                {
                    eventConditionCompareData.StrObservedValue = eventConditionCompareData.StrObservedValue.Trim();
                    eventConditionCompareData.StrRestoredValue = eventConditionCompareData.StrRestoredValue.Trim();
                    // 小数点以下の桁数を調べる
                    int iDigitCount1 = 0;
                    // Fraction digits are counted after the first '.'. Example: "12.50" has its
                    // dot at index 2, so 5 - 2 - 1 = 2 digits. A value without a dot counts 0.
                    string strObserved = eventConditionCompareData.StrObservedValue;
                    int iDotIndex1 = strObserved.IndexOf(".");
                    if (iDotIndex1 != -1)
                    {
                        iDigitCount1 = strObserved.Length - iDotIndex1 - 1;
                    }

                    int iDigitCount2 = 0;
                    string strRestored = eventConditionCompareData.StrRestoredValue;
                    int iDotIndex2 = strRestored.IndexOf(".");
                    if (iDotIndex2 != -1)
                    {
                        iDigitCount2 = strRestored.Length - iDotIndex2 - 1;
                    }

                    // 小数点以下の桁数が多い方に合わせる
                    if(iDigitCount1 < iDigitCount2)
                    {
                        // The observed value is padded with one zero per pass until it has as many
                        // fraction digits as the restored value, and a dot is added first if it
                        // has none. Example: observed "10" and restored "0.25" give "10.0" and
                        // then "10.00".
                        int iCount = iDigitCount2 - iDigitCount1;
                        for (int i = 0; i < iCount; i++)
                        {
                            StringBuilder builder = new StringBuilder();
                            builder.Append(eventConditionCompareData.StrObservedValue);
                            if (!builder.ToString().Contains("."))
                            {
                                builder.Append(".");
                            }
                            builder.Append("0");
                            // A candidate longer than 16 characters is discarded and padding
                            // stops. This keeps the padded value within 16 characters even when
                            // the digit counts then still differ.
                            if (builder.ToString().Length > 16)
                            {
                                break;
                            }
                            eventConditionCompareData.StrObservedValue = builder.ToString();
                        }
                    }
                    else if(iDigitCount2 < iDigitCount1)
                    {
                        // Mirror case: the restored value is padded to the observed value's
                        // fraction digits. Example: observed "1.125" and restored "2" give "2.0",
                        // then "2.00", then "2.000", with the same 16-character limit.
                        int iCount = iDigitCount1 - iDigitCount2;
                        for (int i = 0; i < iCount; i++)
                        {
                            StringBuilder builder = new StringBuilder();
                            builder.Append(eventConditionCompareData.StrRestoredValue);
                            if (!builder.ToString().Contains("."))
                            {
                                builder.Append(".");
                            }
                            builder.Append("0");
                            if (builder.ToString().Length > 16)
                            {
                                break;
                            }
                            eventConditionCompareData.StrRestoredValue = builder.ToString();
                        }
                    }
                }
                else
                {
                    // Equal and NotEqual conditions, and entries without a restore value, only
                    // have the observed value trimmed. The restored value is not touched.
                    eventConditionCompareData.StrObservedValue = eventConditionCompareData.StrObservedValue.Trim();
                }
            }
            // The same instance that was passed in is returned, after being changed in place.
            return eventConditionCompareData;
        }

        #endregion

        #region サンプリングデータ
        /// <summary>
        /// 保存ファイル名を取得する
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        /// <param name="strFileName">[in]ファイル名</param>
        /// <returns>保存ファイル名</returns>
        public static String GetSaveFileNameFormatText(SettingType settingType, int settingIndex, String strFileName)
        {
            // インスタンス取得
            DataManager dataManager = GetInstance();
            // 保存ファイル名
            SaveFileNameData saveFileNameData = null;
            // Builds the file-name pattern shown for a setting's save name, with placeholders in
            // place of the real date and time. When no SaveFileNameData is found, including for a
            // settingType not listed, a new default instance is used.
            switch (settingType)
            {
                case SettingType.Logging:
                    saveFileNameData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SaveFileNameData;
                    break;
                case SettingType.Event:
                    saveFileNameData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SaveFileNameData;
                    break;
                case SettingType.Report:
                    saveFileNameData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData.SaveFileNameData;
                    break;
                case SettingType.ExEvent:
                    saveFileNameData = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SaveFileNameData;
                    break;
                default:
                    break;
            }
            // ファイル名設定が存在しない場合は生成する
            if (saveFileNameData == null)
            {
                saveFileNameData = new SaveFileNameData();
            }

            // Simple mode joins the enabled parts and puts '_' only between parts that are
            // present. Example: name "LOG" with date and time gives "LOG_YYYYMMDD_hhmmss", and
            // date alone gives "YYYYMMDD".
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
            {
                StringBuilder builder = new StringBuilder();
                if (saveFileNameData.BAddName)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    // A null or empty strFileName appends nothing, so a date part that follows is
                    // not preceded by '_'.
                    builder.Append(strFileName);
                }
                if (saveFileNameData.BAddDate)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    builder.Append("YYYYMMDD");
                }
                if (saveFileNameData.BAddTime)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    builder.Append("hhmmss");
                }
                // If no part was enabled the builder is empty and control falls through to the
                // resource text that stands for no name.
                if (!string.IsNullOrEmpty(builder.ToString()))
                {
                    return builder.ToString();
                }
            }
            else if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                // Detail mode shows the stored format string as it is, without expanding it.
                return saveFileNameData.StrSaveFileNameFormat;
            }
            // Also returned for any SaveFileNameType other than Simple or Detail.
            return Resources.SaveFileNameFormatNoneText;
        }

        /// <summary>
        /// 保存ファイル名の保存ファイル名（例）
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        /// <returns>保存ファイル名(例)</returns>
        public static String GetSaveFileNameExampleText(SettingType settingType, int settingIndex)
        {
            // インスタンス取得
            DataManager dataManager = GetInstance();
            // ファイル名
            String strFileName = string.Empty;
            // Picks the base file name for the setting type. For a type not listed it stays empty,
            // and the three-argument overload builds the sample name from it.
            switch (settingType)
            {
                case SettingType.Logging:
                    strFileName = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.StrFileName;
                    break;
                case SettingType.Event:
                    strFileName = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.StrFileName;
                    break;
                case SettingType.Report:
                    strFileName = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData.StrFileName;
                    break;
                case SettingType.ExEvent:
                    strFileName = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.StrFileName;
                    break;
            }

            return GetSaveFileNameExampleText(settingType, settingIndex, strFileName);
        }
        /// <summary>
        /// 保存ファイル名の保存ファイル名（例）
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>保存ファイル名(例)</returns>
        public static String GetSaveFileNameExampleText(SettingType settingType, int settingIndex, String strFileName)
        {
            // インスタンス取得
            DataManager dataManager = GetInstance();
            // 保存ファイル名
            SaveFileNameData saveFileNameData = null;
            // Builds a sample file name from the current clock, then appends '_' and a sample
            // suffix chosen by the setting type and the file type.
            switch (settingType)
            {
                case SettingType.Logging:
                    saveFileNameData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SaveFileNameData;
                    break;
                case SettingType.Event:
                    saveFileNameData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SaveFileNameData;
                    break;
                case SettingType.Report:
                    saveFileNameData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData.SaveFileNameData;
                    break;
                case SettingType.ExEvent:
                    saveFileNameData = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SaveFileNameData;
                    break;
                default:
                    break;
            }
            // ファイル名設定が存在しない場合は生成する
            if (saveFileNameData == null)
            {
                saveFileNameData = new SaveFileNameData();
            }

            // One builder serves both modes and is also the input to the suffix step that runs
            // after the mode branches.
            StringBuilder builder = new StringBuilder();
            // Simple mode uses the same part order as GetSaveFileNameFormatText but fills in real
            // values: yyyyMMdd for the date and 24-hour HHmmss for the time.
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
            {
                if (saveFileNameData.BAddName)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    builder.Append(strFileName);
                }
                if (saveFileNameData.BAddDate)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    builder.Append(DateTime.Now.ToString("yyyyMMdd"));
                }
                if (saveFileNameData.BAddTime)
                {
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        builder.Append("_");
                    }
                    builder.Append(DateTime.Now.ToString("HHmmss"));
                }
            }
            else if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                // Maps user tokens to .NET date format strings. The user writes upper-case YYYY
                // and DD and lower-case hh, and these become yyyy, dd and HH. YYYY is added before
                // YY so a four-letter year is matched whole. The DATA tokens map to empty strings
                // because they are expanded separately below.
                Dictionary<String, String> dictionaryFormat = new Dictionary<string, string>();
                dictionaryFormat.Add("YYYY", "yyyy");
                dictionaryFormat.Add("YY", "yy");
                dictionaryFormat.Add("MM", "MM");
                dictionaryFormat.Add("DD", "dd");
                dictionaryFormat.Add("ddd", "ddd");
                dictionaryFormat.Add("hh", "HH");
                dictionaryFormat.Add("mm", "mm");
                dictionaryFormat.Add("ss", "ss");
                dictionaryFormat.Add("<DATA1>", "");
                dictionaryFormat.Add("<DATA2>", "");
                // The time is read once, so every date and time token in one name comes from the
                // same instant.
                DateTime dateTimeNow = DateTime.Now;
                // デバイスデータ
                DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

                // 保存ファイル名フォーマット
                String strFormat = saveFileNameData.StrSaveFileNameFormat;
                // 保存ファイル名のチェック
                DataManagerCheckResult result = CheckSaveFileNameFormat(strFormat);
                // エラーが発生している場合は空
                if (result.IsError)
                {
                    // A format that CheckSaveFileNameFormat reports as an error gives an empty
                    // sample with no suffix.
                    return string.Empty;
                }
                // DATA1の設定のチェック
                if (saveFileNameData.SaveFileNameDetailDataArray[0].BAttached
                    && !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                {
                    // Each of the six checks here returns an empty sample when the DATA settings
                    // disagree with the format. An attached item must appear as its token, a token
                    // must have its item attached, and an attached item needs a device index other
                    // than -1. Slot 0 pairs with <DATA1> and slot 1 with <DATA2>.
                    return string.Empty;
                }
                // DATA2の設定のチェック
                if (saveFileNameData.SaveFileNameDetailDataArray[1].BAttached
                    && !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                {
                    return string.Empty;
                }
                // DATA1の設定のチェック
                if (!saveFileNameData.SaveFileNameDetailDataArray[0].BAttached
                    && saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                {
                    return string.Empty;
                }
                // DATA2の設定のチェック
                if (!saveFileNameData.SaveFileNameDetailDataArray[1].BAttached
                    && saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                {
                    return string.Empty;
                }
                // DATA1の設定のチェック
                if (saveFileNameData.SaveFileNameDetailDataArray[0].BAttached
                    && saveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex == -1)
                {
                    return string.Empty;
                }
                // DATA2の設定のチェック
                if (saveFileNameData.SaveFileNameDetailDataArray[1].BAttached
                    && saveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex == -1)
                {
                    return string.Empty;
                }

                // Consumes the format from the left. A double-quoted run is copied literally;
                // otherwise the first matching token is expanded; otherwise one character is
                // copied as it is.
                while(strFormat.Length > 0)
                {
                    // The pattern matches a complete quoted run at the start, and the quotes are
                    // removed. Example: "LOG" in quotes followed by YYYY copies LOG and leaves
                    // YYYY for the next pass.
                    Match match = Regex.Match(strFormat, "^\"[^\"]*\"");
                    if (match.Success)
                    {
                        builder.Append(match.Value.Replace("\"", ""));
                        strFormat = strFormat.Substring(match.Value.Length);
                    }
                    else
                    {
                        bool bReplaced = false;
                        foreach (String strKeyFormat in dictionaryFormat.Keys)
                        {
                            // Token matching is case-sensitive, so MM is the month and mm the
                            // minutes.
                            if (strFormat.StartsWith(strKeyFormat))
                            {
                                // DATA1またはDATA2のとき
                                if (strKeyFormat == "<DATA1>" || strKeyFormat == "<DATA2>")
                                {
                                    int iSaveFileNameDetailDataIndex = 0;
                                    if(strKeyFormat == "<DATA2>")
                                    {
                                        iSaveFileNameDetailDataIndex = 1;
                                    }
                                    SaveFileNameDetailData saveFileNameDetailData
                                        = saveFileNameData.SaveFileNameDetailDataArray[iSaveFileNameDetailDataIndex];
                                    // A missing detail entry or a device index of -1 appends
                                    // nothing, but the token is still consumed.
                                    if(saveFileNameDetailData != null && saveFileNameDetailData.IDeviceDataIndex != -1)
                                    {
                                        // DATA placeholders show the width of the value, not its
                                        // content. A String device gives 'S' repeated ISize times.
                                        // Other types give '0' repeated by the zero-padding digit
                                        // count, or a single '0' without padding. Example: a Word
                                        // with padding 5 gives 00000.
                                        DeviceData deviceData = deviceDataArray[saveFileNameDetailData.IDeviceDataIndex];
                                        if (deviceData.DataType == DataType.String)
                                        {
                                            for (int i = 0; i < deviceData.ISize; i++)
                                            {
                                                builder.Append("S");
                                            }
                                        }
                                        else
                                        {
                                            int iInitSize = 1;
                                            if (deviceData.OutputTypeData.BZeroPadding)
                                            {
                                                iInitSize = deviceData.OutputTypeData.IZeroPaddingDigit;
                                            }

                                            for (int i = 0; i < iInitSize; i++)
                                            {
                                                builder.Append("0");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Date tokens use the en-US culture, so names such as ddd come
                                    // out the same on any machine culture.
                                    builder.Append(dateTimeNow.ToString(dictionaryFormat[strKeyFormat],
                                        new System.Globalization.CultureInfo("en-US")));
                                }
                                strFormat = strFormat.Substring(strKeyFormat.Length);
                                bReplaced = true;
                                break;
                            }
                        }
                        // Text that matches no quote and no token, such as '_' or '-', is copied
                        // one character per pass.
                        if (!bReplaced)
                        {
                            builder.Append(strFormat.Substring(0, 1));
                            strFormat = strFormat.Substring(1);
                        }
                    }
                }
            }
            // The separator is added only when a name part exists, so an empty name leaves just
            // the suffix.
            if (!string.IsNullOrEmpty(builder.ToString()))
            {
                builder.Append("_");
            }

            // Report settings always use the spreadsheet sample format. Other types pick binary or
            // CSV from the setting's FileTypeData. The number 1 fills the format's placeholder.
            // Example: a quoted LOG followed by YYYYMMDD, on a CSV setting, gives LOG, an
            // eight-digit date, '_' and the CSV suffix.
            if (settingType == SettingType.Report)
            {
                builder.Append(string.Format(Resources.SaveFileExampleXlsFormat, 1));
            }
            else
            {
                FileTypeData fileTypeData = GetFileTypeData(settingType, settingIndex);

                if (fileTypeData.BBinary)
                {
                    builder.Append(string.Format(Resources.SaveFileExampleBinaryFormat, 1));
                }
                else
                {
                    builder.Append(string.Format(Resources.SaveFileExampleCsvFormat, 1));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 保存ファイルを出力するデータ出力設定用のテキストを取得する
        /// </summary>
        /// <param name="outputTypeData">出力形式データ</param>
        /// <returns>保存ファイル向け出力形式テキスト</returns>
        public static String GetSaveFileNameOutputTypeData(DataType dataType, OutputTypeData outputTypeData)
        {
            // Returns empty for DataType.None and for any type other than Word, DWord, Bcd16 and
            // Bcd32. Those four get decimal or hex text, and when zero padding is on the digit
            // count goes into the format. Output types other than Decimal and Hex also give empty.
            StringBuilder builder = new StringBuilder();
            if (dataType == DataType.None)
            {
                return builder.ToString();
            }
            switch (dataType)
            {
                case DataType.Word:
                case DataType.DWord:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    if (outputTypeData.SaveFileOutputType == SaveFileOutputType.Decimal)
                    {
                        if (outputTypeData.BZeroPadding)
                        {
                            builder.Append(string.Format(Resources.SaveFileOutputTypeDecimalFormat,
                                               outputTypeData.IZeroPaddingDigit));
                        }
                        else
                        {
                            builder.Append(string.Format(Resources.SaveFileOutputTypeDecimalText));
                        }
                    }
                    else if (outputTypeData.SaveFileOutputType == SaveFileOutputType.Hex)
                    {
                        if (outputTypeData.BZeroPadding)
                        {
                            builder.Append(string.Format(Resources.SaveFileOutputTypeHexFormat,
                                                outputTypeData.IZeroPaddingDigit));
                        }
                        else
                        {
                            builder.Append(string.Format(Resources.SaveFileOutputTypeHexText));
                        }
                    }
                    break;
            }

            return builder.ToString();
        }

        /// <summary>
        /// メールに添付するデータ出力設定用のテキストを取得する
        /// </summary>
        /// <param name="outputTypeData">出力形式データ</param>
        /// <returns>メール添付向け出力形式テキスト</returns>
        public static String GetMailContentOutputTypeData(DataType dataType, OutputTypeData outputTypeData)
        {
            // Mail attachment text reuses GetOutputTypeData with a newly built FileTypeData, so
            // the setting's own file type is not consulted.
            return GetOutputTypeData(dataType, outputTypeData, new FileTypeData());
        }

        /// <summary>
        /// 保存ファイル名の最適化を行います。
        /// </summary>
        /// <param name="settingType"></param>
        /// <param name="settingIndex"></param>
        private static void OptimizeSaveFileNameData(SettingType settingType, int settingIndex)
        {
            // Normalizes save-name data. In Simple mode the detail format and the DATA items are
            // reset, because Simple names are built from the flags alone. Detail-mode data is kept
            // as it is.
            DataManager dataManager = GetInstance();

            // 保存ファイル設定
            SaveFileNameData saveFileNameData = null;

            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    if (loggingSaveData != null && loggingSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = loggingSaveData.SaveFileNameData;
                    }
                    break;
                case SettingType.Event:
                    EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    if (eventSaveData != null && eventSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = eventSaveData.SaveFileNameData;
                    }
                    break;
                case SettingType.Report:
                    ReportSaveData reportSaveData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportSaveData;
                    if (reportSaveData != null && reportSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = reportSaveData.SaveFileNameData;
                    }
                    break;
                case SettingType.ExEvent:
                    EventSaveData exEventSaveData = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;
                    if (exEventSaveData != null && exEventSaveData.SaveFileNameData != null)
                    {
                        saveFileNameData = exEventSaveData.SaveFileNameData;
                    }
                    break;
            }

            // 保存ファイル設定が存在する場合
            if (saveFileNameData != null)
            {
                // ファイル設定種別が簡易の場合は後で保存ファイル名（例）を生成するためフォーマットは初期値とする
                if (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
                {
                    // A temporary default instance supplies the initial format string, so that
                    // default is defined only in SaveFileNameData.
                    SaveFileNameData wkSaveFileNameData = new SaveFileNameData();
                    // 保存ファイル名フォーマットのみ初期化
                    saveFileNameData.StrSaveFileNameFormat = wkSaveFileNameData.StrSaveFileNameFormat;

                    // Each detail slot is replaced by a new default SaveFileNameDetailData, which
                    // drops any DATA device binding.
                    for (int i = 0; i < saveFileNameData.SaveFileNameDetailDataArray.Length; i++)
                    {
                        saveFileNameData.SaveFileNameDetailDataArray[i] = new SaveFileNameDetailData();
                    }
                }
            }
        }

        /// <summary>
        /// メール送信時に最適化を行います。
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        private static void OptimizeMailContentDetailData(SettingType settingType, int settingIndex)
        {
            // インスタンス取得
            DataManager dataManager = GetInstance();

            // メール送信設定
            bool bMailSend = false;
            // メール内容設定
            MailContentData mailContentData = null;

            // Collects the mail-send flag and the mail content of the transfer settings; only
            // Logging, Event and Report are looked at here. bMailSend stays false when the
            // transfer data or its content is missing.
            switch (settingType)
            {
                case SettingType.Logging:
                    LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
                    if (loggingTransferData != null && loggingTransferData.MailContentData != null)
                    {
                        // メール送信設定
                        bMailSend = loggingTransferData.BMailSend;
                        // メール内容設定
                        mailContentData = loggingTransferData.MailContentData;
                    }

                    break;
                case SettingType.Event:
                    EventTransferData eventTransferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
                    if (eventTransferData != null && eventTransferData.MailContentData != null)
                    {
                        // メール送信設定
                        bMailSend = eventTransferData.BMailSend;
                        // メール内容設定
                        mailContentData = eventTransferData.MailContentData;
                    }
                    break;
                case SettingType.Report:
                    ReportTransferData reportTransferData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData;
                    if (reportTransferData != null && reportTransferData.MailContentData != null)
                    {
                        // メール送信設定
                        bMailSend = reportTransferData.BMailSend;
                        // メール内容設定
                        mailContentData = reportTransferData.MailContentData;
                    }
                    break;
            }

            // 内容設定が存在する場合
            if (mailContentData != null)
            {
                // 内容設定に付加タグが設定されていない場合
                if (!bMailSend || mailContentData.MailContentType == MailContentType.Simple)
                {
                    // Tags are switched off when mail is not sent or when the content type is
                    // Simple.
                    mailContentData.BTag = false;
                }
                // The detail entries are reset whenever tags are not in use, whether BTag was just
                // cleared or was already off. Example: mail sending on, Detail content and BTag
                // false resets the details and leaves BTag unchanged.
                if (!bMailSend || mailContentData.MailContentType == MailContentType.Simple
                    || !mailContentData.BTag)
                {
                    // 内容設定に付加タグが設定されていない場合は詳細設定の値を初期化する
                    for (int i = 0; i < mailContentData.MailContentDetailDataArray.Length; i++)
                    {
                        mailContentData.MailContentDetailDataArray[i] = new MailContentDetailData();
                    }
                }
            }

            // Event settings also carry a separate EventMailData. It is cleaned the same way but
            // depends only on its own BMailSend and BTag flags.
            switch (settingType)
            {
                case SettingType.Event:
                    EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                    if (eventMailData != null)
                    {
                        // 内容設定に付加タグが設定されていない場合
                        if (!eventMailData.BMailSend)
                        {
                            eventMailData.BTag = false;
                        }
                        if (!eventMailData.BMailSend || !eventMailData.BTag)
                        {
                            // 内容設定に付加タグが設定されていない場合は詳細設定の値を初期化する
                            for (int i = 0; i < eventMailData.MailContentDetailDataArray.Length; i++)
                            {
                                eventMailData.MailContentDetailDataArray[i] = new MailContentDetailData();
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        #region 画面イベント制御用

        /// <summary>
        /// ロギング内容設定画面からロギング設定のインデックスを取得します。
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        /// <returns>レポート内容設定のロギング内容設定でのロギング設定のインデックス</returns>
        public static int GetLoggingLayoutSettingIndex(SettingType settingType, int settingIndex)
        {
            // インスタンス取得
            DataManager dataManager = GetInstance();
            // 戻り値初期化
            int iLoggingSettingIndex = -1;
            // Only report settings link to a logging setting; every other type returns -1.
            switch (settingType)
            {
                case SettingType.Report:
                    // レポート設定
                    ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
                    // Scans the layouts in order and returns the ILoggingNum of the first Logging
                    // layout whose number is not -1. Null layouts and non-logging layouts are
                    // skipped. If none qualifies the result stays -1.
                    foreach (ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray)
                    {
                        if (reportLayoutData != null &&
                            reportLayoutData.ReportSettingType == ReportSettingType.Logging)
                        {
                            // ロギング内容設定
                            LoggingLayoutData loggingLayoutData = reportLayoutData.LoggingLayoutData;
                            if (loggingLayoutData != null && loggingLayoutData.ILoggingNum != -1)
                            {
                                iLoggingSettingIndex = loggingLayoutData.ILoggingNum;
                                break;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return iLoggingSettingIndex;
        }
        #endregion
        #region メール関連

        /// <summary>
        /// 再送容量の算出を行う
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>再送容量テキスト</returns>
        public static String GetResendCapacityText(int count)
        {
            // 件数×8÷1024を小数点第２位以下で切り上げ、小数点第１位までの表示とする
            String text = String.Format("{0:f1}",
                            Math.Ceiling(
                                (decimal)count * 8 / 1024 * 10
                                ) / 10);
            // The count is multiplied by 8, divided by 1024, then rounded up at the first decimal
            // place using decimal arithmetic. Example: 100 gives 800 / 1024 = 0.78125, times 10 is
            // 7.8125, the ceiling is 8, and the text is "0.8". A count of 0 gives "0.0". The
            // decimal separator follows the current culture.
            return text;
        }

        /// <summary>
        /// 変換タグにtagTextが含まれているか
        /// </summary>
        /// <param name="list">チェック対象のリスト</param>
        /// <param name="mailType">メール内容種別</param>
        /// <param name="tagName">タグ文字</param>
        /// <returns>true:含まれている false:含まれていない</returns>
        public static bool IsContainsListData(List<String> list,
                                              MailType mailType, String tagName)
        {
            // Returns true at the first string whose tags parse and include tagName. A string that
            // fails to parse is skipped and does not end the search. An empty list gives false.
            foreach (String str in list)
            {
                List<String> convertTagList;
                // 未変換のタグを変換する。
                bool bResult = GetConvertTagList(str, mailType, out convertTagList);

                if (bResult)
                {
                    if (convertTagList.Contains(tagName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列に含まれるタグ文字を取得する
        /// </summary>
        /// <param name="tagText">タグ文字</param>
        /// <param name="mailType">メール内容種別</param>
        /// <param name="convertTagList">一致したタグ文字のリスト</param>
        /// <returns>true:タグ文字取得成功 false:タグ文字取得失敗</returns>
        public static bool GetConvertTagList(String tagText, MailType mailType,
                                                out List<String> convertTagList)
        {
            // リスト初期化
            convertTagList = new List<string>();
            // タグのマッピング取得
            Dictionary<String, String> dictTag = GetMailContentTagMap(mailType);
            // Walks the text from left to right. At each position the tag keys from
            // GetMailContentTagMap for mailType are tried in turn, and a match is recorded and
            // skipped whole. Empty text returns true with an empty list.
            while (tagText.Length > 0)
            {
                bool bMatched = false;
                foreach (String strFrom in dictTag.Keys)
                {
                    // タグに指定されている文字であれば
                    if (tagText.StartsWith(strFrom))
                    {
                        // 指定したタグ
                        convertTagList.Add(strFrom);
                        tagText = tagText.Substring(strFrom.Length);
                        bMatched = true;
                        break;
                    }
                }
                if (!bMatched)
                {
                    // それ以外の文字は変換なしなので一文字づつ確定

                    // 指定したタグ以外の文字は変換しない
                    String strText = tagText.Substring(0, 1);
                    // タグ文字のうち変換対象は＜＞であり
                    // これ以外の＜＞が指定されていた場合はエラーとする
                    if (strText == "<" || strText == ">")
                    {
                        // A '<' or '>' that does not begin a known tag makes the text invalid.
                        // False is returned and the list keeps only the tags found before that
                        // point. Example: "a<b" fails at the '<'.
                        return false;
                    }
                    // Any other unmatched character is plain text. It is skipped one at a time and
                    // never added to the list.
                    tagText = tagText.Substring(1);
                }
            }
            return true;
        }

        #endregion
    }
}
