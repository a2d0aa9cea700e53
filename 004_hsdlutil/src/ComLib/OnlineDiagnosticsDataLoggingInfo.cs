/*
 * Holds one data logging measurement request as an array of per-item data info, created only
 * inside this assembly with 64 empty slots that callers fill or replace.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// データロギング計測要求情報を表します。
    /// </summary>
    public class OnlineDiagnosticsDataLoggingInfo
    {
        //Property Memeber
        private OnlineDiagnosticsDataLoggingDataInfo[] _dataInfoArray;

        //Constructor
        internal OnlineDiagnosticsDataLoggingInfo()
        {
            // Every slot starts as null, and the length of 64 matches the stated element limit.
            _dataInfoArray = new OnlineDiagnosticsDataLoggingDataInfo[64];
        }

        /// <summary>
        /// データロギング計測データ情報を取得、設定します。
        /// </summary>
        /// <remarks>最大64件の要素まで指定可能です。</remarks>
        public OnlineDiagnosticsDataLoggingDataInfo[] DataInfoArray
        {
            get
            {
                return _dataInfoArray;
            }

            // Only code in this assembly can swap the whole array, but outside callers can still
            // write into its slots through the getter.
            internal set
            {
                _dataInfoArray = value;
            }
        }
    }
}
