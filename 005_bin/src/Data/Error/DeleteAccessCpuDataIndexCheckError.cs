/*
 * Builds the data-manager error shown when data used for access through the CPU unit has not been
 * set, with a title naming the item.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// CPUユニット経由でのアクセスで使用するデータの設定忘れエラークラスです。
    /// </summary>
    /// <remarks>
    /// 本クラスは「このデータは使用しますか？」エラーの場合に使用します。
    /// </remarks>
    public class DeleteAccessCpuDataIndexCheckError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// CPUユニット経由アクセス設定、他CPUユニットアクセス設定のデータ未設定エラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        /// <param name="itemName">項目名</param>
        public DeleteAccessCpuDataIndexCheckError(AppErrorCode _errorCode, string itemName)
            : base(_errorCode, null)
        {
            // The base gets a null message, and the title is formatted afterwards from the
            // resource template and itemName. string.Format inserts a null itemName as an empty
            // string.
            _errorTitle = string.Format(Resources.DeleteAccessCpuDataIndexCheckErrorMessageFormat, itemName);
        }
    }
}
