using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞ、上限値判定対象、列番号系 又は、行番号系が指定されていない。
    /// </summary>
    /// <remarks>
    /// 本クラスは「ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞ、上限値判定対象、列番号系 又は、行番号系が指定されていない。」エラーの場合に使用します。
    /// </remarks>
    public class ChangeLoggingIndexOutputCheckError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞ、上限値判定対象、列番号系 又は、行番号系の警告エラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public ChangeLoggingIndexOutputCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ChangeLoggingIndexOutputCheckErrorMessage)
        {
        }
    }
}
