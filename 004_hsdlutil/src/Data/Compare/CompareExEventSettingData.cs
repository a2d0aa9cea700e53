/*
 * Compares two extended event settings, a source and a target, field by field, and returns a list
 * of CompareErrorItem entries. Each entry carries a category path built by joining resource
 * strings with Resources.PartString. The constructor stores both settings and the event number,
 * and passes each side's device array and file type data to the base class. CompareAll checks the
 * event name, then calls the private per-category comparers in a fixed order and concatenates
 * their results, so the output follows that order. Nested fields are compared only when both sides
 * agree on the enabling flags, device types or data types, so a higher-level mismatch yields one
 * entry rather than a cascade.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    /// <summary>
    /// 拡張イベント設定の比較を行います。
    /// </summary>
    public class CompareExEventSettingData : CompareCommonSettingData
    {
        /// <summary>
        /// Source side of the comparison, read only by CompareAll, which hands its sub-objects to
        /// the per-category methods.
        /// </summary>
        private ExEventSettingData sourceExEventSettingData;
        /// <summary>
        /// Target side. Checks treat both sides alike, except that labels in the condition array
        /// are built from source values only.
        /// </summary>
        private ExEventSettingData targetExEventSettingData;
        /// <summary>
        /// Event number appended to the top category label in CompareAll. The constructor always
        /// overwrites the empty default, and a null argument would concatenate as an empty segment.
        /// </summary>
        private string eventNum = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompareExEventSettingData(ExEventSettingData source, ExEventSettingData target, string eventNum)
            : base(source.EventSettingData.DeviceDataArray, source.EventSettingData.FileTypeData,
                target.EventSettingData.DeviceDataArray, target.EventSettingData.FileTypeData,
                SettingType.ExEvent)
        {
            // The base initializer has already dereferenced source.EventSettingData and
            // target.EventSettingData before these assignments run. Neither argument nor its
            // EventSettingData may therefore be null, or construction throws
            // NullReferenceException.
            sourceExEventSettingData = source;
            targetExEventSettingData = target;
            this.eventNum = eventNum;
        }

        /// <summary>
        /// 拡張イベント設定全体の比較処理を行います。
        /// </summary>
        public List<CompareErrorItem> CompareAll()
        {
            // 親カテゴリ名
            string parentCategoryName = Resources.CompareText_ExEventSettingData + Resources.PartString + eventNum;

            // Collects every difference found. The method returns this list even when nothing
            // differs, so callers get an empty list rather than null for matching settings.
            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();
            // Receives each sub-comparison's result in turn. Every private helper builds and
            // returns a fresh list, so AddRange only appends entries and no list is shared between
            // calls.
            List<CompareErrorItem> ret = null;

            // イベント名称
            if (sourceExEventSettingData.EventSettingData.StrEventName != targetExEventSettingData.EventSettingData.StrEventName)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                    Resources.CompareText_StrExEventSettingDataName));

            // The interval is compared first. Each helper receives the top label, so every path it
            // builds starts with the extended-event text and the event number.
            ret = CompareEventIntervalData(sourceExEventSettingData.EventSettingData.EventIntervalData,
                targetExEventSettingData.EventSettingData.EventIntervalData, parentCategoryName);
            // Appending right after each call keeps entries grouped by category in the order the
            // calls are made.
            lstCompareErrorItem.AddRange(ret);

            // The condition array comparison walks a fixed 10000 slots with nested loops, so it
            // dominates the cost of CompareAll.
            ret = CompareExEventConditionDataArray(sourceExEventSettingData.ExEventConditionDataArray,
                targetExEventSettingData.ExEventConditionDataArray, parentCategoryName);
            lstCompareErrorItem.AddRange(ret);

            // CSV output settings come next. Date title and format are compared only when both
            // sides enable date output.
            ret = CompareEventCsvData(sourceExEventSettingData.EventSettingData.EventCsvData,
                targetExEventSettingData.EventSettingData.EventCsvData, parentCategoryName);
            lstCompareErrorItem.AddRange(ret);

            // Save settings cover the file name, the switching types and conditions, the start
            // file name, the file count and excess handling.
            ret = CompareEventSaveData(sourceExEventSettingData.EventSettingData.EventSaveData,
                targetExEventSettingData.EventSettingData.EventSaveData, parentCategoryName);
            lstCompareErrorItem.AddRange(ret);

            // Transfer settings are compared last, so their entries always appear at the end of
            // the returned list.
            ret = CompareEventTransferData(sourceExEventSettingData.EventSettingData.EventTransferData,
                targetExEventSettingData.EventSettingData.EventTransferData, parentCategoryName);
            lstCompareErrorItem.AddRange(ret);

            return lstCompareErrorItem;
        }

        #region 基本カテゴリ毎比較

        /// <summary>
        /// 拡張イベント設定と現在の拡張イベント設定の比較処理を行います。
        /// </summary>
        private List<CompareErrorItem> CompareEventTransferData(EventTransferData source, EventTransferData target,
            string parentSettingName)
        {
            // 親カテゴリ名
            string parentCategoryName = parentSettingName + Resources.PartString +
                Resources.CompareText_EventSaveData + Resources.PartString +
                Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                Resources.CompareText_EventTransferData;

            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();

            // The FTP transfer flag is reported on its own whenever it differs, whatever the index
            // values are.
            if (source.BFtpTransfer != target.BFtpTransfer)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_FtpTransfer + Resources.PartString +
                    Resources.CompareText_BEventFtpTransfer));

            // ファイル送信情報が有りの場合のみチェック
            if (source.BFtpTransfer && target.BFtpTransfer)
            {
                // The index fields are compared only inside this block, which needs transfer
                // enabled on both sides. Example: source on with index 3, target off with index 5
                // yields one entry for the flag, not two.
                if (source.IFtpDataIndex1 != target.IFtpDataIndex1)
                    lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                        Resources.CompareText_FtpTransfer + Resources.PartString+ 
                        Resources.CompareText_BEventFtpTransfer + Resources.PartString +
                        Resources.CompareText_IEventFtpDataIndex1));
                // Each index slot yields its own entry under the same prefix, so differences in
                // all three indices produce three entries.
                if (source.IFtpDataIndex2 != target.IFtpDataIndex2)
                    lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                        Resources.CompareText_FtpTransfer + Resources.PartString + 
                        Resources.CompareText_BEventFtpTransfer + Resources.PartString +
                        Resources.CompareText_IEventFtpDataIndex2));
                if (source.IFtpDataIndex3 != target.IFtpDataIndex3)
                    lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                        Resources.CompareText_FtpTransfer + Resources.PartString +
                        Resources.CompareText_BEventFtpTransfer + Resources.PartString +
                        Resources.CompareText_IEventFtpDataIndex3));
            }

            // This list is empty when both sides have transfer disabled, whatever their indices,
            // or when both have it enabled and all three indices match.
            return lstCompareErrorItem;
        }

        /// <summary>
        /// 拡張イベント設定と現在の拡張イベント設定の比較処理を行います。
        /// </summary>
        private List<CompareErrorItem> CompareEventSaveData(EventSaveData source, EventSaveData target,
            string parentSettingName)
        {
            // 親カテゴリ名
            string parentCategoryName = parentSettingName + Resources.PartString +
                Resources.CompareText_EventSaveData;

            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();

            // The C# string != compares by value, ordinally and case-sensitively. A null file name
            // therefore counts as different from an empty one.
            if (source.StrFileName != target.StrFileName)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                    Resources.CompareText_EventSaveFile + Resources.PartString +
                    Resources.CompareText_StrEventSaveDataFileName));

            // The three switching-type flags (line, file size, condition) are compared
            // independently, so one setting can report up to three flag entries at once.
            if (source.BFileChangeLine != target.BFileChangeLine)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                   Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString + 
                   Resources.CompareText_EventSaveFileChangeType + Resources.PartString + 
                   Resources.CompareText_EventSaveFileChangeTypeLine));

            if (source.BFileChangeFileSize != target.BFileChangeFileSize)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString +  
                    Resources.CompareText_EventSaveFileChangeTypeFileSize));

            if (source.BFileChangeCondition != target.BFileChangeCondition)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + 
                    Resources.CompareText_EventSaveFileChangeTypeCondition));

            // Line size counts only when both sides switch by line. Example: source line-on with
            // 100 and target line-off with 200 reports only the flag entry above.
            if (source.BFileChangeLine && target.BFileChangeLine && source.ILineSize != target.ILineSize)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString + 
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + 
                    Resources.CompareText_IEventSaveDataLineSize));

            // File size follows the same rule: it is compared only when both sides switch by file
            // size, otherwise only the flag difference appears.
            if (source.BFileChangeFileSize && target.BFileChangeFileSize && source.IFileSize != target.IFileSize)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + 
                    Resources.CompareText_IEventSaveDataFileSize));

            // 条件
            if (source.BFileChangeCondition && target.BFileChangeCondition)
            {
                // カテゴリ名
                string categoryName = parentCategoryName + Resources.PartString +
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType;

                // Holds the lists returned by the base-class condition helpers. It is assigned
                // only on the paths that call them.
                List<CompareErrorItem> ret = null;

                // A single-versus-compound mismatch is reported once, and neither
                // SimpleConditionData nor ConditionCompareDataArray is then compared, since each
                // side uses a different one of these fields.
                if (source.BComplex != target.BComplex)
                    lstCompareErrorItem.Add(new CompareErrorItem(categoryName + Resources.PartString +
                        Resources.CompareText_EventSaveFileChangeCondition + Resources.PartString + 
                        Resources.CompareText_SingleCompound));
                else
                {
                    // 単純条件データ
                    if (!source.BComplex && !target.BComplex)
                    {
                        // Both sides use a simple condition. A base-class helper compares the
                        // single condition record, given the category path, a label joining the
                        // change-condition and simple-condition texts, an empty string and the
                        // condition-data label.
                        ret = CompareTriggerConditionCompareData(source.SimpleConditionData,
                            target.SimpleConditionData, categoryName,
                            Resources.CompareText_EventSaveFileChangeCondition + Resources.PartString +
                            Resources.CompareText_SimpleCondition, string.Empty, Resources.CompareText_ConditionData);

                        // Whatever the helper reports is merged into this method's list in place.
                        lstCompareErrorItem.AddRange(ret);
                    }

                    // 複合条件データ
                    if (source.BComplex && target.BComplex)
                    {
                        // 上位階層名
                        string compoundCategoryName = categoryName + Resources.PartString +
                        Resources.CompareText_EventSaveFileChangeCondition +
                        Resources.PartString + Resources.CompareText_CompoundCondition;

                        // Differing combination types give one entry labelled with the compound
                        // category path itself. The individual conditions are then not compared.
                        if (source.CombinationType != target.CombinationType)
                        {
                            // Error 条件結合種別
                            lstCompareErrorItem.Add(new CompareErrorItem(compoundCategoryName));
                        }
                        else
                        {
                            // 基本階層名
                            string settingName = Resources.CompareText_ConditionData;

                            // Combination types match, so both condition arrays go to the
                            // base-class array helper, each tagged ComplexType.Compare and placed
                            // under the compound category path with the condition-type label.
                            ret = CompareTrigerConditionCompareDataArray(source.ConditionCompareDataArray,
                                ComplexType.Compare, target.ConditionCompareDataArray, ComplexType.Compare,
                                compoundCategoryName, Resources.CompareText_ConditionType, settingName);

                            lstCompareErrorItem.AddRange(ret);
                        }
                    }
                }
            }

            // 開始FIle名称
            string saveFileNameParentName = parentCategoryName + Resources.PartString +
                Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                Resources.CompareText_EventSaveFileChangeName;

            // The start file name data is compared unconditionally, whichever switching types are
            // enabled on either side.
            List<CompareErrorItem> errors = null;

            // A base-class helper compares the save file name data and builds its entries under
            // the start-file-name path assembled above.
            errors = CompareSaveFileNameData(source.SaveFileNameData, target.SaveFileNameData,
                saveFileNameParentName);
            lstCompareErrorItem.AddRange(errors);

            // File count and file excess handling are also compared regardless of the switching
            // flags, each as a separate entry.
            if (source.IFileCount != target.IFileCount)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_IEventSaveDataFileCount + Resources.PartString + 
                    Resources.CompareText_IEventSaveDataFileCount));

            if (source.FileExcessType != target.FileExcessType)
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_IEventSaveDataFileCount + Resources.PartString +
                    Resources.CompareText_EventSaveDataFileExcess));

            // The order is: file name, switching flags, sizes, condition details, start file name,
            // then count and excess.
            return lstCompareErrorItem;
        }

        /// <summary>
        /// 拡張イベント設定と現在の拡張イベント設定の比較処理を行います。
        /// </summary>
        private List<CompareErrorItem> CompareEventCsvData(EventCsvData source, EventCsvData target,
            string parentSettingName)
        {
            // 親カテゴリ名
            string parentCategoryName = parentSettingName + Resources.PartString +
                Resources.CompareText_EventCsvData;

            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();

            // A date-output flag mismatch is reported on its own. Title and format are examined
            // only when both sides enable date output.
            if (source.BDateFormat != target.BDateFormat)
            {
                // Error 日付データ出力の有無
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventDateOutputLine + Resources.PartString + 
                    Resources.CompareText_BEventDataFormat));
            }

            // When both sides have date output disabled, differing titles or formats produce no
            // entries.
            if (source.BDateFormat && target.BDateFormat)
            {
                // A differing title and a differing format give two separate entries under the
                // same date-output path.
                if (source.StrDateTitle != target.StrDateTitle)
                    lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                    Resources.CompareText_EventDateOutputLine + Resources.PartString + 
                        Resources.CompareText_BEventDataFormat + Resources.PartString + 
                        Resources.CompareText_StrEvebtDateTitle));

                if (source.StrDateFormat != target.StrDateFormat)
                    lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString + 
                        Resources.CompareText_EventDateOutputLine + Resources.PartString + 
                        Resources.CompareText_BEventDataFormat + Resources.PartString + 
                        Resources.CompareText_StrEventDataFormat));
            }

            // This list is empty when the flags match and, if date output is enabled, both strings
            // also match.
            return lstCompareErrorItem;
        }

        /// <summary>
        /// 拡張イベント設定と現在の拡張イベント設定の比較処理を行います。
        /// </summary>
        private List<CompareErrorItem> CompareEventIntervalData(EventIntervalData source, EventIntervalData target,
            string parentSettingName)
        {
            // 親カテゴリ名
            string parentCategoryName = parentSettingName + Resources.PartString +
                Resources.CompareText_EventIntervalData;

            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();

            // The seconds value is the only interval field checked here, so it yields at most one
            // entry.
            if (source.ISecond != target.ISecond)
                // Error 時間指定（秒）
                lstCompareErrorItem.Add(new CompareErrorItem(parentCategoryName + Resources.PartString +
                    Resources.CompareText_EventIntervalLow + Resources.PartString + 
                    Resources.CompareText_SamplingInterval + Resources.PartString +
                    Resources.CompareText_TimeSpecification));

            // Holds zero or one entry.
            return lstCompareErrorItem;
        }

        /// <summary>
        /// 拡張イベント設定と現在の拡張イベント設定の比較処理を行います。
        /// </summary>
        private List<CompareErrorItem> CompareExEventConditionDataArray(ExEventConditionData[] source,
            ExEventConditionData[] target, string parentSettingName)
        {
            // 親カテゴリ名
            string parentCategoryName = parentSettingName + Resources.PartString +
                Resources.CompareText_EventConditionDataArray;

            // Entries are added slot by slot in ascending index order.
            List<CompareErrorItem> lstCompareErrorItem = new List<CompareErrorItem>();

            // The fixed bound of 10000 means both arrays must have at least that many elements, or
            // indexing throws IndexOutOfRangeException. A slot null on both sides is skipped
            // entirely.
            for (int i = 0; i < 10000; i++)
            {
                // 拡張イベント名称判断
                if (source[i] != null || target[i] != null)
                {
                    // Builds the slot label. It stays null when both slots exist and the source
                    // event name is null or empty.
                    string text = null;
                    if (source[i] == null || target[i] == null)
                    {
                        // When one side is missing, the label is the one-based slot number padded
                        // to five digits. Example: i = 41 gives 00042.
                        text = string.Format("{0:D5}", i + 1);
                    }
                    // A non-empty source event name replaces the label with number, colon text and
                    // name. Example: slot 0 named Start gives 00001, the colon resource, then
                    // Start. A null text would concatenate as an empty final segment.
                    if (source[i] != null && !string.IsNullOrEmpty(source[i].EventName))
                    {
                        text = string.Format("{0:D5}", i + 1) + Resources.CompareText_colon + source[i].EventName;
                    }

                    string parentName = parentCategoryName + Resources.PartString + text;
                    // A slot present on only one side gives a single entry for the whole slot, and
                    // none of its fields are compared.
                    if (source[i] == null || target[i] == null)
                    {
                        // Error 拡張イベント設定データ配列
                        lstCompareErrorItem.Add(new CompareErrorItem(parentName));
                    }
                    else
                    {
                        // Error イベント名称
                        if (source[i].EventName != target[i].EventName)
                        {
                            // The path reflects the source name only. If only the target has a
                            // name, the label falls back to the number or stays empty.
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataEventName));
                        }

                        // 監視デバイス任意データ１
                        ExDeviceInfo sourceExDeviceInfo75000 = DataManager.GetExDeviceInfo(
                            source[i].MonitoringData1.DeviceData.StrDeviceStart,
                            ExEventDeviceType.Monitoring);
                        // Device info is resolved for both monitoring devices before any check,
                        // because the bit and word checks below branch on the resolved DeviceType,
                        // not on the stored DataType.
                        ExDeviceInfo targetExDeviceInfo75000 = DataManager.GetExDeviceInfo(
                            target[i].MonitoringData1.DeviceData.StrDeviceStart,
                            ExEventDeviceType.Monitoring);
                        // Device start, data type, condition type and comment of the first
                        // monitoring item are compared unconditionally once both slots exist.
                        if (source[i].MonitoringData1.DeviceData.StrDeviceStart != target[i].MonitoringData1.DeviceData.StrDeviceStart)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataDeviceStart));
                        }
                        if (source[i].MonitoringData1.DeviceData.DataType != target[i].MonitoringData1.DeviceData.DataType)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataDataType));
                        }

                        // 比較条件種別
                        if (source[i].MonitoringData1.CompareConditionType != target[i].MonitoringData1.CompareConditionType)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataCompareConditionType));
                        }

                        // ビット判定値は両方がビット型デバイスの時、比較対象
                        if ((sourceExDeviceInfo75000.DeviceType == DeviceType.Bit &&
                            targetExDeviceInfo75000.DeviceType == DeviceType.Bit) &&
                            source[i].MonitoringData1.BitValueType != target[i].MonitoringData1.BitValueType)
                        {
                            // The bit value counts only when both devices resolve to bit type.
                            // When their device types differ, neither the bit nor the word value
                            // is compared for this item.
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataBitValueType));
                        }

                        // ワード値は両方がワード型デバイスで、かつ、CSE以外の場合、比較対象
                        if (sourceExDeviceInfo75000.DeviceType == DeviceType.Word &&
                            targetExDeviceInfo75000.DeviceType == DeviceType.Word &&
                            source[i].MonitoringData1.CompareConditionType != CompareConditionType.CSE &&
                            target[i].MonitoringData1.CompareConditionType != CompareConditionType.CSE &&
                            source[i].MonitoringData1.WordValue != target[i].MonitoringData1.WordValue)
                        {
                            // The word value is skipped when either side uses CSE. For example, a
                            // word-device pair whose target condition type is CSE reports only the
                            // condition-type difference, even if the word values differ.
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataWordValue));
                        }

                        // コメント
                        if (source[i].MonitoringData1.Comment != target[i].MonitoringData1.Comment)
                        {
                            // Comments are compared as strings, ordinally and case-sensitively, so
                            // differences in case alone produce an entry.
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition1 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataComment));
                        }

                        // 監視デバイス任意データ２
                        ExDeviceInfo sourceExDeviceInfo85000 = DataManager.GetExDeviceInfo(
                            source[i].MonitoringData2.DeviceData.StrDeviceStart,
                            ExEventDeviceType.Monitoring);
                        // The second monitoring item repeats the checks of the first with its own
                        // device lookups, labelled under the condition-2 text.
                        ExDeviceInfo targetExDeviceInfo85000 = DataManager.GetExDeviceInfo(
                            target[i].MonitoringData2.DeviceData.StrDeviceStart,
                            ExEventDeviceType.Monitoring);
                        if (source[i].MonitoringData2.DeviceData.StrDeviceStart != target[i].MonitoringData2.DeviceData.StrDeviceStart)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataDeviceStart));
                        }
                        if (source[i].MonitoringData2.DeviceData.DataType != target[i].MonitoringData2.DeviceData.DataType)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataDataType));
                        }

                        // 比較条件種別
                        if (source[i].MonitoringData2.CompareConditionType != target[i].MonitoringData2.CompareConditionType)
                        {
                            // A condition-type difference is reported even when it also suppresses
                            // the word value check below.
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataCompareConditionType));
                        }

                        // ビット判定値は両方がビット型デバイスの時、比較対象
                        if ((sourceExDeviceInfo85000.DeviceType == DeviceType.Bit &&
                            targetExDeviceInfo85000.DeviceType == DeviceType.Bit) &&
                            source[i].MonitoringData2.BitValueType != target[i].MonitoringData2.BitValueType)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataBitValueType));
                        }

                        // ワード値は両方がワード型デバイスで、かつ、CSE以外の場合、比較対象
                        if (sourceExDeviceInfo85000.DeviceType == DeviceType.Word &&
                            targetExDeviceInfo85000.DeviceType == DeviceType.Word &&
                            source[i].MonitoringData2.CompareConditionType != CompareConditionType.CSE &&
                            target[i].MonitoringData2.CompareConditionType != CompareConditionType.CSE &&
                            source[i].MonitoringData2.WordValue != target[i].MonitoringData2.WordValue)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataWordValue));
                        }

                        // コメント
                        if (source[i].MonitoringData2.Comment != target[i].MonitoringData2.Comment)
                        {
                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString +
                                Resources.CompareText_StrExEventSettingDataCondition2 +
                                Resources.PartString + Resources.CompareText_StrExEventSettingDataComment));
                        }

                        // デバイス現在値
                        for (int j = 0; j < 10; j++)
                        {
                            // Ten current-value entries are examined per slot, so each
                            // CurrentValueDataArray needs at least ten elements.
                            ExEventConditionCurrentValueData sourceCurrentValueData = source[i].CurrentValueDataArray[j];
                            ExEventConditionCurrentValueData targetCurrentValueData = target[i].CurrentValueDataArray[j];

                            // Entries null on both sides are skipped, just as empty slots are
                            // skipped in the outer loop.
                            if (sourceCurrentValueData != null || targetCurrentValueData != null)
                            {
                                string partString = null;
                                if (sourceCurrentValueData == null || targetCurrentValueData == null)
                                {
                                    // When one side is missing, the label is the one-based entry
                                    // number padded to two digits. Example: j = 0 gives 01 and j =
                                    // 9 gives 10.
                                    partString = string.Format("{0:D2}", j + 1);
                                }
                                if (sourceCurrentValueData != null && !string.IsNullOrEmpty(sourceCurrentValueData.DeviceData.StrDeviceStart))
                                {
                                    // A non-empty source device start extends the label with the
                                    // colon text and that device. When both entries exist and the
                                    // source start is empty, the label stays null and concatenates
                                    // as empty.
                                    partString = string.Format("{0:D2}", j + 1) + Resources.CompareText_colon + sourceCurrentValueData.DeviceData.StrDeviceStart;
                                }

                                // An entry present on only one side is reported once, and its
                                // fields are not compared.
                                if (sourceCurrentValueData == null || targetCurrentValueData == null)
                                {
                                    // Error デバイス現在値データ配列
                                    lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString));
                                }
                                else
                                {
                                    // デバイス開始番号
                                    if (sourceCurrentValueData.DeviceData.StrDeviceStart != targetCurrentValueData.DeviceData.StrDeviceStart)
                                    {
                                        lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString + Resources.PartString + Resources.CompareText_StrExEventSettingDataDeviceStart));
                                    }

                                    // データ種別
                                    if (sourceCurrentValueData.DeviceData.DataType != targetCurrentValueData.DeviceData.DataType)
                                    {
                                        // When one side is a string and the other is not, only
                                        // this data-type entry is reported. Neither size nor
                                        // output type is compared for that pair.
                                        lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString + Resources.PartString + Resources.CompareText_StrExEventSettingDataDataType));
                                    }

                                    // 文字列の場合には「サイズ」と「出力形式」
                                    if (sourceCurrentValueData.DeviceData.DataType == DataType.String && targetCurrentValueData.DeviceData.DataType == DataType.String)
                                    {
                                        // サイズ
                                        if (sourceCurrentValueData.DeviceData.ISize != targetCurrentValueData.DeviceData.ISize)
                                        {
                                            // Error サイズ
                                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString + Resources.PartString + Resources.CompareText_StrExEventSettingDataSize));
                                        }
                                    }
                                    else if (sourceCurrentValueData.DeviceData.DataType != DataType.String && targetCurrentValueData.DeviceData.DataType != DataType.String)
                                    {
                                        // 出力形式
                                        NumberCsvOutputType sourceType = sourceCurrentValueData.DeviceData.OutputTypeData.NumberCsvOutputType;
                                        // Both sides are non-string here, so the output type is
                                        // compared and kept for the digit check below.
                                        NumberCsvOutputType targetType = targetCurrentValueData.DeviceData.OutputTypeData.NumberCsvOutputType;
                                        if (sourceType != targetType)
                                        {
                                            // Error 出力形式
                                            lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString + Resources.PartString + Resources.CompareText_StrExEventSettingDataOutputType));
                                        }

                                        // 出力形式の比較が同じで「固定小数点」「任意小数桁」場合は、「小数桁数」を比較する
                                        if (((sourceType == NumberCsvOutputType.Decimal && targetType == NumberCsvOutputType.Decimal) ||
                                         ((sourceType == NumberCsvOutputType.Index && targetType == NumberCsvOutputType.Index))))
                                        {
                                            // The digit count matters only when both sides use
                                            // Decimal or both use Index. A Decimal-versus-Index
                                            // pair reports the output-type difference alone.
                                            if (sourceCurrentValueData.DeviceData.OutputTypeData.IDigit != targetCurrentValueData.DeviceData.OutputTypeData.IDigit)
                                            {
                                                // Error 小数桁数
                                                lstCompareErrorItem.Add(new CompareErrorItem(parentName + Resources.PartString + Resources.CompareText_StrExEventSettingDataCurrentValue + Resources.PartString + partString + Resources.PartString + Resources.CompareText_StrExEventSettingDataOutputType + Resources.PartString + Resources.CompareText_IDigit));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Entries are ordered by slot, and within a slot by name, monitoring item 1,
            // monitoring item 2, then current values 01 to 10.
            return lstCompareErrorItem;
        }

        #endregion
    }
}
