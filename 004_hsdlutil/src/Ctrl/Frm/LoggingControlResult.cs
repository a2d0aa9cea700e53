/*
 * Defines logging control request kinds and an instruction struct that pairs a kind with an index.
 * A result struct returns the kind and index together with the return code, the received bytes,
 * the OnlineDiagnosisCommunication used and a model-name check flag.
 */
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //======================データ記録制御通信インストラクション定義===========================================//
    /// <summary>
    /// データ記録制御通信種別
    /// </summary>
    public enum LoggingControlEnum
    {
        Stop = 0,
        Start = 1,
        /// <summary>
        /// Trigger takes 2, and the four members match ReportControlEnum's values 0 to 3.
        /// </summary>
        Trigger = 2,
        LastFileGet = 3
    }

    /// <summary>
    /// データ記録制御通信インストラクション構造体
    /// </summary>
    public struct LoggingControlInstraction
    {
        public LoggingControlEnum loggingControlEnum;
        public int index;

    }

    /// <summary>
    /// データ記録制御通信処理リザルト保存構造体
    /// </summary>
    public struct LoggingControlResult
    {
        // 要求種別
        public LoggingControlEnum loggingControlEnum;
        // 取得対象「あり」(１以上）「なし」（０）
        public int index;
        // 取得リターンコード
        public ushort usRequestReturnCode;
        // 受信データ
        public byte[] reciveBytes;
        // 取得Communication
        public OnlineDiagnosisCommunication communication;
        // モデル名検査エラーフラグ
        public bool bModelNameCheckError;
    }
}
