/*
 * Holds the ImportBatch entries for an import and answers questions about them. AddAndSort appends
 * an entry and then re-sorts the whole list with ImportBatchSorter, so entries of one setting type
 * sit together in ascending source index. ImportBatchSearch and ImportBatchExist report the first
 * entry of a type. Each GetImportBatchListOf* method returns a new list holding only one type, in
 * the main list's order. Each GetDestinationIndexToSourceIndexFor* method scans one of those lists
 * to turn a destination index back into a source index, or -1. The ordering guarantees hold only
 * for entries added through AddAndSort, because the ImportBatchList getter hands out the live
 * list.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>ݒ񃊃XgNX</summary>
    /// <remarks>
    /// @version 1.0
    /// @since 1.0
    /// </remarks>
    public class ImportBatchListData
    {
        /// <summary>擾̏ꏊ</summary>
        private List<ImportBatch> _importBatchList = new List<ImportBatch>();

        /// <summary>ݒ񃊃XgRXgN^</summary>
        public ImportBatchListData()
        {

        }

        /// <summary>ݒ񃊃Xg擾</summary>
        /// <returns>ݒ񃊃Xgܖ</returns>
        public List<ImportBatch> ImportBatchList
        {
            get
            {
                // This is the list object itself, not a copy; anything added through it skips the
                // sort done in AddAndSort.
                return this._importBatchList;
            }
        }

        /// <summary>ݒ񖾍\gǉ</summary>
        /// <param name="importBatch">ݒ񖾍</param>
        public void AddAndSort(
            ImportBatch importBatch
        )
        {
            // The entry is appended before sorting, so it stays in the list even if the sort below
            // throws.
            this._importBatchList.Add(importBatch);

            try
            {
                ImportBatchSorter importBatchSorter = new ImportBatchSorter();

                // List.Sort is not stable, so two entries with the same type and source index may
                // end up in either order. A comparer exception surfaces from Sort and is caught
                // below, leaving the call to return normally.
                this._importBatchList.Sort(importBatchSorter);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>ݒ񖾍\̌</summary>
        /// <param name="searchType">^</param>
        /// <returns>^ݒ񖾍\C̖00ȏ㖳O-1</returns>
        public int ImportBatchSearch(
            SettingTypeOfImport searchType
        )
        {
            int returnIndex = -1;

            // Linear scan that stops at the first match. After AddAndSort, entries of one type are
            // contiguous, so the match is the entry of that type with the lowest source index. An
            // empty list or a type with no entries returns -1.
            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex)
            {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;

                if (wkSettingType == searchType)
                {
                    returnIndex = itemIndex;

                    break;
                }
            }

            return returnIndex;
        }

        /// <summary>ݒ񖾍ݔ</summary>
        /// <param name="existType">^</param>
        /// <returns>^ݒ񖾍ݏꍇ͐^C݂Ȃꍇ͋U</returns>
        public bool ImportBatchExist(
            SettingTypeOfImport existType
        )
        {
            bool resultExist = false;

            // -1 is the not-found sentinel from ImportBatchSearch; any index of 0 or more means at
            // least one entry has this type.
            if (-1 != this.ImportBatchSearch(existType))
            {
                resultExist = true;
            }

            return resultExist;
        }

        /// <summary>Ă̏gݒ񖾍ݒ񃊃Xg擾</summary>
        /// <returns>Ă̏gݒ񖾍ݒ񃊃Xg</returns>
        public List<ImportBatch> GetImportBatchListOfAccount()
        {
            // Each call builds a fresh list, so the caller may add to or remove from it freely.
            // The ImportBatch objects inside are the same instances held by this class.
            List<ImportBatch> result = new List<ImportBatch>();

            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex)
            {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;

                if (SettingTypeOfImport.Account == wkSettingType)
                {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }

            return result;
        }

        /// <summary>AANZXCPȔgݒ񖾍ݒ񃊃Xg擾</summary>
        /// <returns>AANZXCPȔgݒ񖾍ݒ񃊃Xg</returns>
        public List<ImportBatch> GetImportBatchListOfAccessCpu()
        {
            // Same filter pattern as the account list, keeping only AccessCpu entries in main-list
            // order.
            List<ImportBatch> result = new List<ImportBatch>();

            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex)
            {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;

                if (SettingTypeOfImport.AccessCpu == wkSettingType)
                {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }

            return result;
        }

        /// <summary>FTP̏gݒ񖾍ݒ񃊃Xg擾</summary>
        /// <returns>FTP̏gݒ񖾍ݒ񃊃Xg</returns>
        public List<ImportBatch> GetImportBatchListOfFtp()
        {
            // Keeps only Ftp entries; an empty result means none were added.
            List<ImportBatch> result = new List<ImportBatch>();

            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex)
            {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;

                if (SettingTypeOfImport.Ftp == wkSettingType)
                {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }

            return result;
        }

        /// @brief 񑗐̏gݒ񖾍ݒ񃊃Xg擾
        /// @return 񑗐̏gݒ񖾍ݒ񃊃Xg
        public List<ImportBatch> GetImportBatchListOfMailTarget()
        {
            // Keeps only MailTarget entries, in main-list order.
            List<ImportBatch> result = new List<ImportBatch>();

            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex) {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;
                
                if (SettingTypeOfImport.MailTarget == wkSettingType) {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }
            
            return result;
        }

        /// @brief DataLoggerW̏gݒ񖾍ݒ񃊃Xg擾
        /// @return DataLoggerW̏gݒ񖾍ݒ񃊃Xg
        public List<ImportBatch> GetImportBatchListOfDataLogging()
        {
            // Keeps only DataLogging entries; the DataLogging index mapping below reads this list.
            List<ImportBatch> result = new List<ImportBatch>();
            
            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex) {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;
                
                if (SettingTypeOfImport.DataLogging == wkSettingType) {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }
            
            return result;
        }

        /// @brief C xēݒ̏gݒ񖾍ݒ񃊃Xg擾
        /// @return C xēݒ̏gݒ񖾍ݒ񃊃Xg
        public List<ImportBatch> GetImportBatchListOfEventLogging()
        {
            // Keeps only EventLogging entries; the EventLogging index mapping below reads this
            // list.
            List<ImportBatch> result = new List<ImportBatch>();
            
            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex) {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;
                
                if (SettingTypeOfImport.EventLogging == wkSettingType) {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }
            
            return result;
        }

        /// @brief gݒ񖾍ݒ񃊃Xg擾
        /// @return gݒ񖾍ݒ񃊃Xg
        public List<ImportBatch> GetImportBatchListOfReport()
        {
            // Keeps only Report entries; the Report index mapping below reads this list.
            List<ImportBatch> result = new List<ImportBatch>();
            
            for (int itemIndex = 0; itemIndex < this.ImportBatchList.Count; ++itemIndex) {
                SettingTypeOfImport wkSettingType = this.ImportBatchList[itemIndex].SettingTypeOfSource;
                
                if (SettingTypeOfImport.Report == wkSettingType) {
                    result.Add(this.ImportBatchList[itemIndex]);
                }
            }
            
            return result;
        }

        /// @brief CfbNXAAANZXuȍ~̏gCfbNXɑΉCfbNXvZ
        /// @param 񂳂CfbNX
        /// @return Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNXB-1
        public int GetDestinationIndexToSourceIndexForAccessCpu(int destinationIndex)
        {
            // Rebuilds the filtered list on every call, so the cost grows with the whole list each
            // time.
            List<ImportBatch> accessCpuList = this.GetImportBatchListOfAccessCpu();

            int resultIndex = -1;

            for (int accessCpuListIndex = 0; accessCpuListIndex < accessCpuList.Count; ++accessCpuListIndex) 
            {
                ImportBatch wkImportBatch = accessCpuList[accessCpuListIndex];

                // Worked example: with AccessCpu entries (source 0, destination 3) and (source 1,
                // destination 0), an input of 0 returns 1, an input of 3 returns 0, and an input
                // of 5 falls through to -1. If two entries share a destination, the first in list
                // order wins.
                if (destinationIndex == wkImportBatch.IndexOfDestination)
                {
                    resultIndex = wkImportBatch.IndexOfSource;

                    break;
                }
            }

            return resultIndex;
        }

        /// @brief CfbNXDataLoggeruȍ~̏gCfbNXɑΉCfbNXvZ
        /// @param 񂳂CfbNX
        /// @return Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNXB-1
        public int GetDestinationIndexToSourceIndexForDataLogging(int destinationIndex)
        {
            // Same lookup as the AccessCpu mapping, restricted to DataLogging entries; returns -1
            // when no entry has this destination index.
            List<ImportBatch> dataLoggingList = this.GetImportBatchListOfDataLogging();
            
            int resultIndex = -1;
            
            for (int dataLoggingListIndex = 0; dataLoggingListIndex < dataLoggingList.Count; ++dataLoggingListIndex) {
                ImportBatch wkImportBatch = dataLoggingList[dataLoggingListIndex];
                
                if (destinationIndex == wkImportBatch.IndexOfDestination) {
                    resultIndex = wkImportBatch.IndexOfSource;
                    
                    break;
                }
            }
            
            return resultIndex;
        }

        /// @brief CfbNXC xӁƐݒuȍ~̏gCfbNXɑΉCfbNXvZ
        /// @param 񂳂CfbNX
        /// @return Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNXB-1
        public int GetDestinationIndexToSourceIndexForEventLogging(int destinationIndex)
        {
            // Same lookup restricted to EventLogging entries; the first entry with a matching
            // destination gives the result.
            List<ImportBatch> eventLoggingList = this.GetImportBatchListOfEventLogging();
            
            int resultIndex = -1;
            
            for (int eventLoggingListIndex = 0; eventLoggingListIndex < eventLoggingList.Count; ++eventLoggingListIndex) {
                ImportBatch wkImportBatch = eventLoggingList[eventLoggingListIndex];
                
                if (destinationIndex == wkImportBatch.IndexOfDestination) {
                    resultIndex = wkImportBatch.IndexOfSource;
                    
                    break;
                }
            }
            
            return resultIndex;
        }

        /// @brief CfbNXgCfbNXɑΉCfbNXvZ
        /// @param 񂳂CfbNX
        /// @return Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNXB-1
        public int GetDestinationIndexToSourceIndexForReport(int destinationIndex)
        {
            // Same lookup restricted to Report entries; returns -1 for an empty list or an
            // unmatched destination.
            List<ImportBatch> reportList = this.GetImportBatchListOfReport();
            
            int resultIndex = -1;
            
            for (int reportListIndex = 0; reportListIndex < reportList.Count; ++reportListIndex) {
                ImportBatch wkImportBatch = reportList[reportListIndex];
                
                if (destinationIndex == wkImportBatch.IndexOfDestination) {
                    resultIndex = wkImportBatch.IndexOfSource;
                    
                    break;
                }
            }
            
            return resultIndex;
        }

    }

}
