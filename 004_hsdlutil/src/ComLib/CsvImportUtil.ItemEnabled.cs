/*
 * Decides, column by column, whether a value in one parsed CSV row applies, given the other values
 * in that row. Each predicate takes the row as a map from column name to text, reads selector
 * columns through GetCsvText and compares them with fixed keywords. Columns that always apply
 * return true, dependent columns return the result of that comparison, and names a predicate does
 * not list return false. The comparisons use C# string ==, so they are case-sensitive and must
 * match exactly: "data" does not enable DATA1.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	internal static partial class CsvImportUtil
	{
		private delegate CsvImportResult ImportProc(string dirPath, ProjectFileData projectFileData);

		private delegate bool IsRequiredError();

		/// <summary>
		/// NO and TYPE always apply; each other filter column is gated by TYPE. DATA enables the
		/// operand and operator columns, DATE enables the start and end month/day columns, TIME
		/// enables the hour/minute/second columns and WEEK enables the weekday flags.
		/// </summary>
		private static bool IsFilterDataEnabled(SortedList<string, string> csvTextMap, string colName)
		{
			string text = colName;
			switch (text)
			{
			case "NO":
				return true;
			case "TYPE":
				return true;
			case "DATA1":
				return GetCsvText(csvTextMap, "TYPE") == "DATA";
			case "DATAOPE":
				return GetCsvText(csvTextMap, "TYPE") == "DATA";
			case "DATA2TYPE":
				return GetCsvText(csvTextMap, "TYPE") == "DATA";
			// DATA2 and DATA2CONST exclude each other through DATA2TYPE. For example, TYPE=DATA
			// with DATA2TYPE=CONST gives false for DATA2 and true for DATA2CONST. If TYPE is not
			// DATA, the break falls through to false.
			case "DATA2":
				if (GetCsvText(csvTextMap, "TYPE") == "DATA")
				{
					return GetCsvText(csvTextMap, "DATA2TYPE") == "DATA";
				}
				break;
			case "DATA2CONST":
				if (GetCsvText(csvTextMap, "TYPE") == "DATA")
				{
					return GetCsvText(csvTextMap, "DATA2TYPE") == "CONST";
				}
				break;
			case "DATES_MONTH":
				return GetCsvText(csvTextMap, "TYPE") == "DATE";
			case "DATES_DAY":
				return GetCsvText(csvTextMap, "TYPE") == "DATE";
			case "DATEE_MONTH":
				return GetCsvText(csvTextMap, "TYPE") == "DATE";
			case "DATEE_DAY":
				return GetCsvText(csvTextMap, "TYPE") == "DATE";
			case "TIMES_HOUR":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "TIMES_MIN":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "TIMES_SEC":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "TIMEE_HOUR":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "TIMEE_MIN":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "TIMEE_SEC":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			case "WEEKSUN":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKMON":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKTUE":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKWED":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKTHU":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKFRI":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKSAT":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			case "WEEKSPECIFY":
				return GetCsvText(csvTextMap, "TYPE") == "WEEK";
			// The ordinal-week columns need two gates. TYPE=WEEK with WEEKSPECIFY=YES enables
			// them, while TYPE=WEEK with any other WEEKSPECIFY value reaches the final false.
			case "WEEK1ST":
				if (GetCsvText(csvTextMap, "TYPE") == "WEEK")
				{
					return GetCsvText(csvTextMap, "WEEKSPECIFY") == "YES";
				}
				break;
			case "WEEK2ND":
				if (GetCsvText(csvTextMap, "TYPE") == "WEEK")
				{
					return GetCsvText(csvTextMap, "WEEKSPECIFY") == "YES";
				}
				break;
			case "WEEK3RD":
				if (GetCsvText(csvTextMap, "TYPE") == "WEEK")
				{
					return GetCsvText(csvTextMap, "WEEKSPECIFY") == "YES";
				}
				break;
			case "WEEK4TH":
				if (GetCsvText(csvTextMap, "TYPE") == "WEEK")
				{
					return GetCsvText(csvTextMap, "WEEKSPECIFY") == "YES";
				}
				break;
			case "WEEKLAST":
				if (GetCsvText(csvTextMap, "TYPE") == "WEEK")
				{
					return GetCsvText(csvTextMap, "WEEKSPECIFY") == "YES";
				}
				break;
			}
			return false;
		}

		/// <summary>
		/// Uses the same scheme for trigger-condition rows, but several TYPE values share columns
		/// and one column depends on the caller's conditionDataType instead of the row's TYPE.
		/// </summary>
		private static bool IsTriggerConditonEnabled(SortedList<string, string> csvTextMap, string colName, ConditionDataType conditionDataType)
		{
			string text = colName;
			switch (text)
			{
			case "NO":
			case "TYPE":
				return true;
			// DATA1 is shared: it applies for DATACOMP and DATACHANGE alike. DATAOPE, DATA2TYPE
			// and the second operand apply only for DATACOMP.
			case "DATA1":
				if (!(GetCsvText(csvTextMap, "TYPE") == "DATACOMP"))
				{
					return GetCsvText(csvTextMap, "TYPE") == "DATACHANGE";
				}
				return true;
			case "DATAOPE":
				return GetCsvText(csvTextMap, "TYPE") == "DATACOMP";
			case "DATA2TYPE":
				return GetCsvText(csvTextMap, "TYPE") == "DATACOMP";
			case "DATA2":
				if (GetCsvText(csvTextMap, "TYPE") == "DATACOMP")
				{
					return GetCsvText(csvTextMap, "DATA2TYPE") == "DATA";
				}
				break;
			case "DATA2CONST":
				if (GetCsvText(csvTextMap, "TYPE") == "DATACOMP")
				{
					return GetCsvText(csvTextMap, "DATA2TYPE") == "CONST";
				}
				break;
			case "CYCL":
				return GetCsvText(csvTextMap, "TYPE") == "CYCLE";
			case "ONHRTIME":
			case "ONHRUNIT":
				return GetCsvText(csvTextMap, "TYPE") == "ONHR";
			case "TIMEMONTH":
			case "TIMEDAY":
			case "TIMEHOUR":
			case "TIMEMINUTE":
			case "TIMESECOND":
				return GetCsvText(csvTextMap, "TYPE") == "TIME";
			// Only CombineOrder conditions enable the timeout, and only on rows whose NO text is
			// exactly "2", "3" or "4". For example, NO="1", NO=" 2" or any other conditionDataType
			// gives false.
			case "ORDDTIMEOUT":
				if (conditionDataType == ConditionDataType.CombineOrder && (GetCsvText(csvTextMap, "NO") == "2" || GetCsvText(csvTextMap, "NO") == "3" || GetCsvText(csvTextMap, "NO") == "4"))
				{
					return true;
				}
				break;
			}
			return false;
		}

		/// <summary>
		/// Decides which logging-settings columns apply. Most dependent columns are gated by a
		/// single selector (CSVDATESPFRMT, SAVSWICTMNTYPE, SAVNAMETYPE or SAVFTPT). SAVNAMETIMETYPE
		/// is decided by DataManager rather than by a direct comparison.
		/// </summary>
		private static bool IsExEventLoggingDataEnabled(SortedList<string, string> csvTextMap, string colName)
		{
			string text = colName;
			switch (text)
			{
			case "NAME":
				return true;
			case "SMPGNRLTIME":
				return true;
			case "CSVDATESPFRMT":
				return true;
			case "CSVDATEDATSTR":
				return GetCsvText(csvTextMap, "CSVDATESPFRMT") == "YES";
			case "CSVDATEFRMT":
				return GetCsvText(csvTextMap, "CSVDATESPFRMT") == "YES";
			case "SAVDEST":
				return true;
			case "SAVSWICTMNTYPE":
				return true;
			case "SAVSWICTMNTYPEREC":
				return GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI";
			case "SAVSWICTMNTYPEFILE":
				return GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI";
			case "SAVSWICTMNTYPECOND":
				return GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI";
			// The record-count, file-size and condition-type columns follow one pattern: each
			// applies when SAVSWICTMNTYPE names that single switching mode, or when it is MULTI
			// and the matching per-mode flag is YES. For example, MULTI with SAVSWICTMNTYPEREC=NO
			// gives false for SAVSWICTMNRECNUM.
			case "SAVSWICTMNRECNUM":
				if (!(GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "RECORD"))
				{
					if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
					{
						return GetCsvText(csvTextMap, "SAVSWICTMNTYPEREC") == "YES";
					}
				}
				else
				{
					return true;
				}
				break;
			case "SAVSWICTMNFILESIZE":
				if (!(GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "FILESIZE"))
				{
					if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
					{
						return GetCsvText(csvTextMap, "SAVSWICTMNTYPEFILE") == "YES";
					}
				}
				else
				{
					return true;
				}
				break;
			case "SAVSWICTMNCONDTYPE":
				if (!(GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "CONDITION"))
				{
					if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
					{
						return GetCsvText(csvTextMap, "SAVSWICTMNTYPECOND") == "YES";
					}
				}
				else
				{
					return true;
				}
				break;
			// First requires condition switching to be active, meaning CONDITION alone or MULTI
			// with SAVSWICTMNTYPECOND=YES. Only then does it check whether the condition type is
			// COMBINE. For example, MULTI with COND=YES and CONDTYPE=COMBINE gives true.
			case "SAVSWICTMNCOMPTYPE":
				if (!(GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "CONDITION") && !(GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI" && GetCsvText(csvTextMap, "SAVSWICTMNTYPECOND") == "YES"))
				{
					return false;
				}
				return GetCsvText(csvTextMap, "SAVSWICTMNCONDTYPE") == "COMBINE";
			case "SAVNAMETYPE":
				return true;
			case "SAVNAMESIMPNAME":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE";
			case "SAVNAMESIMPDATE":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE";
			case "SAVNAMESIMPTIME":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE";
			case "SAVNAMEDETLFRMT":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED";
			case "SAVNAMEDETLDATA1":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED";
			case "SAVNAMEDETLDATA2":
				return GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED";
			// Builds a SaveFileNameData from this row's file-name columns and asks
			// DataManager.GetSaveFileNameDateTypeEnabled to decide. Any SAVNAMETYPE other than
			// DETAILED, including an absent one, is treated as Simple.
			case "SAVNAMETIMETYPE":
			{
				SaveFileNameData saveFileNameData = new SaveFileNameData();
				if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED")
				{
					saveFileNameData.SaveFileNameType = SaveFileNameType.Detail;
				}
				else
				{
					saveFileNameData.SaveFileNameType = SaveFileNameType.Simple;
				}
				saveFileNameData.BAddName = GetCsvText(csvTextMap, "SAVNAMESIMPNAME") == "YES";
				saveFileNameData.BAddDate = GetCsvText(csvTextMap, "SAVNAMESIMPDATE") == "YES";
				saveFileNameData.BAddTime = GetCsvText(csvTextMap, "SAVNAMESIMPTIME") == "YES";
				string text2 = GetCsvText(csvTextMap, "SAVNAMEDETLFRMT");
				// The format is assigned only when the lookup returned non-null, so otherwise the
				// SaveFileNameData keeps whatever format its constructor set.
				if (text2 != null)
				{
					saveFileNameData.StrSaveFileNameFormat = text2;
				}
				return DataManager.GetSaveFileNameDateTypeEnabled(saveFileNameData);
			}
			case "SAVFNUM":
				return true;
			case "SAVFNUMTYPE":
				return true;
			case "SAVFTPT":
				return true;
			case "SAVFTPT1":
				return GetCsvText(csvTextMap, "SAVFTPT") == "YES";
			case "SAVFTPT2":
				return GetCsvText(csvTextMap, "SAVFTPT") == "YES";
			case "SAVFTPT3":
				return GetCsvText(csvTextMap, "SAVFTPT") == "YES";
			}
			return false;
		}

		/// <summary>
		/// Handles two condition blocks with the same layout, suffixed _CND1 and _CND2. In each
		/// block, the operator and comparison value apply only when that block's own TYPE is
		/// DATACOMP; the other block's TYPE has no effect.
		/// </summary>
		private static bool IsExEventConditonEnabled(SortedList<string, string> csvTextMap, string colName)
		{
			string text = colName;
			switch (text)
			{
			case "NO":
				return true;
			case "NAME":
				return true;
			case "TYPE_CND1":
				return true;
			case "DEVICE_CND1":
				return true;
			case "DATATYPE_CND1":
				return true;
			case "DATAOPE_CND1":
				return GetCsvText(csvTextMap, "TYPE_CND1") == "DATACOMP";
			case "DATAVALUE_CND1":
				return GetCsvText(csvTextMap, "TYPE_CND1") == "DATACOMP";
			case "CMNT_CND1":
				return true;
			case "TYPE_CND2":
				return true;
			case "DEVICE_CND2":
				return true;
			case "DATATYPE_CND2":
				return true;
			case "DATAOPE_CND2":
				return GetCsvText(csvTextMap, "TYPE_CND2") == "DATACOMP";
			case "DATAVALUE_CND2":
				return GetCsvText(csvTextMap, "TYPE_CND2") == "DATACOMP";
			case "CMNT_CND2":
				return true;
			}
			return false;
		}

		/// <summary>
		/// SIZE applies only to STRING devices. OUTWORDCSVTYPE applies only to the four integer
		/// types SWORD, SDWORD, UWORD and UDWORD.
		/// </summary>
		private static bool IsExEventConditonDataEnabled(SortedList<string, string> csvTextMap, string colName)
		{
			string text = colName;
			switch (text)
			{
			case "NO":
				return true;
			case "DEVICE":
				return true;
			case "TYPE":
				return true;
			case "SIZE":
				return GetCsvText(csvTextMap, "TYPE") == "STRING";
			case "OUTWORDCSVTYPE":
				if (!(GetCsvText(csvTextMap, "TYPE") == "SWORD") && !(GetCsvText(csvTextMap, "TYPE") == "SDWORD") && !(GetCsvText(csvTextMap, "TYPE") == "UWORD"))
				{
					return GetCsvText(csvTextMap, "TYPE") == "UDWORD";
				}
				return true;
			// Needs both conditions together: an integer TYPE and an output format of DECIMAL or
			// EXPONENTIAL. For example, TYPE=UWORD with DECIMAL gives true, while TYPE=STRING with
			// DECIMAL gives false even though OUTWORDCSVTYPE itself would be disabled for that
			// row.
			case "OUTWORDCSVDIGIT":
				if ((GetCsvText(csvTextMap, "OUTWORDCSVTYPE") == "DECIMAL" || GetCsvText(csvTextMap, "OUTWORDCSVTYPE") == "EXPONENTIAL") && (GetCsvText(csvTextMap, "TYPE") == "SWORD" || GetCsvText(csvTextMap, "TYPE") == "SDWORD" || GetCsvText(csvTextMap, "TYPE") == "UWORD" || GetCsvText(csvTextMap, "TYPE") == "UDWORD"))
				{
					return true;
				}
				break;
			}
			return false;
		}
	}
}
