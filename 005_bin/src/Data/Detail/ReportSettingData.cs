/*
 * Gathers every setting of one report: collection interval, up to 64 layout items, trigger,
 * filter, save, transfer and Excel settings, a name, a same-time forwarding group number and up to
 * 256 collected devices. Its read-only string properties turn these child settings into summary
 * texts taken from Resources. They fall back to SummarySettingNoneText when a value is not
 * recognised. They dereference the child objects directly, so the children they use must be
 * non-null when they are read. Clone builds a deep copy by cloning each non-null child and array
 * element.
 */
#region Using

using System;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 帳票設定データ
	/// </summary>
	[Serializable()]
	public class ReportSettingData : ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1110;

		/// <summary>
		/// 収集周期
		/// </summary>
		private ReportIntervalData _reportIntervalData;

		/// <summary>
		/// 帳票項目
		/// </summary>
		private ReportLayoutData[] _reportLayoutDataArray;

		/// <summary>
		/// 帳票トリガ
		/// </summary>
		private ReportTriggerData _reportTriggerData;

		/// <summary>
		/// 帳票フィルタ
		/// </summary>
		private ReportFilterData _reportFilterData;

		/// <summary>
		/// 帳票ファイル
		/// </summary>
		private ReportSaveData _reportSaveData;
		
		/// <summary>
		/// 帳票転送
		/// </summary>
		private ReportTransferData _reportTransferData;

		/// <summary>
		/// Excel設定
		/// </summary>
		private ReportExcelData _reportExcelData;

		/// <summary>
		/// 帳票名称
		/// </summary>
		private string _strReportName;

		/// <summary>
		/// 帳票データ読出し時の同時刻転送グループ番号
		/// </summary>
		private int _iSameTimeForwardGroupNo;

		/// <summary>
		/// 収集データ
		/// </summary>
		private DeviceData[] _deviceDataArray;
		
		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportSettingData()
		{
			// Every child object starts as a fresh default instance, so a newly constructed report
			// can be summarised at once.
			_reportIntervalData = new ReportIntervalData();
			// The 64 layout slots start null and are filled by callers; Clone keeps the array
			// length and leaves null slots null.
			_reportLayoutDataArray = new ReportLayoutData[64];
			_reportTriggerData = new ReportTriggerData();
			_reportFilterData = new ReportFilterData();
			_reportSaveData = new ReportSaveData();
			_reportTransferData = new ReportTransferData();
			_reportExcelData = new ReportExcelData();
			_strReportName = "";
			_iSameTimeForwardGroupNo = 0;
			// The 256 device slots also start null, and Clone copies them the same way as the
			// layout slots.
			_deviceDataArray = new DeviceData[256];
		}

		/// <summary>
		/// 収集周期取得・設定
		/// </summary>
		public ReportIntervalData ReportIntervalData
		{
			get { return _reportIntervalData; }
			// Setters store the reference as given, so the caller and this object share the child
			// until Clone is used.
			set { _reportIntervalData = value; }
		}

		/// <summary>
		/// 帳票項目取得・設定
		/// </summary>
		public ReportLayoutData[] ReportLayoutDataArray
		{
			get { return _reportLayoutDataArray; }
			// The array is stored as given, so its length may differ from the 64 set by the
			// constructor; Clone follows whatever length is present.
			set { _reportLayoutDataArray = value; }
		}

		/// <summary>
		/// 帳票トリガ取得・設定
		/// </summary>
		public ReportTriggerData ReportTriggerData
		{
			get { return _reportTriggerData; }
			set { _reportTriggerData = value; }
		}

		/// <summary>
		/// 帳票フィルタ取得・設定
		/// </summary>
		public ReportFilterData ReportFilterData
		{
			get { return _reportFilterData; }
			set { _reportFilterData = value; }
		}

		/// <summary>
		/// ファイル保存取得・設定
		/// </summary>
		public ReportSaveData ReportSaveData
		{
			get { return _reportSaveData; }
			set { _reportSaveData = value; }
		}

		/// <summary>
		/// 通知設定
		/// </summary>
		public ReportTransferData ReportTransferData
		{
			get { return _reportTransferData; }
			set { _reportTransferData = value; }
		}

		/// <summary>
		/// Excel設定
		/// </summary>
		public ReportExcelData ReportExcelData
		{
			get { return _reportExcelData; }
			set { _reportExcelData = value; }
		}

		/// <summary>
		/// 帳票名称取得・設定
		/// </summary>
		public string StrReportName
		{
			get { return _strReportName; }
			set { _strReportName = value; }
		}

		/// <summary>
		/// 帳票データ読出し時の同時刻転送グループ番号
		/// </summary>
		public int ISameTimeForwardGroupNo
		{
			get { return _iSameTimeForwardGroupNo; }
			set { _iSameTimeForwardGroupNo = value; }
		}

		/// <summary>
		/// 収集データ
		/// </summary>
		public DeviceData[] DeviceDataArray
		{
			get { return _deviceDataArray; }
			set { _deviceDataArray = value; }
		}

		/// <summary>
		/// 収集周期文字列取得
		/// </summary>
		public string StrInterval
		{
			// Builds the interval type text, a space, then the unit text. An unrecognised interval
			// type returns SummarySettingNoneText from the first switch before anything is
			// appended.
			get
			{
				StringBuilder strBuilder = new StringBuilder();

				// 収集周期を取得します。
				switch (this.ReportIntervalData.CollectionIntervalType)
				{
					case CollectionIntervalType.HighSpeed:
						//高速
						strBuilder.Append(Resources.CollectionIntervalTypeHighSpeedText);
						break;
					case CollectionIntervalType.Normal:
						//通常
						strBuilder.Append(Resources.CollectionIntervalTypeNormalText);
						break;
		
					default:
						return Resources.SummarySettingNoneText;
				}
				strBuilder.Append(" ");

				// 収集周期の単位を取得します。
				switch (this.ReportIntervalData.CollectionIntervalType)
				{
					// In high speed, Scan appends the scan format with no argument and MilliSecond
					// fills its format with IMilliSecond; for any other unit type nothing follows
					// the space.
					case CollectionIntervalType.HighSpeed:
						
						//高速
						if (this.ReportIntervalData.CollectionUnitType == CollectionUnitType.Scan)
						{
							// 1スキャン毎
							strBuilder.Append(string.Format(Resources.ReportIntervalScanFormat));
						}
							

						//高速
						else if (this.ReportIntervalData.CollectionUnitType == CollectionUnitType.MilliSecond)
						{
							// ミリ秒
							strBuilder.Append(string.Format(Resources.ReportIntervalMilliSecondFormat, this.ReportIntervalData.IMilliSecond));
						}		
						break;
					// Normal mode always formats ISecond through
					// DataManager.GetNormalLoggingValueText, without looking at
					// CollectionGeneralUnitType as StrCollectionInterval does.
					case CollectionIntervalType.Normal:
						// 通常
						strBuilder.Append(string.Format(Resources.ReportIntervalSecondFormat, DataManager.GetNormalLoggingValueText(this.ReportIntervalData.ISecond)));
						break;
					default:
						return Resources.SummarySettingNoneText;
				}

				return strBuilder.ToString();
			}
		}

		/// <summary>
		/// 帳票トリガ種別取得
		/// </summary>
		public string StrTriggerType
		{
			// Produces the simple trigger text, or the complex text followed by a comma and a
			// sub-type text; for example, complex with Compare and And gives the complex text,
			// ",", then the AND text.
			get
			{
				StringBuilder strBuilder = new StringBuilder();

				if (_reportTriggerData.BComplex)
				{
					strBuilder.Append(Resources.ReportTriggerDataComplexText);

					switch (_reportTriggerData.ComplexType)
					{
						case ComplexType.Compare:
							// A Compare trigger whose combination is neither And nor Or adds
							// nothing, leaving only the complex text with no comma; an unlisted
							// complex type does the same.
							if (_reportTriggerData.CombinationType == CombinationType.And)
							{
								strBuilder.Append(",");
								strBuilder.Append(Resources.ReportTriggerDataComplexTypeAndText);
							}
							else if (_reportTriggerData.CombinationType == CombinationType.Or)
							{
								strBuilder.Append(",");
								strBuilder.Append(Resources.ReportTriggerDataComplexTypeOrText);
							}
							break;
						case ComplexType.Count:
							strBuilder.Append(",");
							strBuilder.Append(Resources.ReportTriggerDataComplexTypeCountText);
							break;
						case ComplexType.Order:
							strBuilder.Append(",");
							strBuilder.Append(Resources.ReportTriggerDataComplexTypeOrderText);
							break;
						default:
							break;
					}
				}
				else
				{
					// Non-complex triggers get a single label with no sub-type part.
					strBuilder.Append(Resources.ReportTriggerDataSimpleText);
				}

				return strBuilder.ToString();
			}
		}

		/// <summary>
		/// 帳票フィルタ種別取得
		/// </summary>
		public string StrFilterType
		{
			get
			{
				// The filter flag picks one of two fixed texts; this summary has no none case.
				if (this.ReportFilterData.BFilter)
				{
					return Resources.ReportFilterOnText;
				}
				else
				{
					return Resources.ReportFilterOffText;
				}
			}
		}
		
		/// <summary>
		/// ファイル転送取得
		/// </summary>
		public string StrTransferFtp
		{
			get
			{
				// The FTP flag picks between the on and off transfer texts, with no none case.
				if (this.ReportTransferData.BFtpTransfer)
				{
					return Resources.ReportTransferDataFtpTransferOnText;
				}
				else
				{
					return Resources.ReportTransferDataFtpTransferOffText;
				}
			}
		}

		/// <summary>
		/// 収集周期種別取得
		/// </summary>
		public string StrCollectionIntervalType
		{
			// Unlike StrInterval, returns only the type label, and uses the Logging resource texts
			// rather than the CollectionInterval ones.
			get
			{
				//****************************************
				//* 収集周期種別設定値取得
				//****************************************
				switch (this.ReportIntervalData.CollectionIntervalType)
				{
					case CollectionIntervalType.HighSpeed:
						//高速
						return Resources.LoggingIntervalTypeHighSpeedText;

					case CollectionIntervalType.Normal:
						//通常
						return Resources.LoggingIntervalTypeNormalText;

					default:
						return Resources.SummarySettingNoneText;
				}
			}
		}

		/// <summary>
		/// 収集周期取得
		/// </summary>
		public string StrCollectionInterval
		{
			get
			{
				//****************************************
				//* 収集周期種別設定値取得
				//****************************************
				switch (this.ReportIntervalData.CollectionIntervalType)
				{
					// Each matching branch returns at once; a unit type that matches none of the
					// checks breaks out and reaches the shared none text at the end.
					case CollectionIntervalType.HighSpeed:
						//高速
						if (this.ReportIntervalData.CollectionUnitType == CollectionUnitType.Scan)
						{
							//1スキャン毎
							return string.Format(Resources.LoggingIntervalScanFormat);
						}
						if (this.ReportIntervalData.CollectionUnitType == CollectionUnitType.MilliSecond)
						{
							//ミリ秒
							return string.Format(Resources.LoggingIntervalMilliSecondFormat, this.ReportIntervalData.IMilliSecond);
						}
						break;

					// Normal mode looks at CollectionGeneralUnitType: Second formats ISecond, and
					// Interval hands off to the interval summary.
					case CollectionIntervalType.Normal:
						//通常
						if (this.ReportIntervalData.CollectionGeneralUnitType == CollectionGeneralUnitType.Second)
						{
							//秒
							return string.Format(Resources.LoggingIntervalSecondFormat, DataManager.GetNormalLoggingValueText(this.ReportIntervalData.ISecond));
						}
						// Interval mode gives the whole text to
						// DataManager.GetIntervalTimeSummary, with the stored time and its unit
						// type.
						if (this.ReportIntervalData.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
						{
							//Intervalコマンド実行
							return DataManager.GetIntervalTimeSummary(this.ReportIntervalData.IIntervalTime, this.ReportIntervalData.IntervalTimeUnitType);
						}
						break;
				}

				return Resources.SummarySettingNoneText;
			}
		}

		/// <summary>
		/// トリガ取得
		/// </summary>
		public string StrComplex
		{
			// Tells only simple from complex; StrComplexType gives the complex sub-type.
			get
			{
				//****************************************
				//* トリガ種別設定値取得
				//****************************************
				if (this.ReportTriggerData.BComplex)
				{
					//複合トリガ
					return Resources.LoggingTriggerDataComplexText;
				}
				else
				{
					//単独トリガ
					return Resources.LoggingTriggerDataSimpleText;
				}
			}
		}

		
		/// <summary>
		/// 複合トリガ種別設定値取得
		/// </summary>
		public string StrComplexType
		{
			// Returns the none text when the trigger is not complex, when a Compare trigger has a
			// combination other than And or Or, or when the complex type is not listed.
			get
			{
				//****************************************
				//* 複合トリガ種別設定値取得
				//****************************************
				if (this.ReportTriggerData.BComplex)
				{
					//複合トリガ有効

					//****************************************
					//* 複合トリガ種別設定値取得
					//****************************************
					switch (this.ReportTriggerData.ComplexType)
					{
						case ComplexType.Compare:
							//AND/ORトリガ

							//****************************************
							//* 組合せ設定値取得
							//****************************************
							if (this.ReportTriggerData.CombinationType == CombinationType.And)
							{
								//AND
								return Resources.LoggingTriggerDataComplexTypeAndText;
							}
							else if (this.ReportTriggerData.CombinationType == CombinationType.Or)
							{
								//OR
								return Resources.LoggingTriggerDataComplexTypeOrText;
							}
							break;

						// Count and Order need no combination and return their labels directly.
						case ComplexType.Count:
							//カウントトリガ
							return Resources.LoggingTriggerDataComplexTypeCountText;

						case ComplexType.Order:
							//順序トリガ
							return Resources.LoggingTriggerDataComplexTypeOrderText;
					}
				}

				return Resources.SummarySettingNoneText;
			}
		}

		/// <summary>
		/// ファイル名取得
		/// </summary>
		public string StrFileName
		{
			// Passes the save settings' file name through unchanged, with nothing appended.
			get
			{
				//****************************************
				//* ファイル名取得
				//****************************************
				return this.ReportSaveData.StrFileName;
			}
		}

		/// <summary>
		/// ファイル名付加設定取得
		/// </summary>
		public string StrFileAdd
		{
			// Only the simple naming mode lists the parts to append; detail mode returns a fixed
			// label and any other mode the none text.
			get
			{
				//****************************************
				//* ファイル名設定種別設定値取得
				//****************************************
				if (_reportSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
				{
					//簡易設定
					StringBuilder builder = new StringBuilder();

					// Parts are added in the fixed order name, date, time, with a comma only when
					// the builder already holds text; date and time alone give the date text, ",",
					// then the time text.
					if (_reportSaveData.SaveFileNameData.BAddName)
					{
						//ファイル名設定＝「付加する」
						if (!string.IsNullOrEmpty(builder.ToString()))
						{
							builder.Append(",");
						}
						builder.Append(Resources.LoggingSaveDataFileAddNameText);
					}

					if (_reportSaveData.SaveFileNameData.BAddDate)
					{
						//日付設定＝「付加する」
						if (!string.IsNullOrEmpty(builder.ToString()))
						{
							builder.Append(",");
						}
						builder.Append(Resources.LoggingSaveDataFileAddDateText);
					}

					if (_reportSaveData.SaveFileNameData.BAddTime)
					{
						//時刻設定＝「付加する」
						if (!string.IsNullOrEmpty(builder.ToString()))
						{
							builder.Append(",");
						}
						builder.Append(Resources.LoggingSaveDataFileAddTimeText);
					}

					// When none of the three flags is set, the none-format text is returned
					// instead of an empty string.
					if (!string.IsNullOrEmpty(builder.ToString()))
					{
						return builder.ToString();
					}
					else
					{
						return Resources.SaveFileNameFormatNoneText;
					}
				}
				else if (_reportSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
				{
					//詳細設定
					return Resources.SaveFileNameTypeDetailText;
				}

				return Resources.SummarySettingNoneText;
			}
		}

		/// <summary>
		/// ファイル制御取得
		/// </summary>
		public string StrFileCount
		{
			get
			{
				//上限超え取得
				string strFileOver = Resources.SummarySettingNoneText;
				// An unlisted excess type leaves the none text as the overflow label, so the
				// summary is still built.
				switch (this.ReportSaveData.FileExcessType)
				{
					case FileExcessType.Overwrite:
						//上書きする
						strFileOver = Resources.FileExcessTypeOverwriteText;
						break;
					case FileExcessType.Stop:
						//停止する
						strFileOver = Resources.FileExcessTypeStopText;
						break;
				}

				//ファイル数=N…上限超え=上書きする
				string strFileDetail = string.Format(Resources.LoggingFileCountFormat, this.ReportSaveData.IFileCount);
				return string.Format(Resources.LoggingSaveDataFileNameFormat, strFileDetail, strFileOver);
			}
		}

		/// <summary>
		/// 帳票転送取得
		/// </summary>
		public string StrTransferMail
		{
			get
			{
				// The mail flag picks between the logging on and off mail texts.
				if (this.ReportTransferData.BMailSend)
				{
					return Resources.LoggingTransferDataMailSendOnText;
				}
				else
				{
					return Resources.LoggingTransferDataMailSendOffText;
				}
			}
		}

		#endregion

		#region ICloneable メンバ

		/// <summary>
		/// オブジェクトを複写する
		/// </summary>
		/// <returns>複写したクラス</returns>
		public object Clone()
		{
			// The new instance already holds default children from the constructor; each one is
			// replaced below, and a null source gives null, so the copy shares no child object
			// with the original.
			ReportSettingData data = new ReportSettingData();

			//********************
			//* 収集周期
			//********************
			if (_reportIntervalData != null)
			{
				// Each child's own Clone does the copying, so how deep it goes depends on that
				// child type.
				data.ReportIntervalData = (ReportIntervalData)_reportIntervalData.Clone();
			}
			else
			{
				data.ReportIntervalData = null;
			}
			
			//********************
			//* 帳票項目
			//********************
			data.ReportLayoutDataArray = new ReportLayoutData[_reportLayoutDataArray.Length];
			// A new array of the source's length is made first, so the copy never shares the
			// array, and null slots stay null at the same indexes.
			for (int index = 0; index < _reportLayoutDataArray.Length; index++)
			{
				if (_reportLayoutDataArray[index] != null)
				{
					data.ReportLayoutDataArray[index] = (ReportLayoutData)_reportLayoutDataArray[index].Clone();
				}
				else
				{
					data.ReportLayoutDataArray[index] = null;
				}
			}

			//********************
			//* 帳票トリガ
			//********************
			if (_reportTriggerData != null)
			{
				data.ReportTriggerData = (ReportTriggerData)_reportTriggerData.Clone();
			}
			else
			{
				data.ReportTriggerData = null;
			}
					
			//********************
			//* 帳票フィルタ
			//********************
			if (_reportFilterData != null)
			{
				data.ReportFilterData = (ReportFilterData)_reportFilterData.Clone();
			}
			else
			{
				data.ReportFilterData = null;
			}

			//********************
			//* ファイル
			//********************
			if (_reportSaveData != null)
			{
				data.ReportSaveData = (ReportSaveData)_reportSaveData.Clone();
			}
			else
			{
				data.ReportSaveData = null;
			}

			//********************
			//* 通知設定
			//********************
			if (_reportTransferData != null)
			{
				data.ReportTransferData = (ReportTransferData)_reportTransferData.Clone();
			}
			else
			{
				data.ReportTransferData = null;
			}

			//********************
			//* Excel設定
			//********************
			if (_reportExcelData != null)
			{
				data.ReportExcelData = (ReportExcelData)_reportExcelData.Clone();
			}
			else
			{
				data.ReportExcelData = null;
			}

			//********************
			//* 帳票名称
			//********************
			data.StrReportName = _strReportName;

			//********************
			//* 帳票データ読出し時の同時刻転送グループ番号
			//********************
			data.ISameTimeForwardGroupNo = _iSameTimeForwardGroupNo;

			//********************
			//* 収集データ
			//********************
			data.DeviceDataArray = new DeviceData[_deviceDataArray.Length];
			// The device array is copied like the layout array, element by element through Clone.
			for (int index = 0; index < _deviceDataArray.Length; index++)
			{
				if (_deviceDataArray[index] != null)
				{
					data.DeviceDataArray[index] = (DeviceData)_deviceDataArray[index].Clone();
				}
				else
				{
					data.DeviceDataArray[index] = null;
				}
			}

			// Returned as object per ICloneable, so callers cast back to ReportSettingData.
			return data;
		}
		#endregion
	}
}
