using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞには、局間転送読出し（使用CPU）固定のイベント条件を指定できません。
    /// </summary>
    /// <remarks>
    /// 本クラスは「ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞには、局間転送読出し（使用CPU）固定のイベント条件を指定できません。」エラーの場合に使用します。
    /// </remarks>
    public class ChangeLoggingTypeCheckFileChangeTypeTriggerError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1～4のﾌｧｲﾙ切替ﾄﾘｶﾞ変更の警告エラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public ChangeLoggingTypeCheckFileChangeTypeTriggerError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ChangeLoggingTypeCheckFileChangeTypeTriggerErrorMessage)
        {
        }
    }
}
