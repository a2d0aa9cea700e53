/*
 * Holds the error history from online diagnostics as a fixed array of error entries that outside
 * callers can read and only the assembly can replace.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// オンライン診断情報エラー履歴
    /// </summary>
    public class OnlineDiagnosticsErrorHistoryInfo
    {
        /// <summary>
        /// コンストラクタ。
        /// 各プロパティのデフォルト値を設定する。
        /// </summary>
        internal OnlineDiagnosticsErrorHistoryInfo()
        {
            // The 1000 slots are created empty (all null); unfilled entries stay null, so readers
            // must check each one.
            _errorInfoArray = new OnlineDiagnosticsErrorInfo[1000];
        }

        /// <summary>
        /// エラー情報（配列）を取得する。
        /// </summary>
        /// <value>エラー情報（配列）</value>
        public OnlineDiagnosticsErrorInfo[] ErrorInfoArray
        {
            get { return _errorInfoArray; }
            internal set { _errorInfoArray = value; }
        }
        private OnlineDiagnosticsErrorInfo[] _errorInfoArray;   //エラー情報(配列)
    }
}
