using System;
using System.Collections.Generic;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データチェック結果情報
    /// </summary>
    public class DataManagerCheckResult : AppCheckResult
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4098;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerCheckResult()
        	: base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="error">エラー情報</param>
        public DataManagerCheckResult(AppError error)
            : base(error)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorList">エラー情報リスト</param>
        public DataManagerCheckResult(List<AppError> errorList)
            : base(errorList)
        {
        }
        #endregion
    }
}
