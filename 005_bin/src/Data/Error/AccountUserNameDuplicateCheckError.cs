using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// アカウント設定の[ユーザー名]重複チェックエラーを表すクラスです。
    /// </summary>
    public class AccountUserNameDuplicateCheckError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountUserNameDuplicateCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.AccountUserNameDuplicateCheckErrorMessage)
        {
        }
    }
}
