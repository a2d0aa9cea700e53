/*
 * Exception that passes an AppError to the AppException base and adds a SettingFileBinOutErrorType
 * category, set by the constructor and exposed as a read-write property.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 設定ファイルバイナリ出力例外クラス
    /// </summary>
    class SettingFileBinOutException : AppException
    {
        // 例外発生クラスコード
        private const ushort CLASS_CODE = 7173;

        /// <summary>
        /// Backing field for the category; the public setter lets a handler replace it after
        /// construction.
        /// </summary>
        SettingFileBinOutErrorType settingFileBinOutErrorType;

        public SettingFileBinOutErrorType SettingFileBinOutErrorType
        {
            get { return settingFileBinOutErrorType; }
            set { settingFileBinOutErrorType = value; }
        }

        public SettingFileBinOutException(AppError error, SettingFileBinOutErrorType type)
            : base(error)
        {
            SettingFileBinOutErrorType = type;
        }
    }
}
