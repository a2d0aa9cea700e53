/*
 * Prunes the condition data of one Logging, Event, ExEvent or Report setting so that only the
 * parts its current mode uses keep values, editing the shared settings held by the DataManager
 * instance in place. The single static method runs four phases in a fixed order: trigger
 * conditions for Logging and Report, filter conditions for Logging, Event and Report, file-change
 * save conditions for Logging, Event and ExEvent, and event trigger conditions for Event only. In
 * each phase a flag such as BComplex, BFilter or BFileChangeCondition and, where present,
 * ComplexType picks the active shape. Arrays of inactive shapes are swapped for same-length arrays
 * of nulls, and inactive single objects are set to null or to fresh defaults. Inside the active
 * entries, the fields that the entry's CompareType does not use are reset to the values of a newly
 * constructed ConditionData.
 */
using System;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データマネージャ
    /// </summary>
    public partial class DataManager
    {
        #region メソッド

        /// <summary>
        /// 条件が使用されていないフィルタや条件のデータ構造をクリアする
        /// </summary>
        /// <param name="settingType">設定種別</param>
        /// <param name="settingIndex">設定インデックス</param>
        private static void OptimizeConditionData(SettingType settingType, int settingIndex)
        {
            // Every read and write below goes through manager.SettingData, so the method changes
            // the shared settings directly and returns nothing. settingIndex must be a valid index
            // into whichever setting array settingType selects. Each phase indexes that array
            // again rather than caching the entry, so all phases act on the same slot.
            var manager = GetInstance();

            //--ログ・イベント・レポートの条件--//
            var conditionDataList = new List<ConditionData>();
            // Phase one prunes trigger conditions. Only Logging and Report have a case here and
            // there is no default, so for Event and ExEvent this switch does nothing and the
            // method goes straight on to the filter phase.
            switch (settingType)
            {
                // Logging branch: it works on LoggingTriggerData of the selected logging setting.
                // The Report branch further down repeats the same steps on ReportTriggerData.
                case SettingType.Logging:

                    //ログ
                    var logData = manager.SettingData.LoggingSettingDataArray[settingIndex];
                    // A null setting entry or a null trigger skips only this phase. The filter and
                    // save phases below read the same entry again without checking the entry
                    // itself for null.
                    if (logData != null && logData.LoggingTriggerData != null)
                    {
                        // A trigger has one active shape: the simple condition when BComplex is
                        // false, or else one of the compare, count or order arrays chosen by
                        // ComplexType. Each branch below prunes the active shape and clears the
                        // other three. A ComplexType matching none of the three values leaves the
                        // trigger untouched.
                        var trigger = logData.LoggingTriggerData;

                        //--通常条件時--//
                        if (trigger.BComplex == false)
                        {
                            //条件
                            var simpleCondition = trigger.SimpleConditionData;
                            // When the simple condition is null, nothing is pruned, but the three
                            // complex arrays are still emptied below.
                            if (simpleCondition != null)
                            {
                                //条件データが使用されないデータにする
                                if (simpleCondition.TriggerConditionType != TriggerConditionType.Device)
                                {
                                    // A non-device trigger condition makes no use of device
                                    // comparison data, so the whole ConditionData is replaced by a
                                    // default instance instead of having single fields reset.
                                    simpleCondition.ConditionData = new ConditionData();
                                }
                                else if (simpleCondition.ConditionData != null)
                                {
                                    // For a device condition whose CompareType is not Compare, the
                                    // six comparison fields are reset and the rest of the object
                                    // is kept. For example, an entry with CompareType ValueChanged
                                    // keeps its CompareType and IDeviceDataValueChangedIndex,
                                    // while IDeviceDataIndex, StrValue and the other comparison
                                    // fields take their constructor defaults.
                                    if (simpleCondition.ConditionData.CompareType != CompareType.Compare)
                                    {
                                        // A fresh ConditionData is built only as the source of
                                        // default field values; it is never stored. This way the
                                        // defaults stay tied to whatever the ConditionData
                                        // constructor sets.
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                        simpleCondition.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                        simpleCondition.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                        simpleCondition.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                        simpleCondition.ConditionData.StrValue = conditionData.StrValue;
                                        simpleCondition.ConditionData.BitValueType = conditionData.BitValueType;
                                    }
                                    else if (simpleCondition.ConditionData.CompareType != CompareType.ValueChanged)
                                    {
                                        // This branch is reached only when CompareType is Compare.
                                        // There the value-changed index is the unused part, so
                                        // only it is reset and the comparison fields are kept.
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                    }
                                }

                                // The pruned simple condition stays as the trigger's simple
                                // condition; only its contents were changed above.
                                trigger.SimpleConditionData = simpleCondition;
                            }

                            //複合条件比較
                            trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                            //複合条件個数
                            trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];
                            //複合条件順序
                            trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                            // By this point the compare, count and order arrays have been replaced
                            // by new arrays of the same length whose elements are all null. A
                            // simple trigger therefore keeps its array sizes but no complex
                            // entries. Each old array must be non-null, because its Length is read
                            // to size the replacement.
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = trigger;
                        }
                        //--複合条件時--//
                        else
                        {
                            //--かつ・または・以外--//
                            if (trigger.ComplexType == ComplexType.Compare)
                            {
                                //比較
                                for (int i = 0; i < trigger.ConditionCompareDataArray.Length; i++)
                                {
                                    // Compare mode: each non-null compare entry is pruned with the
                                    // same rules as the simple condition, first by
                                    // TriggerConditionType and then by CompareType. Null slots are
                                    // left null.
                                    var compare = trigger.ConditionCompareDataArray[i];
                                    if (compare != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (compare.TriggerConditionType != TriggerConditionType.Device)
                                        {
                                            // A non-device compare entry gets a whole default
                                            // ConditionData, because none of its comparison data
                                            // is used.
                                            compare.ConditionData = new ConditionData();
                                        }
                                        else if (compare.ConditionData != null)
                                        {
                                            // For a device entry, a CompareType other than Compare
                                            // clears the six comparison fields and keeps the
                                            // value-changed index.
                                            if (compare.ConditionData.CompareType != CompareType.Compare)
                                            {
                                                var conditionData = new ConditionData();
                                                compare.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                                compare.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                                compare.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                                compare.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                                compare.ConditionData.StrValue = conditionData.StrValue;
                                                compare.ConditionData.BitValueType = conditionData.BitValueType;
                                            }
                                            else if (compare.ConditionData.CompareType != CompareType.ValueChanged)
                                            {
                                                // Reached only for a Compare entry, so the
                                                // value-changed index is the field reset here.
                                                var conditionData = new ConditionData();
                                                compare.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                            }
                                        }

                                        // The entry is put back into the same slot, so array
                                        // length and order are unchanged.
                                        trigger.ConditionCompareDataArray[i] = compare;
                                    }
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件個数
                                trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];
                                //複合条件順序
                                trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                                // In Compare mode the simple condition becomes null rather than a
                                // default object, and the count and order arrays are emptied to
                                // same-length null arrays.
                                manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = trigger;
                            }
                            //--複合条件個数時--//
                            else if (trigger.ComplexType == ComplexType.Count)
                            {
                                //個数
                                for (int i = 0; i < trigger.ConditionCountDataArray.Length; i++)
                                {
                                    // Count entries are ConditionData objects themselves, with no
                                    // TriggerConditionType, so the CompareType rule is applied to
                                    // them directly and no entry is ever replaced as a whole.
                                    var count = trigger.ConditionCountDataArray[i];
                                    if (count != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (count.CompareType != CompareType.Compare)
                                        {
                                            // For example, a count entry with CompareType
                                            // ValueChanged keeps its value-changed index but has
                                            // IDeviceDataIndex, CompareConditionType,
                                            // CompareTargetType, IDeviceDataTargetIndex, StrValue
                                            // and BitValueType set to the defaults of this fresh
                                            // instance.
                                            var conditionData = new ConditionData();
                                            count.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            count.CompareConditionType = conditionData.CompareConditionType;
                                            count.CompareTargetType = conditionData.CompareTargetType;
                                            count.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            count.StrValue = conditionData.StrValue;
                                            count.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (count.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            count.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    // The slot is reassigned even for a null entry, which leaves
                                    // it null.
                                    trigger.ConditionCountDataArray[i] = count;
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件比較
                                trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                                //複合条件順序
                                trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                                // Count mode keeps only the count array: the simple condition
                                // becomes null, and the compare and order arrays become
                                // same-length arrays of nulls.
                                manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = trigger;
                            }
                            //--複合条件順序時--//
                            else if (trigger.ComplexType == ComplexType.Order)
                            {
                                //順序
                                for (int i = 0; i < trigger.ConditionOrderDataArray.Length; i++)
                                {
                                    // An order entry carries its condition in ConditionData.
                                    // Entries where either the entry or its ConditionData is null
                                    // are skipped and keep their current value.
                                    var order = trigger.ConditionOrderDataArray[i];
                                    if (order != null && order.ConditionData != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (order.ConditionData.CompareType != CompareType.Compare)
                                        {
                                            var conditionData = new ConditionData();
                                            // The fields are written through the array slot, which
                                            // is the slot order was read from, so the pruning
                                            // lands on the entry that stays in the array.
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            trigger.ConditionOrderDataArray[i].ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                            trigger.ConditionOrderDataArray[i].ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            trigger.ConditionOrderDataArray[i].ConditionData.StrValue = conditionData.StrValue;
                                            trigger.ConditionOrderDataArray[i].ConditionData.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (order.ConditionData.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    // The entry read at the top of the iteration is stored back in
                                    // its own slot, leaving the array's length and order
                                    // unchanged.
                                    trigger.ConditionOrderDataArray[i] = order;
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件比較
                                trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                                //複合条件個数
                                trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];

                                // Order mode keeps only the order array: the simple condition
                                // becomes null, and the compare and count arrays become
                                // same-length arrays of nulls.
                                manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = trigger;
                            }
                        }
                    }

                    // Leaving the Logging case here keeps the report trigger untouched for a
                    // logging setting.
                    break;

                // Report branch: the same pruning as the Logging branch, applied to
                // ReportTriggerData of the selected report setting.
                case SettingType.Report:
                    //レポート
                    var reportData = manager.SettingData.ReportSettingDataArray[settingIndex];
                    // As for logging, a null report entry or trigger skips only this phase.
                    if (reportData != null && reportData.ReportTriggerData != null)
                    {
                        var trigger = reportData.ReportTriggerData;

                        //--通常条件時--//
                        if (trigger.BComplex == false)
                        {
                            //条件
                            var simpleCondition = trigger.SimpleConditionData;
                            // With a null simple condition, a simple report trigger only has its
                            // complex arrays emptied.
                            if (simpleCondition != null)
                            {
                                //条件データが使用されないデータにする
                                if (simpleCondition.TriggerConditionType != TriggerConditionType.Device)
                                {
                                    // A non-device condition loses all of its comparison data.
                                    simpleCondition.ConditionData = new ConditionData();
                                }
                                else if (simpleCondition.ConditionData != null)
                                {
                                    // A device condition that is not Compare keeps CompareType and
                                    // the value-changed index and resets the rest.
                                    if (simpleCondition.ConditionData.CompareType != CompareType.Compare)
                                    {
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                        simpleCondition.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                        simpleCondition.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                        simpleCondition.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                        simpleCondition.ConditionData.StrValue = conditionData.StrValue;
                                        simpleCondition.ConditionData.BitValueType = conditionData.BitValueType;
                                    }
                                    else if (simpleCondition.ConditionData.CompareType != CompareType.ValueChanged)
                                    {
                                        // Only a Compare condition reaches this point, and it
                                        // loses its value-changed index.
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                    }
                                }

                                trigger.SimpleConditionData = simpleCondition;
                            }

                            //複合条件比較
                            trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                            //複合条件個数
                            trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];
                            //複合条件順序
                            trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                            // The three complex arrays have been swapped for same-length null
                            // arrays, which requires each of them to be non-null beforehand.
                            manager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData = trigger;
                        }
                        //--複合条件時--//
                        else
                        {
                            //--かつ・または・以外--//
                            if (trigger.ComplexType == ComplexType.Compare)
                            {
                                //比較
                                for (int i = 0; i < trigger.ConditionCompareDataArray.Length; i++)
                                {
                                    // Null compare slots are skipped; non-null ones are pruned by
                                    // TriggerConditionType and then by CompareType.
                                    var compare = trigger.ConditionCompareDataArray[i];
                                    if (compare != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (compare.TriggerConditionType != TriggerConditionType.Device)
                                        {
                                            compare.ConditionData = new ConditionData();
                                        }
                                        else if (compare.ConditionData != null)
                                        {
                                            if (compare.ConditionData.CompareType != CompareType.Compare)
                                            {
                                                var conditionData = new ConditionData();
                                                compare.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                                compare.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                                compare.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                                compare.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                                compare.ConditionData.StrValue = conditionData.StrValue;
                                                compare.ConditionData.BitValueType = conditionData.BitValueType;
                                            }
                                            else if (compare.ConditionData.CompareType != CompareType.ValueChanged)
                                            {
                                                var conditionData = new ConditionData();
                                                compare.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                            }
                                        }

                                        // The same slot is reused, so positions inside the compare
                                        // array are preserved.
                                        trigger.ConditionCompareDataArray[i] = compare;
                                    }
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件個数
                                trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];
                                //複合条件順序
                                trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                                // Compare mode clears the simple condition to null and empties the
                                // count and order arrays.
                                manager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData = trigger;
                            }
                            //--複合条件個数時--//
                            else if (trigger.ComplexType == ComplexType.Count)
                            {
                                //個数
                                for (int i = 0; i < trigger.ConditionCountDataArray.Length; i++)
                                {
                                    // Count entries are pruned field by field through their own
                                    // CompareType.
                                    var count = trigger.ConditionCountDataArray[i];
                                    if (count != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (count.CompareType != CompareType.Compare)
                                        {
                                            var conditionData = new ConditionData();
                                            count.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            count.CompareConditionType = conditionData.CompareConditionType;
                                            count.CompareTargetType = conditionData.CompareTargetType;
                                            count.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            count.StrValue = conditionData.StrValue;
                                            count.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (count.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            count.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    // Null slots stay null after this assignment.
                                    trigger.ConditionCountDataArray[i] = count;
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件比較
                                trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                                //複合条件順序
                                trigger.ConditionOrderDataArray = new ConditionOrderData[trigger.ConditionOrderDataArray.Length];

                                // Count mode clears the simple condition to null and empties the
                                // compare and order arrays.
                                manager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData = trigger;
                            }
                            //--複合条件順序時--//
                            else if (trigger.ComplexType == ComplexType.Order)
                            {
                                //順序
                                for (int i = 0; i < trigger.ConditionOrderDataArray.Length; i++)
                                {
                                    // Order entries without ConditionData are left as they are.
                                    var order = trigger.ConditionOrderDataArray[i];
                                    if (order != null && order.ConditionData != null)
                                    {
                                        //条件データが使用されないデータにする
                                        if (order.ConditionData.CompareType != CompareType.Compare)
                                        {
                                            var conditionData = new ConditionData();
                                            // As in the logging branch, the writes go through the
                                            // array slot that order came from.
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            trigger.ConditionOrderDataArray[i].ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                            trigger.ConditionOrderDataArray[i].ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            trigger.ConditionOrderDataArray[i].ConditionData.StrValue = conditionData.StrValue;
                                            trigger.ConditionOrderDataArray[i].ConditionData.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (order.ConditionData.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            trigger.ConditionOrderDataArray[i].ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    trigger.ConditionOrderDataArray[i] = order;
                                }

                                //条件
                                trigger.SimpleConditionData = null;

                                //複合条件比較
                                trigger.ConditionCompareDataArray = new TriggerConditionCompareData[trigger.ConditionCompareDataArray.Length];
                                //複合条件個数
                                trigger.ConditionCountDataArray = new ConditionData[trigger.ConditionCountDataArray.Length];

                                // Order mode clears the simple condition to null and empties the
                                // compare and count arrays.
                                manager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData = trigger;
                            }
                        }
                    }
                    // A report setting has no save phase below, so after the filter phase nothing
                    // more changes for Report.
                    break;
            }

            //--フィルターの条件--//
            FilterDetailData[] filterDetailDataArray = null;
            // Phase two prunes filter conditions. Only Logging, Event and Report have cases. For
            // ExEvent, filterDetailDataArray stays null and the pruning loop after this switch is
            // skipped.
            switch (settingType)
            {
                // Logging reads LoggingFilterData straight from the setting entry, so the entry at
                // settingIndex must not be null even though the trigger phase allowed a null one.
                case SettingType.Logging:
                    //ログ
                    var logFilterData = manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
                    // With no filter data the phase does nothing for this setting.
                    if (logFilterData != null)
                    {
                        //機能マスクの場合
                        if (logFilterData.BFilter == false)
                        {
                            //フィルタ
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray = new FilterDetailData[logFilterData.FilterDetailDataArray.Length];
                        }
                        else
                        {
                            // When BFilter is true, the existing detail array is kept and
                            // remembered here, so that one shared loop after the switch can prune
                            // it whichever setting type it came from.
                            filterDetailDataArray = logFilterData.FilterDetailDataArray;
                        }
                    }
                    break;

                // Event filter handling matches Logging: BFilter false empties the detail array,
                // and true hands it on to the shared loop.
                case SettingType.Event:
                    //イベント
                    var eventFilterData = manager.SettingData.EventSettingDataArray[settingIndex].EventFilterData;
                    if (eventFilterData != null)
                    {
                        //機能マスクの場合
                        if (eventFilterData.BFilter == false)
                        {
                            //フィルタ
                            manager.SettingData.EventSettingDataArray[settingIndex].EventFilterData.FilterDetailDataArray = new FilterDetailData[eventFilterData.FilterDetailDataArray.Length];
                        }
                        else
                        {
                            // Stored for the shared pruning loop below.
                            filterDetailDataArray = eventFilterData.FilterDetailDataArray;
                        }
                    }
                    break;

                // Report filter handling matches Logging and Event.
                case SettingType.Report:
                    //レポート
                    var reportFilterData = manager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData;
                    if (reportFilterData != null)
                    {
                        //機能マスクの場合
                        if (reportFilterData.BFilter == false)
                        {
                            //フィルタ
                            manager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData.FilterDetailDataArray = new FilterDetailData[reportFilterData.FilterDetailDataArray.Length];
                        }
                        else
                        {
                            // Stored for the shared pruning loop below.
                            filterDetailDataArray = reportFilterData.FilterDetailDataArray;
                        }
                    }
                    break;
            }

            // This is non-null only when the selected setting had filter data with BFilter true.
            // The case where BFilter is false was already handled by replacing the array.
            if (filterDetailDataArray != null)
            {
                // Arrays are reference types in C#, so writing through filterDetailDataArray
                // changes the array held by the filter data itself.
                for (int i = 0; i < filterDetailDataArray.Length; i++)
                {
                    var filterData = filterDetailDataArray[i];

                    // Device filters keep their ConditionData unchanged. Every other non-null
                    // filter has its ConditionData replaced by a default instance, and null slots
                    // are skipped.
                    if (filterData != null && filterData.FilterType != FilterType.Device)
                    {
                        filterDetailDataArray[i].ConditionData = new ConditionData();
                    }
                }
            }

            //--ログ条件--//
            switch (settingType)
            {
                // Phase three prunes the file-change condition of the save settings. The cases are
                // Logging, Event and ExEvent, and Report is absent. LoggingSaveData is read
                // without a null check, so it must exist.
                case SettingType.Logging:
                    var loggingSaveData = manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;

                    //ファイル切替条件を使用しない
                    if (loggingSaveData.BFileChangeCondition == false)
                    {
                        // With file change off, none of its condition data is used. The simple
                        // condition becomes null, and BComplex, CombinationType and the compare
                        // array are reset to the values a new LoggingSaveData starts with.
                        manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData = null;
                        // This fresh LoggingSaveData serves only as the source of default values
                        // for the three reset fields; it is not stored.
                        var initData = new LoggingSaveData();
                        manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.BComplex = initData.BComplex;
                        manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.CombinationType = initData.CombinationType;
                        manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                    }
                    else
                    {
                        //通常条件
                        if (loggingSaveData.BComplex == false)
                        {
                            //条件
                            var simpleCondition = loggingSaveData.SimpleConditionData;
                            // A simple file-change condition is pruned with the same
                            // TriggerConditionType and CompareType rules as trigger conditions. A
                            // null one is passed through unchanged.
                            if (simpleCondition != null)
                            {
                                //条件データが使用されないデータにする
                                if (simpleCondition.TriggerConditionType != TriggerConditionType.Device)
                                {
                                    simpleCondition.ConditionData = new ConditionData();
                                }
                                else if (simpleCondition.ConditionData != null)
                                {
                                    // A device condition that is not Compare keeps CompareType and
                                    // the value-changed index and has the six comparison fields
                                    // reset.
                                    if (simpleCondition.ConditionData.CompareType != CompareType.Compare)
                                    {
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                        simpleCondition.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                        simpleCondition.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                        simpleCondition.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                        simpleCondition.ConditionData.StrValue = conditionData.StrValue;
                                        simpleCondition.ConditionData.BitValueType = conditionData.BitValueType;
                                    }
                                    else if (simpleCondition.ConditionData.CompareType != CompareType.ValueChanged)
                                    {
                                        // Only a Compare condition reaches this branch, and it
                                        // loses its value-changed index.
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                    }
                                }
                            }

                            // The simple condition is stored back even when it is null.
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData = simpleCondition;

                            // In simple mode CombinationType and ConditionCompareDataArray are
                            // unused, so both are reset to a new LoggingSaveData's values. Unlike
                            // the trigger phase, the compare array is taken from the defaults
                            // instead of being rebuilt at the old length.
                            var initData = new LoggingSaveData();
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.CombinationType = initData.CombinationType;
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                        }
                        //複合条件
                        else
                        {
                            //比較
                            for (int i = 0; i < loggingSaveData.ConditionCompareDataArray.Length; i++)
                            {
                                // Complex mode prunes each non-null compare entry. The loop reads
                                // ConditionCompareDataArray.Length, so the array must be non-null
                                // here.
                                var compare = loggingSaveData.ConditionCompareDataArray[i];
                                if (compare != null)
                                {
                                    //条件データが使用されないデータにする
                                    if (compare.TriggerConditionType != TriggerConditionType.Device)
                                    {
                                        // A non-device compare entry gets a whole default
                                        // ConditionData.
                                        compare.ConditionData = new ConditionData();
                                    }
                                    else if (compare.ConditionData != null)
                                    {
                                        // A device entry that is not Compare keeps its
                                        // value-changed index and has the comparison fields reset.
                                        if (compare.ConditionData.CompareType != CompareType.Compare)
                                        {
                                            var conditionData = new ConditionData();
                                            compare.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            compare.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                            compare.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                            compare.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            compare.ConditionData.StrValue = conditionData.StrValue;
                                            compare.ConditionData.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (compare.ConditionData.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            compare.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    // Entries are returned to their original slots.
                                    loggingSaveData.ConditionCompareDataArray[i] = compare;
                                }
                            }

                            //条件
                            loggingSaveData.SimpleConditionData = null;

                            // In complex mode only the simple condition is cleared to null, and
                            // CombinationType is kept as it is. The local save object is then
                            // assigned back to the logging setting.
                            manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData = loggingSaveData;
                        }
                    }
                    break;

                // Event save handling repeats the Logging case on EventSaveData, with a new
                // EventSaveData as the source of defaults. EventSaveData must be non-null.
                case SettingType.Event:
                    var eventSaveData = manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;

                    //ファイル切替条件を使用しない
                    if (eventSaveData.BFileChangeCondition == false)
                    {
                        // With file change off, the simple condition is nulled and BComplex,
                        // CombinationType and the compare array return to EventSaveData defaults.
                        manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData = null;
                        var initData = new EventSaveData();
                        manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.BComplex = initData.BComplex;
                        manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.CombinationType = initData.CombinationType;
                        manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                    }
                    else
                    {
                        //通常条件
                        if (eventSaveData.BComplex == false)
                        {
                            //条件
                            var simpleCondition = eventSaveData.SimpleConditionData;
                            // A null simple condition is left null; a non-null one is pruned in
                            // place.
                            if (simpleCondition != null)
                            {
                                //条件データが使用されないデータにする
                                if (simpleCondition.TriggerConditionType != TriggerConditionType.Device)
                                {
                                    simpleCondition.ConditionData = new ConditionData();
                                }
                                else if (simpleCondition.ConditionData != null)
                                {
                                    // A device condition that is not Compare has the six
                                    // comparison fields reset and keeps its value-changed index.
                                    if (simpleCondition.ConditionData.CompareType != CompareType.Compare)
                                    {
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                        simpleCondition.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                        simpleCondition.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                        simpleCondition.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                        simpleCondition.ConditionData.StrValue = conditionData.StrValue;
                                        simpleCondition.ConditionData.BitValueType = conditionData.BitValueType;
                                    }
                                    else if (simpleCondition.ConditionData.CompareType != CompareType.ValueChanged)
                                    {
                                        // Only a Compare condition reaches this branch, and it
                                        // loses its value-changed index.
                                        var conditionData = new ConditionData();
                                        simpleCondition.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                    }
                                }
                            }

                            // The simple condition is stored back even when null.
                            manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData = simpleCondition;

                            // Simple mode resets CombinationType and the compare array to
                            // EventSaveData defaults.
                            var initData = new EventSaveData();
                            manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.CombinationType = initData.CombinationType;
                            manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                        }
                        //複合条件
                        else
                        {
                            //比較
                            for (int i = 0; i < eventSaveData.ConditionCompareDataArray.Length; i++)
                            {
                                // Complex mode prunes non-null compare entries and requires a
                                // non-null compare array.
                                var compare = eventSaveData.ConditionCompareDataArray[i];
                                if (compare != null)
                                {
                                    //条件データが使用されないデータにする
                                    if (compare.TriggerConditionType != TriggerConditionType.Device)
                                    {
                                        // A non-device compare entry has all of its ConditionData
                                        // replaced by defaults.
                                        compare.ConditionData = new ConditionData();
                                    }
                                    else if (compare.ConditionData != null)
                                    {
                                        // A device entry that is not Compare keeps its
                                        // value-changed index and has the comparison fields reset.
                                        if (compare.ConditionData.CompareType != CompareType.Compare)
                                        {
                                            var conditionData = new ConditionData();
                                            compare.ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                            compare.ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                            compare.ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                            compare.ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                            compare.ConditionData.StrValue = conditionData.StrValue;
                                            compare.ConditionData.BitValueType = conditionData.BitValueType;
                                        }
                                        else if (compare.ConditionData.CompareType != CompareType.ValueChanged)
                                        {
                                            var conditionData = new ConditionData();
                                            compare.ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                        }
                                    }

                                    // Slots keep their positions.
                                    eventSaveData.ConditionCompareDataArray[i] = compare;
                                }
                            }

                            //条件
                            eventSaveData.SimpleConditionData = null;

                            // The simple condition is now null and CombinationType is unchanged,
                            // and the local save object is assigned back to the event setting.
                            manager.SettingData.EventSettingDataArray[settingIndex].EventSaveData = eventSaveData;
                        }
                    }
                    break;

                // ExEvent save data sits one level deeper, under EventSettingData. Unlike Logging
                // and Event, this case only resets the unused shape and never prunes the fields
                // inside a condition.
                case SettingType.ExEvent:
                    var exEventSaveData = manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;

                    //ファイル切替条件を使用しない
                    if (exEventSaveData.BFileChangeCondition == false)
                    {
                        // With file change off, the same reset as Event is applied: the simple
                        // condition is set to null and BComplex, CombinationType and the compare
                        // array are reset from a new EventSaveData.
                        manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SimpleConditionData = null;
                        var initData = new EventSaveData();
                        manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.BComplex = initData.BComplex;
                        manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.CombinationType = initData.CombinationType;
                        manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                    }
                    else
                    {
                        //通常条件
                        if (exEventSaveData.BComplex == false)
                        {
                            // Simple mode keeps the simple condition as it is and resets only
                            // CombinationType and the compare array.
                            var initData = new EventSaveData();
                            manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.CombinationType = initData.CombinationType;
                            manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.ConditionCompareDataArray = initData.ConditionCompareDataArray;
                        }
                        //複合条件
                        else
                        {
                            // Complex mode sets only the simple condition to null; compare entries
                            // and CombinationType are left as they are.
                            manager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SimpleConditionData = null;
                        }
                    }
                    break;
            }

            //--イベントトリガー条件--//
            if (settingType == SettingType.Event)
            {
                // Phase four runs only for Event and prunes every entry of
                // EventConditionDataArray. A null event setting or a null condition array skips
                // it.
                var eventData = manager.SettingData.EventSettingDataArray[settingIndex];
                if (eventData != null && eventData.EventConditionDataArray != null)
                {
                    //イベントトリガー
                    var eventCondition = eventData.EventConditionDataArray;
                    // Each event condition has the same four shapes as a trigger: a simple
                    // condition plus compare, count and order arrays, chosen by BComplex and
                    // ComplexType.
                    for (int i = 0; i < eventCondition.Length; i++)
                    {
                        var condition = eventCondition[i];
                        // Null condition slots are left as they are.
                        if (condition != null)
                        {
                            //--通常条件時--//
                            if (condition.BComplex == false)
                            {
                                //イベント共通比較
                                condition.ConditionCompareDataArray = new EventConditionCompareData[condition.ConditionCompareDataArray.Length];
                                //複合条件個数
                                condition.ConditionCountDataArray = new ConditionData[condition.ConditionCountDataArray.Length];
                                //複合条件順序
                                condition.ConditionOrderDataArray = new ConditionOrderData[condition.ConditionOrderDataArray.Length];

                                // In simple mode the three arrays become same-length arrays of
                                // nulls, which requires each to be non-null. The simple condition
                                // itself is not pruned here.
                                manager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray[i] = condition;
                            }
                            //--複合条件時--//
                            else
                            {
                                //--かつ・または・以外--//
                                if (condition.ComplexType == ComplexType.Compare)
                                {
                                    //条件
                                    condition.SimpleConditionData = new EventConditionCompareData();
                                    //複合条件個数
                                    condition.ConditionCountDataArray = new ConditionData[condition.ConditionCountDataArray.Length];
                                    //複合条件順序
                                    condition.ConditionOrderDataArray = new ConditionOrderData[condition.ConditionOrderDataArray.Length];

                                    // Compare mode replaces the simple condition with a new
                                    // EventConditionCompareData rather than null, unlike the
                                    // trigger phase, and empties the count and order arrays. The
                                    // compare entries themselves are not pruned.
                                    manager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray[i] = condition;
                                }

                                //--複合条件個数時--//
                                if (condition.ComplexType == ComplexType.Count)
                                {
                                    //個数
                                    for (int j = 0; j < condition.ConditionCountDataArray.Length; j++)
                                    {
                                        // The Count test is a separate if rather than an else-if
                                        // of the Compare test. Because the Compare branch does not
                                        // change ComplexType, at most one of the three mode blocks
                                        // runs for each condition.
                                        var count = condition.ConditionCountDataArray[j];
                                        if (count != null)
                                        {
                                            //条件データが使用されないデータにする
                                            if (count.CompareType != CompareType.Compare)
                                            {
                                                // For a count entry that is not Compare, the six
                                                // comparison fields take this fresh instance's
                                                // defaults and the value-changed index is kept.
                                                var conditionData = new ConditionData();
                                                count.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                                count.CompareConditionType = conditionData.CompareConditionType;
                                                count.CompareTargetType = conditionData.CompareTargetType;
                                                count.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                                count.StrValue = conditionData.StrValue;
                                                count.BitValueType = conditionData.BitValueType;
                                            }
                                            else if (count.CompareType != CompareType.ValueChanged)
                                            {
                                                // Only a Compare count entry reaches here, and it
                                                // loses its value-changed index.
                                                var conditionData = new ConditionData();
                                                count.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                            }
                                        }

                                        // The count entry returns to slot j, and null slots stay
                                        // null.
                                        condition.ConditionCountDataArray[j] = count;
                                    }

                                    //条件
                                    condition.SimpleConditionData = new EventConditionCompareData();
                                    //イベント共通比較
                                    condition.ConditionCompareDataArray = new EventConditionCompareData[condition.ConditionCompareDataArray.Length];
                                    //複合条件順序
                                    condition.ConditionOrderDataArray = new ConditionOrderData[condition.ConditionOrderDataArray.Length];

                                    // Count mode sets a default EventConditionCompareData as the
                                    // simple condition and empties the compare and order arrays to
                                    // same-length null arrays.
                                    manager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray[i] = condition;
                                }

                                //--複合条件順序時--//
                                else if (condition.ComplexType == ComplexType.Order)
                                {
                                    //順序
                                    for (int j = 0; j < condition.ConditionOrderDataArray.Length; j++)
                                    {
                                        // Order entries whose ConditionData is null are skipped
                                        // and keep their current value.
                                        var order = condition.ConditionOrderDataArray[j];
                                        if (order != null && order.ConditionData != null)
                                        {
                                            //条件データが使用されないデータにする
                                            if (order.ConditionData.CompareType != CompareType.Compare)
                                            {
                                                var conditionData = new ConditionData();
                                                // The writes go through slot j of the order array,
                                                // the slot order was read from.
                                                condition.ConditionOrderDataArray[j].ConditionData.IDeviceDataIndex = conditionData.IDeviceDataIndex;
                                                condition.ConditionOrderDataArray[j].ConditionData.CompareConditionType = conditionData.CompareConditionType;
                                                condition.ConditionOrderDataArray[j].ConditionData.CompareTargetType = conditionData.CompareTargetType;
                                                condition.ConditionOrderDataArray[j].ConditionData.IDeviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                                                condition.ConditionOrderDataArray[j].ConditionData.StrValue = conditionData.StrValue;
                                                condition.ConditionOrderDataArray[j].ConditionData.BitValueType = conditionData.BitValueType;
                                            }
                                            else if (order.ConditionData.CompareType != CompareType.ValueChanged)
                                            {
                                                var conditionData = new ConditionData();
                                                // Only a Compare order condition reaches here, and
                                                // it loses its value-changed index.
                                                condition.ConditionOrderDataArray[j].ConditionData.IDeviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                                            }
                                        }

                                        // The order entry is put back into slot j, keeping its
                                        // position.
                                        condition.ConditionOrderDataArray[j] = order;
                                    }

                                    //条件
                                    condition.SimpleConditionData = new EventConditionCompareData();
                                    //イベント共通比較
                                    condition.ConditionCompareDataArray = new EventConditionCompareData[condition.ConditionCompareDataArray.Length];
                                    //複合条件個数
                                    condition.ConditionCountDataArray = new ConditionData[condition.ConditionCountDataArray.Length];

                                    // Order mode sets a default EventConditionCompareData as the
                                    // simple condition and empties the compare and count arrays to
                                    // same-length null arrays, which requires both to be non-null.
                                    manager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray[i] = condition;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
