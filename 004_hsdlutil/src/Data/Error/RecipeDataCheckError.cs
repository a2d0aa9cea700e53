/*
 * Base for CSV import check errors that are tied to one grid cell. It creates an error-icon
 * CtrlError with an empty title and stores the row and column, exposed read-only through Row and
 * Col. Unlike OpenRecipeFileFormatCheckError, row and col are private here, so subclasses can only
 * set the title.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// CSVファイルインポートチェックでのエラーを扱うクラスです。
    /// </summary>
    public abstract class RecipeDataCheckError : CtrlError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region プライベートフィールド

        /// <summary>
        /// データグリッドの行番号を取得または設定します。
        /// </summary>
        private int row;

        /// <summary>
        /// データグリッドの列番号を取得または設定します。
        /// </summary>
        private int col;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">データグリッドの行番号</param>
        /// <param name="col">データグリッドの列番号</param>
        public RecipeDataCheckError(
            ushort guiScreenId, ushort guiUniqueCode,
            int row, int col
            ) : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
            string.Empty)
        {
            // The values are stored as given, with no range check, and only this constructor ever
            // sets them.
            this.row = row;
            this.col = col;
        }

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 行位置を取得します。
        /// </summary>
        public int Row
        {
            get { return this.row; }
        }

        /// <summary>
        /// 列位置を取得します。
        /// </summary>
        public int Col
        {
            get { return this.col; }
        }

        #endregion
    }
}
