/*
 * Compares two report settings and returns a flat list of CompareErrorItem entries, one per
 * differing setting. Each entry is labelled with a path built from resource strings joined by
 * PartString. CompareAll is the only public entry point. It checks the report name, then calls one
 * private comparer per section in a fixed order and appends each result, so the output keeps that
 * order. Each comparer adds its own section label to the path it receives and passes the longer
 * path down. Mode- or flag-dependent fields are compared only when both sides share that mode, so
 * a mode difference gives one entry rather than a cascade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    /// <summary>
    /// レポート設定データのクラスを定義します。
    /// </summary>
    public class CompareReportSettingData : CompareCommonSettingData
    {
        /// <summary>
        /// Report number added to the top-level path in CompareAll, so every entry shows which
        /// report it belongs to. It is used only as text and is never parsed.
        /// </summary>
        private string reportNum = "";//レポート番号

        /// <summary>
        /// Both settings are kept for the object's lifetime and read only by CompareAll. This class
        /// does not modify them, so calling CompareAll again on unchanged data gives the same list.
        /// </summary>
        private ReportSettingData sourceReportSettingData;
        private ReportSettingData targetReportSettingData;

        /// <summary>
        /// The base constructor reads source.DeviceDataArray and target.DeviceDataArray before this
        /// body runs, so a null source or target throws NullReferenceException at construction. The
        /// two null arguments and SettingType.Report are passed to the base unchanged.
        /// </summary>
        public CompareReportSettingData(ReportSettingData source, ReportSettingData target, string _reportNum)
            : base(source.DeviceDataArray, null, target.DeviceDataArray, null, SettingType.Report)
        {
            // Stored after the base call so CompareAll can reach the section objects that the base
            // constructor does not receive.
            sourceReportSettingData = source;
            targetReportSettingData = target;
            reportNum = _reportNum;
        }

        /// <summary>
        /// 全て比較します。
        /// </summary>
        /// <returns>設定の差異のリスト</returns>
        public List<CompareErrorItem> CompareAll()
        {
            //親設定名を生成
            string parentSettingName = Properties.Resources.CompareText_ReportSettingData + Properties.Resources.PartString + reportNum;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Holds each section's result before it is appended. It is reassigned for every
            // section, so nothing carries over from one section to the next.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //レポート名
            if (sourceReportSettingData.StrReportName != targetReportSettingData.StrReportName)
            {
                // The name is compared with ordinal string inequality, so a difference only in
                // case or trailing spaces is reported, and null against an empty string also
                // counts as a difference. The entry path is the report path followed by PartString
                // and the name label.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_StrReportName));
            }
            //レポート間隔
            tempCompareErrorItemList = CompareReportIntervalData(sourceReportSettingData.ReportIntervalData, targetReportSettingData.ReportIntervalData, parentSettingName);
            // AddRange copies a section's entries in their existing order, and an empty section
            // list adds nothing. Sections are appended in this order: interval, layouts, Excel,
            // trigger, filter, save, transfer. The caller sees the entries in that order.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //レポートレイアウト配列
            tempCompareErrorItemList = CompareReportLayoutDataArray(sourceReportSettingData.ReportLayoutDataArray, targetReportSettingData.ReportLayoutDataArray, parentSettingName);
            // Layout entries come in slot order, after any interval entries.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //レポートエクセル
            tempCompareErrorItemList = CompareReportExcelData(sourceReportSettingData.ReportExcelData, targetReportSettingData.ReportExcelData, parentSettingName);
            // Excel entries carry no section label of their own and sit directly under the report
            // path.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //レポートトリガー
            tempCompareErrorItemList = CompareReportTriggerData(sourceReportSettingData.ReportTriggerData, targetReportSettingData.ReportTriggerData, parentSettingName);
            // The trigger section may contribute single-condition or complex-condition entries,
            // depending on the flags of both sides.
            compareErrorItemList.AddRange(tempCompareErrorItemList);  
            //レポートフィルター
            tempCompareErrorItemList = CompareReportFilterData(sourceReportSettingData.ReportFilterData, targetReportSettingData.ReportFilterData, parentSettingName);
            // The filter section contributes either one flag entry or the detailed filter entries,
            // never both.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //レポートセーブ
            tempCompareErrorItemList = CompareReportSaveData(sourceReportSettingData.ReportSaveData, targetReportSettingData.ReportSaveData, parentSettingName);
            // Save entries are built on the report path plus the save-data label.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //レポートトランスファー
            tempCompareErrorItemList = CompareReportTransferData(sourceReportSettingData.ReportTransferData, targetReportSettingData.ReportTransferData, parentSettingName);
            // Transfer entries come last and include FTP and mail details only when both sides
            // enable them.
            compareErrorItemList.AddRange(tempCompareErrorItemList);

            // The list is empty when the two settings match in every compared field. A new list is
            // built on each call and belongs to the caller.
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートインターバルデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportIntervalData(Data.Detail.ReportIntervalData source, Data.Detail.ReportIntervalData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            //収集間隔区分
            if (source.CollectionIntervalType != target.CollectionIntervalType)
            {
                // A mode mismatch is reported once, with only the section path. Both mode-specific
                // blocks below require the same mode on both sides, so none of their details are
                // compared in that case.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2));
            }

            //収集間隔区分が間隔指定モードの場合
            if (source.CollectionIntervalType == CollectionIntervalType.HighSpeed
                && target.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                //収集単位区分
                if (source.CollectionUnitType != target.CollectionUnitType)
                {
                    // A unit mismatch is reported, but unlike the general mode below, comparison
                    // goes on. BContinuous is still compared because it does not depend on the
                    // unit.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalHigh
                             + Properties.Resources.PartString + Properties.Resources.CompareText_ReportUnit));
                }

                //収集単位区分が間隔指定（ミリ秒指定）の場合
                if (source.CollectionUnitType == CollectionUnitType.MilliSecond
                    && target.CollectionUnitType == CollectionUnitType.MilliSecond)
                {
                    //間隔ミリ秒
                    if (source.IMilliSecond != target.IMilliSecond)
                    {
                        // Milliseconds are compared only when both units are MilliSecond. For
                        // example, source 100 and target 200 with matching units gives this single
                        // entry. Differing units give only the unit entry above and skip this
                        // check.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalHigh
                                + Properties.Resources.PartString + Properties.Resources.CompareText_ReportUnit
                                + Properties.Resources.PartString + Properties.Resources.CompareText_IReportIntervalDataMilliSecond));
                    }
                }
                //継続区分
                if (source.BContinuous != target.BContinuous)
                {
                    // Checked for any unit type, as long as both sides are in HighSpeed mode.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalHigh
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportContinuous));
                }
            }
            //収集間隔区分が一般指定モードの場合
            if (source.CollectionIntervalType == CollectionIntervalType.Normal
                && target.CollectionIntervalType == CollectionIntervalType.Normal)
            {
                //収集一般単位区分
                if (source.CollectionGeneralUnitType != target.CollectionGeneralUnitType)
                {
                    // When the general unit types differ, the else branch is skipped. No second or
                    // interval values are compared, and this is the only entry added for Normal
                    // mode.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalLow
                            + Properties.Resources.PartString + Properties.Resources.CompareText_SamplingInterval));
                }
                else
                {
                    //収集一般単位区分が日時(秒)指定の場合
                    if (source.CollectionGeneralUnitType == CollectionGeneralUnitType.Second
                        && target.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
                    {
                        //秒
                        if (source.ISecond != target.ISecond)
                        {
                            // Reached only when both sides use Second. ISecond is then the only
                            // value compared.
                            compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalLow
                                + Properties.Resources.PartString + Properties.Resources.CompareText_SamplingInterval
                                + Properties.Resources.PartString + Properties.Resources.CompareText_TimeSpecification));
                        }
                    }
                    //収集一般単位区分が時間指定の場合
                    if (source.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval
                        && target.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
                    {
                        //間隔時間
                        //間隔時間単位区分
                        if (source.IIntervalTime != target.IIntervalTime
                            || source.IntervalTimeUnitType != target.IntervalTimeUnitType)
                        {
                            // Interval length and its unit are reported together as one entry.
                            // Value 5 with different unit types gives the same single entry as
                            // values 5 and 10 with the same unit type.
                            compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportIntervalLow
                                + Properties.Resources.PartString + Properties.Resources.CompareText_SamplingInterval
                                + Properties.Resources.PartString + Properties.Resources.CompareText_TimeIntervalSpecification));
                        }
                    }
                }
            }
            // When the collection modes differ, this list holds exactly one entry.
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートレイアウトデータ配列を比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportLayoutDataArray(ReportLayoutData[] source, ReportLayoutData[] target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportLayoutDataArray;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Both arrays are indexed directly from 0 to 63, so each must hold at least 64
            // elements or an IndexOutOfRangeException is thrown. Slots that are null on both sides
            // are treated as unused and produce no entry.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //レポートレイアウトデータ配列
            for (int i = 0; i < 64; i++)
            {
                //両方かnullの場合は比較しない
                if (source[i] != null || target[i] != null)
                {
                    // The comment suffix is taken from the source slot only. When the source slot
                    // is null the suffix stays empty, so a layout present only in the target is
                    // shown by number alone.
                    string strComment = "";
                    // The suffix is the colon resource followed by the source comment, so entries
                    // can name the layout as well as its slot number.
                    if (source[i] != null)
                    {
                        //詳細表示対応
                        strComment = Properties.Resources.CompareText_colon + source[i].StrComment;

                    }
                    // Slots are numbered from 1 with two digits. Index 0 gives 01, index 9 gives
                    // 10 and index 63 gives 64.
                    string reportLayoutDatasRnumber = String.Format("{0:D2}", (i + 1));
                    // Every entry for this slot starts with this path, so the number and the
                    // source comment identify the layout in the result.
                    string parentSettingName3 = parentSettingName2 + Properties.Resources.PartString + reportLayoutDatasRnumber + strComment;
                    //片方がnullの場合
                    if (source[i] == null || target[i] == null)
                    {
                        // A slot filled on only one side is reported once and its fields are
                        // skipped. The continue also keeps the code below from dereferencing the
                        // null side.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName3));
                        continue;
                    }
                    //両方nullじゃない場合は詳細比較

                    //シート名称
                    if (source[i].StrSheetName != target[i].StrSheetName)
                    {
                        // Sheet name, cell range, comment and setting type are each compared on
                        // their own, so one slot can give up to four entries here before any
                        // layout details.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName3
                            + Properties.Resources.PartString + Properties.Resources.CompareText_StrReportIntervalDataSheetName));
                    }
                    //セル範囲
                    if (source[i].StrCellRange != target[i].StrCellRange)
                    {
                        // The cell range is compared as a string, so ranges that differ only in
                        // spelling count as different.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName3
                            + Properties.Resources.PartString + Properties.Resources.CompareText_StrReportIntervalDataCellRange));
                    }
                    //コメント
                    if (source[i].StrComment != target[i].StrComment)
                    {
                        // The comment is compared here as its own field. If it changed, the entry
                        // path still shows the source's comment in its suffix.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName3
                            + Properties.Resources.PartString + Properties.Resources.CompareText_StrReportLayoutName));
                    }
                    //レポート設定区分
                    if (source[i].ReportSettingType != target[i].ReportSettingType)
                    {
                        // A setting-type mismatch is reported once. Both layout blocks below
                        // require equal types, so neither layout is compared in that case.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName3
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSettingType));
                    }
                    //レポート設定区分：が収集モードまたはイベントモードの場合
                    if ((source[i].ReportSettingType == ReportSettingType.Logging
                        && target[i].ReportSettingType == ReportSettingType.Logging)
                        || (source[i].ReportSettingType == ReportSettingType.Event
                        && target[i].ReportSettingType == ReportSettingType.Event))
                    {
                        //収集ログレイアウト
                        tempCompareErrorItemList = CompareLoggingLayoutData(source[i].LoggingLayoutData, target[i].LoggingLayoutData, parentSettingName3);
                        // The logging-layout comparison runs when both slots are Logging or both
                        // are Event.
                        compareErrorItemList.AddRange(tempCompareErrorItemList);
                    }
                    //レポート設定区分：が配信モード場合
                    if (source[i].ReportSettingType == ReportSettingType.Event
                        && target[i].ReportSettingType == ReportSettingType.Event)
                    {
                        //現在値ログレイアウト
                        tempCompareErrorItemList = ComparePresentDataLayoutData(source[i].PresentDataLayoutData, target[i].PresentDataLayoutData, parentSettingName3);
                        // Event slots are compared twice: for the logging layout above and for the
                        // present-data layout here. An Event slot can therefore give entries under
                        // both paths.
                        compareErrorItemList.AddRange(tempCompareErrorItemList);
                    }
                }
            }
            // Entries appear in slot order from 01 to 64, and each slot's entries stay together.
            return compareErrorItemList;
        }


        /// <summary>
        /// ログレイアウトデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareLoggingLayoutData(LoggingLayoutData source, LoggingLayoutData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_LoggingLayoutData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Holds the device-list result before it is appended.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //出力元ファイル区分
            if (source.OutputSourceFileType != target.OutputSourceFileType)
            {
                // Each scalar field of the logging layout gives at most one entry under the
                // logging-layout path. The fields are checked independently.
                CompareErrorItem info = new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_OutputSourceFileType);
                compareErrorItemList.Add(info);
            }
            //ログレイアウトの出力方向
            if (source.OutputDirectionType != target.OutputDirectionType)
            {
                // The layout's output direction and the log's output direction are separate fields
                // with separate labels.
                CompareErrorItem info = new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_LoggingLayoutDirection);
                compareErrorItemList.Add(info);
            }
            //ログの出力方向
            if (source.LoggingDirectionType != target.LoggingDirectionType)
            {
                // Compared independently of the layout direction above.
                CompareErrorItem info = new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_LoggingDirection);
                compareErrorItemList.Add(info);
            }
            //ログ出力数
            if (source.ILoggingNum != target.ILoggingNum)
            {
                // The log output count is compared as a plain number.
                CompareErrorItem info = new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ILoggingNum);
                compareErrorItemList.Add(info);
            }
            //出力デバイスデータリスト
            tempCompareErrorItemList = CompareOutputDeviceDataList(source.OutputDeviceDataList, target.OutputDeviceDataList, parentSettingName2);
            // The device list adds at most one entry, because CompareOutputDeviceDataList stops
            // after the first difference.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //出力ファイルへのタイトル行指定
            if (source.BOutputTitle != target.BOutputTitle)
            {
                // The title-row flag is checked last, so its entry follows any device-list entry.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_BOutputTitle));
            }
            // Entries follow the field order: file type, directions, count, device list, title
            // flag.
            return compareErrorItemList;
        }

        /// <summary>
        /// 出力デバイスデータリストを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareOutputDeviceDataList(List<Int32> source, List<Int32> target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_OutputDeviceDataList;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //リストのインデックス数
            if (source.Count != target.Count)
            {
                // A count mismatch is reported with only the list path. The element loop is
                // skipped because it requires equal counts, which also keeps the indexed reads
                // inside both lists.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2));
            }
            // An equal count includes two empty lists, which compare as equal and add nothing.
            if (source.Count == target.Count)
            {
                // Elements are compared by position. The same values in a different order, such as
                // 1,2 against 2,1, count as a difference.
                for (Int32 i = 0; i < source.Count; i++)
                {
                    //リストのインデックスに対象する値
                    if (source[i] != target[i])
                    {
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2));
                        // Stopping at the first mismatch keeps the result to one entry, however
                        // many elements differ.
                        break;
                    }
                }
            }
            // Holds zero or one entry. A null list on either side throws when Count is read.
            return compareErrorItemList;
        }

        /// <summary>
        /// 現在値ログレイアウトデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> ComparePresentDataLayoutData(PresentDataLayoutData source, PresentDataLayoutData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_PresentDataLayoutData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Holds the device-data result before it is appended.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //現在値ログレイアウト出力回数
            if (source.IOutputCount != target.IOutputCount)
            {
                // The output count is compared as a plain number.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_IPresentDataLayoutOutputCount));
            }
            //デバイスデータ
            tempCompareErrorItemList = CompareDeviceData(source.IDeviceDataIndex, target.IDeviceDataIndex, parentSettingName2);
            // The device entry is compared through each side's device data index. The present-data
            // path is passed down so that any entries appear under it.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //出力順
            if (source.OutputDirectionType != target.OutputDirectionType)
            {
                // The output order is checked after the device data, so its entry comes last.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_PresentDataLayoutOutputDirectionType));
            }
            // Holds up to two entries of its own plus whatever the device comparison returns.
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートトリガーデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportTriggerData(ReportTriggerData source, ReportTriggerData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Holds the condition-array results from whichever mode applies.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //同期指定
            if (source.BSynchronous != target.BSynchronous)
            {
                // The synchronous flag and the single/complex flag are each compared regardless of
                // mode.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_BReportTriggerSynchronou));
            }
            //単複区分
            if (source.BComplex != target.BComplex)
            {
                // A single/complex mismatch is reported here. Both condition blocks below require
                // equal flags, so no condition data is compared in that case.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_SingleCompound));
            }
            //単複区分が単条件の場合
            if (source.BComplex == false && target.BComplex == false)
            {
                // Single-condition data is compared under the trigger path without the complex
                // segment. Fixed labels are passed for the condition type and the condition data.
                tempCompareErrorItemList = CompareSimpleConditionData(source.SimpleConditionData, target.SimpleConditionData, parentSettingName2, Properties.Resources.CompareText_ReportTiggerSimpleConditionData, Properties.Resources.CompareText_ReportTriggerSingleConditionType, Properties.Resources.CompareText_ConditionData);
                compareErrorItemList.AddRange(tempCompareErrorItemList);
            }
            //単複区分が複条件の場合
            if (source.BComplex == true && target.BComplex == true)
            {
                //親設定名の更新
                parentSettingName2 = parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_BReportTriggerComplex;
                //複条件区分
                if (source.ComplexType != target.ComplexType)
                {
                    // From here on, every entry carries the complex segment just added to
                    // parentSettingName2. A complex-type mismatch skips all three mode-specific
                    // comparisons below, because each requires the same type on both sides.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerComplex));
                }
                //複条件区分が条件式モードの場合
                if (source.ComplexType == ComplexType.Compare
                    && target.ComplexType == ComplexType.Compare)
                {
                    //組み合わせ演算子
                    if (source.CombinationType != target.CombinationType)
                    {
                        // An operator mismatch is reported, and the condition array is not
                        // compared, because that comparison is in the else branch.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerCombinationType));
                    }
                    else
                    {
                        string ConditionTypeName = "";
                        // The label for the array depends on the operator. And selects the
                        // condition-data label, and any other CombinationType selects the
                        // condition-type label. The condition-type label is also passed as a
                        // separate argument.
                        if (source.CombinationType == CombinationType.And)
                        {
                            ConditionTypeName = Properties.Resources.CompareText_ConditionData;
                        }
                        else
                        {
                            ConditionTypeName = Properties.Resources.CompareText_ConditionType;
                        }
                        // Each side's complex type is passed along with its array. Both are
                        // Compare at this point.
                        tempCompareErrorItemList = CompareTrigerConditionCompareDataArray(source.ConditionCompareDataArray, source.ComplexType, target.ConditionCompareDataArray, target.ComplexType, parentSettingName2, Properties.Resources.CompareText_ConditionType, ConditionTypeName);
                        compareErrorItemList.AddRange(tempCompareErrorItemList);
                    }
                }
                //複条件区分が複条件カウント式モードの場合
                if (source.ComplexType == ComplexType.Count
                    && target.ComplexType == ComplexType.Count)
                {
                    //カウント区分
                    if (source.CountType != target.CountType)
                    {
                        // CountType differences are reported. The count-condition check below
                        // needs both sides on EndCondition.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportComplexCount
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerCount
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerCountType));
                    }
                    //カウント区分を条件数指定モードの場合
                    if (source.CountType == CountType.EndCondition
                        && target.CountType == CountType.EndCondition)
                    {
                        //カウント条件区分
                        if (source.CountConditionType != target.CountConditionType)
                        {
                            // Reached only in EndCondition count mode, so under other count types
                            // the count condition is ignored.
                            compareErrorItemList.Add(new CompareErrorItem(parentSettingName2
                                + Properties.Resources.PartString + Properties.Resources.CompareText_ReportComplexCount
                                + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerCount
                                + Properties.Resources.PartString + Properties.Resources.CompareText_ReportCountConditionType));
                        }
                    }
                    //カウント
                    if (source.ICount != target.ICount)
                    {
                        // ICount is compared for any CountType once both sides are in Count mode.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportComplexCount
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerCount
                            + Properties.Resources.PartString + Properties.Resources.CompareText_IReportCount));
                    }
                    //条件カウントデータ配列
                    tempCompareErrorItemList = CompareConditionDataArray(source.ConditionCountDataArray, source.ComplexType, target.ConditionCountDataArray, target.ComplexType,parentSettingName2, Properties.Resources.CompareText_ConditionType);
                    // The count-mode condition array is compared with the condition-type label,
                    // under the complex path.
                    compareErrorItemList.AddRange(tempCompareErrorItemList);
                }
                //複条件区分が複条件順序式モードの場合
                if (source.ComplexType == ComplexType.Order
                    && target.ComplexType == ComplexType.Order)
                {
                    //トリガーの順序
                    if (source.OrderType != target.OrderType)
                    {
                        // In Order mode the order type and the timeout flag are each compared,
                        // followed by the order condition array.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportComplexOrder
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerOrder
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerOrderType));
                    }
                    //タイムアウト
                    if (source.BTimeout != target.BTimeout)
                    {
                        // The timeout flag is compared regardless of the order type.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportComplexOrder
                            + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTriggerOrder
                            + Properties.Resources.PartString + Properties.Resources.CompareText_BReportTimeout));
                    }
                    //調停データ配列
                    tempCompareErrorItemList = CompareConditionOrderDataArray(source.ConditionOrderDataArray, source.ComplexType, target.ConditionOrderDataArray, target.ComplexType, parentSettingName2, Properties.Resources.CompareText_ConditionType);
                    // Only one of the three mode-specific arrays is compared per call, because the
                    // complex types are equal and each block tests a different value.
                    compareErrorItemList.AddRange(tempCompareErrorItemList);
                }
            }
            // Entries follow the order of the checks: synchronous flag, single/complex flag, then
            // the mode-specific details.
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートフィルターデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportFilterData(Data.Detail.ReportFilterData source, Data.Detail.ReportFilterData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingNameA = Properties.Resources.CompareText_ReportFilterData;
            // parentSettingName2 is the full path for this method's own entries.
            // parentSettingNameA holds only the filter label and is passed to the detail-array
            // comparer as a second name.
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFilterData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            // Holds the detail-array result before it is appended.
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //データ格納区分
            if (source.BFilter != target.BFilter)
            {
                // Because the detail block is an else if, a BFilter mismatch gives only this
                // entry. When both flags are false nothing else is compared and the list stays
                // empty.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFilterBFilter));
            }
            //データ格納区分が条件式データ格納モードの場合
            else if (source.BFilter == true
                && target.BFilter == true)
            {
                //実行区分
                if (source.ExeType != target.ExeType)
                {
                    // Execution type and filter combination are compared independently once
                    // filtering is on for both sides.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFilterExeType));
                }
                //フィルター組み合わせ区分
                if (source.FilterCombinationType != target.FilterCombinationType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFilterCombinationType));
                }
                //フィルター詳細配列
                tempCompareErrorItemList = CompareFilterDetailDataArray(source.FilterDetailDataArray, target.FilterDetailDataArray, parentSettingName2, parentSettingNameA);
                // The detail array is compared only when both sides have filtering enabled.
                compareErrorItemList.AddRange(tempCompareErrorItemList);
            }
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートセーブデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportSaveData(Data.Detail.ReportSaveData source, Data.Detail.ReportSaveData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //書込み先のファイル名
            if (source.StrFileName != target.StrFileName)
            {
                // The file name is compared with ordinal string inequality, under the save-target
                // path.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFileSaveTarget +
                    Properties.Resources.PartString + Properties.Resources.CompareText_StrReportSaveFileName));
            }
            //親設定名を生成Ａ
            string parentSettingName3 = parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveFile +
                Properties.Resources.PartString + Properties.Resources.CompareText_ReportAddFile;
            //リスト作成
            List<CompareErrorItem> tempCompareErrorItemList = null;
            //レポート保存ファイル名 
            tempCompareErrorItemList = CompareSaveFileNameData(source.SaveFileNameData, target.SaveFileNameData, parentSettingName3);
            // Save-file-name data is compared under the save-file and add-file path built in
            // parentSettingName3.
            compareErrorItemList.AddRange(tempCompareErrorItemList);
            //保存ファイル数
            if (source.IFileCount != target.IFileCount)
            {
                // File count and overflow handling are each compared regardless of other fields.
                // Their paths are built inline rather than from parentSettingName3.
                compareErrorItemList.Add(new CompareErrorItem( parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveFile
                    + Properties.Resources.PartString + Properties.Resources.CompareText_ReportAddFile
                    + Properties.Resources.PartString + Properties.Resources.CompareText_IReportSaveFileCount
                    + Properties.Resources.PartString + Properties.Resources.CompareText_IReportSaveFileCount));
            }
            //保存ファイルのオーバーフロー
            if (source.FileExcessType != target.FileExcessType)
            {
                // The overflow entry is checked last, so it follows any file-count entry.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveFile
                    + Properties.Resources.PartString + Properties.Resources.CompareText_IReportSaveFileCount
                    + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveFileExcess));
            }
            // Entries follow the order: file name, save-file-name data, file count, overflow.
            return compareErrorItemList;
        }

        /// <summary>
        /// レポートトランスファーデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportTransferData(ReportTransferData source, ReportTransferData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveData
                    + Properties.Resources.PartString + Properties.Resources.CompareText_ReportSaveFile
                    + Properties.Resources.PartString + Properties.Resources.CompareText_ReportTransferData;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //ＦＴＰ転送区分
            if (source.BFtpTransfer != target.BFtpTransfer)
            {
                // The FTP flag is compared first. The three FTP detail indexes are compared only
                // when both sides have FTP enabled.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFtpTransfer
                    + Properties.Resources.PartString + Properties.Resources.CompareText_BReportFtpTransfer));
            }
            //ＦＴＰ転送区分が使用する場合
            if (source.BFtpTransfer == true && target.BFtpTransfer == true)
            {
                //ＦＴＰ詳細データ番号1
                if (source.IFtpDataIndex1 != target.IFtpDataIndex1)
                {
                    // Each index is compared on its own, so up to three FTP index entries can
                    // appear.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportFtpDataIndex1));
                }
                //ＦＴＰ詳細データ番号2
                if (source.IFtpDataIndex2 != target.IFtpDataIndex2)
                {
                    // Second index, compared regardless of whether the first matched.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportFtpDataIndex2));
                }
                //ＦＴＰ詳細データ番号3
                if (source.IFtpDataIndex3 != target.IFtpDataIndex3)
                {
                    // Third index, with the same rule as the first two.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportFtpTransfer
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportFtpDataIndex3));
                }
            }
            //メール送信区分
            if (source.BMailSend != target.BMailSend)
            {
                // The mail flag is compared whatever the FTP result, so FTP and mail differences
                // can both appear.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportMailSend
                    + Properties.Resources.PartString + Properties.Resources.CompareText_BReportMailSend));
            }
            //メール送信区分が使用する場合
            if (source.BMailSend == true && target.BMailSend == true)
            {
                //メール詳細番号1
                if (source.IMailDetailDataIndex1 != target.IMailDetailDataIndex1)
                {
                    // Mail detail indexes follow the same rule as the FTP indexes: each is
                    // compared only when both sides send mail.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportMailDetailDataIndex1));
                }
                //メール詳細番号2
                if (source.IMailDetailDataIndex2 != target.IMailDetailDataIndex2)
                {
                    // Second mail index, compared on its own.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportMailDetailDataIndex2));
                }
                //メール詳細番号3
                if (source.IMailDetailDataIndex3 != target.IMailDetailDataIndex3)
                {
                    // Third mail index, compared on its own.
                    compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_BReportMailSend
                        + Properties.Resources.PartString + Properties.Resources.CompareText_IReportMailDetailDataIndex3));
                }

                List<CompareErrorItem> tempCompareErrorItemList = null;
                // Mail content is compared only when both sides send mail, under a path extended
                // with the mail-send labels.
                tempCompareErrorItemList = CompareMailContentData(source.MailContentData, target.MailContentData,
                    parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_MailSend
                    + Properties.Resources.PartString + Properties.Resources.CompareText_BMailSend);
                // Content entries follow the mail index entries.
                compareErrorItemList.AddRange(tempCompareErrorItemList);
            }

            // Entries appear in this order: FTP flag, FTP indexes, mail flag, mail indexes, mail
            // content.
            return compareErrorItemList;
        }


        /// <summary>
        /// レポートエクセルデータを比較します。
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>設定の差異のリスト</returns>
        private List<CompareErrorItem> CompareReportExcelData(Data.Detail.ReportExcelData source, Data.Detail.ReportExcelData target, string parentSettingName)
        {
            //親設定名を生成
            string parentSettingName2 = parentSettingName;
            //リスト作成
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //エクセル編集ファイル
            if (source.ExcelEditFile.Length != target.ExcelEditFile.Length)
            {
                // No section label is added for Excel data, so entries sit directly under the
                // report path. A length mismatch gives one entry and skips the element loop, which
                // requires equal lengths.
                compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ExcelEditFile));
            }

            // Equal lengths include two empty arrays, which compare as equal and add nothing.
            if (source.ExcelEditFile.Length == target.ExcelEditFile.Length)
            {
                for (int i = 0; i < source.ExcelEditFile.Length; i++)
                {
                    // Elements are compared with != one by one, in index order.
                    if (source.ExcelEditFile[i] != target.ExcelEditFile[i])
                    {
                        // Uses the same path as the length entry, so the result does not show
                        // whether length or content differed.
                        compareErrorItemList.Add(new CompareErrorItem(parentSettingName2 + Properties.Resources.PartString + Properties.Resources.CompareText_ExcelEditFile));
                        // Breaking after the first mismatch keeps the result to at most one entry.
                        // A null ExcelEditFile on either side throws when Length is read.
                        break;
                    }
                }
            }
            // Holds zero or one entry.
            return compareErrorItemList;
        }
    }
}
