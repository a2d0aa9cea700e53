using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// エラー履歴情報(1行分)
    /// </summary>
    public struct HistoryItem
    {
        /// <summary>
        /// All fields are strings and are null in a default instance.
        /// </summary>
        public String Message ;        //メッセージ
        public String Code    ;        //エラーコード
        public String Data    ;        //追加情報
        public String Time    ;        //発生時刻
    }
}
