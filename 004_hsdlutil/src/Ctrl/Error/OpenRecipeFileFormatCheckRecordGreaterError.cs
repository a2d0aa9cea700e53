using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// CSVファイルインポートチェック・上書きか・番号不連続による
    /// データ追加での記録条件最大数オーバーのエラーを扱うクラスです。
    /// </summary>
    public class OpenRecipeFileFormatCheckRecordGreaterError
        : OpenRecipeFileFormatCheckError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region 初期化

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">データグリッドの行番号</param>
        /// <param name="col">データグリッドの列番号</param>
        /// <param name="arg1">置換文字 {0}</param>
        /// <param name="arg2">置換文字 {1}</param>
        public OpenRecipeFileFormatCheckRecordGreaterError(
            ushort guiScreenId, ushort guiUniqueCode,
            int row, int col, string arg1, string arg2
            ) : base(guiScreenId, guiUniqueCode, row, col)
        {
            // This runs after the base has set an empty title, so it replaces that title. arg1 and
            // arg2 fill {0} and {1} of the resource format, and any placeholder above {1} makes
            // string.Format throw FormatException.
            this._errorTitle = string.Format(
                Resources.OpenRecipeFileFormatCheckRecordGreaterErrorMessageFormat,
                arg1, arg2);
        }

        #endregion
    }
}
