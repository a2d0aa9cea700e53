/*
 * Defines event control request kinds and an instruction struct that pairs a kind with an index. A
 * result struct carries the kind and index back, together with the return code, the received
 * bytes, the OnlineDiagnosisCommunication used and a model-name check flag.
 */
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //======================イベント制御通信インストラクション定義===========================================//
    /// <summary>
    /// イベント制御通信種別
    /// </summary>
    public enum EventControlEnum
    {
        Stop = 0,
        Start = 1,
        /// <summary>
        /// No member has value 2 here; LoggingControlEnum gives 2 to Trigger.
        /// </summary>
        LastFileGet = 3
    }

    /// <summary>
    /// イベント制御通信インストラクション構造体
    /// </summary>
    public struct EventControlInstraction
    {
        public EventControlEnum eventControlEnum;
        public int index;

    }

    /// <summary>
    /// イベント制御通信処理リザルト保存構造体
    /// </summary>
    public struct EventControlResult
    {
        // 要求種別
        public EventControlEnum eventControlEnum;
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
