/*
 * Pairs the error code with the OpenProjectFileVersionError resource message, the text shown when
 * opening a project file fails this check.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// プロジェクトファイル開くエラー
    /// </summary>
    public class OpenProjectFileVersionError : DataManagerError
    {

        //クラスコード
        private const ushort CLASS_CODE = 0x1500;

        public OpenProjectFileVersionError( AppErrorCode _errorCode )
            : base(_errorCode, Resources.OpenProjectFileVersionError)
        {
        }
    }
}
