namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// 応答のステータス（ResponseParameter.Status、0 が正常）
    /// </summary>
    internal enum STATUS
    {
        SUCCESS = 0,
        FAILED = 1,
    }

    /// <summary>
    /// 応答データ１項目の列（ResponseParameter.parameter[行][列]、4列）
    /// </summary>
    internal enum ExcelLinkageData
    {
        INDEX_ADDRESS = 0,
        INDEX_VALUE = 1,
        INDEX_TITLE = 2,
        INDEX_ENABLED = 3,
    }

    /// <summary>
    /// ロギングデータ取得の対象（GetLoggingList / GetLoggingData の第１パラメータ、GetLoggingList と同じく 2 がイベント）
    /// </summary>
    internal enum ExcelLinkageTarget
    {
        Logging = 1,
        Event = 2,
    }

    /// <summary>
    /// イベントファイルの固定項目（デバイス以外の項目は負の番号、ロギングの日時 -1・インデックス -2 に続く）
    /// </summary>
    internal enum ExcelLinkageEventIndexType
    {
        TIME = -1,
        NUMBER = -2,
        EVENT_NAME = -3,
        STATUS = -4,
        COMMENT = -5,
        VALUE = -6,
    }
}

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// 応答データの行（GetTextBytes の結果は先頭行）
    /// </summary>
    internal enum ResultNoType
    {
        Success = 0,
    }

    /// <summary>
    /// GetTextBytes の応答の列（バイト数）
    /// </summary>
    internal enum GetTextBytes
    {
        Size = 0,
    }
}
