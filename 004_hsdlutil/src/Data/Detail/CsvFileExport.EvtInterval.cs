/*
 * Converts the event-capture and report settings held by this exporter into CSV rows. Each row is
 * either a two-cell key/value pair or a one-cell bracketed section marker such as [DAT_START].
 * Each CreateEvt_ method reads one part of an EventSettingData and returns its rows in a fixed
 * order. Dependent keys appear only when the switch that governs them is on. Enum values outside
 * the expected set are reported as AssertInfo to the DataManager singleton and written as blank
 * values, and export carries on. CreateEvt_Save appends CreateEvt_Transfer's rows, and
 * CreateRepSingle chains the CreateRep_ helpers for one report setting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtilBase;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	public partial class CsvFileExport
	{
		#region 登録記録

		/// <summary>
		/// 取込みイベントのインターバル情報CSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Interval(int nIndex, EventSettingData sd)
		{
			// Rows are appended in the order they are written out, one string array per row.
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			EventIntervalData dt = sd.EventIntervalData;
			csvData = new string[2];
			// SMPTYPE is always emitted, and its value decides which group follows: the high-speed
			// group for HIGHSPEED or the general group for GENERAL.
			csvData[0] = "SMPTYPE";
			if (dt.EventIntervalType == EventIntervalType.HighSpeed)
			{
				csvData[1] = "HIGHSPEED";
			}
			else if (dt.EventIntervalType == EventIntervalType.Normal)
			{
				csvData[1] = "GENERAL";
			}
			else
			{
				// An unexpected interval type is logged as an assertion rather than thrown, and
				// the row still goes out with an empty value. Neither following group is written,
				// since both are gated on a known type.
				AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Interval",
					"",
					"EventIntervalType error.");
				// The assertion carries the class name, method name and a message naming the
				// field, so the bad value can be traced after export.
				DataManager.GetInstance().AddAssertInfo(info);
				csvData[1] = "";
			}
			ret.Add(csvData);

			// The high-speed group is SMPHSPDTYPE, an optional SMPHSPDTIME and then SMPHSPDCONT,
			// in that order.
			if (dt.EventIntervalType == EventIntervalType.HighSpeed)
			{
				csvData = new string[2];
				csvData[0] = "SMPHSPDTYPE";
				if (dt.EventIntervalType == EventIntervalType.HighSpeed)
				{
					// Scan maps to EACHSCAN and MilliSecond to TIME. Any other unit is logged and
					// left blank.
					if (dt.EventUnitType == EventUnitType.Scan)
					{
						csvData[1] = "EACHSCAN";
					}
					else if (dt.EventUnitType == EventUnitType.MilliSecond)
					{
						csvData[1] = "TIME";
					}
					else
					{
						AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Interval",
							"",
							"EventUnitType error.");
						DataManager.GetInstance().AddAssertInfo(info);
						csvData[1] = "";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// SMPHSPDTIME is written only for the TIME unit. With EACHSCAN the row is omitted
				// entirely rather than written blank.
				if (dt.EventUnitType == EventUnitType.MilliSecond)
				{
					csvData = new string[2];
					csvData[0] = "SMPHSPDTIME";
					if (dt.EventIntervalType == EventIntervalType.HighSpeed && dt.EventUnitType == EventUnitType.MilliSecond)
					{
						// IMilliSecond is written as its plain integer text with no conversion.
						csvData[1] = dt.IMilliSecond.ToString();
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
				}
				csvData = new string[2];
				csvData[0] = "SMPHSPDCONT";
				if (dt.EventIntervalType == EventIntervalType.HighSpeed)
				{
					// BContinuous is written as YES or NO.
					if (dt.BContinuous)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
			}
			#region spec change 13.12.12
			// The general group is SMPGNRLTYPE followed by either SMPGNRLTIME (for TIME) or the
			// SMPGNRLONHRTIME and SMPGNRLONHRUNIT pair (for ONHR).
			if (dt.EventIntervalType == EventIntervalType.Normal)
			{
				csvData = new string[2];
				csvData[0] = "SMPGNRLTYPE";
				if (dt.EventIntervalType == EventIntervalType.Normal)
				{
					// Second maps to TIME and Interval to ONHR. Other values are logged and left
					// blank, and then neither dependent row follows.
					if (dt.EventGeneralUnitType == EventGeneralUnitType.Second)
					{
						csvData[1] = "TIME";
					}
					else if (dt.EventGeneralUnitType == EventGeneralUnitType.Interval)
					{
						csvData[1] = "ONHR";
					}
					else
					{
						AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Interval",
							"",
							"EventGeneralUnitType error.");
						DataManager.GetInstance().AddAssertInfo(info);
						csvData[1] = "";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// Only the rows for the chosen general unit are written; the other unit's keys are
				// left out of the file.
				if (dt.EventGeneralUnitType == EventGeneralUnitType.Second)
				{
					csvData = new string[2];
					csvData[0] = "SMPGNRLTIME";
					if (dt.EventIntervalType == EventIntervalType.Normal && dt.EventGeneralUnitType == EventGeneralUnitType.Second)
					{
						// ISecond is rendered with integer division. Below 1000 it becomes a
						// single fractional digit, so 500 gives 0.5 and 250 gives 0.2. From 1000
						// up only the whole quotient remains, so 1000 gives 1 and 2500 gives 2.
						if (dt.ISecond < 1000)
						{
							csvData[1] = String.Format("0.{0}", dt.ISecond / 100);
						}
						else
						{
							csvData[1] = String.Format("{0}", dt.ISecond / 1000);
						}
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
				}
				if (dt.EventGeneralUnitType == EventGeneralUnitType.Interval)
				{
					csvData = new string[2];
					csvData[0] = "SMPGNRLONHRTIME";
					if (dt.EventIntervalType == EventIntervalType.Normal && dt.EventGeneralUnitType == EventGeneralUnitType.Interval)
					{
						// IIntervalTime is written as a plain integer; its unit goes in the next
						// row.
						csvData[1] = dt.IIntervalTime.ToString();
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					csvData = new string[2];
					csvData[0] = "SMPGNRLONHRUNIT";
					if (dt.EventIntervalType == EventIntervalType.Normal && dt.EventGeneralUnitType == EventGeneralUnitType.Interval)
					{
						// Hour, Minute and Second map to HOUR, MIN and SEC. Anything else is
						// logged and left blank.
						if (dt.IntervalTimeUnitType == TimeUnitType.Hour)
						{
							csvData[1] = "HOUR";
						}
						else if (dt.IntervalTimeUnitType == TimeUnitType.Minute)
						{
							csvData[1] = "MIN";
						}
						else if (dt.IntervalTimeUnitType == TimeUnitType.Second)
						{
							csvData[1] = "SEC";
						}
						else
						{
							AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Interval",
								"",
								"IntervalTimeUnitType error.");
							DataManager.GetInstance().AddAssertInfo(info);
							csvData[1] = "";
						}
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
				}
			}
			#endregion
			return ret;
		}

		/// <summary>
		/// 取込みイベントのデータ情報CSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Data(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			// The device data table is framed by one-cell [DAT_START] and [DAT_END] rows. The
			// table rows themselves come from ExportCfg_DataTable, given SettingType.Event, this
			// setting's index, its device data array and its file-type data.
			csvData = new string[1];
			csvData[0] = "[DAT_START]";
			ret.Add(csvData);
			ret.AddRange(ExportCfg_DataTable(SettingType.Event, nIndex, sd.DeviceDataArray, sd.FileTypeData));
			csvData = new string[1];
			csvData[0] = "[DAT_END]";
			ret.Add(csvData);
			return ret;
		}

		/// <summary>
		/// 取込みイベントのトリガ条件情報CSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Event(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			// Both sections are built from the same EventConditionDataArray, always in this order.
			// First comes the [EVT_START]/[EVT_END] block filled by ExportCfg_EventTable, then the
			// [EVTCOND_START]/[EVTCOND_END] block filled by ExportCfg_EventCondTable.
			csvData = new string[1];
			csvData[0] = "[EVT_START]";
			ret.Add(csvData);
			ret.AddRange(ExportCfg_EventTable(nIndex, sd.EventConditionDataArray));
			csvData = new string[1];
			csvData[0] = "[EVT_END]";
			ret.Add(csvData);
			csvData = new string[1];
			csvData[0] = "[EVTCOND_START]";
			ret.Add(csvData);
			ret.AddRange(ExportCfg_EventCondTable(nIndex, sd.EventConditionDataArray));
			csvData = new string[1];
			csvData[0] = "[EVTCOND_END]";
			ret.Add(csvData);

			return ret;
		}
		/// <summary>
		/// 期間指定情報CSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Filter(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			EventFilterData dt = sd.EventFilterData;
			csvData = new string[2];
			// PRD is always written. When BFilter is false, it is the only row this method
			// returns.
			csvData[0] = "PRD";
			if (dt.BFilter)
			{
				csvData[1] = "YES";
			}
			else
			{
				csvData[1] = "NO";
			}
			ret.Add(csvData);

			if (dt.BFilter)
			{
				csvData = new string[2];
				csvData[0] = "PRDTYPE";
				if (dt.BFilter)
				{
					// Exe maps to CARRYOUT and NotExe to NOTCARRYOUT. Other values are logged and
					// left blank.
					if (dt.ExeType == ExeType.Exe)
					{
						csvData[1] = "CARRYOUT";
					}
					else if (dt.ExeType == ExeType.NotExe)
					{
						csvData[1] = "NOTCARRYOUT";
					}
					else
					{
						AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Filter",
							"",
							"ExeType error.");
						DataManager.GetInstance().AddAssertInfo(info);
						csvData[1] = "";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "PRDCOMB";
				if (dt.BFilter)
				{
					// And and Or are written as AND and OR. Other combination values are logged
					// and left blank.
					if (dt.FilterCombinationType == FilterCombinationType.And)
					{
						csvData[1] = "AND";
					}
					else if (dt.FilterCombinationType == FilterCombinationType.Or)
					{
						csvData[1] = "OR";
					}
					else
					{
						AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Filter",
							"",
							"FilterCombinationType error.");
						DataManager.GetInstance().AddAssertInfo(info);
						csvData[1] = "";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// The period block always has its marker pair and a title row from
				// ExportCfg_PeriodTableTitle. The rows from ExportCfg_EventPeriodTable sit between
				// the title and the end marker.
				csvData = new string[1];
				csvData[0] = "[PRDCOND_START]";
				ret.Add(csvData);
				ret.Add(ExportCfg_PeriodTableTitle()); //期間
				if (sd.EventFilterData.BFilter)
				{
					ret.AddRange(ExportCfg_EventPeriodTable(nIndex, sd)); //取込みイベントの期間
				}
				csvData = new string[1];
				csvData[0] = "[PRDCOND_END]";
				ret.Add(csvData);
			}
			return ret;
		}

		/// <summary>
		/// CSVファイル出力指定情報のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Csv(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			FileTypeData dt = sd.FileTypeData;
			EventCsvData csv = sd.EventCsvData;
			// When CSV output is off the method returns an empty list, so none of these keys
			// appear, not even with NO values.
			if (dt.BCsv)
			{
				csvData = new string[2];
				csvData[0] = "CSVDATESPFRMT";
				if (dt.BCsv)
				{
					if (csv.BDateFormat)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// The date title and date format strings are written as stored, and only when
				// BDateFormat is on.
				if (csv.BDateFormat)
				{
					csvData = new string[2];
					csvData[0] = "CSVDATEDATSTR";
					if (dt.BCsv && csv.BDateFormat)
					{
						csvData[1] = csv.StrDateTitle;
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					csvData = new string[2];
					csvData[0] = "CSVDATEFRMT";
					if (dt.BCsv && csv.BDateFormat)
					{
						csvData[1] = csv.StrDateFormat;
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
				}

				// The CSVHEADER keys depend on an application-wide switch read from the
				// AppBaseManager singleton, not on this setting. When that switch is off they are
				// omitted even if the setting holds header text.
				if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
				{
					csvData = new string[2];
					csvData[0] = "CSVHEADER";
					if (csv.CsvHeaderData.BCsvHeader)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
					ret.Add(csvData);
					// Both header text rows are written together, taken as stored from
					// CsvHeaderData.
					if (csv.CsvHeaderData.BCsvHeader)
					{
						csvData = new string[2];
						csvData[0] = "CSVHEADERTEXT1";
						csvData[1] = csv.CsvHeaderData.StrHeader1;
						ret.Add(csvData);
						csvData = new string[2];
						csvData[0] = "CSVHEADERTEXT2";
						csvData[1] = csv.CsvHeaderData.StrHeader2;
						ret.Add(csvData);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// バイナリファイル出力指定情報のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Binary(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;

			FileTypeData dt = sd.FileTypeData;
			EventBinaryData bin = sd.EventBinaryData;
			// As with CSV output, binary output off yields an empty list. When it is on, all five
			// keys are written: four as YES or NO, and BINDATETYPE as a unit name.
			if (dt.BBinary)
			{
				csvData = new string[2];
				csvData[0] = "BINEVTNHEADLIST";
				if (dt.BBinary)
				{
					if (bin.BHeaderEventNameOutput)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "BINEVTNRECEVTNAME";
				if (dt.BBinary)
				{
					if (bin.BRecordEventNameOutput)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "BINDATNHEADLIST";
				if (dt.BBinary)
				{
					if (bin.BDataNameOutput)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "BINDATETYPE";
				if (dt.BBinary)
				{
					// Second maps to SEC and NanoSecond to NANOSEC. Other units are logged and
					// left blank.
					if (bin.UnitType == UnitType.Second)
					{
						csvData[1] = "SEC";
					}
					else if (bin.UnitType == UnitType.NanoSecond)
					{
						csvData[1] = "NANOSEC";
					}
					else
					{
						AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Binary",
							"",
							"UnitType error.");
						DataManager.GetInstance().AddAssertInfo(info);
						csvData[1] = "";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "BINCMNTREC";
				if (dt.BBinary)
				{
					if (bin.BCommentOutput)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
			}
			return ret;
		}

		/// <summary>
		/// 任意保存出力指定情報のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Save(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;
			EventSaveData sav = sd.EventSaveData;
			csvData = new string[2];
			// SAVDEST carries the stored file name string unchanged.
			csvData[0] = "SAVDEST";
			csvData[1] = sav.StrFileName;
			ret.Add(csvData);
			csvData = new string[2];
			csvData[0] = "SAVSWICTMNTYPE";
			// ntype counts how many of the three switching criteria are enabled: line count, file
			// size and condition. That count picks the SAVSWICTMNTYPE value.
			int ntype = 0;
			if (sav.BFileChangeLine)
			{
				ntype++;
			}
			if (sav.BFileChangeFileSize)
			{
				ntype++;
			}
			if (sav.BFileChangeCondition)
			{
				ntype++;
			}
			// Two or more criteria give MULTI, and exactly one gives that criterion's own name.
			// None is logged as an assertion and written blank. Example: with line and file size
			// on and condition off, ntype is 2, so the value is MULTI.
			if (ntype > 1)
			{
				csvData[1] = "MULTI";
			}
			else if (sav.BFileChangeLine)
			{
				csvData[1] = "RECORD";
			}
			else if (sav.BFileChangeFileSize)
			{
				csvData[1] = "FILESIZE";
			}
			else if (sav.BFileChangeCondition)
			{
				csvData[1] = "CONDITION";
			}
			else
			{
				AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Save",
					"",
					"FileChangeType error.");
				DataManager.GetInstance().AddAssertInfo(info);
				csvData[1] = "";
			}
			ret.Add(csvData);
			// The three per-criterion YES/NO rows are written only for MULTI. Continuing the
			// example, they are YES, YES and NO.
			if (ntype > 1)
			{
				csvData = new string[2];
				csvData[0] = "SAVSWICTMNTYPEREC";
				if (sav.BFileChangeLine)
				{
					csvData[1] = "YES";
				}
				else
				{
					csvData[1] = "NO";
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVSWICTMNTYPEFILE";
				if (sav.BFileChangeFileSize)
				{
					csvData[1] = "YES";
				}
				else
				{
					csvData[1] = "NO";
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVSWICTMNTYPECOND";
				if (sav.BFileChangeCondition)
				{
					csvData[1] = "YES";
				}
				else
				{
					csvData[1] = "NO";
				}
				ret.Add(csvData);
			}
			// Each enabled criterion then gets its own value row whatever ntype is. So the example
			// also writes SAVSWICTMNRECNUM and SAVSWICTMNFILESIZE, and writes no condition block.
			if (sav.BFileChangeLine)
			{
				csvData = new string[2];
				csvData[0] = "SAVSWICTMNRECNUM";
				if (sav.BFileChangeLine)
				{
					csvData[1] = sav.ILineSize.ToString();
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
			}
			if (sav.BFileChangeFileSize)
			{
				csvData = new string[2];
				csvData[0] = "SAVSWICTMNFILESIZE";
				if (sav.BFileChangeFileSize)
				{
					csvData[1] = sav.IFileSize.ToString();
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
			}
			if (sav.BFileChangeCondition)
			{
				// For the condition criterion, the rows from ExportCfg_EventSaveTable come before
				// the [SAVSWICTMNCOND_START] marker. The title row from
				// ExportCfg_TrigCondTableTitle and the condition rows sit inside the marker pair.
				ret.AddRange(ExportCfg_EventSaveTable(nIndex, sd.EventSaveData)); // トリガCSVヘッダの作成
				csvData = new string[1];
				csvData[0] = "[SAVSWICTMNCOND_START]";
				ret.Add(csvData);
				ret.Add(ExportCfg_TrigCondTableTitle());
				if (sav.BFileChangeCondition)
				{
					ret.AddRange(ExportCfg_EventSaveCondTable(nIndex, sd.EventSaveData)); // トリガCSVファイルの記録
				}
				csvData = new string[1];
				csvData[0] = "[SAVSWICTMNCOND_END]";
				ret.Add(csvData);
			}

			// The save-file-name rows, file count, overflow behaviour and transfer rows are
			// written whichever switching criteria are enabled.
			ret.AddRange(Create_SaveFile(nIndex, sd.EventSaveData.SaveFileNameData, SettingType.Event));

			csvData = new string[2];
			csvData[0] = "SAVFNUM";
			csvData[1] = sav.IFileCount.ToString();
			ret.Add(csvData);
			csvData = new string[2];
			csvData[0] = "SAVFNUMTYPE";
			// Overwrite and Stop map to OVERWRITE and STOP. Other values are logged and left
			// blank.
			if (sav.FileExcessType == FileExcessType.Overwrite)
			{
				csvData[1] = "OVERWRITE";
			}
			else if (sav.FileExcessType == FileExcessType.Stop)
			{
				csvData[1] = "STOP";
			}
			else
			{
				AssertInfo info = new AssertInfo("CsvFileExport", "CreateEvt_Save",
					"",
					"FileExcessType error.");
				DataManager.GetInstance().AddAssertInfo(info);
				csvData[1] = "";
			}
			ret.Add(csvData);
			// The transfer block comes last and is given SettingType.Event, so any device data
			// text inside it is resolved against event setting nIndex.
			ret.AddRange(CreateEvt_Transfer(nIndex, sd.EventTransferData, SettingType.Event)); //自動転送共通
			return ret;
		}

		/// <summary>
		/// 定時収集メール出力指定情報のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="sd">取込みイベント設定データ</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_EventMail(int nIndex, EventSettingData sd)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;
			EventMailData mail = sd.EventMailData;
			csvData = new string[2];
			// MLN is always written. The remaining mail keys appear only when BMailSend is on.
			csvData[0] = "MLN";
			if (mail.BMailSend)
			{
				csvData[1] = "YES";
			}
			else
			{
				csvData[1] = "NO";
			}
			ret.Add(csvData);
			if (mail.BMailSend)
			{
				// Subject, header and footer are copied as stored strings, with no escaping or
				// trimming here.
				csvData = new string[2];
				csvData[0] = "MLNSUB";
				if (mail.BMailSend)
				{
					csvData[1] = mail.StrMailTitle;
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNHEAD";
				if (mail.BMailSend)
				{
					csvData[1] = mail.StrMailHeader;
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNFOOT";
				if (mail.BMailSend)
				{
					csvData[1] = mail.StrMailFooter;
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNDEST1";
				if (mail.BMailSend)
				{
					// A destination index of -1 is written as NO. Any other zero-based index is
					// written one-based, so index 0 becomes 1 and index 2 becomes 3.
					if (mail.IMailDetailDataIndex1 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (mail.IMailDetailDataIndex1 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNDEST2";
				if (mail.BMailSend)
				{
					if (mail.IMailDetailDataIndex2 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (mail.IMailDetailDataIndex2 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNDEST3";
				if (mail.BMailSend)
				{
					if (mail.IMailDetailDataIndex3 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (mail.IMailDetailDataIndex3 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "MLNTAGUSE";
				if (mail.BMailSend)
				{
					if (mail.BTag)
					{
						csvData[1] = "YES";
					}
					else
					{
						csvData[1] = "NO";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// The two MLNDATA rows appear only when tags are used. They read entries 0 and 1
				// of MailContentDetailDataArray, so that array must hold at least two entries.
				if (mail.BTag)
				{
					csvData = new string[2];
					csvData[0] = "MLNDATA1";
					if (mail.BMailSend)
					{
						// An attached entry is written as the text DataManager.GetDeviceDataNoText
						// returns for its device data index within event setting nIndex. An
						// unattached entry is written as NO.
						if (mail.MailContentDetailDataArray[0].BAttached)
						{
							csvData[1] = DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, mail.MailContentDetailDataArray[0].IDeviceDataIndex);
						}
						else
						{
							csvData[1] = "NO";
						}
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					csvData = new string[2];
					csvData[0] = "MLNDATA2";
					if (mail.BMailSend)
					{
						if (mail.MailContentDetailDataArray[1].BAttached)
						{
							csvData[1] = DataManager.GetDeviceDataNoText(SettingType.Event, nIndex, mail.MailContentDetailDataArray[1].IDeviceDataIndex);
						}
						else
						{
							csvData[1] = "NO";
						}
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
				}
			}
			return ret;
		}

		/// <summary>
		/// 自動転送共通部情報情報のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <param name="tra">自動転送データ</param>
		/// <param name="type">設定種別</param>
		/// <returns>CSVデータリスト</returns>
		private List<string[]> CreateEvt_Transfer(int nIndex, EventTransferData tra, SettingType type)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;
			csvData = new string[2];
			// SAVFTPT and SAVMAIL are always written. The three FTP destination rows and the mail
			// rows follow only when their switch is on.
			csvData[0] = "SAVFTPT";
			if (tra.BFtpTransfer)
			{
				csvData[1] = "YES";
			}
			else
			{
				csvData[1] = "NO";
			}
			ret.Add(csvData);
			if (tra.BFtpTransfer)
			{
				csvData = new string[2];
				csvData[0] = "SAVFTPT1";
				if (tra.BFtpTransfer)
				{
					// This follows the same rule as the mail destinations: -1 becomes NO, and any
					// other index is written plus one, so 0 becomes 1.
					if (tra.IFtpDataIndex1 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IFtpDataIndex1 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVFTPT2";
				if (tra.BFtpTransfer)
				{
					if (tra.IFtpDataIndex2 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IFtpDataIndex2 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVFTPT3";
				if (tra.BFtpTransfer)
				{
					if (tra.IFtpDataIndex3 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IFtpDataIndex3 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
			}
			csvData = new string[2];
			csvData[0] = "SAVMAIL";
			if (tra.BMailSend)
			{
				csvData[1] = "YES";
			}
			else
			{
				csvData[1] = "NO";
			}
			ret.Add(csvData);
			if (tra.BMailSend)
			{
				csvData = new string[2];
				csvData[0] = "SAVMAIL1";
				if (tra.BMailSend)
				{
					if (tra.IMailDetailDataIndex1 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IMailDetailDataIndex1 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVMAIL2";
				if (tra.BMailSend)
				{
					if (tra.IMailDetailDataIndex2 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IMailDetailDataIndex2 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVMAIL3";
				if (tra.BMailSend)
				{
					if (tra.IMailDetailDataIndex3 == -1)
					{
						csvData[1] = "NO";
					}
					else
					{
						csvData[1] = (tra.IMailDetailDataIndex3 + 1).ToString();
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				csvData = new string[2];
				csvData[0] = "SAVMAILTYPE";
				if (tra.BMailSend)
				{
					// Simple maps to SIMPLE and Detail to DETAILED.
					if (tra.MailContentData.MailContentType == MailContentType.Simple)
					{
						csvData[1] = "SIMPLE";
					}
					else if (tra.MailContentData.MailContentType == MailContentType.Detail)
					{
						csvData[1] = "DETAILED";
					}
				}
				else
				{
					csvData[1] = ""; //未選択
				}
				ret.Add(csvData);
				// Subject, body, tag use and tag data rows are written only for the detailed
				// content type. The simple type ends after SAVMAILTYPE.
				if (tra.MailContentData.MailContentType == MailContentType.Detail)
				{
					csvData = new string[2];
					csvData[0] = "SAVMAILSUB";
					if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
					{
						csvData[1] = tra.MailContentData.StrTitle;
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					csvData = new string[2];
					csvData[0] = "SAVMAILBODY";
					if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
					{
						csvData[1] = tra.MailContentData.StrBody;
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					csvData = new string[2];
					csvData[0] = "SAVMAILTAGUSE";
					if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
					{
						if (tra.MailContentData.BTag)
						{
							csvData[1] = "YES";
						}
						else
						{
							csvData[1] = "NO";
						}
					}
					else
					{
						csvData[1] = ""; //未選択
					}
					ret.Add(csvData);
					// With tags on, the two SAVMAILDATA rows read entries 0 and 1 of the content
					// detail array. They resolve device data text through the type parameter
					// passed in, together with nIndex.
					if (tra.MailContentData.BTag)
					{
						csvData = new string[2];
						csvData[0] = "SAVMAILDATA1";
						if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
						{
							if (tra.MailContentData.MailContentDetailDataArray[0].BAttached)
							{
								csvData[1] = DataManager.GetDeviceDataNoText(type, nIndex, tra.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex);
							}
							else
							{
								csvData[1] = "NO";
							}
						}
						else
						{
							csvData[1] = ""; //未選択
						}
						ret.Add(csvData);
						csvData = new string[2];
						csvData[0] = "SAVMAILDATA2";
						if (tra.BMailSend && tra.MailContentData.MailContentType == MailContentType.Detail)
						{
							if (tra.MailContentData.MailContentDetailDataArray[1].BAttached)
							{
								csvData[1] = DataManager.GetDeviceDataNoText(type, nIndex, tra.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex);
							}
							else
							{
								csvData[1] = "NO";
							}
						}
						else
						{
							csvData[1] = ""; //未選択
						}
						ret.Add(csvData);
					}
				}
			}
			return ret;
		}


		/// <summary>
		/// 記録設定のCSVデータの作成を行います。
		/// </summary>
		/// <param name="nIndex">記録設定のインデックス</param>
		/// <returns>記録設定のCSVデータのリスト</returns>
		private string[][] CreateRepSingle(int nIndex)
		{
			List<string[]> ret = new List<string[]>();
			string[] csvData = null;
			// The report setting is taken from target's ReportSettingDataArray by nIndex, so
			// nIndex must be a valid position in that array.
			ReportSettingData sd = target.ReportSettingDataArray[nIndex];
			csvData = new string[2];
			// NAME comes first, followed by the interval, data, layout, trigger, filter and save
			// sections in that fixed order.
			csvData[0] = "NAME";
			csvData[1] = sd.StrReportName;
			ret.Add(csvData);
			List<string[]> sub = null;
			sub = CreateRep_Interval(nIndex, sd);
			// A helper that returns null contributes no rows, and the null is never passed to
			// AddRange.
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			sub = CreateRep_Data(nIndex, sd);
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			sub = CreateRep_Layout(nIndex, sd);
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			sub = CreateRep_Trigger(nIndex, sd);
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			sub = CreateRep_Filter(nIndex, sd);
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			sub = CreateRep_Save(nIndex, sd);
			if (sub != null)
			{
				ret.AddRange(sub);
			}
			// The rows are returned as a jagged array, one string array per CSV line, in the order
			// they were added.
			return ret.ToArray();
		}
		#endregion
	}
}
