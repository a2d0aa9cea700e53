using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ビット一時保存設定の比較用復元ビット域論理ビット番号チェックを表すクラスです。
    /// </summary>
    public class CompareRestoredValueNumberCheckError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompareRestoredValueNumberCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.CompareRestoredValueNumberCheckErrorMessage)
        {
        }
    }
}
