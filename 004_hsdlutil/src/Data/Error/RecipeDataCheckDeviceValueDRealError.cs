/*
 * Reports an invalid direct device value found by a CSV import check. Through its
 * RecipeDataCheckError base, it points at one grid cell.
 */
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// CSVファイルインポートチェック・設定値[デバイス（直接指定）]での
    /// エラーを扱うクラスです。
    /// </summary>
    public class RecipeDataCheckDeviceValueDRealError : RecipeDataCheckError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">データグリッドの行番号</param>
        /// <param name="col">データグリッドの列番号</param>
        /// <param name="arg1">置換文字 {0}</param>
        public RecipeDataCheckDeviceValueDRealError(
            ushort guiScreenId, ushort guiUniqueCode,
            int row, int col, string arg1
            ) : base(guiScreenId, guiUniqueCode, row, col)
        {
            // The base leaves the title empty, so the title is built here by putting arg1 into the
            // resource format's {0} placeholder.
            this._errorTitle = string.Format(
                Resources.RecipeDataCheckDeviceValueDRealErrorMessageFormat,
                arg1);
        }

        #endregion
    }

}
