using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// レシピ実行履歴情報(1行分)
    /// </summary>
    public struct RecipeHistoryItem
    {
        /// <summary>
        /// All fields are strings and stay null until set, including in a default instance.
        /// </summary>
        public String Code;        //コード
        public String Data ;       //データ
        public String Time;        //発生時刻
        public String RecordNo;    //レコード番号
        public String CallSource;
        public String Type;
        public String FileName;    //データファイル名
        public String ErrorRow;    //異常発生行番号
    }
}
