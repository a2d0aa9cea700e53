/*
 * Builds the error raised when a device entry does not follow on from the previous one. It keeps
 * both zero-based indexes for callers and passes a null message to the base. It then formats a
 * message per setting type, with both indexes shifted to one-based numbers, into the inherited
 * _errorTitle.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス値等の連続チェック（前のデータとデバイスが連続していない）エラーを表すクラスです。
    /// </summary>
    public class DeviceContinuousCheckNotContinuousError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// 前のデータのインデックス
        /// </summary>
        private int _index1;

        /// <summary>
        /// 連続していないデータのインデックス
        /// </summary>
        private int _index2;

        /// <summary>
        /// 前のデータのインデックスを取得します。
        /// </summary>
        public int Index1
        {
            get { return _index1; }
        }

        /// <summary>
        /// 連続していないデータのインデックスを取得します。
        /// </summary>
        public int Index2
        {
            get { return _index2; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceContinuousCheckNotContinuousError(AppErrorCode _errorCode, int previousIndex, int index, SettingType settingType)
            : base(_errorCode, null)
        {
            _index1 = previousIndex;
            _index2 = index;
            switch (settingType)
            {
                case SettingType.Event:
                    // The resource format gets the indexes plus one, so previousIndex 2 and index
                    // 3 show up as entries 3 and 4 in the text.
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousEventErrorMessage, previousIndex + 1, index + 1);
                    break;

                case SettingType.Report:
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousReportErrorMessage, previousIndex + 1, index + 1);
                    break;

                case SettingType.Logging:
                // Logging and any SettingType value not listed above share the logging message.
                default:
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousLoggingErrorMessage, previousIndex + 1, index + 1);
                    break;
            }
        }
    }
}
