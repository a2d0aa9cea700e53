/*
 * Converts one unit's configuration objects into CSV rows, each row a string array added to a list
 * that the caller receives, one list per named section. The event-condition and layout methods
 * start with a title row and then add one row per non-null array slot; the trigger and save
 * methods write key/value pairs, and a key appears only when earlier flags call for it. Single
 * condition rows come from shared row builders, which get the unit index, the slot positions, a
 * SettingType and, for compare rows, a CsvExportConditionType. An enum value outside the handled
 * cases is reported through DataManager.GetInstance().AddAssertInfo and written as an empty cell,
 * so export carries on and does not throw.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail {
	/// <summary>
	/// CSVファイルエクスポートクラス<br/>
	/// </summary>
	public partial class CsvFileExport {

		#region コンフィグ

		/// <summary>
		/// [EventCondTableセクション]をエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="ecdArray">イベント条件設定配列</param>
		/// <returns>[EventCondTableセクション]一覧</returns>
		private List<string[]> ExportCfg_EventCondTable(int nIndex, EventConditionData[] ecdArray) {
			// The title row is added before any data, so an array holding only null slots still
			// returns a list with one row.
			List<string[]> list = new List<string[]>();

			//タイトル
			list.Add(ExportCfg_EventCondTableTitle());

			//要素数を取得
			int iLength = ecdArray.Length;
			// Null slots are skipped, but i keeps counting array positions, so the row builders
			// get the slot index and not a count of written rows; for [A, null, B] they get i = 0
			// and i = 2.
			for (int i = 0; i < iLength; i++) {
				if (ecdArray[i] != null) {
					// A non-complex entry gives exactly one row, built from SimpleConditionData
					// with sub-index 0 and type Single. A complex entry whose ComplexType matches
					// none of the three branches below adds no rows and logs nothing.
					if (!ecdArray[i].BComplex) {
						//単一条件
						string[] array = ExportCfg_SingleEvtCond(nIndex, i, 0, SettingType.Event, ecdArray[i].SimpleConditionData, CsvExportConditionType.Single);
						list.Add(array);
					} else if (ecdArray[i].ComplexType == ComplexType.Compare) {
						//AND/OR条件

						//要素数を取得
						int jLength2 = ecdArray[i].ConditionCompareDataArray.Length;
						// Each non-null compare entry becomes its own row; all of them share
						// condition number i and differ only by j.
						for (int j = 0; j < jLength2; j++) {
							if (ecdArray[i].ConditionCompareDataArray[j] != null) {
								// type starts as None, so if CombinationType is neither And nor Or
								// the assert is logged and the row is still written with None
								// rather than skipped.
								CsvExportConditionType type = CsvExportConditionType.None;
								if (ecdArray[i].CombinationType == CombinationType.And) {
									type = CsvExportConditionType.And;
								} else if (ecdArray[i].CombinationType == CombinationType.Or) {
									type = CsvExportConditionType.Or;
								} else {
									AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_EventCondTable", "", "CombinationType error.");
									DataManager.GetInstance().AddAssertInfo(ainfo);
								}
								string[] array = ExportCfg_SingleEvtCond(nIndex, i, j, SettingType.Event, ecdArray[i].ConditionCompareDataArray[j], type);
								list.Add(array);
							}
						}
					} else if (ecdArray[i].ComplexType == ComplexType.Count) {
						//回数条件

						//要素数を取得
						int jLength2 = ecdArray[i].ConditionCountDataArray.Length;
						// Count conditions go to their own row builder, which takes no combination
						// type.
						for (int j = 0; j < jLength2; j++) {
							if (ecdArray[i].ConditionCountDataArray[j] != null) {
								string[] array = ExportCfg_SingleEvtCondCount(nIndex, i, j, SettingType.Event, ecdArray[i].ConditionCountDataArray[j]);
								list.Add(array);
							}
						}
					} else if (ecdArray[i].ComplexType == ComplexType.Order) {
						//順序条件

						//要素数を取得
						int jLength2 = ecdArray[i].ConditionOrderDataArray.Length;
						// Order conditions likewise use their own row builder with the same i/j
						// indexing.
						for (int j = 0; j < jLength2; j++) {
							if (ecdArray[i].ConditionOrderDataArray[j] != null) {
								string[] array = ExportCfg_SingleEvtCondOrder(nIndex, i, j, SettingType.Event, ecdArray[i].ConditionOrderDataArray[j]);
								list.Add(array);
							}
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// [LayoutTableセクション]をエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="rlArray">レイアウト設定配列</param>
		/// <returns>[LayoutTableセクション]一覧</returns>
		private List<string[]> ExportCfg_LayoutTable(int nIndex, ReportLayoutData[] rlArray) {
			// Builds one layout row per non-null slot after the title row. A cell that does not
			// apply to the row's ReportSettingType is written as an empty string, so later columns
			// keep their positions.
			List<string[]> list = new List<string[]>();

			//タイトル
			list.Add(ExportCfg_LayoutTableTitle());

			//要素数を取得
			int iLength = rlArray.Length;
			for (int i = 0; i < iLength; i++) {
				if (rlArray[i] != null) {
					List<string> array = new List<string>();

					// The first column is a 1-based slot number taken from i, so skipped null
					// slots leave gaps: slots 0 and 2 are written as "1" and "3".
					array.Add((i + 1).ToString());
					array.Add(rlArray[i].StrComment);
					// The setting type picks the keyword in the third column; an unknown value
					// logs an assert and leaves the cell empty.
					switch (rlArray[i].ReportSettingType) {
					case ReportSettingType.Logging:
						array.Add("DATALOG");
						break;
					case ReportSettingType.PresentData:
						array.Add("CURRENT");
						break;
					case ReportSettingType.CreateTime:
						array.Add("CREATION");
						break;
					default:
						//本来はエラー値
						AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LayoutTable", "", "ReportSettingType error.");
						DataManager.GetInstance().AddAssertInfo(ainfo);
						array.Add("");
						break;
					}
					array.Add(rlArray[i].StrCellRange);
					// The size column is used only by logging layouts: portrait writes the cell
					// range's row count and landscape its column count, so a range of 10 rows by 3
					// columns written portrait gives "10".
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						if (rlArray[i].LoggingLayoutData.OutputDirectionType == OutputDirectionType.Portrait) {
							array.Add(rlArray[i].ICellRangeRowCount.ToString());
						} else if (rlArray[i].LoggingLayoutData.OutputDirectionType == OutputDirectionType.Landscape) {
							array.Add(rlArray[i].ICellRangeColCount.ToString());
						}
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						// The logging number is stored 0-based and written 1-based: ILoggingNum 0
						// is exported as "1".
						array.Add((rlArray[i].LoggingLayoutData.ILoggingNum + 1).ToString());
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						// The source file type maps Saved, Accumulating and Both to SAVED, STORING
						// and BOTH.
						switch (rlArray[i].LoggingLayoutData.OutputSourceFileType) {
						case OutputSourceFileType.Saved:
							array.Add("SAVED");
							break;
						case OutputSourceFileType.Accumulating:
							array.Add("STORING");
							break;
						case OutputSourceFileType.Both:
							array.Add("BOTH");
							break;
						default:
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LayoutTable", "", "OutputSourceFileType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array.Add("");
							break;
						}
					} else {
						array.Add("");
					}
					// Output direction applies to both logging and present-data layouts, so it is
					// read from whichever layout object matches the setting type before being
					// mapped to VERTICAL or HORIZONTAL.
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging || rlArray[i].ReportSettingType == ReportSettingType.PresentData) {
						OutputDirectionType dtype;
						if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
							dtype = rlArray[i].LoggingLayoutData.OutputDirectionType;
						} else {
							dtype = rlArray[i].PresentDataLayoutData.OutputDirectionType;
						}
						switch (dtype) {
						case OutputDirectionType.Portrait:
							array.Add("VERTICAL");
							break;
						case OutputDirectionType.Landscape:
							array.Add("HORIZONTAL");
							break;
						default:
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LayoutTable", "", "OutputDirectionType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array.Add("");
							break;
						}
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						// LoggingDirectionType Old is written as CHRONO and New as REVERSE.
						switch (rlArray[i].LoggingLayoutData.LoggingDirectionType) {
						case LoggingDirectionType.Old:
							array.Add("CHRONO");
							break;
						case LoggingDirectionType.New:
							array.Add("REVERSE");
							break;
						default:
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LayoutTable", "", "LoggingDirectionType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array.Add("");
							break;
						}
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						// Builds a space-separated device list. -2 becomes INDEX, -1 becomes TIME,
						// and any other value is shifted to 1-based and zero-padded to at least
						// three digits, so [-1, 0, 11] gives "TIME 001 012".
						string strDevList = "";
						int count = rlArray[i].LoggingLayoutData.OutputDeviceDataList.Count;
						for (int j = 0; j < count; j++) {
							// The separator goes in only once the string is non-empty, so there is
							// no leading space and an empty device list gives an empty cell.
							if (strDevList.Length != 0) {
								strDevList += " ";
							}
							int value = rlArray[i].LoggingLayoutData.OutputDeviceDataList[j];
							if (value == -2) {
								strDevList += "INDEX";
							} else if (value == -1) {
								strDevList += "TIME";
							} else {
								strDevList += string.Format("{0:d3}", (value + 1));
							}
						}
						array.Add(strDevList);
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.Logging) {
						// The title flag is written as YES or NO, and only for logging layouts.
						if (rlArray[i].LoggingLayoutData.BOutputTitle) {
							array.Add("YES");
						} else {
							array.Add("NO");
						}
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.PresentData) {
						// The output count is written only for present-data layouts.
						array.Add(rlArray[i].PresentDataLayoutData.IOutputCount.ToString());
					} else {
						array.Add("");
					}
					if (rlArray[i].ReportSettingType == ReportSettingType.PresentData) {
						// The device cell's text comes from DataManager.GetDeviceDataNoText, given
						// the current-data read type, this unit and the layout's device index.
						array.Add(DataManager.GetDeviceDataNoText(DataManager.READDEVTYPE_CURRENTDATA, nIndex, rlArray[i].PresentDataLayoutData.IDeviceDataIndex));
					} else {
						array.Add("");
					}

					// The finished cell list is turned into an array so it matches the row type
					// shared by every section.
					list.Add(array.ToArray());
				}
			}

			return list;
		}

		/// <summary>
		/// [LoggingTriggerCondTableセクション]をエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="ltd">ロギングトリガ条件設定</param>
		/// <returns>[LoggingTriggerCondTableセクション]一覧</returns>
		private List<string[]> ExportCfg_LoggingTriggerTable(int nIndex, LoggingTriggerData ltd) {
			// Writes key/value rows whose number depends on the flags. Non-complex gives only
			// TRGCONDTYPE/SINGLE. Complex adds TRGCOMPTYPE; Count then adds TIMESTYPE, NUMOPE
			// (EndCondition only) and TIMESNUM, while Order adds ORDERTYPE and TIMEOUT. For
			// example, Count with CountOver and ICount 5 gives COMBINE, TIMES, EXCEED, 5.
			List<string[]> list = new List<string[]>();
			string[] array = null;

			// A new two-element array is made for every row. The list keeps references, so filling
			// the same array again would overwrite rows already added.
			array = new string[2];
			array[0] = "TRGCONDTYPE";
			if (ltd.BComplex) {
				array[1] = "COMBINE";
			} else {
				array[1] = "SINGLE";
			}
			list.Add(array);

			if (ltd.BComplex) {
				array = new string[2];
				array[0] = "TRGCOMPTYPE";
				// Compare triggers write only the combination (OR/AND) here and add no further
				// rows; Count writes TIMES and Order writes ORDER.
				if (ltd.ComplexType == ComplexType.Compare) {
					if (ltd.CombinationType == CombinationType.Or) {
						array[1] = "OR";
					} else if (ltd.CombinationType == CombinationType.And) {
						array[1] = "AND";
					} else {
						//本来はエラー値
						AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTriggerTable", "", "CombinationType error.");
						DataManager.GetInstance().AddAssertInfo(ainfo);
						array[1] = "";
					}
				} else if (ltd.ComplexType == ComplexType.Count) {
					array[1] = "TIMES";
				} else if (ltd.ComplexType == ComplexType.Order) {
					array[1] = "ORDER";
				} else {
					//本来はエラー値
					AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTriggerTable", "", "ComplexType error.");
					DataManager.GetInstance().AddAssertInfo(ainfo);
					array[1] = "";
				}
				list.Add(array);

				// Count-only rows follow; TRGCOMPTIMESTYPE maps EndCondition to TERMINAL and
				// CountOver to EXCEED.
				if (ltd.ComplexType == ComplexType.Count) {
					array = new string[2];
					array[0] = "TRGCOMPTIMESTYPE";
					if (ltd.BComplex && ltd.ComplexType == ComplexType.Count) {
						if (ltd.CountType == CountType.EndCondition) {
							array[1] = "TERMINAL";
						} else if (ltd.CountType == CountType.CountOver) {
							array[1] = "EXCEED";
						} else {
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTriggerTable", "", "CountType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array[1] = "";
						}
					} else {
						array[1] = "";
					}
					list.Add(array);

					// The comparison-operator row exists only for EndCondition. For CountOver it
					// is left out entirely, not written empty, so the next key moves up one row.
					if (ltd.CountType == CountType.EndCondition) {
						array = new string[2];
						array[0] = "TRGCOMPTIMESNUMOPE";
						if (ltd.BComplex && ltd.ComplexType == ComplexType.Count && ltd.CountType == CountType.EndCondition) {
							// Each comparison maps to its spelled-out keyword, for example
							// GreaterThanOrEqual to GREATERTHANEQUAL; any other value logs an
							// assert and leaves the value empty.
							switch (ltd.CountConditionType) {
							case CompareConditionType.Equal:
								array[1] = "EQUAL";
								break;
							case CompareConditionType.NotEqual:
								array[1] = "NOTEQUAL";
								break;
							case CompareConditionType.GreaterThanOrEqual:
								array[1] = "GREATERTHANEQUAL";
								break;
							case CompareConditionType.GreaterThan:
								array[1] = "GREATERTHAN";
								break;
							case CompareConditionType.LessThanOrEqual:
								array[1] = "LESSTHANEQUAL";
								break;
							case CompareConditionType.LessThan:
								array[1] = "LESSTHAN";
								break;
							default:
								//本来はエラー値
								AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTriggerTable", "", "CountConditionType error.");
								DataManager.GetInstance().AddAssertInfo(ainfo);
								array[1] = "";
								break;
							}
						} else {
							array[1] = "";
						}
						list.Add(array);
					}

					array = new string[2];
					array[0] = "TRGCOMPTIMESNUM";
					if (ltd.BComplex && ltd.ComplexType == ComplexType.Count) {
						// The count is written as a plain integer string, with no offset applied.
						array[1] = ltd.ICount.ToString();
					} else {
						array[1] = "";
					}
					list.Add(array);
				}

				// Order-only rows: the order type, then the timeout flag.
				if (ltd.ComplexType == ComplexType.Order) {
					array = new string[2];
					array[0] = "TRGCOMPORDERTYPE";
					if (ltd.BComplex && ltd.ComplexType == ComplexType.Order) {
						// DifferentOrder is exported as ABNORMAL and Complete as NORMAL.
						switch (ltd.OrderType) {
						case OrderType.DifferentOrder:
							array[1] = "ABNORMAL";
							break;
						case OrderType.Complete:
							array[1] = "NORMAL";
							break;
						default:
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTriggerTable", "", "OrderType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array[1] = "";
							break;
						}
					} else {
						array[1] = "";
					}
					list.Add(array);

					array = new string[2];
					array[0] = "TRGCOMPORDERTIMEOUT";
					if (ltd.BComplex && ltd.ComplexType == ComplexType.Order) {
						// The timeout flag becomes YES or NO.
						if (ltd.BTimeout) {
							array[1] = "YES";
						} else {
							array[1] = "NO";
						}
					} else {
						array[1] = "";
					}
					list.Add(array);
				}
			}

			return list;
		}

		/// <summary>
		/// [ReportTriggerTableセクション]をエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="rtd">レポート作成トリガ条件設定</param>
		/// <returns>[ReportTriggerTableセクション]一覧</returns>
		private List<string[]> ExportCfg_ReportTriggerTable(int nIndex, ReportTriggerData rtd) {
			// Writes the report trigger with the same keys, row order and value mapping as the
			// logging trigger section, reading the fields of ReportTriggerData instead, so both
			// sections follow one layout.
			List<string[]> list = new List<string[]>();
			string[] array = null;

			array = new string[2];
			array[0] = "TRGCONDTYPE";
			if (rtd.BComplex) {
				array[1] = "COMBINE";
			} else {
				array[1] = "SINGLE";
			}
			list.Add(array);

			if (rtd.BComplex) {
				array = new string[2];
				array[0] = "TRGCOMPTYPE";
				// An unknown ComplexType still gives a TRGCOMPTYPE row with an empty value, so a
				// complex trigger always yields at least two rows.
				if (rtd.BComplex) {
					if (rtd.ComplexType == ComplexType.Compare) {
						if (rtd.CombinationType == CombinationType.Or) {
							array[1] = "OR";
						} else if (rtd.CombinationType == CombinationType.And) {
							array[1] = "AND";
						} else {
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTriggerTable", "", "CombinationType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array[1] = "";
						}
					} else if (rtd.ComplexType == ComplexType.Count) {
						array[1] = "TIMES";
					} else if (rtd.ComplexType == ComplexType.Order) {
						array[1] = "ORDER";
					} else {
						//本来はエラー値
						AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTriggerTable", "", "ComplexType error.");
						DataManager.GetInstance().AddAssertInfo(ainfo);
						array[1] = "";
					}
				} else {
					array[1] = "";
				}
				list.Add(array);

				// Count-only rows, in the same order as the logging trigger export: type, optional
				// operator, count.
				if (rtd.ComplexType == ComplexType.Count) {
					array = new string[2];
					array[0] = "TRGCOMPTIMESTYPE";
					if (rtd.BComplex && rtd.ComplexType == ComplexType.Count) {
						if (rtd.CountType == CountType.EndCondition) {
							array[1] = "TERMINAL";
						} else if (rtd.CountType == CountType.CountOver) {
							array[1] = "EXCEED";
						} else {
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTriggerTable", "", "CountType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array[1] = "";
						}
					} else {
						array[1] = "";
					}
					list.Add(array);

					// As in the logging trigger export, the operator row is written only for
					// EndCondition.
					if (rtd.CountType == CountType.EndCondition) {
						array = new string[2];
						array[0] = "TRGCOMPTIMESNUMOPE";
						if (rtd.BComplex && rtd.ComplexType == ComplexType.Count && rtd.CountType == CountType.EndCondition) {
							switch (rtd.CountConditionType) {
							case CompareConditionType.Equal:
								array[1] = "EQUAL";
								break;
							case CompareConditionType.NotEqual:
								array[1] = "NOTEQUAL";
								break;
							case CompareConditionType.GreaterThanOrEqual:
								array[1] = "GREATERTHANEQUAL";
								break;
							case CompareConditionType.GreaterThan:
								array[1] = "GREATERTHAN";
								break;
							case CompareConditionType.LessThanOrEqual:
								array[1] = "LESSTHANEQUAL";
								break;
							case CompareConditionType.LessThan:
								array[1] = "LESSTHAN";
								break;
							default:
								//本来はエラー値
								AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTriggerTable", "", "CountConditionType error.");
								DataManager.GetInstance().AddAssertInfo(ainfo);
								array[1] = "";
								break;
							}
						} else {
							array[1] = "";
						}
						list.Add(array);
					}

					array = new string[2];
					array[0] = "TRGCOMPTIMESNUM";
					if (rtd.BComplex && rtd.ComplexType == ComplexType.Count) {
						array[1] = rtd.ICount.ToString();
					} else {
						array[1] = "";
					}
					list.Add(array);
				}

				// Order-only rows: order type, then timeout flag.
				if (rtd.ComplexType == ComplexType.Order) {
					array = new string[2];
					array[0] = "TRGCOMPORDERTYPE";
					if (rtd.BComplex && rtd.ComplexType == ComplexType.Order) {
						switch (rtd.OrderType) {
						case OrderType.DifferentOrder:
							array[1] = "ABNORMAL";
							break;
						case OrderType.Complete:
							array[1] = "NORMAL";
							break;
						default:
							//本来はエラー値
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_ReportTriggerTable", "", "OrderType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
							array[1] = "";
							break;
						}
					} else {
						array[1] = "";
					}
					list.Add(array);

					array = new string[2];
					array[0] = "TRGCOMPORDERTIMEOUT";
					if (rtd.BComplex && rtd.ComplexType == ComplexType.Order) {
						if (rtd.BTimeout) {
							array[1] = "YES";
						} else {
							array[1] = "NO";
						}
					} else {
						array[1] = "";
					}
					list.Add(array);
				}
			}

			return list;
		}

		/// <summary>
		/// [LoggingSaveCondTableセクション]セクションをエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="sav">ロギングログ保存トリガ条件設定</param>
		/// <returns>[LoggingSaveCondTableセクション]一覧</returns>
		private List<string[]> ExportCfg_LoggingSaveTable(int nIndex, LoggingSaveData sav) {
			// Gives at most two rows: the single/combined flag and, only when complex, the OR/AND
			// combination. ComplexType is not read here, so a complex save condition is always
			// written as a combination.
			List<string[]> list = new List<string[]>();
			string[] array = null;

			array = new string[2];
			array[0] = "SAVSWICTMNCONDTYPE";
			if (sav.BComplex) {
				array[1] = "COMBINE";
			} else {
				array[1] = "SINGLE";
			}
			list.Add(array);

			if (sav.BComplex) {
				array = new string[2];
				array[0] = "SAVSWICTMNCOMPTYPE";
				if (sav.BComplex) {
					// A combination other than Or or And logs an assert and writes an empty value.
					if (sav.CombinationType == CombinationType.Or) {
						array[1] = "OR";
					} else if (sav.CombinationType == CombinationType.And) {
						array[1] = "AND";
					} else {
						//本来はエラー値
						AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingSaveTable", "", "CombinationType error.");
						DataManager.GetInstance().AddAssertInfo(ainfo);
						array[1] = "";
					}
				} else {
					array[1] = "";
				}
				list.Add(array);
			}

			return list;
		}

		/// <summary>
		/// [EventSaveCondTableセクション]セクションをエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="sav">イベントログ保存トリガ条件設定</param>
		/// <returns>[EventSaveCondTableセクション]一覧</returns>
		private List<string[]> ExportCfg_EventSaveTable(int nIndex, EventSaveData sav) {
			// Uses the same keys and mapping as the logging save export, applied to EventSaveData.
			List<string[]> list = new List<string[]>();
			string[] array = null;

			array = new string[2];
			array[0] = "SAVSWICTMNCONDTYPE";
			if (sav.BComplex) {
				array[1] = "COMBINE";
			} else {
				array[1] = "SINGLE";
			}
			list.Add(array);

			if (sav.BComplex) {
				array = new string[2];
				array[0] = "SAVSWICTMNCOMPTYPE";
				if (sav.BComplex) {
					if (sav.CombinationType == CombinationType.Or) {
						array[1] = "OR";
					} else if (sav.CombinationType == CombinationType.And) {
						array[1] = "AND";
					} else {
						//本来はエラー値
						AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_EventSaveTable", "", "CombinationType error.");
						DataManager.GetInstance().AddAssertInfo(ainfo);
						array[1] = "";
					}
				} else {
					array[1] = "";
				}
				list.Add(array);
			}

			return list;
		}

		/// <summary>
		/// [LoggingTrigCondTableセクション]をエクスポートします<br/>
		/// 参照：DataManager.ini
		/// </summary>
		/// <param name="nIndex">ユニット番号（0 ～ 15）</param>
		/// <param name="ltd">ロギングトリガ条件設定</param>
		/// <returns>[LoggingTrigCondTableセクション]一覧</returns>
		private List<string[]> ExportCfg_LoggingTrigCondTable(int nIndex, LoggingTriggerData ltd) {
			// Writes one condition row per entry, unlike the key/value trigger export, and adds no
			// title row itself. The builders get a single index i and SettingType.Logging. A
			// complex trigger with an unhandled ComplexType returns an empty list.
			List<string[]> list = new List<string[]>();

			if (!ltd.BComplex) {
				//単一条件
				string[] array = ExportCfg_SingleTrigCond(nIndex, 0, SettingType.Logging, ltd.SimpleConditionData, CsvExportConditionType.Single);
				list.Add(array);
			} else if (ltd.ComplexType == ComplexType.Compare) {
				//AND/OR条件

				//要素数を取得
				int iLength2 = ltd.ConditionCompareDataArray.Length;
				for (int i = 0; i < iLength2; i++) {
					if (ltd.ConditionCompareDataArray[i] != null) {
						// As in the event table, an unexpected combination logs an assert and the
						// row is still written with type None.
						CsvExportConditionType type = CsvExportConditionType.None;
						if (ltd.CombinationType == CombinationType.And) {
							type = CsvExportConditionType.And;
						} else if (ltd.CombinationType == CombinationType.Or) {
							type = CsvExportConditionType.Or;
						} else {
							AssertInfo ainfo = new AssertInfo("CsvFileExport", "ExportCfg_LoggingTrigCondTable", "", "CombinationType error.");
							DataManager.GetInstance().AddAssertInfo(ainfo);
						}
						string[] array = ExportCfg_SingleTrigCond(nIndex, i, SettingType.Logging, ltd.ConditionCompareDataArray[i], type);
						list.Add(array);
					}
				}
			} else if (ltd.ComplexType == ComplexType.Count) {
				//回数条件

				//要素数を取得
				int iLength2 = ltd.ConditionCountDataArray.Length;
				for (int i = 0; i < iLength2; i++) {
					if (ltd.ConditionCountDataArray[i] != null) {
						// Null count slots are skipped, but i keeps its array position, so indexes
						// can have gaps.
						string[] array = ExportCfg_SingleTrigCondCount(nIndex, i, SettingType.Logging, ltd.ConditionCountDataArray[i]);
						list.Add(array);
					}
				}
			} else if (ltd.ComplexType == ComplexType.Order) {
				//順序条件

				//要素数を取得
				int iLength2 = ltd.ConditionOrderDataArray.Length;
				for (int i = 0; i < iLength2; i++) {
					if (ltd.ConditionOrderDataArray[i] != null) {
						// Order conditions use their own builder, indexed by array position.
						string[] array = ExportCfg_SingleTrigCondOrder(nIndex, i, SettingType.Logging, ltd.ConditionOrderDataArray[i]);
						list.Add(array);
					}
				}
			}

			return list;
		}
		#endregion
	}
}
