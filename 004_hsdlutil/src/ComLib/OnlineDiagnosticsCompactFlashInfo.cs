/*
 * Holds the compact-flash card access state and an optional detail-info object for online
 * diagnostics; both start unset and are filled in only through internal setters, so outside the
 * assembly the values are read-only.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// オンライン診断情報クラス[CFカード]
    /// </summary>
    public class OnlineDiagnosticsCompactFlashInfo
    {
        /// <summary>CFカードアクセス状態</summary>
        private CompactFlashAccessState _accessState;

        /// <summary>CFカード詳細情報</summary>
        private OnlineDiagnosticsCompactFlashDetailInfo _detailInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal OnlineDiagnosticsCompactFlashInfo()
        {
            _accessState = CompactFlashAccessState.NONE;
            // DetailInfo stays null until something assigns it, so readers must check it before
            // use.
            _detailInfo = null;
        }

        /// <summary>
        /// CFカードアクセス状態プロパティ
        /// </summary>
        public CompactFlashAccessState AccessState
        {
            get { return _accessState; }
            internal set { _accessState = value; }
        }

        /// <summary>
        /// CFカード詳細情報プロパティ
        /// </summary>
        public OnlineDiagnosticsCompactFlashDetailInfo DetailInfo
        {
            get { return _detailInfo; }
            internal set { _detailInfo = value; }
        }
    }
}
