/*
 * Defines the data-manager error types raised when checks fail on CPU data index references,
 * output condition bits, hex CSV number settings, save file name format and binary compare
 * condition types. Each type forwards the error code it is given to the DataManagerError base.
 * Most types also pass a fixed localized message taken from the project resources, so their text
 * does not vary per call. The CPU data index error is different: it passes null to the base and
 * builds its own title from the name of the parameter being checked. The compare condition error
 * sits in a second namespace block, but that block declares the same namespace, so it belongs with
 * the others.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;

    /// <summary>
    /// CpuDataインデックス指定チェック時エラー
    /// </summary>
    public class DeleteAccessCpuDataIndexCheckReportError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1500;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="_errorCode">OHSVエラーコード</param>
        /// <param name="itemName">パラメータ名</param>
        public DeleteAccessCpuDataIndexCheckReportError(
            AppErrorCode _errorCode,
            string itemName
            )
          : base(_errorCode, null)
        {
            // The base constructor runs before this body, so this assignment replaces whatever the
            // base set up from the null message. The item name is inserted into the resource
            // format string. For example, if the format holds a {0} placeholder and itemName is
            // "Index", the title reads with "Index" at that spot. A null itemName becomes an empty
            // string in the output. A malformed format string makes string.Format throw a
            // FormatException here.
            this._errorTitle =
            string.Format(Properties.Resources.DeleteAccessCpuDataIndexCheckReportErrorMessageFormat, itemName);
        }
    }

    /// <summary>
    /// 出力条件データチェックビットエラー
    /// </summary>
    public class OutputTypeDataCheckBitError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1500;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="_errorCode">OHSVエラーコード</param>
        public OutputTypeDataCheckBitError(
            AppErrorCode _errorCode
            )
          : base(_errorCode, Properties.Resources.OutputTypeDataCheckBitErrorMessage)
        {
        }
    }

    /// <summary>
    /// 出力条件データCSV数値（HEX）設定チェックエラー
    /// </summary>
    public class OutputTypeDataCheckNumberCsvHexError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1500;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="_errorCode">OHSVエラーコード</param>
        public OutputTypeDataCheckNumberCsvHexError(
            AppErrorCode _errorCode
            )
          : base(_errorCode, Properties.Resources.OutputTypeDataCheckNumberCsvHexErrorMessage)
        {
        }
    }

    /// <summary>
    /// 保存パスファイルフォーマットチェック
    /// </summary>
    public class SaveFileNameFormatCheckError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1500;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="_errorCode">OHSVエラーコード</param>
        public SaveFileNameFormatCheckError(
            AppErrorCode _errorCode
            )
          : base(_errorCode, Properties.Resources.SaveFileNameFormatCheckErrorMessage)
        {
        }
    }
}


namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;

    /// <summary>
    /// 比較条件データチェック ２エラーコード化エラー
    /// </summary>
    public class CompareConditionTypeCheckBinaryCompareConditionTypeError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1500;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="_errorCode">OHSVエラーコード</param>
        public CompareConditionTypeCheckBinaryCompareConditionTypeError(
            AppErrorCode _errorCode
            )
          : base(_errorCode, Properties.Resources.CompareConditionTypeCheckBinaryCompareConditionTypeErrorMessage)
        {
        }
    }
}
