namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 診断要求（ロギング・イベント・帳票の開始／停止／トリガ）の完了コード
    /// （HSDLCommunication_Responseの完了コードと同じ値）
    /// </summary>
    public enum OnlineDiagnosisErrCode : ushort
    {
        /// <summary>正常終了</summary>
        ERRC_NML = 0,
        /// <summary>停止済み</summary>
        ERRC_ALDHAVESTOP = 4098,
        /// <summary>開始済み</summary>
        ERRC_ALREADY_START = 4099,
        /// <summary>番号が不正（操作対象なし）</summary>
        ERRC_LOGGINGNO = 65426,
        /// <summary>トリガ設定なし（送受信操作元データなし）</summary>
        ERRC_NO_TRIGGER_CONFIG = 65427,
        /// <summary>タイムアウト</summary>
        ERRC_TIMEOUT = 65433,
        /// <summary>操作権限なし</summary>
        ERRC_NOT_EXEC_AUTH = 65435,
        /// <summary>ユニット停止中（ユニット動作状態エラー）</summary>
        ERRC_NOT_OPERATING = 65535,
    }
}
