using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 日付整合性チェック時に2月30日、2月31日の日付が指定された場合のエラー情報
    /// </summary>
    public class FebCheckError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public FebCheckError(AppErrorCode _errorCode)
            : base(_errorCode, P.Resources.FebCheckErrorMessage)
        {
        }
        #endregion
    }
}
