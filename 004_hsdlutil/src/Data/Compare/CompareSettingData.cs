/*
 * Compares two setting data sets and collects a CompareErrorItem for each difference found.
 * CompareAll checks the comment text first. When neither side is in ex-event mode it then walks 64
 * logging, event and report slots; when both are, it walks the single ex-event slot instead. It
 * always finishes with the system settings. A slot present on only one side yields one item, while
 * a slot present on both is handed to the matching per-type comparer, whose items are appended. If
 * the two modes differ, no slot comparison runs at all.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    /// <summary>
    /// 工程ファイル比較クラス
    /// </summary>
    public class CompareSettingData
    {
        /// <summary>
        /// Both references are stored as given with no null check; CompareAll dereferences them and
        /// their SystemSettingData, so a null throws NullReferenceException.
        /// </summary>
        SettingData sourceSettingData;

        SettingData targetSettingData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="source">比較元データ</param>
        /// <param name="target">比較先データ</param>
        public CompareSettingData(SettingData source, SettingData target)
        {
            this.sourceSettingData = source;
            this.targetSettingData = target;
        }

        /// <summary>
        /// 工程比較メソッド
        /// </summary>
        /// <returns>差異箇所</returns>
        public List<CompareErrorItem> CompareAll()
        {
            // tempList is reassigned by each comparer call and serves only to feed AddRange.
            List<CompareErrorItem> errorList = new List<CompareErrorItem>();
            List<CompareErrorItem> tempList = null;

            // String inequality is ordinal and case-sensitive; a null comment and an empty comment
            // count as different.
            if (this.sourceSettingData.StrComment != this.targetSettingData.StrComment)
            {
                errorList.Add(new CompareErrorItem(Resources.CompareText_StrComment));
            }

            // Runs only when both sides are out of ex-event mode; a mixed pair skips both this
            // block and the ex-event block.
            if (!this.sourceSettingData.SystemSettingData.OperationModeData.BExEventMode && !this.targetSettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                //ロギング設定
                for (int i = 0; i < 64; i++)
                {
                    // Indexes 0 to 63, so each array must have at least 64 entries or indexing
                    // throws IndexOutOfRangeException; slots that are null on both sides are
                    // skipped.
                    if (this.sourceSettingData.LoggingSettingDataArray[i] != null ||
                        this.targetSettingData.LoggingSettingDataArray[i] != null)
                    {
                        string partString = null;
                        // A one-sided slot is labelled by its 1-based two-digit number, e.g. i = 4
                        // gives "05".
                        if (this.sourceSettingData.LoggingSettingDataArray[i] == null ||
                            this.targetSettingData.LoggingSettingDataArray[i] == null)
                        {
                            partString = string.Format("{0:D2}", i + 1);
                        }
                        // A named source slot overrides the label with number, colon text and
                        // name, e.g. i = 4 named Temp gives "05" + CompareText_colon + "Temp";
                        // when both slots exist and the source name is empty, partString stays
                        // null.
                        if (this.sourceSettingData.LoggingSettingDataArray[i] != null &&
                            !string.IsNullOrEmpty(this.sourceSettingData.LoggingSettingDataArray[i].StrLoggingName))
                        {
                            partString = string.Format("{0:D2}", i + 1) + Resources.CompareText_colon + this.sourceSettingData.LoggingSettingDataArray[i].StrLoggingName;
                        }

                        if (this.sourceSettingData.LoggingSettingDataArray[i] == null ||
                            this.targetSettingData.LoggingSettingDataArray[i] == null)
                        {
                            // A slot missing on one side is reported as a single item and is not
                            // compared field by field.
                            errorList.Add(new CompareErrorItem(Resources.CompareText_LoggingSettingDataArray + Resources.PartString + partString));
                        }
                        else
                        {
                            // The per-slot comparer receives the label for its own item text; its
                            // results are appended in slot order.
                            CompareLoggingSettingData loggingSettingData = new CompareLoggingSettingData(this.sourceSettingData.LoggingSettingDataArray[i], this.targetSettingData.LoggingSettingDataArray[i], partString);
                            tempList = loggingSettingData.CompareAll();
                            errorList.AddRange(tempList);
                        }
                    }
                }

                //イベント設定
                for (int i = 0; i < 64; i++)
                {
                    // Follows the same slot pattern as the logging loop, labelled with the event
                    // name.
                    if (this.sourceSettingData.EventSettingDataArray[i] != null ||
                        this.targetSettingData.EventSettingDataArray[i] != null)
                    {
                        string partString = null;
                        if (this.sourceSettingData.EventSettingDataArray[i] == null ||
                            this.targetSettingData.EventSettingDataArray[i] == null)
                        {
                            partString = string.Format("{0:D2}", i + 1);
                        }
                        // Only the source name is used for the label, so a slot named only on the
                        // target side gets the bare number, or null when both slots exist.
                        if (this.sourceSettingData.EventSettingDataArray[i] != null &&
                            !string.IsNullOrEmpty(this.sourceSettingData.EventSettingDataArray[i].StrEventName))
                        {
                            partString = string.Format("{0:D2}", i + 1) + Resources.CompareText_colon + this.sourceSettingData.EventSettingDataArray[i].StrEventName;
                        }

                        if (this.sourceSettingData.EventSettingDataArray[i] == null ||
                            this.targetSettingData.EventSettingDataArray[i] == null)
                        {
                            errorList.Add(new CompareErrorItem(Resources.CompareText_EventSettingDataArray + Resources.PartString + partString));
                        }
                        else
                        {
                            CompareEventSettingData eventSettingData = new CompareEventSettingData(this.sourceSettingData.EventSettingDataArray[i], this.targetSettingData.EventSettingDataArray[i], partString);
                            tempList = eventSettingData.CompareAll();
                            errorList.AddRange(tempList);
                        }
                    }
                }

                //レポート設定
                for (int i = 0; i < 64; i++)
                {
                    // Follows the same slot pattern again, labelled with the report name.
                    if (this.sourceSettingData.ReportSettingDataArray[i] != null ||
                        this.targetSettingData.ReportSettingDataArray[i] != null)
                    {
                        string partString = null;
                        if (this.sourceSettingData.ReportSettingDataArray[i] == null ||
                            this.targetSettingData.ReportSettingDataArray[i] == null)
                        {
                            partString = string.Format("{0:D2}", i + 1);
                        }
                        if (this.sourceSettingData.ReportSettingDataArray[i] != null &&
                            !string.IsNullOrEmpty(this.sourceSettingData.ReportSettingDataArray[i].StrReportName))
                        {
                            partString = string.Format("{0:D2}", i + 1) + Resources.CompareText_colon + this.sourceSettingData.ReportSettingDataArray[i].StrReportName;
                        }

                        if (this.sourceSettingData.ReportSettingDataArray[i] == null ||
                            this.targetSettingData.ReportSettingDataArray[i] == null)
                        {
                            errorList.Add(new CompareErrorItem(Resources.CompareText_ReportSettingDataArray + Resources.PartString + partString));
                        }
                        else
                        {
                            CompareReportSettingData reportSettingData = new CompareReportSettingData(this.sourceSettingData.ReportSettingDataArray[i], this.targetSettingData.ReportSettingDataArray[i], partString);
                            tempList = reportSettingData.CompareAll();
                            errorList.AddRange(tempList);
                        }
                    }
                }
            }


            // Runs only when both sides are in ex-event mode.
            if (this.sourceSettingData.SystemSettingData.OperationModeData.BExEventMode && this.targetSettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // 異常検出時サンプリングイベント設定
                for (int i = 0; i < 1; i++)
                {
                    // Only slot 0 is checked; its label name is read from the source's nested
                    // EventSettingData, which must be non-null whenever that slot exists.
                    if (this.sourceSettingData.ExEventSettingDataArray[i] != null ||
                        this.targetSettingData.ExEventSettingDataArray[i] != null)
                    {
                        string partString = null;
                        if (this.sourceSettingData.ExEventSettingDataArray[i] == null ||
                            this.targetSettingData.ExEventSettingDataArray[i] == null)
                        {
                            partString = string.Format("{0:D2}", i + 1);
                        }
                        if (this.sourceSettingData.ExEventSettingDataArray[i] != null &&
                            !string.IsNullOrEmpty(this.sourceSettingData.ExEventSettingDataArray[i].EventSettingData.StrEventName))
                        {
                            partString = string.Format("{0:D2}", i + 1) + Resources.CompareText_colon + this.sourceSettingData.ExEventSettingDataArray[i].EventSettingData.StrEventName;
                        }

                        if (this.sourceSettingData.ExEventSettingDataArray[i] == null ||
                            this.targetSettingData.ExEventSettingDataArray[i] == null)
                        {
                            errorList.Add(new CompareErrorItem(Resources.CompareText_ExEventSettingDataArray + Resources.PartString + partString));
                        }
                        else
                        {
                            CompareExEventSettingData eventSettingData = new CompareExEventSettingData(this.sourceSettingData.ExEventSettingDataArray[i], this.targetSettingData.ExEventSettingDataArray[i], partString);
                            tempList = eventSettingData.CompareAll();
                            errorList.AddRange(tempList);
                        }
                    }
                }
            }

            //システム設定
            CompareSystemSettingData systemSettingData = new CompareSystemSettingData(this.sourceSettingData.SystemSettingData, this.targetSettingData.SystemSettingData);
            // System settings are compared in every mode and appended last, so the list order is
            // comment, then slot items, then system items.
            tempList = systemSettingData.CompareAll();
            errorList.AddRange(tempList);

            // A new list is built on each call; it is empty when no check added an item.
            return errorList;
        }
    }
}
