namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// ユニット制御処理命令種別
	/// </summary>
	public enum UnitControlEnum
	{
		/// <summary>
		/// 現状高速停止
		/// </summary>
		Stop = 0,
		/// <summary>
		/// 現状高速動作開始
		/// </summary>
		Start,
		/// <summary>
		/// 現状高速更新
		/// </summary>
		Update,
		/// <summary>
		/// 現状高速クリア
		/// </summary>
		Clear,
		/// <summary>
		/// CF カード停止
		/// </summary>
		CfStop,
		/// <summary>
		/// CF カード開始
		/// </summary>
		CfStart,
		/// <summary>
		/// CF カードフォーマット
		/// </summary>
		CfFormat,
		/// <summary>
		/// 現在エラー状態クリア
		/// </summary>
		ClearNowError,
		/// <summary>
		/// エラー履歴クリア
		/// </summary>
		ClearErrorHistory,
		/// <summary>
		/// エラーログファイルクリア
		/// </summary>
		ClearErrorLogFile,
		/// <summary>
		/// FTP転送データクリア
		/// </summary>
		ClearFTPResendBuffer,
		/// <summary>
		/// Mail送信データクリア
		/// </summary>
		ClearMailResendBuffer
	}

	/// <summary>
	/// ユニット停止要求戻り値
	/// </summary>
	public enum UnitStopReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速停止失敗（サーバエラー）
		/// </summary>
		Fail = 0x1000,
		/// <summary>
		/// 現状高速動作中
		/// </summary>
		Now = 0x1001,
		/// <summary>
		/// 既に現状高速停止
		/// </summary>
		Already = 0x1002,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// ユニット開始要求戻り値
	/// </summary>
	public enum UnitStartReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 現状高速動作失敗（サーバエラー）
		/// </summary>
		Fail = 0x1000,
		/// <summary>
		/// 現状高速動作中
		/// </summary>
		Now = 0x1001,
		/// <summary>
		/// 既に現状高速動作中
		/// </summary>
		Already = 0x1003,
		/// <summary>
		/// 現状高速動作失敗（CF カード未設定）
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// CF カード更新中のため動作拒否
		/// </summary>
		UpdateCf = 0xff93,
		/// <summary>
		/// ユニット起動後未完了のため動作拒否
		/// </summary>
		FirstStart = 0xff92,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// ユニット更新要求戻り値
	/// </summary>
	public enum UnitUpdateReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 更新ファイルなし
		/// </summary>
		NoFile = 0xff9a,
		/// <summary>
		/// 現状高速更新失敗（ファイル不正）
		/// </summary>
		FileFail = 0x0556,
		/// <summary>
		/// 現状高速更新失敗（設定バージョン不正）
		/// </summary>
		SettingVerError = 0x0557,
		/// <summary>
		/// 現状高速更新失敗（サーバエラー）
		/// </summary>
		Fail = 0x1000,
		/// <summary>
		/// 現状高速動作中
		/// </summary>
		Now = 0x1001,
		/// <summary>
		/// コマンドエラー
		/// </summary>
		Error = 0xffff,
		/// <summary>
		/// CF カード未設定
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b
	}

	/// <summary>
	/// ユニットクリア戻り値
	/// </summary>
	public enum UnitClearReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// CF カード未設定
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// CPU エラー発生のため拒否
		/// </summary>
		SysErrorOccur = 0xff96,
		/// <summary>
		/// ヒストリログ情報がない
		/// </summary>
		NoHist = 0xff95,
		/// <summary>
		/// ファイルが見つからない
		/// </summary>
		FileNotFound = 0xff94,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b,
	}

	/// <summary>
	/// ユニット現在状態クリア戻り値
	/// </summary>
	public enum UnitClearNowErrorReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 失敗（サーバエラー）
		/// </summary>
		Fail = 0x1000,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b,
		/// <summary>
		/// CF カード未設定
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// CPU エラー発生のため拒否
		/// </summary>
		SysErrorOccur = 0xff96,
	}

	/// <summary>
	/// ユニットエラー履歴クリア戻り値
	/// </summary>
	public enum UnitClearErrorHistoryReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 失敗（サーバエラー）
		/// </summary>
		Fail = 0x1000,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b,
		/// <summary>
		/// CF カード未設定
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// CPU エラー発生のため拒否
		/// </summary>
		SysErrorOccur = 0xff96,
	}

	/// <summary>
	/// ユニットエラーログファイルクリア戻り値
	/// </summary>
	public enum UnitClearErrorLogFileReturnEnum
	{
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0x0000,
		/// <summary>
		/// 失敗（サーバエラー）
		/// </summary>
		Fail = 0xff94,
		/// <summary>
		/// 用途外使用（権限が不十分）
		/// </summary>
		LowPriv = 0xff9b,
		/// <summary>
		/// CF カード未設定
		/// </summary>
		CfNoSet = 0xff97,
		/// <summary>
		/// CPU エラー発生のため拒否
		/// </summary>
		SysErrorOccur = 0xff96,
		/// <summary>
		/// ファイルが見つからない
		/// </summary>
		FileNotFound = 0xff95,
	}
}
