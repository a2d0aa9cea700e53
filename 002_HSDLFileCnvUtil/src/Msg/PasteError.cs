using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 貼り付けエラー基底クラス（エラーセルの位置を持つ）
    /// </summary>
    public class PasteError : AppError
    {
        /// <summary>
        /// エラー行
        /// </summary>
        private readonly int _row;

        /// <summary>
        /// エラー列
        /// </summary>
        private readonly int _col;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">エラー行</param>
        /// <param name="col">エラー列</param>
        public PasteError(int row, int col)
        {
            // Row and column are fixed at construction. This base class sets no MessageText;
            // subclasses set it.
            _row = row;
            _col = col;
        }

        /// <summary>
        /// エラー行
        /// </summary>
        public int Row
        {
            get { return _row; }
        }

        /// <summary>
        /// エラー列
        /// </summary>
        public int Col
        {
            get { return _col; }
        }
    }
}
