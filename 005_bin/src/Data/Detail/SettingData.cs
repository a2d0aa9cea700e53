/*
 * Holds a whole set of project settings: one system settings object, three 64-slot arrays of
 * logging, event and report settings, a one-slot array of extended event settings, and a comment.
 * A null slot means an empty slot. StrSettingCount counts the filled slots in the logging, event
 * and report arrays and formats the three counts and their sum through a resource. Clone makes a
 * deep copy: it clones the system settings and every filled slot and keeps null slots null, so the
 * copy shares no setting objects with the original.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// プロジェクトファイル・レジストリ設定データクラス
	/// </summary>
	[Serializable()]
	public class SettingData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1101;
		/// <summary>
		/// システム設定データの属性
		/// </summary>
		private SystemSettingData _systemSettingData;
		/// <summary>
		/// 収集設定設定
		/// </summary>
		LoggingSettingData[] _loggingSettingDataArray;
		/// <summary>
		/// イベント設定設定
		/// </summary>
		EventSettingData[] _eventSettingDataArray;
		/// <summary>
		/// レポート設定設定
		/// </summary>
		ReportSettingData[] _reportSettingDataArray;
		/// <summary>
		/// 拡張イベント設定設定
		/// </summary>
		ExEventSettingData[] _exEventSettingDataArray;
		/// <summary>
		/// コメント設定の属性
		/// </summary>
		private string _strComment;

		/// <summary>
		/// プロジェクトファイル・レジストリ設定クラスのコンストラクタ
		/// </summary>
		public SettingData()
		{
			// The system settings start as a new object, while every array slot starts null until
			// a setting is placed in it.
			this._systemSettingData = new SystemSettingData();
			//Loggingの設定件数分の配列を生成する
			this._loggingSettingDataArray = new LoggingSettingData[64];
			//Eventの設定件数分の配列を生成する
			this._eventSettingDataArray = new EventSettingData[64];
			//Reportの設定件数分の配列を生成する
			_reportSettingDataArray = new ReportSettingData[64];
			//exEventの設定件数分の配列を生成する
			this._exEventSettingDataArray = new ExEventSettingData[1];
			// The comment starts empty, not null.
			this._strComment = "";
		}

		/// <summary>
		/// システム設定データの属性
		/// </summary>
		public SystemSettingData SystemSettingData
		{
			get
			{
				return this._systemSettingData;
			}
			set
			{
				this._systemSettingData = value;
			}
		}

		/// <summary>
		/// 収集設定設定
		/// </summary>
		public LoggingSettingData[] LoggingSettingDataArray
		{
			get
			{
				return this._loggingSettingDataArray;
			}
			set
			{
				this._loggingSettingDataArray = value;
			}
		}

		/// <summary>
		/// イベント設定設定
		/// </summary>
		public EventSettingData[] EventSettingDataArray
		{
			get
			{
				return this._eventSettingDataArray;
			}
			set
			{
				this._eventSettingDataArray = value;
			}
		}

		/// <summary>
		/// レポート設定設定
		/// </summary>
		public ReportSettingData[] ReportSettingDataArray
		{
			get
			{
				return this._reportSettingDataArray;
			}
			set
			{
				this._reportSettingDataArray = value;
			}
		}

		/// <summary>
		/// 拡張イベント設定設定
		/// </summary>
		public ExEventSettingData[] ExEventSettingDataArray
		{
			get
			{
				return this._exEventSettingDataArray;
			}
			set
			{
				this._exEventSettingDataArray = value;
			}
		}

		/// <summary>
		/// コメント設定の属性
		/// </summary>
		public string StrComment
		{
			get
			{
				return this._strComment;
			}
			set
			{
				this._strComment = value;
			}
		}


		/// <summary>
		/// 各設定の設定件数の表示
		/// </summary>
		public string StrSettingCount
		{
			get
			{
				//実際に設定した収集設定のカウント用
				int actLoggingSetCnt = 0;
				//実際に設定した収集設定数分loopする
				foreach (LoggingSettingData oneLoggingSetData in this._loggingSettingDataArray)
				{
					//収集設定データがnullの場合
					if (oneLoggingSetData == null)
					{
						// Null slots are skipped, so each loop counts filled slots regardless of
						// their positions. For example, logging slots filled at 0 and 63 count as
						// 2.
						continue;
					}
					actLoggingSetCnt++;
				}
				//実際に設定したイベント設定数のカウント用
				int actEventSetCnt = 0;
				//実際に設定したイベント設定数分loopする
				foreach (EventSettingData oneEventSetData in this._eventSettingDataArray)
				{
					//イベント設定データがnullの場合
					if (oneEventSetData == null)
					{
						continue;
					}
					actEventSetCnt++;
				}
				//実際に設定したレポート設定数のカウント用
				int actReportSetCnt = 0;
				//実際に設定したレポート設定数分loopする
				foreach (ReportSettingData oneReportSetData in this._reportSettingDataArray)
				{
					//レポート設定データがnullの場合
					if (oneReportSetData == null)
					{
						continue;
					}
					actReportSetCnt++;
				}
				// The extended event array is left out of both the counts and the total. Example:
				// 3 logging, 2 event and 0 report entries give the arguments 3, 2, 0 and 5.
				return string.Format(Resources.StatusBarSettingCountFormat, 
					actLoggingSetCnt,
					actEventSetCnt,
					actReportSetCnt,
					actLoggingSetCnt + actEventSetCnt + actReportSetCnt);
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// Starts from a default instance, then replaces each array with a new one of the
			// source's length. An array set through a property with a size other than 64 or 1
			// keeps that size in the copy.
			SettingData settingData = new SettingData();
			if (this._systemSettingData != null)
			{
				settingData.SystemSettingData = (SystemSettingData)this._systemSettingData.Clone();
			}
			else
			{
				// A null system settings object stays null in the copy rather than getting the
				// default object.
				settingData.SystemSettingData = null;
			}

			settingData.LoggingSettingDataArray =
				new LoggingSettingData[this._loggingSettingDataArray.Length];
			for (int iCnt = 0; iCnt < this._loggingSettingDataArray.Length; iCnt++)
			{
				// Each filled slot is cloned and each null slot stays null. The event, report and
				// extended event arrays below follow the same pattern.
				if (this._loggingSettingDataArray[iCnt] != null)
				{
					settingData.LoggingSettingDataArray[iCnt] =
						(LoggingSettingData)this._loggingSettingDataArray[iCnt].Clone();
				}
				else
				{
					settingData.LoggingSettingDataArray[iCnt] = null;
				}
			}

			settingData.EventSettingDataArray =
				new EventSettingData[this._eventSettingDataArray.Length];
			for (int iCnt = 0; iCnt < this._eventSettingDataArray.Length; iCnt++)
			{
				if (this._eventSettingDataArray[iCnt] != null)
				{
					settingData.EventSettingDataArray[iCnt] =
						(EventSettingData)this._eventSettingDataArray[iCnt].Clone();
				}
				else
				{
					settingData.EventSettingDataArray[iCnt] = null;
				}
			}

			settingData.ReportSettingDataArray =
				new ReportSettingData[this._reportSettingDataArray.Length];
			for (int iCnt = 0; iCnt < this._reportSettingDataArray.Length; iCnt++)
			{
				if (this._reportSettingDataArray[iCnt] != null)
				{
					settingData.ReportSettingDataArray[iCnt] =
						(ReportSettingData)this._reportSettingDataArray[iCnt].Clone();
				}
				else
				{
					settingData.ReportSettingDataArray[iCnt] = null;
				}
			}

			settingData.ExEventSettingDataArray =
				new ExEventSettingData[this._exEventSettingDataArray.Length];
			for (int iCnt = 0; iCnt < this._exEventSettingDataArray.Length; iCnt++)
			{
				if (this._exEventSettingDataArray[iCnt] != null)
				{
					settingData.ExEventSettingDataArray[iCnt] =
						(ExEventSettingData)this._exEventSettingDataArray[iCnt].Clone();
				}
				else
				{
					settingData.ExEventSettingDataArray[iCnt] = null;
				}
			}

			// Strings cannot be changed in place, so sharing the comment reference still leaves
			// the two objects independent.
			settingData.StrComment = _strComment;
			return settingData;
		}
	}
}
