/*
 * Compares two logging settings field by field and collects each difference as a CompareErrorItem
 * whose text is a path to the differing item, with each segment joined by Resources.PartString.
 * CompareAll is the entry point: it builds the root path from the logging-setting label and
 * loggingNum, then calls one comparer per section (type, interval, devices, trigger, filter, line,
 * CSV, binary, save, transfer) and appends their lists in a fixed order. Most dependent fields are
 * compared only when both sides share the mode that gives them meaning, such as both Trigger
 * logging, both CSV output or a flag switched on in both. A mismatch in the switching value is
 * therefore reported once, and its dependent fields are not compared. The constructor keeps both
 * settings in fields, and the filter, CSV and binary comparers read the logging type from those
 * fields rather than from their parameters, so they rely on the instance holding the same pair
 * whose parts they receive.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare {
    /// <summary>
    /// ログ設定データの比較結果情報を保持するクラス
    /// </summary>
    public class CompareLoggingSettingData : CompareCommonSettingData {
        #region private変数
        /// <summary>
        /// ログ設定データ(比較元)
        /// </summary>
        private LoggingSettingData sourceLoggingSettingData;

        /// <summary>
        /// ログ設定データ(比較先)
        /// </summary>
        private LoggingSettingData targetLoggingSettingData;

        /// <summary>
        /// ログ設定名
        /// </summary>
        string loggingNum;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ログ設定データの比較結果データを格納するインスタンスを生成
        /// </summary>
        /// <param name="source">ロギング設定データ(比較元)</param>
        /// <param name="target">ロギング設定データ(比較先)</param>
        /// <param name="_loggingNum">ロギング設定名</param>
        public CompareLoggingSettingData(LoggingSettingData source, LoggingSettingData target, string _loggingNum)
            : base(source.DeviceDataArray, source.LoggingTypeData.FileTypeData, target.DeviceDataArray, target.LoggingTypeData.FileTypeData, SettingType.Logging) {
            // Both whole settings are kept here for CompareAll and for the helper comparers that
            // read the logging type, or call DataManager, through these fields instead of through
            // their parameters. Before this runs, the base constructor has already been given both
            // device arrays, both file-type data objects and SettingType.Logging.
            sourceLoggingSettingData = source;
            targetLoggingSettingData = target;

            // loggingNum becomes the last segment of the root path built in CompareAll, so entries
            // from different logging settings in one combined list can be told apart.
            loggingNum = _loggingNum;
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ロギング設定データの比較アルゴリズムを実行します
        /// </summary>
        /// <returns>比較結果データ</returns>
        public List<CompareErrorItem> CompareAll() {
            // Root path for every entry below: the logging-setting label, PartString, then
            // loggingNum. Each comparer appends its own section label and item labels to it, so a
            // finished entry reads as a chain from this setting down to the differing field.
            string parantSettingName = Resources.CompareText_LoggingSettingData + Resources.PartString + loggingNum;
            List<CompareErrorItem> result = new List<CompareErrorItem>();
            // subResult only carries each comparer's list until it is appended. Entries in the
            // final list keep the order of the calls below.
            List<CompareErrorItem> subResult = null;

            // ロギング設定データが存在しない場合は後の処理を行わない
            if (sourceLoggingSettingData == null && targetLoggingSettingData == null) {
                // Two missing settings count as equal, so an empty list is returned.
                return result;
            } else if (sourceLoggingSettingData == null || targetLoggingSettingData == null) {
                // When only one side exists, a single entry carrying just the section label is
                // returned, without loggingNum, and nothing else is compared. Every later step
                // dereferences both settings.
                result.Add(new CompareErrorItem(Resources.CompareText_LoggingSettingData));

                return result;
            }

            // This is string equality, so null on one side and any text on the other counts as a
            // difference, as do two names that differ only in case.
            if (sourceLoggingSettingData.StrLoggingName != targetLoggingSettingData.StrLoggingName) {
                result.Add(new CompareErrorItem(parantSettingName + Resources.PartString + Resources.CompareText_StrLoggingName));
            }

            // Type data goes first. It also compares the file-type flags through
            // CompareFileTypeData, and that is where a change between CSV and binary output shows
            // up. The CSV and binary detail checks further down run only when both sides have the
            // matching flag set.
            subResult = CompareLoggingTypeData(sourceLoggingSettingData.LoggingTypeData, targetLoggingSettingData.LoggingTypeData, parantSettingName);
            result.AddRange(subResult);

            subResult = CompareLoggingIntervalData(sourceLoggingSettingData.LoggingIntervalData, targetLoggingSettingData.LoggingIntervalData, parantSettingName);
            result.AddRange(subResult);

            subResult = CompareLoggingDeviceData(sourceLoggingSettingData.LoggingDeviceData, targetLoggingSettingData.LoggingDeviceData, parantSettingName);
            result.AddRange(subResult);

            // Trigger conditions are compared only when both sides use Trigger logging. If just
            // one side does, the LoggingType entry added by CompareLoggingTypeData covers the
            // difference and no trigger details are listed.
            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger && targetLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                subResult = CompareLoggingTriggerData(sourceLoggingSettingData.LoggingTriggerData, targetLoggingSettingData.LoggingTriggerData, parantSettingName);
                result.AddRange(subResult);
            }

            //ロギング種別同士が異なる場合はフィルタの詳細の比較は行わない
            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == targetLoggingSettingData.LoggingTypeData.LoggingType) {
                // At this point both logging types are equal, which is the precondition
                // CompareLoggingFilterData relies on. It picks its path label (plain filter or
                // trigger filter) from that shared type held in the fields.
                subResult = CompareLoggingFilterData(sourceLoggingSettingData.LoggingFilterData, targetLoggingSettingData.LoggingFilterData, parantSettingName);
                result.AddRange(subResult);
            }

            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger && targetLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                // Line data (the before and after trigger counts) uses the same both-Trigger
                // condition as the trigger block. It is compared after the filter so that entries
                // follow that order.
                subResult = CompareLoggingLineData(sourceLoggingSettingData.LoggingLineData, targetLoggingSettingData.LoggingLineData, parantSettingName);
                result.AddRange(subResult);
            }

            // Example: if the source writes CSV and binary but the target writes binary only, the
            // CSV details are skipped, the binary details below are compared, and the CSV flag
            // difference appears once through the type-data comparison above.
            if (sourceLoggingSettingData.LoggingTypeData.FileTypeData.BCsv && targetLoggingSettingData.LoggingTypeData.FileTypeData.BCsv) {
                subResult = CompareLoggingCsvData(
                    sourceLoggingSettingData.LoggingCsvData, sourceLoggingSettingData.LoggingTypeData.LoggingType,
                    targetLoggingSettingData.LoggingCsvData, targetLoggingSettingData.LoggingTypeData.LoggingType,
                    parantSettingName
                );
                result.AddRange(subResult);
            }

            if (sourceLoggingSettingData.LoggingTypeData.FileTypeData.BBinary && targetLoggingSettingData.LoggingTypeData.FileTypeData.BBinary) {
                subResult = CompareLoggingBinaryData(sourceLoggingSettingData.LoggingBinaryData, targetLoggingSettingData.LoggingBinaryData, parantSettingName);
                result.AddRange(subResult);
            }

            // Save data is compared for every pair. The whole settings are passed so that the
            // trigger-logging file-change flag can be gated on the logging type.
            subResult = CompareLoggingSaveData(sourceLoggingSettingData, targetLoggingSettingData, parantSettingName);
            result.AddRange(subResult);

            // Transfer entries are built under the save-data file-change path, not under a section
            // of their own; see CompareLoggingTransferData.
            subResult = CompareLoggingTransferData(sourceLoggingSettingData.LoggingTransferData, targetLoggingSettingData.LoggingTransferData, parantSettingName);
            result.AddRange(subResult);

            // An empty list means that no checked field differs. Fields skipped by the mode
            // conditions above are not part of that verdict.
            return result;
        }
        #endregion

        #region プロテクテッドメソッド
        /// <summary>
        /// ロギング間隔データの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギング間隔データ(比較元)</param>
        /// <param name="target">ロギング間隔データ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        protected List<CompareErrorItem> CompareLoggingIntervalData(LoggingIntervalData source, LoggingIntervalData target, string parentSettingName) {
            // settingTypeName is the interval section path. A mismatch in interval type is
            // reported at this level with no item label after it.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingIntervalData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();

            // A mismatch between HighSpeed and Normal adds this single entry. Neither mode block
            // below runs then, so none of the per-mode fields are compared.
            if (source.LoggingIntervalType != target.LoggingIntervalType) {
                result.Add(new CompareErrorItem(settingTypeName));
            }

            if (source.LoggingIntervalType == LoggingIntervalType.HighSpeed && target.LoggingIntervalType == LoggingIntervalType.HighSpeed) {
                // A unit mismatch is reported here, but BContinuous is still compared below
                // because that check sits outside the unit condition.
                if (source.LoggingUnitType != target.LoggingUnitType) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalHigh + Resources.PartString + Resources.CompareText_LoggingUnit));
                }

                // The millisecond value is compared only when both sides use MilliSecond. For any
                // other unit pair, IMilliSecond is ignored even if it differs.
                if (source.LoggingUnitType == LoggingUnitType.MilliSecond && target.LoggingUnitType == LoggingUnitType.MilliSecond) {
                    if (source.IMilliSecond != target.IMilliSecond) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalHigh + Resources.PartString + Resources.CompareText_LoggingUnit + Resources.PartString + Resources.CompareText_IMilliSecond));
                    }
                }

                if (source.BContinuous != target.BContinuous) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalHigh + Resources.PartString + Resources.CompareText_BContinuous));
                }
            }

            if (source.LoggingIntervalType == LoggingIntervalType.Normal && target.LoggingIntervalType == LoggingIntervalType.Normal) {
                // Unlike the high-speed branch, a general unit mismatch here skips every deeper
                // check through the else. At most one sampling-interval entry can come out of that
                // case.
                if (source.LoggingGeneralUnitType != target.LoggingGeneralUnitType) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalLow + Resources.PartString + Resources.CompareText_SamplingInterval));
                } else {
                    if (source.LoggingGeneralUnitType == LoggingGeneralUnitType.Second && target.LoggingGeneralUnitType == LoggingGeneralUnitType.Second) {
                        // Example: both use Second, with ISecond values of 1 and 5. One entry is
                        // added whose path ends with the TimeSpecification label.
                        if (source.ISecond != target.ISecond) {
                            result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalLow + Resources.PartString + Resources.CompareText_SamplingInterval + Resources.PartString + Resources.CompareText_TimeSpecification));
                        }
                    }

                    if (source.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval && target.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval) {
                        // The interval value and its unit are judged together. For example, 10
                        // with one unit against 10 with another, or 10 against 20 with the same
                        // unit, both give the same single entry, so the entry does not say which
                        // of the two differed.
                        if (source.IIntervalTime != target.IIntervalTime || source.IntervalTimeUnitType != target.IntervalTimeUnitType) {
                            result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingIntervalLow + Resources.PartString + Resources.CompareText_SamplingInterval + Resources.PartString + Resources.CompareText_TimeIntervalSpecification));
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// ロギング種別データの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギング種別データ(比較元)</param>
        /// <param name="target">ロギング種別データ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingTypeData(LoggingTypeData source, LoggingTypeData target, string parentSettingName) {
            // Path for the logging-type section, used both for the type entry and as the parent
            // for the file-type entries.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingTypeData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();
            List<CompareErrorItem> subResult = null;

            // A LoggingType mismatch is recorded, and the file-type flags are still compared
            // afterwards.
            if (source.LoggingType != target.LoggingType) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingType));
            }

            // parentItemName is the file-type label passed to CompareFileTypeData along with the
            // section path. The entries that come back are added unchanged.
            string parentItemName = Resources.CompareText_LoggingFileType;

            subResult = CompareFileTypeData(source.FileTypeData, target.FileTypeData, settingTypeName, parentItemName);
            result.AddRange(subResult);

            return result;
        }

        /// <summary>
        /// ロギングデバイスデータの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギングデバイスデータ(比較元)</param>
        /// <param name="target">ロギングデバイスデータ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingDeviceData(LoggingDeviceData source, LoggingDeviceData target, string parentSettingName) {
            // Device comparison comes down to the device index arrays. The section path is passed
            // down so the helper's entries sit under the device section.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingDeviceData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();
            List<CompareErrorItem> subResult = null;

            // The index arrays are compared by CompareIDeviceDataIndexArray. This method adds no
            // entries of its own.
            subResult = CompareIDeviceDataIndexArray(source.IDeviceDataIndexArray, target.IDeviceDataIndexArray, settingTypeName);
            result.AddRange(subResult);

            return result;
        }

        /// <summary>
        /// ロギングフィルタデータの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギングフィルタデータ(比較元)</param>
        /// <param name="target">ロギングフィルタデータ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingFilterData(LoggingFilterData source, LoggingFilterData target, string parentSettingName) {
            // Both names start as null and are set from the logging type held in the instance
            // fields, not from the parameters. Since CompareAll calls this only when both types
            // match, at most one of the two checks below applies.
            string settingTypeName = null;
            string filterTypeName = null;
            // Always logging labels entries as the plain filter section. The same label is reused
            // as the item label for the detail array.
            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Always && targetLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Always) {
                settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingFilterData;
                filterTypeName = Resources.CompareText_LoggingFilterData;
            }
            // Trigger logging uses the trigger-filter label instead, for both the section path and
            // the detail item label.
            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger && targetLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingTriggerFilterData;
                filterTypeName = Resources.CompareText_LoggingTriggerFilterData;
            }

            List<CompareErrorItem> result = new List<CompareErrorItem>();
            List<CompareErrorItem> subResult = null;

            // An on/off mismatch in filtering is one entry. The detailed fields are compared only
            // when both have filtering on; when both are off, nothing else is checked.
            if (source.BFilter != target.BFilter) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingFilterBFilter));
            } else {
                if (source.BFilter && target.BFilter) {
                    if (source.ExeType != target.ExeType) {
                        // Only the source type is tested because the types are already known to be
                        // equal. The test picks the trigger wording of the execution-type label
                        // for Trigger logging.
                        if (sourceLoggingSettingData.LoggingTypeData.LoggingType != LoggingType.Trigger) {
                            result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingFilterExeType));
                        } else {
                            result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingFilterExeTypeTrigger));
                        }
                    }

                    // The combination type is compared whether or not ExeType matched, so both can
                    // be reported for the same filter.
                    if (source.FilterCombinationType != target.FilterCombinationType) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingFilterCombinationType));
                    }

                    // filterTypeName goes to the detail-array comparer as its item label, together
                    // with the section path.
                    subResult = CompareFilterDetailDataArray(source.FilterDetailDataArray, target.FilterDetailDataArray, settingTypeName, filterTypeName);
                    result.AddRange(subResult);
                }
            }

            return result;
        }

        /// <summary>
        /// ロギングトリガデータの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギングトリガデータ(比較元)</param>
        /// <param name="target">ロギングトリガデータ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingTriggerData(LoggingTriggerData source, LoggingTriggerData target, string parentSettingName) {
            // parentSettingType starts as the trigger section path and is extended by one segment
            // if the complex branch runs.
            string parentSettingType = parentSettingName + Resources.PartString + Resources.compareText_LoggingTriggerData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();
            List<CompareErrorItem> subResult = null;

            // A single/compound mismatch gives one entry. Neither branch below runs then, because
            // each one needs both flags to agree.
            if (source.BComplex != target.BComplex) {
                result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_SingleCompound));
            }

            if (source.BComplex == false && target.BComplex == false) {
                // A single condition is handed to CompareSimpleConditionData with three labels:
                // the simple-condition section, the single-condition type and the condition data.
                subResult = CompareSimpleConditionData(source.SimpleConditionData, target.SimpleConditionData, parentSettingType
                    , Resources.CompareText_LoggingTiggerSimpleConditionData, Resources.CompareText_LoggingTriggerSingleConditionType, Resources.CompareText_ConditionData);
                result.AddRange(subResult);
            }

            if (source.BComplex && target.BComplex) {
                // Complex entries are nested one segment deeper under the compound-condition
                // label. The reassignment changes only the paths built after it.
                parentSettingType = parentSettingType + Resources.PartString + Resources.CompareText_BTriggerConditionComplex;

                // If the complex types differ, none of the per-type blocks below is compared; the
                // else holds all of them.
                if (source.ComplexType != target.ComplexType) {
                    result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_Complex));
                } else {
                    if (source.ComplexType == ComplexType.Compare && target.ComplexType == ComplexType.Compare) {
                        // A combination-type mismatch uses the same Complex label as a
                        // complex-type mismatch, so the two cases produce identical entry text.
                        if (source.CombinationType != target.CombinationType) {
                            result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_Complex));
                        } else {
                            //条件種別が異なる場合、比較文言は条件種別となる。
                            string conditionCompareName = "";
                            // With And, per-condition differences are labelled as condition data;
                            // with any other combination they are labelled as condition type. The
                            // chosen label goes to CompareTrigerConditionCompareDataArray along
                            // with the ConditionType label.
                            if (source.CombinationType == CombinationType.And) {
                                conditionCompareName = Resources.CompareText_ConditionData;
                            } else {
                                conditionCompareName = Resources.CompareText_ConditionType;
                            }

                            subResult = CompareTrigerConditionCompareDataArray(source.ConditionCompareDataArray, source.ComplexType
                                                                                , target.ConditionCompareDataArray, target.ComplexType, parentSettingType
                                                                                , Resources.CompareText_ConditionType, conditionCompareName);
                            result.AddRange(subResult);
                        }
                    }

                    if (source.ComplexType == ComplexType.Count && target.ComplexType == ComplexType.Count) {
                        // A CountType mismatch is reported, but the count value and the count
                        // condition array are still compared after it.
                        if (source.CountType != target.CountType) {
                            result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_TriggerCount + Resources.PartString + Resources.CompareText_CountCondition + Resources.PartString + Resources.CompareText_CountType));
                        }

                        // The count condition type is compared only when both sides count with
                        // CountOver. For other count types it is left out.
                        if (source.CountType == CountType.CountOver && target.CountType == CountType.CountOver) {
                            if (source.CountConditionType != target.CountConditionType) {
                                result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_TriggerCount + Resources.PartString + Resources.CompareText_CountCondition + Resources.PartString + Resources.CompareText_LoggingCountConditionType));
                            }
                        }

                        // ICount is compared for any pair of count types, including pairs that
                        // already differ in CountType.
                        if (source.ICount != target.ICount) {
                            result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_TriggerCount + Resources.PartString + Resources.CompareText_CountCondition + Resources.PartString + Resources.CompareText_ILoggingCount));
                        }

                        // The count condition arrays are compared with the ConditionType item
                        // label. Both complex types passed here are Count.
                        subResult = CompareConditionDataArray(source.ConditionCountDataArray, source.ComplexType
                                                                , target.ConditionCountDataArray, target.ComplexType, parentSettingType, Resources.CompareText_ConditionType);
                        result.AddRange(subResult);
                    }

                    if (source.ComplexType == ComplexType.Order && target.ComplexType == ComplexType.Order) {
                        // The order type and the timeout flag are each compared on their own. Only
                        // the flag is compared here, not any timeout value.
                        if (source.OrderType != target.OrderType) {
                            result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_TriggerOrder + Resources.PartString + Resources.CompareText_OrderCondition + Resources.PartString + Resources.CompareText_OrderType));
                        }

                        if (source.BTimeout != target.BTimeout) {
                            result.Add(new CompareErrorItem(parentSettingType + Resources.PartString + Resources.CompareText_TriggerOrder + Resources.PartString + Resources.CompareText_OrderCondition + Resources.PartString + Resources.CompareText_BLoggingTimeout));
                        }

                        // The order condition arrays are compared in every case where both sides
                        // use Order, whatever the order type or timeout results were.
                        subResult = CompareConditionOrderDataArray(
                            source.ConditionOrderDataArray, source.ComplexType,
                            target.ConditionOrderDataArray, target.ComplexType,
                            parentSettingType, Resources.CompareText_ConditionType
                        );

                        result.AddRange(subResult);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ロギング行データの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギング行データ(比較元)</param>
        /// <param name="target">ロギング行データ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingLineData(LoggingLineData source, LoggingLineData target, string parentSettingName) {
            // Path for the line-data section, under which every before and after trigger count
            // entry below is placed.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingLineData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();

            // An after-cancel flag mismatch gives one entry. The buffer size is compared only when
            // both flags are on.
            if (source.BAfterCancel != target.BAfterCancel) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_BAfterCancel));
            } else {
                if (source.BAfterCancel && target.BAfterCancel) {
                    if (source.IBufferSize != target.IBufferSize) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_IBufferSize));
                    }
                }
            }

            // The before-trigger count is compared whatever the after-cancel flags are.
            if (source.IBeforeTrigger != target.IBeforeTrigger) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_IBeforeTrigger));
            }

            // When both flags are on, the after-cancel count is compared; when both are off, the
            // after-trigger count is compared instead. Example: with source on and target off,
            // only the flag entry and a possible IBeforeTrigger entry can appear.
            if (source.BAfterCancel && target.BAfterCancel) {
                if (source.IAfterCancel != target.IAfterCancel) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_IAfterCancel));
                }
            }

            if (source.BAfterCancel == false && target.BAfterCancel == false) {
                if (source.IAfterTirgger != target.IAfterTirgger) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_IAfterTirgger));
                }
            }

            return result;
        }

        /// <summary>
        /// ロギングCSVデータの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギングCSVデータ(比較元)</param>
        /// <param name="sourceLoggingType">ロギング種別(比較元)</param>
        /// <param name="target">ロギングCSVデータ(比較先)</param>
        /// <param name="targetLoggingType">ロギング種別(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        protected List<CompareErrorItem> CompareLoggingCsvData(LoggingCsvData source, LoggingType sourceLoggingType, LoggingCsvData target, LoggingType targetLoggingType, string parentSettingName) {
            // Path for the CSV section. The logging types come in as parameters here, although the
            // trigger cancel check below still reads the instance fields.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingCsvData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();

            // A date-output mismatch is reported, and the nested date fields are compared only
            // when both sides output the date.
            if (source.BDateOutput != target.BDateOutput) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_DateOutputLine + Resources.PartString + Resources.CompareText_BDateOutput));
            }

            if (source.BDateOutput && target.BDateOutput) {
                if (source.BDateFormat != target.BDateFormat) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_DateOutputLine + Resources.PartString + Resources.CompareText_BDateOutput + Resources.PartString + Resources.CompareText_BDateFormat));
                }

                // The date title and date format strings are compared only when both sides also
                // have the date-format flag on.
                if (source.BDateFormat && target.BDateFormat) {
                    if (source.StrDateTitle != target.StrDateTitle) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_DateOutputLine + Resources.PartString + Resources.CompareText_BDateOutput + Resources.PartString + Resources.CompareText_BDateFormat + Resources.PartString + Resources.CompareText_StrDateTitle));
                    }

                    if (source.StrDateFormat != target.StrDateFormat) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_DateOutputLine + Resources.PartString + Resources.CompareText_BDateOutput + Resources.PartString + Resources.CompareText_BDateFormat + Resources.PartString + Resources.CompareText_StrDateFormat));
                    }
                }
            }

            // Trigger-output fields are compared only when both types passed in are Trigger.
            // Otherwise they are ignored even if they differ.
            if (sourceLoggingType == LoggingType.Trigger && targetLoggingType == LoggingType.Trigger) {

                if (source.BTriggerOutput != target.BTriggerOutput) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_TriggerOutputLine + Resources.PartString + Resources.CompareText_BTriggerOutput));
                }

                if (source.BTriggerOutput && target.BTriggerOutput) {
                    if (source.StrTriggerTitle != target.StrTriggerTitle) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_TriggerOutputLine + Resources.PartString + Resources.CompareText_BTriggerOutput + Resources.PartString + Resources.CompareText_StrTriggerTitle));
                    }

                    if (source.StrTriggerOccurrence != target.StrTriggerOccurrence) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_TriggerOutputLine + Resources.PartString + Resources.CompareText_BTriggerOutput + Resources.PartString + Resources.CompareText_StrTriggerOccurrence));
                    }

                    //ロギング設定Verで発生・解除ラベルが変更されない場合は比較しない
                    if (DataManager.IsTriggerConditionLevel(sourceLoggingSettingData) && DataManager.IsTriggerConditionLevel(targetLoggingSettingData)) {
                        // DataManager.IsTriggerConditionLevel takes the whole settings, which is
                        // why the instance fields are used here even though the CSV data itself
                        // arrives as a parameter.
                        if (source.StrTriggerCancel != target.StrTriggerCancel) {
                            result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_TriggerOutputLine + Resources.PartString + Resources.CompareText_BTriggerOutput + Resources.PartString + Resources.CompareText_StrTriggerCancel));
                        }
                    }
                }
            }

            // The index-output flag is compared for every logging type and with no dependency on
            // other flags.
            if (source.BIndexOutput != target.BIndexOutput) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_BLoggingIndexOutput));
            }


            // Header comparison is gated by an application-wide flag read from AppBaseManager at
            // the moment of comparison. The same pair can therefore give different results
            // depending on that flag.
            if (AppBaseManager.GetInstance().IsCsvHeaderEnabled) {
                if (source.CsvHeaderData.BCsvHeader != target.CsvHeaderData.BCsvHeader) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString + Resources.CompareText_CsvHeaderSpecify));
                }

                // The two header texts are compared only when both sides have the CSV header
                // switched on.
                if (source.CsvHeaderData.BCsvHeader && target.CsvHeaderData.BCsvHeader) {
                    if (source.CsvHeaderData.StrHeader1 != target.CsvHeaderData.StrHeader1) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString + Resources.CompareText_CsvHeaderSpecify + Resources.PartString + Resources.CompareText_CsvHeaderText1));
                    }

                    if (source.CsvHeaderData.StrHeader2 != target.CsvHeaderData.StrHeader2) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString + Resources.CompareText_CsvHeaderSpecify + Resources.PartString + Resources.CompareText_CsvHeaderText2));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ロギング保存データの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="sourceSetting">比較対象の(比較元)ロギング設定データ</param>
        /// <param name="targetSetting">比較対象の(比較先)ロギング設定データ</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareLoggingSaveData(LoggingSettingData sourceSetting, LoggingSettingData targetSetting, string parentSettingName) {
            // 親階層のロギング保存データ変数定義
            LoggingSaveData source = sourceSetting.LoggingSaveData;
            // Both save-data objects are taken from the whole settings, which are passed in so the
            // logging type is also available below.
            LoggingSaveData target = targetSetting.LoggingSaveData;
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingSaveData;

            // 比較結果情報リスト初期化
            List<CompareErrorItem> result = new List<CompareErrorItem>();

            // 保存ファイル名
            if (source.StrFileName != target.StrFileName) {
                // The save file name is compared as a plain string, so a null name and an empty
                // one count as different.
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveFile + Resources.PartString + Resources.CompareText_StrLoggingSaveDataFileName));
            }

            // 保存ファイル変更(行数)
            if (source.BFileChangeLine != target.BFileChangeLine) {
                // The three file-change flags for line count, file size and condition are compared
                // independently. Any combination of them may be on, and each mismatch gives its
                // own entry.
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeTypeLine));
            }
            // 保存ファイル変更(ファイルサイズ)
            if (source.BFileChangeFileSize != target.BFileChangeFileSize) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeTypeFileSize));
            }

            // 保存ファイル変更(条件成立)
            if (source.BFileChangeCondition != target.BFileChangeCondition) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeTypeCondition));
            }
            // 保存ファイル変更(トリガ時記録)
            if (sourceSetting.LoggingTypeData.LoggingType == LoggingType.Trigger && targetSetting.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                // The trigger-logging change flag is compared only when both settings use Trigger
                // logging.
                if (source.BFileChangeTriggerLogging != target.BFileChangeTriggerLogging) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeTypeTriggerLogging));
                }
            }

            // 保存ファイル変更(一)行数
            if (source.BFileChangeLine && target.BFileChangeLine) {
                // Example: both sides with line change on, ILineSize 1000 against 2000, give one
                // entry. If the target had line change off, only the flag entry above would
                // appear.
                if (source.ILineSize != target.ILineSize) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_ILoggingSaveDataLineSize));
                }
            }
            // 保存ファイル変更(二)ファイルサイズ
            if (source.BFileChangeFileSize && target.BFileChangeFileSize) {
                if (source.IFileSize != target.IFileSize) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType + Resources.PartString + Resources.CompareText_ILoggingSaveDataFileSize));
                }
            }

            // 保存ファイル変更(三)条件成立
            if (source.BFileChangeCondition && target.BFileChangeCondition) {
                // conditionsetting is the file-change-type path shared by every condition entry in
                // this block.
                string conditionsetting = settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeType;
                List<CompareErrorItem> subResult = null;

                // A single/compound mismatch is one entry. In that case neither condition form is
                // compared.
                if (source.BComplex != target.BComplex) {
                    result.Add(new CompareErrorItem(conditionsetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeCondition + Resources.PartString + Resources.CompareText_SingleCompound));
                } else {
                    if (source.BComplex == false && target.BComplex == false) {
                        // The single form uses CompareTriggerConditionCompareData with an empty
                        // middle label, unlike the trigger section, which uses
                        // CompareSimpleConditionData.
                        subResult = CompareTriggerConditionCompareData(source.SimpleConditionData, target.SimpleConditionData, conditionsetting
                            , Resources.CompareText_LoggingSaveFileChangeCondition + Resources.PartString + Resources.CompareText_SimpleCondition, String.Empty, Resources.CompareText_ConditionData);
                        result.AddRange(subResult);
                    }
                    if (source.BComplex && target.BComplex) {
                        string typesetting = conditionsetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeCondition  + Resources.PartString + Resources.CompareText_CompoundCondition;

                        if (source.CombinationType != target.CombinationType) {
                            // A combination-type mismatch is reported with the compound-condition
                            // path alone, with no item label after it.
                            result.Add(new CompareErrorItem(typesetting));
                        } else {
                            //条件種別が異なる場合、比較文言は条件種別となる。
                            string conditionCompareName = "";
                            if (source.CombinationType == CombinationType.And) {
                                conditionCompareName = Resources.CompareText_ConditionData;
                            } else {
                                conditionCompareName = Resources.CompareText_ConditionType;
                            }

                            // ComplexType.Compare is passed as a fixed value for both sides, so
                            // the array comparer always treats these conditions as compare-type
                            // conditions.
                            subResult = CompareTrigerConditionCompareDataArray(source.ConditionCompareDataArray, ComplexType.Compare
                                                                                , target.ConditionCompareDataArray, ComplexType.Compare, typesetting
                                                                                , Resources.CompareText_ConditionType, conditionCompareName);
                            result.AddRange(subResult);
                        }
                    }
                }
            }

            // 保存ファイル変更(四)ファイル名
            string filechangefilesetting = settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingSaveFileChangeName;
            List<CompareErrorItem> tempResult7 = null;
            // The save file name data is compared unconditionally, under the file-change name
            // path.
            tempResult7 = CompareSaveFileNameData(source.SaveFileNameData, target.SaveFileNameData, filechangefilesetting);
            result.AddRange(tempResult7);
            // 保存ファイル変更(五)ファイル数
            if (source.IFileCount != target.IFileCount) {
                // The file count is compared whatever the file-change flags are.
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_ILoggingSaveDataFileCount + Resources.PartString + Resources.CompareText_ILoggingSaveDataFileCount));
            }
            // 保存ファイル変更(六)ファイル数超過
            if (source.FileExcessType != target.FileExcessType) {
                // The file-excess handling type is compared under the file-count path.
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_ILoggingSaveDataFileCount + Resources.PartString + Resources.CompareText_LoggingSaveDataFileExcess));
            }

            return result;
        }

        /// <summary>
        /// ロギングバイナリデータの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギングバイナリデータ(比較元)</param>
        /// <param name="target">ロギングバイナリデータ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        private List<CompareErrorItem> CompareLoggingBinaryData(LoggingBinaryData source, LoggingBinaryData target, string parentSettingName) {
            // Path for the binary section. The trigger check below reads the logging type from the
            // instance fields.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingBinaryData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();

            // A date-output mismatch is one entry. The unit type is compared only when both sides
            // output the date.
            if (source.BDateOutput != target.BDateOutput) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingBinaryDateOutput + Resources.PartString + Resources.CompareText_BLoggingBinaryDateOutput));
            } else {
                if (source.BDateOutput && target.BDateOutput) {
                    if (source.UnitType != target.UnitType) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingBinaryDateOutput + Resources.PartString + Resources.CompareText_BLoggingBinaryDateOutput + Resources.PartString + Resources.CompareText_LoggingBinaryUnitType));
                    }
                }
            }

            // The index-output flag is compared for every logging type.
            if (source.BIndexOutput != target.BIndexOutput) {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingBinaryIndexOutput + Resources.PartString + Resources.CompareText_BLoggingBinaryIndexOutput));
            }

            // The trigger-output flag is compared only when both settings held in the fields use
            // Trigger logging.
            if (sourceLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger && targetLoggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) {
                if (source.BTriggerOutput != target.BTriggerOutput) {
                    result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_LoggingBinaryTriggerOutput + Resources.PartString + Resources.CompareText_BLoggingBinaryTriggerOutput));
                }
            }

            return result;
        }

        /// <summary>
        /// ロギング転送データの比較アルゴリズムを実行します
        /// </summary>
        /// <param name="source">ロギング転送データ(比較元)</param>
        /// <param name="target">ロギング転送データ(比較先)</param>
        /// <param name="parentSettingName">親設定データ階層</param>
        /// <returns>比較結果データ</returns>
        protected List<CompareErrorItem> CompareLoggingTransferData(LoggingTransferData source, LoggingTransferData target, string parentSettingName) {
            // The path passes through the save-data and file-change labels, so transfer entries
            // are listed within the save settings rather than as a separate section.
            string settingTypeName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingSaveData + Resources.PartString + Resources.CompareText_LoggingSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_LoggingTransferData;

            List<CompareErrorItem> result = new List<CompareErrorItem>();
            List<CompareErrorItem> subResult = null;

            // An FTP on/off mismatch gives one entry. The destination indexes are compared only
            // when both sides have FTP on.
            if (source.BFtpTransfer != target.BFtpTransfer)//BのBはスカラ用の命名。
            {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString + Resources.CompareText_BFtpTransfer));
            } else {
                if (source.BFtpTransfer && target.BFtpTransfer) {
                    // Each of the three FTP indexes is compared separately, giving up to three
                    // entries.
                    if (source.IFtpDataIndex1 != target.IFtpDataIndex1) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString + Resources.CompareText_BFtpTransfer + Resources.PartString + Resources.CompareText_IFtpDataIndex1));
                    }

                    if (source.IFtpDataIndex2 != target.IFtpDataIndex2) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString + Resources.CompareText_BFtpTransfer + Resources.PartString + Resources.CompareText_IFtpDataIndex2));
                    }

                    if (source.IFtpDataIndex3 != target.IFtpDataIndex3) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString + Resources.CompareText_BFtpTransfer + Resources.PartString + Resources.CompareText_IFtpDataIndex3));
                    }
                }
            }

            // Mail sending follows the same pattern as FTP: a flag mismatch is one entry, and
            // details are compared only when both are on.
            if (source.BMailSend != target.BMailSend)//BのBはスカラ用の命名。
            {
                result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend));
            } else {
                if (source.BMailSend && target.BMailSend)//BのBはスカラ用の命名。
                {
                    // The three mail detail indexes are compared one by one, like the FTP indexes.
                    if (source.IMailDetailDataIndex1 != target.IMailDetailDataIndex1) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend + Resources.PartString + Resources.CompareText_IMailDetailDataIndex1));
                    }

                    if (source.IMailDetailDataIndex2 != target.IMailDetailDataIndex2) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend + Resources.PartString + Resources.CompareText_IMailDetailDataIndex2));
                    }

                    if (source.IMailDetailDataIndex3 != target.IMailDetailDataIndex3) {
                        result.Add(new CompareErrorItem(settingTypeName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend + Resources.PartString + Resources.CompareText_IMailDetailDataIndex3));
                    }

                    // Mail content is compared last, under a path that ends at the mail-send flag
                    // label.
                    subResult = CompareMailContentData(source.MailContentData, target.MailContentData, settingTypeName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend);
                    result.AddRange(subResult);
                }
            }

            // FTP entries come before mail entries in the returned list.
            return result;
        }
        #endregion
    }
}
