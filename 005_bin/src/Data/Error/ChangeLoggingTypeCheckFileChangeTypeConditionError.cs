using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ロギング条件変更チェック_ファイル切替種別が時間設定(ファイル切替毎)の時に、1ファイルサイズ、1ファイル内レコード数の設定可能項目が見つかった。
    /// </summary>
    public class ChangeLoggingTypeCheckFileChangeTypeConditionError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public ChangeLoggingTypeCheckFileChangeTypeConditionError(AppErrorCode _errorCode)
            : base(_errorCode, P.Resources.ChangeLoggingTypeCheckFileChangeTypeConditionErrorMessage)
        {
        }
        #endregion
    }
}
