namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// 計測開始要求戻り値リスト
	/// </summary>
	public enum StartLoggingReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 既に計測実行中
		/// </summary>
		Already = 0x1007,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// 計測終了要求戻り値リスト
	/// </summary>
	public enum StopLoggingReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 未実行
		/// </summary>
		Already = 0x1006,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// 計測トリガ要求戻り値リスト
	/// </summary>
	public enum TrigLoggingReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 条件不成立
		/// </summary>
		NonTrig = 0x100d,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// イベント開始要求戻り値リスト
	/// </summary>
	public enum StartEventReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 既に計測実行中
		/// </summary>
		Already = 0x1009,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// イベント終了要求戻り値リスト
	/// </summary>
	public enum StopEventReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 未実行
		/// </summary>
		Already = 0x1008,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// 現状報告開始要求戻り値リスト
	/// </summary>
	public enum StartReportReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 既に計測実行中
		/// </summary>
		Already = 0x100B,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// 現状報告終了要求戻り値リスト
	/// </summary>
	public enum StopReportReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 無応答
		/// </summary>
		Timeout = 0x1005,
		/// <summary>
		/// 未実行
		/// </summary>
		Already = 0x100A,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// 現状報告トリガ要求戻り値リスト
	/// </summary>
	public enum TrigReportReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止中
		/// </summary>
		UnitStop = 0x1002,
		/// <summary>
		/// サーバエラー
		/// </summary>
		ErrorNo = 0x1004,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}
}
