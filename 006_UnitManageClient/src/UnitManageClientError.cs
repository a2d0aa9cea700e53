namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// UnitManageClientのエラー列挙定数
    /// </summary>
    public enum UnitManageClientError : int
    {
        // 予備領域
        GENERAL_ERROR				= 1,	// 予備領域(一般エラー)
		/// <summary>
		/// Codes below 100 belong to no BEGIN/END range.
		/// </summary>
		UNKNOWN_ERROR				= 2,	// 予備領域(未定義エラー)
		NOT_ALLOC_MEMORY			= 3,	// メモリ確保できない

        // ネットワーク系
		NET_ERROR_BEGIN				= 100,	// ネットワーク系のエラー開始番号
		TIMEOUT						= 101,	// タイムアウト
		IO_ERROR					= 102,	// 物理的な通信エラー
		INVALID_USER				= 103,	// 無効なユーザー名
		INVALID_PASSWORD			= 104,	// 無効なパスワード
		CONNECT_OVER				= 105,	// 接続可能数を超えた
		UNIT_NOT_FOUND				= 106,	// 該当するUnit見つからない
		MANY_UNIT_FOUND				= 107,	// 指定に合致するUnitが複数見つかっている
		CONNECT_ALREADY				= 108,	// 既に接続している
		CONNECT_REFUSED				= 109,	// Unitに接続拒否された
		CONNECT_UNIT_ERROR			= 110,	// Unitがエラーを返した
		DISCONNECTED				= 111,	// 通信が切断している
		ABORTED_BY_PEER				= 112,	// 相手側の終了によって、コネクションがリセットされた
		INVALID_REQUEST				= 113,	// 無効リクエスト
		INVALID_RESPONSE			= 114,	// 無効レスポンス
		/// <summary>
		/// A bound only: the network codes in use run 101 to 114.
		/// </summary>
		NET_ERROR_END				= 199,	// ネットワーク系のエラー終了番号

        // ホスト側ファイルエラー系
		HOST_FILE_ERROR_BEGIN		= 200,	// Host側ファイルエラーのエラー開始番号
		HOST_FILE_NOT_FOUND			= 201,	// 指定したファイル、ディレクトリが存在しない
		HOST_PATH_TOO_LONG			= 202,	// 指定したパスが規定のパス長を越えている
		HOST_BAD_PATHNAME			= 203,	// 指定したパスは違うファイルシステム上のパスである
		HOST_READONLY_FILE			= 204,	// 読み込み専用ファイル
		HOST_FILE_NOT_OPENED		= 205,	// オープンできない
		HOST_FILE_ACCESS_DENIED		= 206,	// ファイルアクセス権がない
		HOST_FILE_IO_ERROR			= 207,	// 入出力不正もしくはデバイスエラーが発生した
		HOST_DISK_FULL				= 208,	// ディスクの容量が足りない
		HOST_FILE_ERROR_END			= 299,	// Host側ファイルエラーのエラー終了番号

        // Unit側ファイルエラー系
		UNIT_FILE_ERROR_BEGIN		= 300,	// Unit側ファイルエラーのエラー開始番号
		UNIT_NO_MEMORY				= 301,	// Unit側でメモリ確保に失敗
		UNIT_FILE_NOT_FOUND			= 302,	// 指定したファイル、ディレクトリが存在しない
		UNIT_PATH_TOO_LONG			= 303,	// 指定したパスが規定のパス長を越えている
		UNIT_BAD_PATHNAME			= 304,	// 指定したパスは違うファイルシステム上のパスである
		UNIT_READONLY_FILE			= 305,	// 指定したファイルが読み込み専用
		UNIT_IS_NOT_FILE			= 306,	// 指定したパスはファイルではない
		UNIT_IS_NOT_DIR				= 307,	// 指定したパスはディレクトリではない
		UNIT_FILE_NOT_OPENED		= 308,	// オープンできない
		UNIT_FILE_ACCESS_DENIED		= 309,	// ファイルアクセス権がない
		UNIT_DIR_EXIST				= 310,	// ディレクトリが空でない
		UNIT_FILE_IO_ERROR			= 311,	// 入出力不正もしくはデバイスエラーが発生した
		UNIT_DISK_FULL				= 312,	// ディスクの容量が足りない
		UNIT_DISK_DISABLE			= 313,	// ディスクが書き込み禁止状態
		UNIT_FILE_EXIST				= 314,	// ファイルが存在している
		UNIT_FILE_ERROR_END			= 399	// Unit側ファイルエラーのエラー終了番号
	}
}
