using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ロギンググループ設定　ロギング情報設定　ロギング設定　ロギング間隔　間隔時間設定画面のデータ用構造体
	/// (ロギンググループ設定 ロギング情報設定 ロギング設定 間隔時間設定画面含む)
	/// </summary>
	[Serializable]
	public class LoggingIntervalData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x111B;

		/// <summary>ロギング間隔 10ms, 1h(最小間隔10ms) 高速ロギング 範囲指定する/しない</summary>
		private LoggingIntervalType _loggingIntervalType;
		/// <summary>ロギング単位 スキャン/時間</summary>
		private LoggingUnitType _loggingUnitType;
		/// <summary> ミリ秒(10～60000) </summary>
		private int _iMilliSecond;
		/// <summary>連続ロギング 連続ロギング する/しない </summary>
		private bool _bContinuous;

		//↓↓↓↓↓仕様変更あと（Ver.1.14）↓↓↓↓↓

		/// <summary>単位 秒/時間/日 通常ロギング 時間単位指定する 秒/時間/日</summary>
		private LoggingGeneralUnitType _loggingGeneralUnitType;

		/// <summary>秒</summary>
		private int _iSecond;

		/// <summary>間隔時間データ(1～168)</summary>
		private int _iIntervalTime;

		/// <summary>間隔時間データ　単位 時間/分</summary>
		private TimeUnitType _intervalTimeUnitType;

		/// <summary>間隔時間補正機能 間隔時間補正機能指定する/しない</summary>
		private bool _bIntervalTimeOffset; //追加

		/// <summary>間隔時間補正機能 時間</summary>
		private int _iIntervalTimeOffset; //追加

		//↑↑↑↑↑仕様変更あと（Ver.1.14）↑↑↑↑↑

		/// <summary>間隔確認方法　通常</summary>
		private CheckIntervalType _checkIntervalType;

		///***************************************************************************
		/// ConstractorByN Summary		:	コンストラクタ
		/// </summary>
		///***************************************************************************
		public LoggingIntervalData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			_loggingIntervalType = LoggingIntervalType.Normal;
			_loggingUnitType = LoggingUnitType.Scan;
			// Starts at 10 ms, the lower bound of the 10–60000 ms range, whose upper end is 60 s.
			// The setter does not check the range.
			_iMilliSecond = 10;
			_bContinuous = false;

			//↓↓↓↓↓仕様変更あと（Ver.1.14）↓↓↓↓↓
			_loggingGeneralUnitType = LoggingGeneralUnitType.Second;
			// The second field starts at 1000. No range check is made here.
			_iSecond = 1000;
			// Starts at 1 with the Hour unit. With that unit, the 1–168 range reaches 168 hours,
			// which is seven days.
			_iIntervalTime = 1;
			_intervalTimeUnitType = TimeUnitType.Hour;
			_bIntervalTimeOffset = false;  //追加
			// The offset value starts at 1, while the offset function itself starts disabled.
			_iIntervalTimeOffset = 1;  //追加
			//↑↑↑↑↑仕様変更あと（Ver.1.14）↑↑↑↑↑

			_checkIntervalType = CheckIntervalType.Normal;
		}

		/// <summary>
		/// _loggingIntervalType
		/// </summary>
		public LoggingIntervalType LoggingIntervalType
		{
			get { return _loggingIntervalType; }
			set { _loggingIntervalType = value; }
		}

		/// <summary>
		/// _loggingUnitType
		/// </summary>
		public LoggingUnitType LoggingUnitType
		{
			get { return _loggingUnitType; }
			set { _loggingUnitType = value; }
		}

		/// <summary>
		/// _iMilliSecond
		/// </summary>
		public int IMilliSecond
		{
			get { return _iMilliSecond; }
			set { _iMilliSecond = value; }
		}

		/// <summary>
		/// _bContinuous
		/// </summary>
		public bool BContinuous
		{
			get { return _bContinuous; }
			set { _bContinuous = value; }
		}

		//↓↓↓↓↓仕様変更あと（Ver.1.14）↓↓↓↓↓

		/// <summary>
		/// 単位 秒/時間/日 通常ロギング 時間単位指定する 秒/時間/日
		/// </summary>
		public LoggingGeneralUnitType LoggingGeneralUnitType
		{
			get { return _loggingGeneralUnitType; }
			set { _loggingGeneralUnitType = value; }
		}

		/// <summary>
		/// 秒
		/// </summary>
		public int ISecond
		{
			get { return this._iSecond; }
			set { this._iSecond = value; }
		}

		/// <summary>
		/// 間隔時間データ
		/// </summary>
		public int IIntervalTime
		{
			get { return this._iIntervalTime; }
			set { this._iIntervalTime = value; }
		}

		/// <summary>
		/// 間隔時間データ　単位 時間/分
		/// </summary>
		public TimeUnitType IntervalTimeUnitType  
		{
			get { return this._intervalTimeUnitType; }
			set { this._intervalTimeUnitType = value; }
		}

		/// <summary>
		/// 間隔時間補正機能 間隔時間補正機能指定する/しない
		/// </summary>
		public bool BIntervalTimeOffset  
		{
			get { return this._bIntervalTimeOffset; }
			set { this._bIntervalTimeOffset = value; }
		}

		/// <summary>
		/// 間隔時間補正機能 時間
		/// </summary>
		public int IIntervalTimeOffset
		{
			get { return this._iIntervalTimeOffset; }
			set { this._iIntervalTimeOffset = value; }
		}

		//↑↑↑↑↑仕様変更あと（Ver.1.14）↑↑↑↑↑

		/// <summary>
		/// _checkIntervalType
		/// </summary>
		public CheckIntervalType CheckIntervalType
		{
			get { return _checkIntervalType; }
			set { _checkIntervalType = value; }
		}

		/// <summary>
		/// ICloneable  クローン作成
		/// </summary>
		public object Clone()
		{
			// Every field is a value type, so this member-wise copy is complete. A field added to
			// the class must also be listed here, or the clone gets the constructor default
			// instead of the source value.
			return new LoggingIntervalData()
						{
							LoggingIntervalType = this._loggingIntervalType,
							LoggingUnitType = this._loggingUnitType,
							IMilliSecond = this._iMilliSecond,
							BContinuous = this._bContinuous, 
							//↓↓↓↓↓仕様変更あと（Ver.1.14）↓↓↓↓↓
							LoggingGeneralUnitType = this._loggingGeneralUnitType,
							ISecond = this._iSecond,
							IIntervalTime = this._iIntervalTime,
							IntervalTimeUnitType = this._intervalTimeUnitType, 
							BIntervalTimeOffset = this._bIntervalTimeOffset,
							IIntervalTimeOffset = this._iIntervalTimeOffset,
							//↑↑↑↑↑仕様変更あと（Ver.1.14）↑↑↑↑↑
							CheckIntervalType = this._checkIntervalType
						};
		}
	}
}
