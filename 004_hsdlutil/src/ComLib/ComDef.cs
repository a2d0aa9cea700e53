namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	/// <summary>
	/// オンライン診断Pingテスト情報
	/// </summary>
	public class OnlineDiagnosticsPingTestInfo
	{
		private PingTestResultType _resultType;		// 結果種別
		/// <summary>
		/// Raw uint in the FILE-type format, not decoded here; zero is what the constructor leaves
		/// until the library sets it.
		/// </summary>
		private uint _testDate;						// テスト実行日時(FILE型フォーマット)
		private string _targetDevice;				// 対象機器名
		/// <summary>
		/// In 100 ms units, so a stored 25 means 2.5 seconds.
		/// </summary>
		private uint _responseTime;					// 応答時間(100mS単位)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal OnlineDiagnosticsPingTestInfo()
		{
			// Defaults hold until code in this assembly fills the object; the internal setters
			// give callers outside it read-only access.
			this._resultType = PingTestResultType.NONE;
			this._testDate = 0;
			// Starts empty rather than null, so TargetDevice can be read before it is set.
			this._targetDevice = string.Empty;
			this._responseTime = 0;
		}

		/// <summary>
		/// 結果種別取得
		/// </summary>
		public PingTestResultType ResultType
		{
			get { return this._resultType; }
			internal set { this._resultType = value; }
		}

		/// <summary>
		/// テスト実行日時(FILE型フォーマット)取得
		/// </summary>
		public uint TestDate
		{
			get { return this._testDate; }
			internal set { this._testDate = value; }
		}

		/// <summary>
		/// 対象機器名取得
		/// </summary>
		public string TargetDevice
		{
			get { return this._targetDevice; }
			internal set { this._targetDevice = value; }
		}

		/// <summary>
		/// 応答時間(100mS単位)取得
		/// </summary>
		public uint ResponseTime
		{
			get { return this._responseTime; }
			internal set { this._responseTime = value; }
		}
	}

	/// <summary>
	/// オンライン診断モジュール時刻情報
	/// </summary>
	public class OnlineDiagnosticsModuleTimeInfo
	{
		private uint _secTime;						// 計時秒
		/// <summary>
		/// In 10 ns units, so a stored 50 means 500 ns.
		/// </summary>
		private uint _nanoTime;						// 計時ナノ秒(10ナノ秒単位)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal OnlineDiagnosticsModuleTimeInfo()
		{
			this._secTime = 0;
			this._nanoTime = 0;
		}

		/// <summary>
		/// 計時秒
		/// </summary>
		public uint SecTime
		{
			get { return this._secTime; }
			internal set { this._secTime = value; }
		}

		/// <summary>
		/// 計時ナノ秒(10ナノ秒単位)
		/// </summary>
		public uint NanoTime
		{
			get { return this._nanoTime; }
			internal set { this._nanoTime = value; }
		}
	}

	/// <summary>
	/// オンライン診断FTPデータ情報
	/// </summary>
	public class OnlineDiagnosticsFtpDataInfo
	{
		private string _ftpName;					// FTep名称
		private uint _normalEnd;					// 正常終了回数
		private uint _errorEnd;						// 異常終了回数
		/// <summary>
		/// Only one code is held, for the last abnormal end, while ErrorEnd counts every abnormal
		/// end.
		/// </summary>
		private ushort _errorCode;					// 最終異常終了検出エラーコード

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal OnlineDiagnosticsFtpDataInfo()
		{
			this._ftpName = string.Empty;
			this._normalEnd = 0;
			this._errorEnd = 0;
			this._errorCode = 0;
		}

		/// <summary>
		/// FTep名称取得
		/// </summary>
		public string FtpName
		{
			get { return this._ftpName; }
			internal set { this._ftpName = value; }
		}

		/// <summary>
		/// 正常終了回数取得
		/// </summary>
		public uint NormalEnd
		{
			get { return this._normalEnd; }
			internal set { this._normalEnd = value; }
		}

		/// <summary>
		/// 異常終了回数取得
		/// </summary>
		public uint ErrorEnd
		{
			get { return this._errorEnd; }
			internal set { this._errorEnd = value; }
		}

		/// <summary>
		/// 最終異常終了検出エラーコード取得
		/// </summary>
		public ushort ErrorCode
		{
			get { return this._errorCode; }
			internal set { this._errorCode = value; }
		}
	}
}
