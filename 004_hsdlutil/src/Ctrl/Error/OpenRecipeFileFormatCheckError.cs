/*
 * Common base for file-format check errors that point at one grid cell. It raises an error-icon
 * CtrlError with an empty title and records the row and column, which Row and Col expose
 * read-only. Subclasses such as the record-count error set the title after this constructor runs,
 * from their own message arguments.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// CSVファイルインポートチェックでのエラーを扱うクラスです。
    /// </summary>
    public abstract class OpenRecipeFileFormatCheckError : CtrlError
    {
        #region インスタンス変数

        /// <summary>
        /// データグリッドの行番号
        /// </summary>
        protected int row;

        /// <summary>
        /// データグリッドの列番号
        /// </summary>
        protected int col;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">データグリッドの行番号</param>
        /// <param name="col">データグリッドの列番号</param>
        public OpenRecipeFileFormatCheckError(
            ushort guiScreenId, ushort guiUniqueCode,
            int row, int col
            ) : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
            string.Empty)
        {
            // row and col are protected, so subclasses can read or change them; no range check is
            // made on either value here.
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
