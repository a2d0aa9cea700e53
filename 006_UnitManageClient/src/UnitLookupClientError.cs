namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// <b>[内部情報]<br/></b>
    /// UnitLookupClientのエラー列挙定数
    /// </summary>
    public enum UnitLookupClientError : int
    {
        // 予備領域
        GENERAL_ERROR				= 1,	// 予備領域(一般エラー)
		UNKNOWN_ERROR				= 2,	// 予備領域(未定義エラー)

        // ネットワーク系
		TIMEOUT						= 101,	// タイムアウト
		IO_ERROR					= 102,	// 物理的な通信エラー
		/// <summary>
		/// In UnitManageClientError, 103 means INVALID_USER, so don't compare the two enums
		/// numerically.
		/// </summary>
		PORT_NOT_OPENED				= 103	// 通信ポートが開かれていない
    }
}
