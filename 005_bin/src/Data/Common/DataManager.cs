/*
 * Checks whether FTP entries, mail detail entries, logging or event settings, event conditions or
 * device data that are about to be deleted are still referenced elsewhere in the DataManager's
 * SettingData, and checks the number of high-speed interval settings against a limit. Each
 * deletion check scans settings to collect the referenced indices, skipping null entries and -1
 * markers, then creates one AppError for each requested index found among them and wraps the
 * errors in a DataManagerCheckResult. The FTP and mail checks scan their sources in a fixed order
 * and stop at the first source with a conflict. CheckDeleteEventConditionDataIndex passes the
 * device indices of each condition to CheckDeleteDeviceDataIndex and merges its errors. All
 * methods shown are static and obtain the DataManager through GetInstance.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス。シングルトンで使用すること。
    /// </summary>
    public partial class DataManager
    {
        #region 確認メソッド

        #region FTPデータ

        #region FTPデータインデックス削除確認

        /// <summary>
        /// FTPデータインデックス削除確認メソッド
        /// </summary>
        /// <param name="indexList">FTPデータのインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteFtpDataIndex(List<int> indexList)
        {
            // The check reads the SettingData of the DataManager returned by GetInstance;
            // indexList holds the zero-based FTP data positions proposed for deletion, which the
            // titles below show one-based.
            DataManager dataManager = GetInstance();

            // Collects the FTP indices referenced by one category of settings. It is rebuilt for
            // each of the four categories (logging, event, report, extended event) so that each
            // error type reflects only its own category. Duplicates are harmless because the list
            // is only queried with Contains.
            List<int> useIndexList = new List<int>();

            // Every slot of LoggingSettingDataArray is visited, so the array itself must be
            // non-null.
            foreach (LoggingSettingData loggingSettingData in dataManager.SettingData.LoggingSettingDataArray)
            {
                // Null slots in the settings array are skipped.
                if (loggingSettingData == null) continue;

                // Each non-null logging setting must carry non-null LoggingTransferData, since its
                // flag is read next.
                LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;

                // References count only when FTP transfer is switched on for that setting; a
                // setting with transfer off may still hold indices, and those do not block
                // deletion.
                if (!loggingTransferData.BFtpTransfer) continue;

                int ftpIndex1 = loggingTransferData.IFtpDataIndex1;
                // -1 marks an empty slot among the three FTP index fields and is never recorded.
                // Example: fields holding 2, -1 and 0 add 2 and 0.
                if (ftpIndex1 != -1)
                {
                    useIndexList.Add(ftpIndex1);
                }
                int ftpIndex2 = loggingTransferData.IFtpDataIndex2;
                if (ftpIndex2 != -1)
                {
                    useIndexList.Add(ftpIndex2);
                }
                int ftpIndex3 = loggingTransferData.IFtpDataIndex3;
                if (ftpIndex3 != -1)
                {
                    useIndexList.Add(ftpIndex3);
                }
            }

            {
                // The block scope keeps this error list separate per category. One AppError is
                // produced for each requested index that is in use, so an index repeated in
                // indexList yields a repeated error.
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        // Precondition: each requested index that is in use must be a valid
                        // position in FtpDataArray with a non-null entry; otherwise indexing or
                        // reading the server name throws.
                        FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
                        // The title shows the index one-based, so index 0 is formatted as 1,
                        // together with that entry's server name.
                        String strErrorFtpTitle = String.Format(Resources.FtpTitleFormat, index + 1, ftpDataArray[index].StrFtpServerName);

                        // Every deletion-check error in this file uses the same
                        // DataManagerErrorCode(4097, 0); the error class, not the code, tells
                        // which category holds the reference.
                        errorList.Add(new DeleteFtpDataIndexCheckLoggingError(new DataManagerErrorCode(4097, 0), strErrorFtpTitle));
                    }
                }

                // Returning here means later categories are not examined: if index 2 is used by
                // both a logging and a report setting, only the logging error is reported.
                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Reset so that event references are checked apart from the logging references, which
            // have already been found free of conflicts.
            useIndexList = new List<int>();

            foreach (EventSettingData eventSettingData in dataManager.SettingData.EventSettingDataArray)
            {
                if (eventSettingData == null) continue;

                EventTransferData eventTransferData = eventSettingData.EventTransferData;

                // As for logging, event settings with FTP transfer off contribute nothing.
                if (!eventTransferData.BFtpTransfer) continue;

                int ftpIndex1 = eventTransferData.IFtpDataIndex1;
                if (ftpIndex1 != -1)
                {
                    useIndexList.Add(ftpIndex1);
                }
                int ftpIndex2 = eventTransferData.IFtpDataIndex2;
                if (ftpIndex2 != -1)
                {
                    useIndexList.Add(ftpIndex2);
                }
                int ftpIndex3 = eventTransferData.IFtpDataIndex3;
                if (ftpIndex3 != -1)
                {
                    useIndexList.Add(ftpIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
                        String strErrorFtpTitle = String.Format(Resources.FtpTitleFormat, index + 1, ftpDataArray[index].StrFtpServerName);

                        errorList.Add(new DeleteFtpDataIndexCheckEventError(new DataManagerErrorCode(4097, 0), strErrorFtpTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Third category: report settings, with the same BFtpTransfer and -1 filtering.
            useIndexList = new List<int>();

            foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData == null) continue;

                ReportTransferData reportTransferData = reportSettingData.ReportTransferData;

                if (!reportTransferData.BFtpTransfer) continue;

                int ftpIndex1 = reportTransferData.IFtpDataIndex1;
                if (ftpIndex1 != -1)
                {
                    useIndexList.Add(ftpIndex1);
                }
                int ftpIndex2 = reportTransferData.IFtpDataIndex2;
                if (ftpIndex2 != -1)
                {
                    useIndexList.Add(ftpIndex2);
                }
                int ftpIndex3 = reportTransferData.IFtpDataIndex3;
                if (ftpIndex3 != -1)
                {
                    useIndexList.Add(ftpIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
                        String strErrorFtpTitle = String.Format(Resources.FtpTitleFormat, index + 1, ftpDataArray[index].StrFtpServerName);

                        errorList.Add(new DeleteFtpDataIndexCheckReportError(new DataManagerErrorCode(4097, 0), strErrorFtpTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            useIndexList = new List<int>();

            // Extended event settings wrap an EventSettingData, so their transfer data is reached
            // one level deeper; the inner EventSettingData of each non-null entry must be
            // non-null.
            foreach (ExEventSettingData exEventSettingData in dataManager.SettingData.ExEventSettingDataArray)
            {
                if (exEventSettingData == null) continue;

                EventTransferData eventTransferData = exEventSettingData.EventSettingData.EventTransferData;

                if (!eventTransferData.BFtpTransfer) continue;

                int ftpIndex1 = eventTransferData.IFtpDataIndex1;
                if (ftpIndex1 != -1)
                {
                    useIndexList.Add(ftpIndex1);
                }
                int ftpIndex2 = eventTransferData.IFtpDataIndex2;
                if (ftpIndex2 != -1)
                {
                    useIndexList.Add(ftpIndex2);
                }
                int ftpIndex3 = eventTransferData.IFtpDataIndex3;
                if (ftpIndex3 != -1)
                {
                    useIndexList.Add(ftpIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
                        String strErrorFtpTitle = String.Format(Resources.FtpTitleFormat, index + 1, ftpDataArray[index].StrFtpServerName);

                        errorList.Add(new DeleteFtpDataIndexCheckExEventError(new DataManagerErrorCode(4097, 0), strErrorFtpTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Reached only when no category references any requested index; the parameterless
            // result carries no errors.
            return new DataManagerCheckResult();
        }

        #endregion

        #endregion

        #region 収集定義情報

        #region メール設定情報インデックス削除確認

        /// <summary>
        /// メール設定情報インデックス削除確認メソッド
        /// </summary>
        /// <param name="indexList">メール設定情報のインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteMailDetailDataIndex(List<int> indexList)
        {
            // Follows the FTP check's pattern for mail detail positions, with four passes that
            // each return as soon as they find conflicts.
            DataManager dataManager = GetInstance();

            List<int> useIndexList = new List<int>();

            // The event array is scanned twice in this method: here through
            // EventMailData.BMailSend, and later through EventTransferData.BMailSend. Both passes
            // produce the event error type, so an index used either way is reported as an event
            // conflict.
            foreach (EventSettingData eventSettingData in dataManager.SettingData.EventSettingDataArray)
            {
                if (eventSettingData == null) continue;

                EventMailData eventMailData = eventSettingData.EventMailData;

                // Indices count only when mail sending is switched on for this event.
                if (!eventMailData.BMailSend) continue;

                int mailDetailIndex1 = eventMailData.IMailDetailDataIndex1;
                if (mailDetailIndex1 != -1)
                {
                    useIndexList.Add(mailDetailIndex1);
                }
                int mailDetailIndex2 = eventMailData.IMailDetailDataIndex2;
                if (mailDetailIndex2 != -1)
                {
                    useIndexList.Add(mailDetailIndex2);
                }
                int mailDetailIndex3 = eventMailData.IMailDetailDataIndex3;
                if (mailDetailIndex3 != -1)
                {
                    useIndexList.Add(mailDetailIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
                        // Each requested index that is in use must be a valid, non-null position
                        // in MailDetailDataArray; the title pairs the one-based number with the
                        // entry's group name.
                        String strErrorMailDetailTitle = String.Format(Resources.MailDetailTitleFormat, index + 1, mailDetailDataArray[index].StrGroupName);

                        errorList.Add(new DeleteMailDetailDataIndexCheckEventError(new DataManagerErrorCode(4097, 0), strErrorMailDetailTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Second pass: mail references held in logging transfer data.
            useIndexList = new List<int>();

            foreach (LoggingSettingData loggingSettingData in dataManager.SettingData.LoggingSettingDataArray)
            {
                if (loggingSettingData == null) continue;

                LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;

                // Logging settings with mail sending off are ignored even if their index fields
                // are set.
                if (!loggingTransferData.BMailSend) continue;

                int mailDetailIndex1 = loggingTransferData.IMailDetailDataIndex1;
                if (mailDetailIndex1 != -1)
                {
                    useIndexList.Add(mailDetailIndex1);
                }
                int mailDetailIndex2 = loggingTransferData.IMailDetailDataIndex2;
                if (mailDetailIndex2 != -1)
                {
                    useIndexList.Add(mailDetailIndex2);
                }
                int mailDetailIndex3 = loggingTransferData.IMailDetailDataIndex3;
                if (mailDetailIndex3 != -1)
                {
                    useIndexList.Add(mailDetailIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
                        String strErrorMailDetailTitle = String.Format(Resources.MailDetailTitleFormat, index + 1, mailDetailDataArray[index].StrGroupName);

                        errorList.Add(new DeleteMailDetailDataIndexCheckLoggingError(new DataManagerErrorCode(4097, 0), strErrorMailDetailTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Third pass re-reads the event array for the mail indices held in its transfer data
            // rather than its mail data.
            useIndexList = new List<int>();
            
            foreach (EventSettingData eventSettingData in dataManager.SettingData.EventSettingDataArray)
            {
                if (eventSettingData == null) continue;

                EventTransferData eventTransferData = eventSettingData.EventTransferData;

                if (!eventTransferData.BMailSend) continue;

                int mailDetailIndex1 = eventTransferData.IMailDetailDataIndex1;
                if (mailDetailIndex1 != -1)
                {
                    useIndexList.Add(mailDetailIndex1);
                }
                int mailDetailIndex2 = eventTransferData.IMailDetailDataIndex2;
                if (mailDetailIndex2 != -1)
                {
                    useIndexList.Add(mailDetailIndex2);
                }
                int mailDetailIndex3 = eventTransferData.IMailDetailDataIndex3;
                if (mailDetailIndex3 != -1)
                {
                    useIndexList.Add(mailDetailIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
                        String strErrorMailDetailTitle = String.Format(Resources.MailDetailTitleFormat, index + 1, mailDetailDataArray[index].StrGroupName);

                        errorList.Add(new DeleteMailDetailDataIndexCheckEventError(new DataManagerErrorCode(4097, 0), strErrorMailDetailTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // Last pass: report transfer mail references; it is reached only when none of the
            // earlier passes found a conflict.
            useIndexList = new List<int>();
            
            foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData == null) continue;

                ReportTransferData reportTransferData = reportSettingData.ReportTransferData;

                if (!reportTransferData.BMailSend) continue;

                int mailDetailIndex1 = reportTransferData.IMailDetailDataIndex1;
                if (mailDetailIndex1 != -1)
                {
                    useIndexList.Add(mailDetailIndex1);
                }
                int mailDetailIndex2 = reportTransferData.IMailDetailDataIndex2;
                if (mailDetailIndex2 != -1)
                {
                    useIndexList.Add(mailDetailIndex2);
                }
                int mailDetailIndex3 = reportTransferData.IMailDetailDataIndex3;
                if (mailDetailIndex3 != -1)
                {
                    useIndexList.Add(mailDetailIndex3);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
                        String strErrorMailDetailTitle = String.Format(Resources.MailDetailTitleFormat, index + 1, mailDetailDataArray[index].StrGroupName);

                        errorList.Add(new DeleteMailDetailDataIndexCheckReportError(new DataManagerErrorCode(4097, 0), strErrorMailDetailTitle));
                    }
                }

                if (errorList.Count > 0)
                {
                    return new DataManagerCheckResult(errorList);
                }
            }

            // No requested mail detail index is referenced by any of the four sources.
            return new DataManagerCheckResult();
        }

        #endregion

        #region 収集定義設定インデックス削除確認

        /// <summary>
        /// 収集定義設定インデックス削除確認メソッド
        /// </summary>
        /// <param name="indexList">収集定義設定のインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteLoggingSettingDataIndex(List<int> indexList)
        {
            // Finds which logging settings are referenced by report layouts or by report trigger
            // conditions; both sources feed one list and one error type.
            DataManager dataManager = GetInstance();

            List<int> useIndexList = new List<int>();

            // ReportLayoutDataArray of each non-null report setting must be non-null because its
            // Length is read.
            foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData == null) continue;

                for (int reportLayoutIndex = 0; reportLayoutIndex < reportSettingData.ReportLayoutDataArray.Length; reportLayoutIndex++)
                {
                    ReportLayoutData reportLayoutData = reportSettingData.ReportLayoutDataArray[reportLayoutIndex];

                    if (reportLayoutData == null) continue;

                    // Only layouts of the Logging report type point at a logging setting, and
                    // their ILoggingNum is taken as that setting's index; null layouts and other
                    // types are ignored.
                    if (reportLayoutData.ReportSettingType != ReportSettingType.Logging) continue;

                    useIndexList.Add(reportLayoutData.LoggingLayoutData.ILoggingNum);
                }
            }

            // Asks GetTriggerConditionCompareDataList for report trigger compare data with each
            // second argument from 0 through 63 and gathers logging references; each returned list
            // must be non-null because Count is read.
            for (int triggerSettingType = 0; triggerSettingType < 64; triggerSettingType++)
            {
                List<TriggerConditionCompareData> compareDataList = GetTriggerConditionCompareDataList(SettingType.Report, triggerSettingType);
                for (int index = 0; index < compareDataList.Count; index++)
                {
                    TriggerConditionCompareData compareData = compareDataList[index];
                    if (compareData == null) continue;

                    // Only Logging-type trigger conditions reference a logging setting, through
                    // ILoggingSettingDataIndex.
                    if (compareData.TriggerConditionType != TriggerConditionType.Logging) continue;

                    useIndexList.Add(compareData.ILoggingSettingDataIndex);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        // GetSettingDataTitle supplies the display title for the conflicting
                        // logging setting.
                        String strSettingTitle = GetSettingDataTitle(SettingType.Logging, index);

                        errorList.Add(new DeleteLoggingSettingDataIndexCheckError(new DataManagerErrorCode(4097, 0), strSettingTitle));
                    }
                }

                // Unlike the FTP and mail checks, the result is always built from the list, even
                // when it is empty, and no early return splits the sources.
                return new DataManagerCheckResult(errorList);
            }
        }

        #endregion

        #region イベント監視設定インデックス削除確認

        /// <summary>
        /// イベント監視設定インデックス削除確認メソッド
        /// </summary>
        /// <param name="indexList">イベント監視設定のインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteEventSettingDataIndex(List<int> indexList)
        {
            // Event settings can be referenced from three places: Event-type report layouts and
            // Event-type trigger conditions belonging to logging settings and to report settings.
            DataManager dataManager = GetInstance();

            List<int> useIndexList = new List<int>();

            foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData == null) continue;

                for (int reportLayoutIndex = 0; reportLayoutIndex < reportSettingData.ReportLayoutDataArray.Length; reportLayoutIndex++)
                {
                    ReportLayoutData reportLayoutData = reportSettingData.ReportLayoutDataArray[reportLayoutIndex];

                    if (reportLayoutData == null) continue;

                    if (reportLayoutData.ReportSettingType != ReportSettingType.Event) continue;

                    // For Event-type layouts the referenced event setting index is also read from
                    // LoggingLayoutData.ILoggingNum.
                    useIndexList.Add(reportLayoutData.LoggingLayoutData.ILoggingNum);
                }
            }

            // Logging trigger conditions come first, over the same 0 to 63 range of the second
            // argument as the report scan below.
            for (int triggerSettingType = 0; triggerSettingType < 64; triggerSettingType++)
            {
                List<TriggerConditionCompareData> compareDataList = GetTriggerConditionCompareDataList(SettingType.Logging, triggerSettingType);
                for (int index = 0; index < compareDataList.Count; index++)
                {
                    TriggerConditionCompareData compareData = compareDataList[index];
                    if (compareData == null) continue;

                    if (compareData.TriggerConditionType != TriggerConditionType.Event) continue;

                    useIndexList.Add(compareData.IEventSettingDataIndex);
                }
            }

            // Report trigger conditions; both trigger scans feed the same list because they share
            // one error type.
            for (int triggerSettingType = 0; triggerSettingType < 64; triggerSettingType++)
            {
                List<TriggerConditionCompareData> compareDataList = GetTriggerConditionCompareDataList(SettingType.Report, triggerSettingType);
                for (int index = 0; index < compareDataList.Count; index++)
                {
                    TriggerConditionCompareData compareData = compareDataList[index];
                    if (compareData == null) continue;

                    if (compareData.TriggerConditionType != TriggerConditionType.Event) continue;

                    useIndexList.Add(compareData.IEventSettingDataIndex);
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        // The title comes from GetSettingDataTitle for the Event setting type.
                        String strSettingTitle = GetSettingDataTitle(SettingType.Event, index);

                        errorList.Add(new DeleteEventSettingDataIndexCheckError(new DataManagerErrorCode(4097, 0), strSettingTitle));
                    }
                }

                // Each requested index that is in use yields one error; an empty list is wrapped
                // the same way.
                return new DataManagerCheckResult(errorList);
            }           
        }

        #endregion

        #region イベント監視条件データインデックス削除確認

        /// <summary>
        /// イベント監視条件データインデックス削除確認メソッド
        /// </summary>
        /// <param name="settingIndex">設定インデックス</param>
        /// <param name="indexList">イベント監視条件データのインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteEventConditionDataIndex(int settingIndex, List<int> indexList)
        {
            // Checks condition entries inside one event setting, chosen by settingIndex, and, for
            // each condition to be deleted, whether the device data it uses is still referenced.
            DataManager dataManager = GetInstance();

            List<int> useIndexList = new List<int>();

            for (int triggerSettingType = 0; triggerSettingType < 64; triggerSettingType++)
            {
                List<TriggerConditionCompareData> compareDataList = GetTriggerConditionCompareDataList(SettingType.Logging, triggerSettingType);
                for (int index = 0; index < compareDataList.Count; index++)
                {
                    TriggerConditionCompareData compareData = compareDataList[index];
                    if (compareData == null) continue;

                    if (compareData.TriggerConditionType != TriggerConditionType.Event) continue;
                    // Only trigger compare data pointing at this same event setting matter; a
                    // reference to condition 1 of another event setting must not block deleting
                    // condition 1 here.
                    if (compareData.IEventSettingDataIndex != settingIndex) continue;

                    // Example: an Event trigger with IEventSettingDataIndex 3 and
                    // IEventConditionDataIndex 1 blocks deleting condition 1 when settingIndex is
                    // 3.
                    useIndexList.Add(compareData.IEventConditionDataIndex);
                }
            }

            for (int triggerSettingType = 0; triggerSettingType < 64; triggerSettingType++)
            {
                List<TriggerConditionCompareData> compareDataList = GetTriggerConditionCompareDataList(SettingType.Report, triggerSettingType);
                for (int index = 0; index < compareDataList.Count; index++)
                {
                    TriggerConditionCompareData compareData = compareDataList[index];
                    if (compareData == null) continue;

                    if (compareData.TriggerConditionType != TriggerConditionType.Event) continue;
                    if (compareData.IEventSettingDataIndex != settingIndex) continue;

                    useIndexList.Add(compareData.IEventConditionDataIndex);
                }
            }

            {
                // Conflicts for conditions in use are added first; device conflicts are appended
                // after them.
                List<AppError> errorList = new List<AppError>();

                // EventSettingDataArray[settingIndex] must be non-null, and each requested index
                // that is in use must address a non-null condition for the name lookup.
                EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;

                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        // The title is the one-based condition number plus the condition's event
                        // name.
                        String strEventTitle = String.Format(Resources.EventConditionTitleFormat, index + 1, eventConditionDataArray[index].StrEventName);

                        errorList.Add(new DeleteEventConditionDataIndexCheckError(new DataManagerErrorCode(4097, 0), strEventTitle));
                    }
                }

                {
                    // The same array is read again for the second stage, which runs for every
                    // requested condition, in use or not, so device conflicts are added to any
                    // condition conflicts rather than replacing them.
                    EventConditionData[] eventConditionDataArray2 = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;

                    foreach (int index in indexList)
                    {
                        // Requested indices must lie within the array's length; null entries are
                        // skipped.
                        EventConditionData eventConditionData = eventConditionDataArray2[index];

                        if (eventConditionData == null) continue;

                        // Device indices used by this condition alone; the list is fresh per
                        // condition so each CheckDeleteDeviceDataIndex call is asked about only
                        // that condition's devices.
                        List<int> deviceDataIndexList = new List<int>();

                        // A simple condition contributes its single device index when
                        // SimpleConditionData exists and the index is not -1.
                        if (eventConditionData.BComplex == false)
                        {
                            // 単純条件
                            if (eventConditionData.SimpleConditionData != null)
                            {
                                int deviceDataIndex = eventConditionData.SimpleConditionData.IDeviceDataIndex;
                                if (deviceDataIndex != -1)
                                {
                                    deviceDataIndexList.Add(deviceDataIndex);
                                }
                            }
                        }
                        else
                        {
                            // Among complex conditions only the Compare kind contributes here, one
                            // device index per non-null compare entry with an index other than -1;
                            // other complex kinds add nothing at this stage.
                            if (eventConditionData.ComplexType == ComplexType.Compare)
                            {
                                // 比較条件
                                foreach (EventConditionCompareData conditionCompareData in eventConditionData.ConditionCompareDataArray)
                                {
                                    if (conditionCompareData == null) continue;

                                    int deviceDataIndex = conditionCompareData.IDeviceDataIndex;
                                    if (deviceDataIndex != -1)
                                    {
                                        deviceDataIndexList.Add(deviceDataIndex);
                                    }
                                }                            
                            }
                        }

                        {
                            // Delegates to the device data check for this event setting and
                            // appends its errors, so the result may mix condition and device
                            // errors. An empty deviceDataIndexList requests nothing and so yields
                            // no errors there.
                            DataManagerCheckResult result = CheckDeleteDeviceDataIndex(SettingType.Event, settingIndex, deviceDataIndexList);

                            if (result.IsError)
                            {
                                foreach (AppError error in result.ErrorList)
                                {
                                    errorList.Add(error);
                                }
                            }
                        }
                    }
                }

                // Condition conflicts come first, then device conflicts in request order.
                return new DataManagerCheckResult(errorList);
            }

        }

        #endregion

        #region デバイスデータインデックス削除確認

        /// <summary>
        /// デバイスデータインデックス削除確認メソッド
        /// </summary>
        /// <param name="settingType">ロギング/イベント/レポートのいずれか</param>
        /// <param name="settingIndex">ロギング/イベント/レポートのインデックス</param>
        /// <param name="indexList">デバイスデータのインデックスリスト</param>
        public static DataManagerCheckResult CheckDeleteDeviceDataIndex(SettingType settingType, int settingIndex, List<int> indexList)
        {
            // Determines which device data entries of one logging, event or report setting are
            // referenced by that setting's conditions and, when none are, by report layouts.
            DataManager dataManager = GetInstance();

            List<int> useIndexList = new List<int>();

            // The trigger, filter and save condition lists of the setting are merged so that one
            // loop can read them; each returned list must be non-null for AddRange.
            List<ConditionData> conditionDataList = new List<ConditionData>();
            conditionDataList.AddRange(GetTriggerConditionDataList(settingType, settingIndex));
            conditionDataList.AddRange(GetFilterConditionDataList(settingType, settingIndex));
            conditionDataList.AddRange(GetSaveConditionDataList(settingType, settingIndex));

            // Event settings also keep device references inside complex Count and Order
            // conditions, which are added here alongside the three lists above.
            if (settingType == SettingType.Event)
            {
                // Conditions from every event condition entry of this setting are included, so a
                // device used anywhere in the event setting counts as in use.
                EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;

                if (eventConditionDataArray != null)
                {
                    for (int eventConditionDataIndex = 0; eventConditionDataIndex < eventConditionDataArray.Length; eventConditionDataIndex++)
                    {
                        EventConditionData eventConditionData = eventConditionDataArray[eventConditionDataIndex];

                        if (eventConditionData != null)
                        {
                            if (eventConditionData.BComplex)
                            {
                                if (eventConditionData.ComplexType == ComplexType.Count)
                                {
                                    for (int conditionCountDataIndex = 0; conditionCountDataIndex < eventConditionData.ConditionCountDataArray.Length; conditionCountDataIndex++)
                                    {
                                        ConditionData conditionCountData = eventConditionData.ConditionCountDataArray[conditionCountDataIndex];

                                        if (conditionCountData != null)
                                        {
                                            conditionDataList.Add(conditionCountData);
                                        }
                                    }
                                }
                                else if (eventConditionData.ComplexType == ComplexType.Order)
                                {
                                    // Each complex condition of the Order kind must have a
                                    // non-null ConditionOrderDataArray.
                                    for (int conditionOrderDataIndex = 0; conditionOrderDataIndex < eventConditionData.ConditionOrderDataArray.Length; conditionOrderDataIndex++)
                                    {
                                        ConditionOrderData conditionOrderData = eventConditionData.ConditionOrderDataArray[conditionOrderDataIndex];

                                        if (conditionOrderData != null)
                                        {
                                            // Order entries wrap their ConditionData, which is
                                            // added as is; a null inner value is skipped by the
                                            // loop below.
                                            conditionDataList.Add(conditionOrderData.ConditionData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reads device references according to the compare kind; other compare kinds add
            // nothing.
            for (int index = 0; index < conditionDataList.Count; index++)
            {
                ConditionData conditionData = conditionDataList[index];

                if (conditionData == null) continue;

                // A Compare condition uses its main device and, only when comparing against
                // another device, the target device as well. Example: device 3 compared with
                // device 5 adds 3 and 5; a request for [5, 7] then flags 5.
                if (conditionData.CompareType == CompareType.Compare)
                {
                    int deviceDataIndex = conditionData.IDeviceDataIndex;
                    if (deviceDataIndex != -1)
                    {
                        useIndexList.Add(deviceDataIndex);
                    }
                    if (conditionData.CompareTargetType == CompareTargetType.DeviceData)
                    {
                        int deviceDataTargetIndex = conditionData.IDeviceDataTargetIndex;
                        if (deviceDataTargetIndex != -1)
                        {
                            useIndexList.Add(deviceDataTargetIndex);
                        }
                    }
                }
                else if (conditionData.CompareType == CompareType.ValueChanged)
                {
                    // A ValueChanged condition references one device through a separate field.
                    int deviceDataValueChangedIndex = conditionData.IDeviceDataValueChangedIndex;
                    if (deviceDataValueChangedIndex != -1)
                    {
                        useIndexList.Add(deviceDataValueChangedIndex);
                    }
                }
            }

            {
                List<AppError> errorList = new List<AppError>();

                // First stage: errors for devices that conditions use.
                foreach (int index in indexList)
                {
                    if (useIndexList.Contains(index))
                    {
                        // GetDeviceDataTitle receives the setting type and index so that the title
                        // is resolved within the right setting.
                        String strErrorDataTitle = GetDeviceDataTitle(settingType, settingIndex, index);

                        // The error type follows the setting type; a value matching no case falls
                        // into the logging error together with the Logging case.
                        switch (settingType)
                        {
                            case SettingType.Logging:
                            default:
                                errorList.Add(new DeleteDeviceDataIndexCheckLoggingError(new DataManagerErrorCode(4097, 0), strErrorDataTitle));
                                break;
                            case SettingType.Event:
                                errorList.Add(new DeleteDeviceDataIndexCheckEventError(new DataManagerErrorCode(4097, 0), strErrorDataTitle));
                                break;
                            case SettingType.Report:
                                errorList.Add(new DeleteDeviceDataIndexCheckReportError(new DataManagerErrorCode(4097, 0), strErrorDataTitle));
                                break;
                        }
                    }
                }

                // Report layouts are consulted only when no condition conflict was found, so a
                // request is answered either with condition-based errors or with report-based
                // ones, never both.
                if (errorList.Count == 0)
                {
                    // ReportLayoutDataArray of each non-null report setting is enumerated and must
                    // be non-null.
                    foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
                    {
                        if (reportSettingData == null) continue;

                        foreach (ReportLayoutData reportLayoutData in reportSettingData.ReportLayoutDataArray)
                        {
                            if (reportLayoutData == null) continue;

                            // Only layouts of the matching kind count; for SettingType.Report
                            // neither branch matches, so this stage adds nothing.
                            if ((settingType == SettingType.Logging && reportLayoutData.ReportSettingType == ReportSettingType.Logging) ||
                                (settingType == SettingType.Event && reportLayoutData.ReportSettingType == ReportSettingType.Event))
                            {
                                // The layout must point at this very setting; LoggingLayoutData
                                // and its OutputDeviceDataList must then be non-null.
                                if (settingIndex == reportLayoutData.LoggingLayoutData.ILoggingNum)
                                {
                                    foreach (int deviceDataIndex in reportLayoutData.LoggingLayoutData.OutputDeviceDataList)
                                    {
                                        // Negative entries in OutputDeviceDataList mark no device
                                        // and are skipped.
                                        if (deviceDataIndex >= 0)
                                        {
                                            useIndexList.Add(deviceDataIndex);
                                        }
                                    }
                                }
                            }                            
                        }
                    }

                    // useIndexList still holds the condition references, but none of them matched
                    // a request in the first stage, so any hit here comes from a report layout.
                    foreach (int index in indexList)
                    {
                        if (useIndexList.Contains(index))
                        {
                            String strErrorDataTitle = GetDeviceDataTitle(settingType, settingIndex, index);

                            // This stage always reports the report error type, whatever
                            // settingType is.
                            errorList.Add(new DeleteDeviceDataIndexCheckReportError(new DataManagerErrorCode(4097, 0), strErrorDataTitle));
                        }
                    }
                }

                // Empty when neither stage finds a reference.
                return new DataManagerCheckResult(errorList);
            }
        }

        #endregion

        #endregion

        #region データチェック

        /// <summary>
        /// 高速設定個数チェック
        /// </summary>
        public static DataManagerCheckResult CheckHighSpeedSettingCount()
        {
            // Counts the settings whose interval type is HighSpeed across the logging, event and
            // report arrays; each non-null setting must have non-null interval data.
            DataManager dataManager = GetInstance();

            int iHighSpeedCount = 0;

            // Null slots are skipped in all three arrays, so an empty slot never counts.
            foreach (LoggingSettingData loggingSettingData in dataManager.SettingData.LoggingSettingDataArray)
            {
                if (loggingSettingData == null) continue;

                LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;

                if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
                {
                    iHighSpeedCount++;
                }
            }

            foreach (EventSettingData eventSettingData in dataManager.SettingData.EventSettingDataArray)
            {
                if (eventSettingData == null) continue;

                EventIntervalData eventIntervalData = eventSettingData.EventIntervalData;

                if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
                {
                    iHighSpeedCount++;
                }
            }

            // Report settings are judged by CollectionIntervalType rather than an interval type
            // named after reports.
            foreach (ReportSettingData reportSettingData in dataManager.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData == null) continue;

                ReportIntervalData reportIntervalData = reportSettingData.ReportIntervalData;

                if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
                {
                    iHighSpeedCount++;
                }
            }

            // The limit is strict: 32 high-speed settings pass and 33 fail. Example: 20 logging,
            // 10 event and 3 report settings give 33 and produce one HighSpeedSettingCountError.
            if (iHighSpeedCount > 32)
            {
                return new DataManagerCheckResult(new HighSpeedSettingCountError(new DataManagerErrorCode(4097, 0)));
            }

            // At or under the limit the result carries no error.
            return new DataManagerCheckResult();
        }

        #endregion

        #endregion

    }
}
