/*
 * Checks that the settings already stored in the shared DataManager agree with each other across
 * CSV files, and provides helpers used by the CSV import. CheckConsistency runs its checks in a
 * fixed order: DHCP versus connection type, CPU references, global-label references, FTP
 * references, extended-event mode restrictions, high-speed sampling limits, duplicate logging
 * names, the trigger-buffer limit and duplicate save destinations. The first failure returns a
 * CsvImportResult with a return code and the file, array entry and column items to report. The
 * import must store its values in DataManager before this runs. The other helpers open a CSV file,
 * turn a device-number map entry into text, list data-type choices for an extended-event device,
 * and decide which network and time columns apply given other column values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

using Properties = GalleRex.QD81DL96.HSDLUtil.Properties;
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポートUtilクラス
    /// </summary>
    internal static partial class CsvImportUtil
    {
		#region メソッド

		/// <summary>
		/// 整合性チェック
		/// </summary>
		/// <returns>CSVインポート結果</returns>
		private static CsvImportResult CheckConsistency()
		{
			// Every check below reads dataManager.SettingData, so the result reflects whatever the
			// import has stored there so far.
			DataManager dataManager = DataManager.GetInstance();

			// Only IpAddressType is read from the network data, and only by the DHCP check just
			// below.
			NetworkData networkData = dataManager.SettingData.SystemSettingData.NetworkData;

			// DHCP利用可否検証
			if (networkData.IpAddressType == IpAddressType.Auto)
			{
				// 全てのACCESSCPUを検索
				for (int iAccess = 0; iAccess < dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length; iAccess++)
				{
					// Null slots in AccessCpuDataArray are unused entries and are skipped by every
					// loop in this method.
					AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[iAccess];
					if (accessCpuData != null)
					{
						// When the address type is Auto, the first non-null entry with
						// InternalEthernet fails. The report names the network IPADTYPE column and
						// that entry's NT1MOD1 column, numbered iAccess+1, so slot 0 is reported
						// as entry "1".
						if (accessCpuData.OwnUnitType == OwnUnitType.InternalEthernet)
						{
							// 「ネットワーク／自局IPアドレス割り当て方法」が「自動（ＤＨＣＰ）」の場合、接続種別で「Q16J」は選択できない。
							return new CsvImportResult
							(
								new List<CsvImportItemInfo>
								(
									new CsvImportItemInfo[]
									{
										new CsvImportItemInfo(CSV_FILE_NETWORK, "IPADTYPE"),
										new CsvImportItemInfo(CSV_FILE_ACCESSCPU, ARRAY_NAME_ACCESSCPU, String.Format("{0}", iAccess+1), "NT1MOD1")
									}
								),
								HSDLCommunicationReturnCode.CSV_IMPORT_NETWORK_IPADTYPE_AUTO_ERROR
							);
						}
					}
				}
			}

			// CPU No.検証
			{
				// 全てのACCESSCPUのCPU No.を取得
				List<int> accessCpuList = new List<int>();
				// A CPU number here is simply the array index of a non-null ACCESSCPU slot. A
				// device referencing index 2 passes only if slot 2 is populated.
				for (int iAccess = 0; iAccess < dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length; iAccess++)
				{
					AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[iAccess];
					if (accessCpuData != null)
					{
						// The slot index is stored, not any value from inside the entry.
						accessCpuList.Add(iAccess);
					}
				}

				// ロギング全てのDeviceDataのインデックスは、ACCESSCPUに存在するCPUNo.か
				for (int iLog = 0; iLog < dataManager.SettingData.LoggingSettingDataArray.Length; iLog++)
				{
					LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[iLog];
					if (loggingSettingData != null)
					{
						for (int iDat = 0; iDat < loggingSettingData.DeviceDataArray.Length; iDat++)
						{
							DeviceData deviceData = loggingSettingData.DeviceDataArray[iDat];
							if (deviceData != null)
							{
								// Example: a device with IAccessCpuIndex 3 while slot 3 is null
								// fails. The report names the log file for iLog+1, the DAT entry
								// iDat+1 column CPU, and ACCESSCPU entry 4.
								if (!accessCpuList.Contains(deviceData.IAccessCpuIndex))
								{
									// Log file names come from CSV_FILE_LOG_FORMAT with a
									// one-based log number.
									string iLogFileName = string.Format(CSV_FILE_LOG_FORMAT, iLog+1);
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iLogFileName, ARRAY_NAME_DAT, String.Format("{0}", iDat+1), "CPU"),
												new CsvImportItemInfo(CSV_FILE_ACCESSCPU, ARRAY_NAME_ACCESSCPU, String.Format("{0}", deviceData.IAccessCpuIndex+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_NO_NOT_FOUND_ERROR
									);
								}
							}
						}
					}
				}
			}

			// デバイスラベル（グローバル）検証
			{
				// 全てのACCESSCPUのデバイスラベル（グローバル）を取得
				List<int> accessCpuList = new List<int>();
				// This list keeps only populated slots whose BLabel is true, so it is a subset of
				// the list built by the CPU number check.
				for (int iAccess = 0; iAccess < dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length; iAccess++)
				{
					AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[iAccess];
					if (accessCpuData != null)
					{
						if (accessCpuData.AccessCpuLabelRelationData.BLabel == true)
						{
							accessCpuList.Add(iAccess);
						}
					}
				}

				// ロギング全てのDeviceDataのLabelRelationDataがグローバルの場合、ACCESSCPUに存在するCPUNo.か
				for (int iLog = 0; iLog < dataManager.SettingData.LoggingSettingDataArray.Length; iLog++)
				{
					LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[iLog];
					if (loggingSettingData != null)
					{
						for (int iDat = 0; iDat < loggingSettingData.DeviceDataArray.Length; iDat++)
						{
							DeviceData deviceData = loggingSettingData.DeviceDataArray[iDat];
							if (deviceData != null)
							{
								// Only devices whose LabelRelationType is Label are checked.
								// Missing CPU slots were already rejected above, so this check
								// fails only when the referenced slot exists but has BLabel false.
								if (deviceData.LabelRelationData.LabelRelationType == LabelRelationType.Label)
								{
									// The report points at the referenced ACCESSCPU entry's
									// CMPGLABL column, the setting that would have to be enabled.
									if (!accessCpuList.Contains(deviceData.IAccessCpuIndex))
									{
										string iLogFileName = string.Format(CSV_FILE_LOG_FORMAT, iLog+1);
										return new CsvImportResult
										(
											new List<CsvImportItemInfo>
											(
												new CsvImportItemInfo[]
												{
													new CsvImportItemInfo(iLogFileName, ARRAY_NAME_DAT, String.Format("{0}", iDat+1), "CPU"),
													new CsvImportItemInfo(CSV_FILE_ACCESSCPU, ARRAY_NAME_ACCESSCPU, String.Format("{0}", deviceData.IAccessCpuIndex+1), "CMPGLABL")
												}
											),
											HSDLCommunicationReturnCode.CSV_IMPORT_LOG_ACCESSCPU_CMPGLABL_ERROR
										);
									}
								}
							}
						}
					}
				}
			}

			// FTP No.検証
			{
				// 全てのFTPのFTP No.を取得
				List<int> ftpNoList = new List<int>();
				// FTP numbers are the indices of non-null FtpDataArray slots, and this one list
				// serves both the logging and the extended-event checks.
				for (int iFtp = 0; iFtp < dataManager.SettingData.SystemSettingData.FtpDataArray.Length; iFtp++)
				{
					FtpData ftpData = dataManager.SettingData.SystemSettingData.FtpDataArray[iFtp];
					if (ftpData != null)
					{
						ftpNoList.Add(iFtp);
					}
				}

				// 全てのロギングのFTP No.が有効かつ、FTP転送有効な場合、FTPに存在するFTPNo.か
				for (int iLog = 0; iLog < dataManager.SettingData.LoggingSettingDataArray.Length; iLog++)
				{
					// The file name is formatted before the null test, so it is built even for
					// empty logging slots.
					string iLogFileName = string.Format(CSV_FILE_LOG_FORMAT, iLog+1);
					LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[iLog];
					if (loggingSettingData != null)
					{
						// Destinations are examined only when BFtpTransfer is true. Each of the
						// three indices uses -1 to mean no destination, and -1 is skipped rather
						// than reported.
						if (loggingSettingData.LoggingTransferData.BFtpTransfer == true)
						{
							// Example: IFtpDataIndex1 = 0 with FTP slot 0 null fails. The report
							// names this log file's SAVFTPT1 column and FTP entry 1.
							if (loggingSettingData.LoggingTransferData.IFtpDataIndex1 != -1)
							{
								if (!ftpNoList.Contains(loggingSettingData.LoggingTransferData.IFtpDataIndex1))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iLogFileName, "SAVFTPT1"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", loggingSettingData.LoggingTransferData.IFtpDataIndex1+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
							// The second destination follows the same rule and is reported against
							// SAVFTPT2. Indices are tested in order 1, 2, 3, and the first bad one
							// wins.
							if (loggingSettingData.LoggingTransferData.IFtpDataIndex2 != -1)
							{
								if (!ftpNoList.Contains(loggingSettingData.LoggingTransferData.IFtpDataIndex2))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iLogFileName, "SAVFTPT2"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", loggingSettingData.LoggingTransferData.IFtpDataIndex2+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
							// The third destination is reported against SAVFTPT3.
							if (loggingSettingData.LoggingTransferData.IFtpDataIndex3 != -1)
							{
								if (!ftpNoList.Contains(loggingSettingData.LoggingTransferData.IFtpDataIndex3))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iLogFileName, "SAVFTPT3"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", loggingSettingData.LoggingTransferData.IFtpDataIndex3+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
						}
					}
				}
				// 全てのイベント拡張のFTP No.が有効かつ、FTP転送有効な場合、FTPに存在するFTPNo.か
				for (int iExEvt = 0; iExEvt < dataManager.SettingData.ExEventSettingDataArray.Length; iExEvt++)
				{
					// Extended-event settings get the same three-destination check through
					// EventSettingData.EventTransferData. Failures are reported in the
					// extended-event file, numbered iExEvt+1.
					string iExEvtFileName = string.Format(CSV_FILE_EXEVT_FORMAT, iExEvt+1);
					ExEventSettingData exEventSettingData = dataManager.SettingData.ExEventSettingDataArray[iExEvt];
					if (exEventSettingData != null)
					{
						// As with logging, destinations are ignored while BFtpTransfer is false.
						if (exEventSettingData.EventSettingData.EventTransferData.BFtpTransfer == true)
						{
							if (exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex1 != -1)
							{
								if (!ftpNoList.Contains(exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex1))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iExEvtFileName, "SAVFTPT1"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex1+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
							if (exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex2 != -1)
							{
								if (!ftpNoList.Contains(exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex2))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iExEvtFileName, "SAVFTPT2"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex2+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
							if (exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex3 != -1)
							{
								if (!ftpNoList.Contains(exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex3))
								{
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iExEvtFileName, "SAVFTPT3"),
												new CsvImportItemInfo(CSV_FILE_FTP, ARRAY_NAME_FTP, String.Format("{0}", exEventSettingData.EventSettingData.EventTransferData.IFtpDataIndex3+1))
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_FTP_NO_NOT_FOUND_ERROR
									);
								}
							}
						}
					}
				}
			}

			// 接続種別 002040／002041エラー検証
			{
				// 全てのACCESSCPUを検索
				for (int iAccess = 0; iAccess < dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length; iAccess++)
				{
					// This loop walks the populated ACCESSCPU slots, but the mode flag it tests is
					// global, so nothing is reported unless BExEventMode is true.
					AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[iAccess];
					if (accessCpuData != null)
					{
						// 「自動連続実行設定」が「有効」である場合
						if (dataManager.SettingData.SystemSettingData.OperationModeData.BExEventMode == true)
						{
							// デバイスラベル：「グローバルのみを使用する」又は「ローカルを優先する」が選択されていた場合
							if (accessCpuData.AccessCpuLabelRelationData.BLabel == true)
							{
								return new CsvImportResult
								(
									new List<CsvImportItemInfo>
									(
										new CsvImportItemInfo[]
										{
											new CsvImportItemInfo(CSV_FILE_OPERATIONMODE, "EXEVENTMODE"),
											new CsvImportItemInfo(CSV_FILE_ACCESSCPU, ARRAY_NAME_ACCESSCPU, String.Format("{0}", iAccess+1), "CMPGLABL")
										}
									),
									HSDLCommunicationReturnCode.CSV_IMPORT_EXEVENT_ACCESSCPU_CMPGLABL_ERROR
								);
							}
							// デバイスコメント取込「YES」が選択されていた場合
							if (accessCpuData.AccessCpuLabelRelationData.BComment == true)
							{
								return new CsvImportResult
								(
									new List<CsvImportItemInfo>
									(
										new CsvImportItemInfo[]
										{
											new CsvImportItemInfo(CSV_FILE_OPERATIONMODE, "EXEVENTMODE"),
											new CsvImportItemInfo(CSV_FILE_ACCESSCPU, ARRAY_NAME_ACCESSCPU, String.Format("{0}", iAccess+1), "CMPDCMNT")
										}
									),
									HSDLCommunicationReturnCode.CSV_IMPORT_EXEVENT_ACCESSCPU_CMPDCMNT_ERROR
								);
							}
						}
					}
				}
			}

			// 社内規定：サンプリング高速設定チェック
			{
				// The two high-speed sampling checks are static DataManager calls, and their
				// results are reduced to IsError. Neither failure can be pinned to one column, so
				// each result carries a single default CsvImportItemInfo.
				AppCheckResult appCheckResult;

				// 設定数
				appCheckResult = DataManager.CheckHighSpeedSettingCount();
				if (appCheckResult.IsError)
				{
					return new CsvImportResult
					(
						new List<CsvImportItemInfo>
						(
							new CsvImportItemInfo[]
							{
								new CsvImportItemInfo()
							}
						),
						HSDLCommunicationReturnCode.CSV_IMPORT_SETTING_HIGHSPEED_MAX_COUNT_OVER_ERROR
					);
				}

				// 連続データ取得でのサンプリング回数
				appCheckResult = DataManager.CheckContinuousSettingCount();
				// This check runs only after the setting-count check has passed.
				if (appCheckResult.IsError)
				{
					return new CsvImportResult
					(
						new List<CsvImportItemInfo>
						(
							new CsvImportItemInfo[]
							{
								new CsvImportItemInfo()
							}
						),
						HSDLCommunicationReturnCode.CSV_IMPORT_SETTING_HIGHSPEED_NOT_CONTINUOUS_MAX_COUNT_OVER_ERROR
					);
				}
			}

			// ロギング名の重複チェック
			for (int iLog1 = 0; iLog1 < dataManager.SettingData.LoggingSettingDataArray.Length; iLog1++)
			{
				// Logging slots are compared pairwise with iLog2 starting after iLog1, so each
				// pair is compared once. The lowest-numbered duplicate pair is reported, naming
				// the NAME column of both files.
				LoggingSettingData loggingSettingData1 = dataManager.SettingData.LoggingSettingDataArray[iLog1];
				if (loggingSettingData1 != null)
				{
					for (int iLog2 = (iLog1 + 1); iLog2 < dataManager.SettingData.LoggingSettingDataArray.Length; iLog2++)
					{
						LoggingSettingData loggingSettingData2 = dataManager.SettingData.LoggingSettingDataArray[iLog2];
						if (loggingSettingData2 != null)
						{
							string  loggingName1    = loggingSettingData1.StrLoggingName;
							string  loggingName2    = loggingSettingData2.StrLoggingName;
							// String == is an exact, case-sensitive comparison, so names differing
							// only in case pass. Two null names compare equal.
							if (loggingName1 == loggingName2)
							{
								string iLogFileName1 = string.Format(CSV_FILE_LOG_FORMAT, iLog1+1);
								string iLogFileName2 = string.Format(CSV_FILE_LOG_FORMAT, iLog2+1);
								return new CsvImportResult
								(
									new List<CsvImportItemInfo>
									(
										new CsvImportItemInfo[]
										{
											new CsvImportItemInfo(iLogFileName1,  "NAME"),
											new CsvImportItemInfo(iLogFileName2,  "NAME")
										}
									),
									HSDLCommunicationReturnCode.CSV_IMPORT_LOG_NAME_DUPLICATE_ERROR
								);
							}
						}
					}
				}
			}

			// 社内規定：CPUバッファ設定チェック
			{
				AppCheckResult appCheckResult;

				// CPUバッファの上限値チェック
				{
					// CheckTriggerBuffer receives the whole SettingData, and only its IsError flag
					// is used. Its failure, like the sampling checks, carries one default item.
					appCheckResult  = CheckTriggerBuffer(dataManager.SettingData);
					if (appCheckResult.IsError)
					{
						return new CsvImportResult
						(
							new List<CsvImportItemInfo>
							(
								new CsvImportItemInfo[]
								{
									new CsvImportItemInfo(),
								}
							),
							HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TOTAL_TRIGGER_BUFFER_MAX_OVER_ERROR
						);
					}
				}
				// ロギング保存先重複チェック
				for (int iLog1 = 0; iLog1 < dataManager.SettingData.LoggingSettingDataArray.Length; iLog1++)
				{
					// Save destinations use the same pairwise scan as logging names, comparing
					// LoggingSaveData.StrFileName with exact string equality and reporting SAVDEST
					// in both files.
					LoggingSettingData  loggingSettingData1 = dataManager.SettingData.LoggingSettingDataArray[iLog1];
					if (loggingSettingData1 != null)
					{
						for (int iLog2 = (iLog1 + 1); iLog2 < dataManager.SettingData.LoggingSettingDataArray.Length; iLog2++)
						{
							LoggingSettingData  loggingSettingData2 = dataManager.SettingData.LoggingSettingDataArray[iLog2];
							if (loggingSettingData2 != null)
							{
								string  fileName1   = loggingSettingData1.LoggingSaveData.StrFileName;
								string  fileName2   = loggingSettingData2.LoggingSaveData.StrFileName;
								if (fileName1 == fileName2)
								{
									string  iLogFileName1   = string.Format(CSV_FILE_LOG_FORMAT, iLog1+1);
									string  iLogFileName2   = string.Format(CSV_FILE_LOG_FORMAT, iLog2+1);
									return new CsvImportResult
									(
										new List<CsvImportItemInfo>
										(
											new CsvImportItemInfo[]
											{
												new CsvImportItemInfo(iLogFileName1,  "SAVDEST"),
												new CsvImportItemInfo(iLogFileName2,  "SAVDEST")
											}
										),
										HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SAVDEST_DUPLICATE_ERROR
									);
								}
							}
						}
					}
				}
			}

			// This result is reached only when every check above has passed.
			return new CsvImportResult();
		}

        /// <summary>
        /// ファイルオープン
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="textArray">CSVファイル内容</param>
        /// <returns>CSVインポート結果</returns>
		private static CsvImportResult OpenCsvFile
        (
            string	filePath,
            out string[][] textArray
        )
        {
            // CtrlUtil.OpenCsvFile receives the class's ICodePage and CSV_FILE_MAX_SIZE. textArray
            // is passed straight through as the out value, so callers should use it only when the
            // returned result carries no error.
            AppCheckResult appCheckResult = CtrlUtil.OpenCsvFile(filePath, ICodePage, CSV_FILE_MAX_SIZE, out textArray);
			// Only ErrorList[0] is inspected. An OpenCsvFileMaxSizeError maps to the size-over
			// code, and any other first error maps to the generic open error.
			if (appCheckResult.IsError)
			{
				// ファイルサイズオーバー
				if (appCheckResult.ErrorList[0] is Ctrl.Error.OpenCsvFileMaxSizeError)
				{
					// Both error results name the file by Path.GetFileName, so the directory part
					// of filePath never appears in the report.
					return new CsvImportResult
					(
						new List<CsvImportItemInfo>
						(
							new CsvImportItemInfo[]
							{
								new CsvImportItemInfo(Path.GetFileName(filePath))
							}
						),
						HSDLCommunicationReturnCode.CSV_IMPORT_FILE_SIZE_OVER_ERROR
					);
				}

				// ファイルオープン失敗
				return new CsvImportResult
				(
					new List<CsvImportItemInfo>
					(
						new CsvImportItemInfo[]
						{
							new CsvImportItemInfo(Path.GetFileName(filePath))
						}
					),
					HSDLCommunicationReturnCode.CSV_IMPORT_FILE_OPEN_ERROR
				);
			}

			// No error occurred, so the default result is returned and textArray holds the file
			// contents.
			return new CsvImportResult();
        }

		/// <summary>
		/// デバイスNoを取得
		/// </summary>
		/// <param name="index">インデックス</param>
        /// <param name="deviceNumberMap">デバイスNo</param>
		/// <returns>デバイスNo</returns>
		private static string GetDeviceNo(
            int                                   index
         ,  SortedList<DeviceNumberInfo, int>     deviceNumberMap
        )
        {
			// The map is searched by value: keys are scanned in SortedList order, and the first
			// key mapped to index is formatted. The search is linear, and if no key maps to index
			// the result is an empty string.
			foreach (DeviceNumberInfo deviceNumberInfo in deviceNumberMap.Keys)
			{
				if (deviceNumberMap[deviceNumberInfo] == index)
				{
					// The d3 format pads to at least three digits without truncating. Example:
					// Number 7 gives "*007" when IsCondition is true and "007" otherwise, while
					// Number 1234 gives "1234".
					if (deviceNumberInfo.IsCondition)
					{
						return string.Format("*{0:d3}", deviceNumberInfo.Number);
					}
					else
					{
						return string.Format("{0:d3}", deviceNumberInfo.Number);
					}
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// イベント拡張データタイプリストを取得
		/// </summary>
		/// <param name="device">デバイス名</param>
		/// <returns>データタイプリスト</returns>
		private static SortedList<int, string> GetExEventMonitoringDataTypeMap(
            string device
         )
		{
			// The device is looked up as an ExEventDeviceType.Monitoring device, and only its
			// DeviceType decides which list is returned.
			ExDeviceInfo exDeviceInfo = DataManager.GetExDeviceInfo(device, ExEventDeviceType.Monitoring);

			// ビット／ワード選択可能デバイス
			if (exDeviceInfo.DeviceType == DeviceType.Bit)
			{
				// Every list starts with key 0 mapped to an empty string, giving a blank choice.
				// Bit devices add key 1 with the bit data-type text.
				return new SortedList<int, string>()
				{
					{ 0, "" },
					{ 1, Properties.Resources.DataTypeBitText },
				};
			}
			// ワードデバイス
			else if (exDeviceInfo.DeviceType == DeviceType.Word)
			{
				// Word devices offer two data types besides the blank entry, under keys 2 and 4.
				return new SortedList<int, string>()
				{
					{ 0, "" },
					{ 2, Properties.Resources.DataTypeIntText },
					{ 4, Properties.Resources.DataTypeWordText },
				};
			}

			// Devices that are neither Bit nor Word get only the blank entry.
			return new SortedList<int, string>()
			{
				{ 0, "" },
			};
		}

        /// <summary>
        /// ネットワーク設定行が有効かを取得
        /// </summary>
        /// <param name="csvTextMap">CSVから取得した設定値リストマップ</param>
        /// <param name="colName">カラム名</param>
        /// <returns>ネットワーク設定行が有効かどうか</returns>
        private static bool IsNetworkEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // A column that decides whether others apply is always enabled; each dependent column
            // is enabled only when its controlling column holds an exact, case-sensitive value.
            // Any column name not listed here returns false.
            switch (colName)
            {
                case "IPADTYPE":
                    return true;
                case "IPADADRS":
                    // The fixed address, subnet and gateway columns apply only when IPADTYPE is
                    // "SPECIFY".
                    return (GetCsvText(csvTextMap, "IPADTYPE") == "SPECIFY");
                case "IPADSUBNET":
                    return (GetCsvText(csvTextMap, "IPADTYPE") == "SPECIFY");
                case "IPADGATEWAY":
                    return (GetCsvText(csvTextMap, "IPADTYPE") == "SPECIFY");
                case "DNSSTYPE":
                    return true;
                case "DNSSPRI":
                    // The DNS server columns likewise depend on DNSSTYPE being "SPECIFY".
                    return (GetCsvText(csvTextMap, "DNSSTYPE") == "SPECIFY");
                case "DNSSSEC":
                    return (GetCsvText(csvTextMap, "DNSSTYPE") == "SPECIFY");
                case "HOSTNAME":
                    return true;
                case "DIAGNOSIS":
                    return true;
                case "DIAGINTV":
                    return (GetCsvText(csvTextMap, "DIAGNOSIS") == "YES");
                case "DIAGDEST":
                    return (GetCsvText(csvTextMap, "DIAGNOSIS") == "YES");
                case "DIAGDEVICE":
                    // DIAGDEVICE needs two conditions: DIAGNOSIS is "YES" and DIAGDEST is
                    // "FOLLOWING".
                    return (GetCsvText(csvTextMap, "DIAGNOSIS") == "YES") && (GetCsvText(csvTextMap, "DIAGDEST") == "FOLLOWING");
                default:
                    return false;
            }
        }

		/// <summary>
		/// 時刻設定行が有効化を取得
		/// </summary>
		/// <param name="csvTextMap">CSVから取得した設定値リストマップ</param>
		/// <param name="colName">カラム名</param>
		/// <returns>時刻設定行が有効化どうか</returns>
		private static bool IsTimeEnabled(SortedList<string, string> csvTextMap, string colName)
		{
			// Time columns form a tree under SYNCTYPE. Everything except SYNCTYPE requires "SNTP",
			// and the daylight-saving and timing columns add further conditions. Unknown columns
			// return false.
			switch (colName)
			{
			case "SYNCTYPE":
				return true;
			case "SNTPADRS":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP");
			case "SNTPTIMEZONE":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP");
			case "SNTPDST":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP");
			case "SNTPS_MONTH":
				// Daylight-saving start columns also require SNTPDST "YES". Example: SYNCTYPE
				// "SNTP", SNTPDST "YES" and SNTPS_TYPE "WEEK" enable SNTPS_WEEKNUM and
				// SNTPS_DAYWEEK but not SNTPS_DAY.
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPS_TYPE":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPS_WEEKNUM":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPS_TYPE") == "WEEK");
			case "SNTPS_DAYWEEK":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPS_TYPE") == "WEEK");
			case "SNTPS_DAY":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPS_TYPE") == "DATE");
			case "SNTPS_HOUR":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPE_MONTH":
				// The end columns mirror the start columns, with SNTPE_TYPE choosing between the
				// WEEK and DATE columns.
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPE_TYPE":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPE_WEEKNUM":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPE_TYPE") == "WEEK");
			case "SNTPE_DAYWEEK":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPE_TYPE") == "WEEK");
			case "SNTPE_DAY":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES") && (GetCsvText(csvTextMap, "SNTPE_TYPE") == "DATE");
			case "SNTPE_HOUR":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPDST") == "YES");
			case "SNTPTIMING":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP");
			case "SNTPINTERVAL":
				// The interval applies only when SNTPTIMING is "CYCLE". SNTPTIME and the seven
				// weekday flags below apply only when it is "TIME".
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "CYCLE");
			case "SNTPTIME":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_SUN":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_MON":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_TUE":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_WED":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_THU":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_FRI":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			case "SNTPDAYWEEK_SAT":
				return (GetCsvText(csvTextMap, "SYNCTYPE") == "SNTP") && (GetCsvText(csvTextMap, "SNTPTIMING") == "TIME");
			default:
				return false;
			}
		}
		#endregion

	}
}
