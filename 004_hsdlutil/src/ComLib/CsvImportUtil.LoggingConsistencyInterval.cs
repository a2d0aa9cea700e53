/*
 * Validates the logging settings held by the DataManager singleton for one settings index after a
 * CSV import, in two passes: interval-related consistency and trigger-condition consistency. Each
 * method reads LoggingSettingDataArray[settingIndex] and runs its checks in a fixed order. Most
 * checks are delegated to static DataManager methods that return an AppCheckResult. The first
 * failing check ends the method with a CsvImportResult that carries a return code and
 * CsvImportItemInfo entries naming the CSV file and the items to point at. A default-constructed
 * CsvImportResult means every check passed, so later checks run only when all earlier ones
 * succeed.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	/// <summary>
	/// CSV取込ユーティリティクラス
	/// </summary>
	internal static partial class CsvImportUtil
	{
		/// <summary>
		/// 読み込んだCSVの収録周期に関する整合性のチェックを行います。
		/// </summary>
		/// <param name="csvFileInfo">CSVファイル情報</param>
		/// <param name="settingIndex">設定データのインデックス</param>
		/// <returns>CSV取込結果クラス</returns>
		private static CsvImportResult CheckDataLoggingConsistencyInterval(CsvFileInfo csvFileInfo, int settingIndex)
		{
			// Reused for every check below; each assignment replaces the previous result, so only
			// the current check's outcome is tested.
			AppCheckResult appCheckResult;

			// Passed with settingIndex to the DataManager checks, so that they examine the same
			// logging entry that is read on the next line.
			SettingType settingType = SettingType.Logging;

			// settingIndex must be a valid position in the array, or the indexer throws before any
			// check runs.
			LoggingSettingData logginSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];

			// 取り込んだ設定の整合性を確認
			// 収録周期種別が「高速」
			if (logginSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
			{
				#region 高速収録時の登録可能デバイス数チェック
				// High-speed device-count check. Where an error is found, only the type of
				// ErrorList[0] selects the return code and the flagged items; any further errors
				// in the list are ignored.
				appCheckResult = DataManager.CheckIntervalTypeHighSpeed(settingType, settingIndex);
				if (appCheckResult.IsError)
				{
					// 高速のデバイスエラー
					if (appCheckResult.ErrorList[0] is IntervalTypeHighSpeedCheckMaxPointsError)
					{
						// The second item names the DAT array with a null row, so the whole array
						// is flagged rather than one row.
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_DEVICE_POINT_ERROR);
					}
					// CPUが高速にアクセスできないデバイス
					else if (appCheckResult.ErrorList[0] is IntervalTypeHighSpeedCheckDeviceError)
					{
						// Same items as the point-count case, plus the DEVICE field on the DAT
						// array, with a device-specific return code.
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, null, "DEVICE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_DEVICE_ERROR);
					}
					// CPUが高速にアクセスできないデバイス
					else if (appCheckResult.ErrorList[0] is IntervalTypeHighSpeedCheckAccessCpuError)
					{
						// Differs from the device case only in the CPU field name and the return
						// code.
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, null, "CPU") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_CPU_ERROR);
					}
					// 他のエラー
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName) }, HSDLCommunicationReturnCode.ERROR);
				}
				#endregion

				#region 高速収録時のトリガー条件チェック
				// The trigger, period and save condition checks below follow one pattern: each
				// one, on error, flags SMPTYPE together with the matching condition array, and
				// each has its own count-over return code.
				appCheckResult = CheckHighSpeedLoggingTriggerCondition(logginSettingData);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_TRGCOND, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_TRIGGER_CONDITION_COUNT_OVER_ERROR);
				}
				#endregion

				#region 高速収録時の収録条件（周期）チェック
				appCheckResult = CheckHighSpeedLoggingPeriodCondition(logginSettingData);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_PRDCOND, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_PERIOD_CONDITION_COUNT_OVER_ERROR);
				}
				#endregion

				#region 高速収録時の収録条件（保存）チェック
				appCheckResult = CheckHighSpeedLoggingSaveCondition(logginSettingData);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_SAVSWICTMNCOND, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_SAVE_CONDITION_COUNT_OVER_ERROR);
				}
				#endregion
				
				#region 条件数の総和が規定値以下であることか
				// Checks the sum across all condition kinds, so all three condition arrays are
				// flagged. The general branch runs the same check but reports a different return
				// code.
				appCheckResult = DataManager.CheckLoggingTriggerFilterCount(settingIndex);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_PRDCOND, null), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_TRGCOND, null), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_SAVSWICTMNCOND, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_HIGHSPEED_CONDITION_TOTAL_COUNT_OVER_ERROR);
				}
				#endregion

				#region 高速連続収録有り
				// 連続収録有りの場合
				if (logginSettingData.LoggingIntervalData.BContinuous)
				{
					#region 高速連続収録時の不整合デバイスチェック
					// Runs only when BContinuous is set. As with the device check above, only the
					// first error's type decides the result.
					appCheckResult = DataManager.CheckDeviceContinuous(settingType, settingIndex);
					if (appCheckResult.IsError)
					{
						if (appCheckResult.ErrorList[0] is DeviceContinuousCheckNotContinuousError)
						{
							DeviceContinuousCheckNotContinuousError error = appCheckResult.ErrorList[0] as DeviceContinuousCheckNotContinuousError;

							// Index1 and Index2 are zero-based positions that become one-based row
							// strings: Index1 = 0 and Index2 = 3 give rows "1" and "4", and both
							// DEVICE fields are flagged.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPHSPDCONT"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, string.Format("{0}", error.Index1 + 1), "DEVICE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, string.Format("{0}", error.Index2 + 1), "DEVICE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_DEVICE_ERROR);
						}
						else if (appCheckResult.ErrorList[0] is DeviceContinuousCheckConditionDeviceError || appCheckResult.ErrorList[0] is DeviceContinuousCheckSaveFileNameDeviceError || appCheckResult.ErrorList[0] is DeviceContinuousCheckMailContentDeviceError)
						{
							// Three different continuity error types share one return code and
							// flag the whole DAT array without a row.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPHSPDCONT"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_CONDITION_DATA_ERROR);
						}
						else if (appCheckResult.ErrorList[0] is DeviceContinuousCheckComplexError)
						{
							// The trigger and save compound cases return the same code. The caller
							// can tell them apart only by the flagged item, TRGCONDTYPE here and
							// SAVSWICTMNCONDTYPE below.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPHSPDCONT"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCONDTYPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_CONDITION_COMPOUND_ERROR);
						}
						else if (appCheckResult.ErrorList[0] is DeviceContinuousCheckComplexSaveError)
						{
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPHSPDCONT"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNCONDTYPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_CONDITION_COMPOUND_ERROR);
						}
						// A continuity error of any type not matched above gives the generic ERROR
						// code, with only the file name as the item.
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName) }, HSDLCommunicationReturnCode.ERROR);
					}
					#endregion
				}
				#endregion
			}
			else
			{
				#region 汎用周期収録時の登録可能デバイス数チェック
				// Non-high-speed settings get only the point-count check and the condition-total
				// check. None of the per-kind or continuity checks run for them.
				appCheckResult = DataManager.CheckDeviceDataPoints(settingType, settingIndex);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_DAT, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_GENERAL_DEVICE_POINT_ERROR);
				}
				#endregion

				#region 条件数の総和が規定値以下であることか
				appCheckResult = DataManager.CheckLoggingTriggerFilterCount(settingIndex);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_PRDCOND, null), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_TRGCOND, null), new CsvImportItemInfo(csvFileInfo.CsvFileName, ARRAY_NAME_SAVSWICTMNCOND, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_GENERAL_CONDITION_COUNT_OVER_ERROR);
				}
				#endregion
			}

			#region 連続収録かつ周期高速
			// Runs after either branch. Because it also requires HighSpeed, it is reached only
			// once all high-speed checks have passed. With LoggingType Always, an IMilliSecond of
			// 2 is rejected and 3 is accepted.
			if (logginSettingData.LoggingTypeData.LoggingType == LoggingType.Always && logginSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed && logginSettingData.LoggingIntervalData.IMilliSecond < 3)
			{
				return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TFFLGTP"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPHSPDTIME") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_LOGGING_HIGHSPEED_INTERVAL_ERROR);
			}
			#endregion

			#region 連続収録かつトリガー条件成立時に新規ファイル
			// With LoggingType Always, BFileChangeTriggerLogging is rejected whatever the interval
			// type.
			if (logginSettingData.LoggingTypeData.LoggingType == LoggingType.Always && logginSettingData.LoggingSaveData.BFileChangeTriggerLogging)
			{
				return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TFFLGTP"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SAVSWICTMNTYPETRIG") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONTINUOUS_LOGGING_SAVSWICTMNTYPE_ERROR);
			}
			#endregion

			#region 汎用周期＋時間収録時の収集時間・単位の制限
			// Applies only to Normal interval settings whose general unit is Second. The time and
			// unit values are then validated together by DataManager.
			if (logginSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal && logginSettingData.LoggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second)
			{
				int intervalTime = logginSettingData.LoggingIntervalData.IIntervalTime;
				TimeUnitType unitType = logginSettingData.LoggingIntervalData.IntervalTimeUnitType;
				string errorMessage;

				// errorMessage is filled by the call but not used; only IsError decides the
				// result.
				appCheckResult = DataManager.CheckIntervalTime(intervalTime, unitType, out errorMessage);
				if (appCheckResult.IsError)
				{
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPGNRLONHRTIME"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "SMPGNRLONHRUNIT") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_SMPGNRLONHR_ERROR);
				}
			}
			#endregion

			// 問題なし
			return new CsvImportResult();
		}

		/// <summary>
		/// 読み込んだCSVのトリガー条件など条件設定に関する整合性のチェックを行います。
		/// </summary>
		/// <param name="csvFileInfo">CSVファイル情報</param>
		/// <param name="settingIndex">読み込み対象のデータ収集設定の設定値のインデックス</param>
		/// <returns>CSV取込結果クラス</returns>
		private static CsvImportResult CheckDataLoggingConsistencyTrigger(CsvFileInfo csvFileInfo, int settingIndex)
		{
			// Holds each DataManager result in turn; it is overwritten by every check in the
			// method.
			AppCheckResult appCheckResult;

			SettingType settingType = SettingType.Logging;

			// Collects the trigger entries for the interval and time checks further down. Only the
			// simple and Compare branches add to it.
			List<TriggerConditionCompareData> triggerConditionCompareDataList = new List<TriggerConditionCompareData>();
			// conditionDataList and rowIndexList are filled in step, so index i of one always
			// pairs with index i of the other. The final loop relies on this pairing to report the
			// right row.
			List<ConditionData> conditionDataList = new List<ConditionData>();
			List<string> rowIndexList = new List<string>();
			// Every trigger-related item is reported against the TRGCOND array.
			string arrayName = ARRAY_NAME_TRGCOND;
			LoggingSettingData logginSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
			// Which of the simple, Compare, Count or Order layouts is read below depends on
			// BComplex and ComplexType.
			LoggingTriggerData logginTrigegrData = logginSettingData.LoggingTriggerData;

			// 複雑条件ではない場合
			if (logginTrigegrData.BComplex == false)
			{
				// 単体条件取得
				TriggerConditionCompareData triggerConditionCompareData = logginTrigegrData.SimpleConditionData;

				// 単体条件が存在するか
				if (triggerConditionCompareData == null)
				{
					// A missing simple condition is the only check on this path before the shared
					// loops run.
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_SINGLE_COUNT_ERROR);
				}

				// トリガー条件比較データリストに
				triggerConditionCompareDataList.Add(triggerConditionCompareData);

				// トリガー条件種別が比較条件であればトリガー条件データリストに条件データを加える
				if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
				{
					conditionDataList.Add(triggerConditionCompareData.ConditionData);
					// A simple condition always counts as row "1". Only Device-type conditions
					// carry ConditionData for the final comparison check.
					rowIndexList.Add("1");
				}
			}
			// 複雑条件の場合
			else
			{
				// 複合条件を初め
				if (logginTrigegrData.ComplexType == ComplexType.Compare)
				{
					// 条件リストか存在するか
					int existCount = Array.FindAll(logginTrigegrData.ConditionCompareDataArray, delegate(TriggerConditionCompareData triggerConditionCompareData)
					{
						// Null slots are allowed, but an array with no non-null entry fails on the
						// next line.
						return triggerConditionCompareData != null;
					}).Length;

					// For example, an array of four nulls gives existCount 0 and the compare-count
					// error.
					if (existCount == 0)
					{
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null) }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_COMPARE_COUNT_ERROR);
					}

					// 配列分回す
					for (int i = 0; i < logginTrigegrData.ConditionCompareDataArray.Length; i++)
					{
						// 行番号
						string rowIndexString = string.Format("{0}", i + 1);

						// トリガー条件の単体条件取得
						TriggerConditionCompareData triggerConditionCompareData = logginTrigegrData.ConditionCompareDataArray[i];

						// 単体条件が存在するか
						if (triggerConditionCompareData != null)
						{
							// トリガー条件比較データリストに
							triggerConditionCompareDataList.Add(triggerConditionCompareData);

							// トリガー条件種別が比較条件であればトリガー条件データリストに条件データを加える
							if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device)
							{
								// The row recorded here is the array position plus one, so entries
								// at positions 0 and 2 are paired with rows "1" and "3".
								conditionDataList.Add(triggerConditionCompareData.ConditionData);
								// Recorded together with the condition data above, which keeps the
								// two lists aligned.
								rowIndexList.Add(rowIndexString);
							}

							// トリガー条件種別と比較結果の関係性が存在する組み合わせの場合
							if (!(triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device && triggerConditionCompareData.ConditionData.CompareType == CompareType.Compare))
							{
								// 複雑条件 ”and”
								if (logginTrigegrData.CombinationType == CombinationType.And)
								{
									// Under And, the first entry that is not a Device comparison
									// with CompareType.Compare stops the import. Because &&
									// short-circuits, ConditionData is read only for Device
									// entries. Entries already added to the lists are never
									// checked further.
									return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TYPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_AND_ERROR);
								}
							}
						}
					}
				}
				// 複数条件（X回中Y回以上）
				else if (logginTrigegrData.ComplexType == ComplexType.Count)
				{
					// トリガー条件1〜3が存在するか
					if (logginTrigegrData.ConditionCountDataArray[0] == null || logginTrigegrData.ConditionCountDataArray[1] == null || logginTrigegrData.ConditionCountDataArray[2] == null)
					{
						// All three count-condition slots must be present; a missing one flags
						// rows 1 to 3 together.
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "1"),  new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "2"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "3") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_TIMES_COUNT_ERROR);
					}

					// 条件回数設定配列分回す(配列固定)
					Array.ForEach(logginTrigegrData.ConditionCountDataArray, delegate(ConditionData conditionData)
					{
						// Every slot of the array is added, including null ones. The final loop
						// skips null slots.
						conditionDataList.Add(conditionData);
						// conditionDataList is empty before this branch, so the count after each
						// Add gives rows "1", "2", "3" in array order.
						rowIndexList.Add(string.Format("{0}", conditionDataList.Count));
					});
				}
				// 順序条件を初め
				else if (logginTrigegrData.ComplexType == ComplexType.Order)
				{
					// The first two order slots are required; the array must have at least four
					// slots for the checks here.
					if (logginTrigegrData.ConditionOrderDataArray[0] == null || logginTrigegrData.ConditionOrderDataArray[1] == null)
					{
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "2") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_ORDER_COUNT_ERROR);
					}

					// Slot 3 may be empty only if slot 4 is empty too. For example, present,
					// present, null, present is rejected.
					if (logginTrigegrData.ConditionOrderDataArray[2] == null && logginTrigegrData.ConditionOrderDataArray[3] != null)
					{
						return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "TRGCOMPTYPE"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "3"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "4") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_ORDER_SECOND_CONDITION_NOT_FOUND_ERROR);
					}
					// Only non-null slots are added. Rows come from the running count, so slots 0,
					// 1, 2 and 4 would be numbered "1" to "4".
					Array.ForEach(logginTrigegrData.ConditionOrderDataArray, delegate(ConditionOrderData conditionData)
					{
						// 条件データがnullじゃなければ
						if (conditionData != null)
						{
							conditionDataList.Add(conditionData.ConditionData);
							// Taken after the Add, so the first stored condition gets row "1".
							rowIndexList.Add(string.Format("{0}", conditionDataList.Count));
						}
					});
				}
			}

			// Count and Order settings leave triggerConditionCompareDataList empty, so this loop
			// does nothing for them.
			for (int i = 0; i < triggerConditionCompareDataList.Count; i++ )
			{
				// 行番号
				string rowIndexString = string.Format("{0}", i + 1);

				// Rows here come from the position in the collected list, not in the source array.
				// In the Compare case, entries from array positions 0 and 2 become rows "1" and
				// "2" in this loop.
				TriggerConditionCompareData triggerConditionCompareData = triggerConditionCompareDataList[i];
				if (triggerConditionCompareData != null)
				{
					// オンタイムの場合
					if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Interval)
					{
						// Interval (on-time) entries reuse the same DataManager time and unit
						// validation as the general interval setting.
						int intervalTime = triggerConditionCompareData.IIntervalTime;
						TimeUnitType unitType = triggerConditionCompareData.IntervalTimeUnitType;
						string errorMessage;

						appCheckResult = DataManager.CheckIntervalTime(intervalTime, unitType, out errorMessage);
						if (appCheckResult.IsError)
						{
							// Both ONHRTIME and ONHRUNIT of the row are flagged, because the error
							// concerns the pair.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "ONHRTIME"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "ONHRUNIT") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_ONHR_ERROR);
						}
					}
					// 日時の場合
					else if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Time)
					{
						// Month and day are validated first. The broader range check runs only if
						// they pass.
						appCheckResult = DataManager.CheckDate(triggerConditionCompareData.MonthType, triggerConditionCompareData.DayType);
						if (appCheckResult.IsError)
						{
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEMONTH"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEDAY") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_MONTH_DAY_ERROR);
						}

						// 月〜分の関係チェック
						appCheckResult = DataManager.CheckTriggerConditionCompareDataRange(triggerConditionCompareData);
						if (appCheckResult.IsError)
						{
							// The range check covers month through minute, so all four time fields
							// of the row are flagged.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEMONTH"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEDAY"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEHOUR"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "TIMEMINUTE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TRGCOND_TIME_EVERY_ERROR);
						}
					}
				}
			}

			// Runs the per-condition checks in collection order. A failure here is reported
			// against the row stored in the parallel rowIndexList.
			for (int i = 0; i < conditionDataList.Count; i++)
			{
				// 行番号
				string rowIndexString = rowIndexList[i];

				// 条件データ取得
				ConditionData conditionData = conditionDataList[i];

				// Null entries come only from Count slots beyond the first three, which are added
				// without a null test; they are skipped here.
				if (conditionData != null)
				{
					// An error type not matched below produces no return, and the loop moves on to
					// the next condition.
					appCheckResult = DataManager.CheckConditionData(conditionData, settingType, settingIndex);
					if (appCheckResult.IsError)
					{
						if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBitError ||appCheckResult.ErrorList[0] is CompareConditionTypeCheckStringError||appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareConditionTypeError)
						{
							// The three type-mismatch errors share one code and flag DATA1 with
							// the operator field DATAOPE.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATAOPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATAOPE_ERROR);
						}
						// CheckBinaryCompareTargetTypeError場合
						else if (appCheckResult.ErrorList[0] is CompareConditionTypeCheckBinaryCompareTargetTypeError)
						{
							// This error concerns the second operand's type, so DATA2TYPE is
							// flagged with DATA1.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA2TYPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA_RAW_ERROR);
						}
						else if (appCheckResult.ErrorList[0] is CompareDataTypeCheckError)
						{
							// This error concerns the device data types, so DATA1 and DATA2 are
							// both flagged.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA2") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DEVICE_TYPE_ERROR);
						}
						else if (appCheckResult.ErrorList[0] is CompareValueNumberCheckError)
						{
							// This error concerns a constant comparison value, so DATA2CONST is
							// flagged next to DATA1.
							return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA1"), new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, rowIndexString, "DATA2CONST") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CONDITION_DATA2CONST_ERROR);
						}
					}
				}
			}

			// トリガー条件成立時データがトリガー条件レベルではない場合　
			if (DataManager.IsTriggerConditionLevel(settingType, settingIndex) == false)
			{
				// 見切りの場合
				if (logginSettingData.LoggingLineData.BAfterCancel)
				{
					// BAfterCancel is accepted only when DataManager reports a level-type trigger
					// condition for this setting; otherwise the whole trigger array and LLNTYPE
					// are flagged.
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, null), new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNTYPE") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_LLNTYPE_ERROR);
				}
			}

			// 収録記録行数総数
			int logginLineCount = logginSettingData.LoggingLineData.IBeforeTrigger + logginSettingData.LoggingLineData.IAfterTirgger;

			// 見切りの場合
			if (logginSettingData.LoggingLineData.BAfterCancel)
			{
				// （トリガー条件成立前＋トリガー条件成立後）が記録行数のトータルを超える場合
				if (logginLineCount > logginSettingData.LoggingLineData.IBufferSize)
				{
					// With BAfterCancel set, the before and after counts must fit in IBufferSize.
					// For example, 1000 + 500 = 1500 against a size of 1200 is rejected.
					return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNBEFOR"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNAFTER"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNTOTAL") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_LLNTOTAL_ERROR);
				}
			}

			// 記録行数総数数（トリガー条件成立前＋トリガー条件成立後）が規定値を上回った場合
			if (logginLineCount > 65535)
			{
				// This limit applies whether or not BAfterCancel is set. For example, 40000 +
				// 30000 = 70000 exceeds 65535 and is rejected, while 30000 + 35535 is accepted.
				return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNBEFOR"), new CsvImportItemInfo(csvFileInfo.CsvFileName, "LLNAFTER") }, HSDLCommunicationReturnCode.CSV_IMPORT_LOG_TOTAL_LINE_OVER_ERROR);
			}

			// 問題なし
			return new CsvImportResult();
		}
	}
}
