using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// イベント条件判定項目最大数チェックエラー
    /// </summary>
    public class EventConditionDataMaxCheckError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public EventConditionDataMaxCheckError(AppErrorCode _errorCode)
            : base(_errorCode, P.Resources.EventConditionDataMaxCheckErrorMessage)
        {
        }

        #endregion
    }
}
