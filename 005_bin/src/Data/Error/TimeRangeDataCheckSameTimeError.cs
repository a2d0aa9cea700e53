using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 時間範囲データの同時刻データ送信グループチェックエラーを表すクラスです。
    /// </summary>
    public class TimeRangeDataCheckSameTimeError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeRangeDataCheckSameTimeError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.TimeRangeDataCheckSameTimeErrorMessage)
        {
        }
    }
}
