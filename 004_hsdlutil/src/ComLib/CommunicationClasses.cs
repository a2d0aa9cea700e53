
namespace GalleRex.QD81DL96.HSDLUtil.ComLib {
	/// <summary>
	/// オンライン診断(モジュールモード)情報
	/// </summary>
	public class OnlineDiagnosticsModuleModeInfo {

		#region 変数宣言

		/// <summary>
		/// モジュールモード
		/// </summary>
		ModuleMode _moduleMode;

		#endregion
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal OnlineDiagnosticsModuleModeInfo() {
			// A fresh instance reports NONE until the library assigns a mode, so NONE also means
			// "not yet read".
			_moduleMode = ModuleMode.NONE;
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// モジュールモード設定・取得
		/// </summary>
		/// <value>モジュールモード</value>
		public ModuleMode ModuleMode {
			get { return _moduleMode; }
			// The setter is internal, so only this library fills the value and callers can only
			// read it.
			internal set { _moduleMode = value; }
		}

		#endregion

	}

	/// <summary>
	/// オンライン診断(異常記録情報)情報
	/// </summary>
	public class OnlineDiagnosticsExEventLoggingDataInfo {

		#region 変数宣言

		/// <summary>
		/// 異常コード
		/// </summary>
		ushort _errorCode;

		/// <summary>
		/// 最新保存ファイル番号
		/// </summary>
		uint _latestSavedFileNumber;

		/// <summary>
		/// 最古保存ファイル番号
		/// </summary>
		uint _lowestSavedFileNumber;

		/// <summary>
		/// リアルモニタ周期移動平均
		/// </summary>
		uint _realMonitoringCycleMovingAverage;

		/// <summary>
		/// リアルモニタ周期最大
		/// </summary>
		uint _realMonitoringCycleMaximum;

		/// <summary>
		/// 同時発生イベント最大数
		/// </summary>
		ushort _concurrenceEventMaximumNumber;

		/// <summary>
		/// イベント発生検出総数
		/// </summary>
		uint _eventOccurrenceDetectionTotalCount;

		/// <summary>
		/// 外部記録実施総数
		/// </summary>
		uint _exEventLoggingTotalCount;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal OnlineDiagnosticsExEventLoggingDataInfo() {
			// Every counter starts at zero, so a field that was never filled cannot be told apart
			// from a reported zero.
			_errorCode = 0;
			_latestSavedFileNumber = 0;
			_lowestSavedFileNumber = 0;
			_realMonitoringCycleMovingAverage = 0;
			_realMonitoringCycleMaximum = 0;
			// This field is a ushort like ErrorCode, while the other counters are uint, so it
			// holds 0 to 65535 only.
			_concurrenceEventMaximumNumber = 0;
			_eventOccurrenceDetectionTotalCount = 0;
			_exEventLoggingTotalCount = 0;
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 異常コード設定・取得
		/// </summary>
		/// <returns> 異常コード </returns>
		public ushort ErrorCode {
			get { return _errorCode; }
			// Only this library fills these setters; outside code sees the values as read-only.
			internal set { _errorCode = value; }
		}

		/// <summary>
		/// 最新保存ファイル番号設定・取得
		/// </summary>
		/// <returns> 最新保存ファイル番号 </returns>
		public uint LatestSavedFileNumber {
			get { return _latestSavedFileNumber; }
			internal set { _latestSavedFileNumber = value; }
		}

		/// <summary>
		/// 最古保存ファイル番号設定・取得
		/// </summary>
		/// <returns> 最古保存ファイル番号 </returns>
		public uint LowestSavedFileNumber {
			get { return _lowestSavedFileNumber; }
			internal set { _lowestSavedFileNumber = value; }
		}

		/// <summary>
		/// リアルモニタ周期移動平均設定・取得
		/// </summary>
		/// <returns> リアルモニタ周期移動平均 </returns>
		public uint RealMonitoringCycleMovingAverage {
			get { return _realMonitoringCycleMovingAverage; }
			internal set { _realMonitoringCycleMovingAverage = value; }
		}

		/// <summary>
		/// リアルモニタ周期最大設定・取得
		/// </summary>
		/// <returns> リアルモニタ周期最大 </returns>
		public uint RealMonitoringCycleMaximum {
			get { return _realMonitoringCycleMaximum; }
			internal set { _realMonitoringCycleMaximum = value; }
		}

		/// <summary>
		/// 同時発生イベント最大数設定・取得
		/// </summary>
		/// <returns> 同時発生イベント最大数 </returns>
		public ushort ConcurrenceEventMaximumNumber {
			get { return _concurrenceEventMaximumNumber; }
			internal set { _concurrenceEventMaximumNumber = value; }
		}

		/// <summary>
		/// イベント発生検出総数設定・取得
		/// </summary>
		/// <returns> イベント発生検出総数 </returns>
		public uint EventOccurrenceDetectionTotalCount {
			get { return _eventOccurrenceDetectionTotalCount; }
			internal set { _eventOccurrenceDetectionTotalCount = value; }
		}

		/// <summary>
		/// 外部記録実施総数設定・取得
		/// </summary>
		/// <returns> 外部記録実施総数 </returns>
		public uint ExEventLoggingTotalCount {
			get { return _exEventLoggingTotalCount; }
			internal set { _exEventLoggingTotalCount = value; }
		}

		#endregion

	}
}
