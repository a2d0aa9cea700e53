using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 目盛換算値チェックエラー
    /// </summary>
    public class ScaleTransformValueCheckError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public ScaleTransformValueCheckError(AppErrorCode _errorCode)
            : base(_errorCode, P.Resources.ScaleTransformValueErrorMessage)
        {
        }
        #endregion
    }
}
